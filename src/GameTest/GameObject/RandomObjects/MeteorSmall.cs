/*
 * A random field of small meteors: Choose rolls a 0–100 value, allows any starting rotation, sets
 * speed and scale ranges, and picks the enemy type by truncating a random value between 4 and 11.
 */
using GameTest.Utlities;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.RandomObjects
{
    class MeteorSmall : RandomField
    {
        public MeteorSmall()
        {

        }
        protected override void Choose()
        {
            rnd = (int)Helper.Rand(0, 100);
            maxStartR = MathHelper.TwoPi;
            minStartR = 0;
            minSpeed.X = 15;
            minSpeed.Y = -1;
            maxSpeed.X = 30;
            maxSpeed.Y = 1;

            maxScale = 1;
            minScale = 0.75f;
            eType = (enemyType)(int)Helper.Rand(4, 11);
        }
    }
}
