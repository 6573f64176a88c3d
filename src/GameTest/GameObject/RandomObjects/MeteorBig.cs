/*
 * Spawn settings for big stone meteors. Choose overrides RandomField's hook to set a random roll,
 * start-rotation, speed and scale ranges, and the MeteorStoneBig enemy type.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using GameTest.GameObject.Objects.RandomObjects.Meteors;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.RandomObjects
{
    class MeteorBig : RandomField
    {
        public MeteorBig()
        {

            
        }
        protected override void Choose()
        {
            // The roll from Helper.Rand(0, 100) is cast to int, dropping the fraction.
            rnd = (int)(Helper.Rand(0, 100));
            maxStartR = 2 * MathHelper.Pi;
            minStartR = 0;
            // Speed X ranges over 15 to 30 and Y over −1 to 1, and scale ranges over 0.75 to 1.
            minSpeed.X = 15.0f;
            minSpeed.Y = -1.0f;
            maxSpeed.X = 30.0f;
            maxSpeed.Y = 1.0f;
            maxScale = 1.0f;
            minScale = 0.75f;
            
            eType = enemyType.MeteorStoneBig;


        }
    }
}
