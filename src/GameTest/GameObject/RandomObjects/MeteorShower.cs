/*
 * Random field whose Choose rolls a number from Helper.Rand(0, 100) and sets the speed, scale and
 * rotation ranges and the enemy type for the next meteor.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObject.RandomObjects;
using GameTest.Utlities;

namespace GameTest.GameObject.RandomObjects
{
    class MeteorShower : RandomField
    {

        public MeteorShower()
            : base()
        {

        }


        protected override void Choose()
        {

            // Roll buckets: below 10 gives a big stone, 10 to 14 a small stone, and 15 or more a
            // type cast from Helper.Rand(1, 9); for example, a roll of 12 gives MeteorStoneSmall.
            rnd = (int)Helper.Rand(0, 100); 
            // Start rotation may be anywhere in a full turn, 0 to 2π.
            maxStartR = 2 * 3.1415927f;
            minStartR = 0;
            if (rnd >= 0 && rnd < 10)
            {
                minSpeed.X = 10f;
                minSpeed.Y = -1f;
                maxSpeed.X = 30f;
                maxSpeed.Y = 1f;
                maxScale = 1f;
                minScale = 0.75f;
                eType = enemyType.MeteorStoneBig;
                return;

            }
            if (rnd >= 10 && rnd < 15)
            {
                minSpeed.X = 15f;
                minSpeed.Y = -1f;
                maxSpeed.X = 30f;
                maxSpeed.Y = 1f;
                maxScale = 1f;
                minScale = 0.75f;
                eType = enemyType.MeteorStoneSmall;
                return;

            }

            if (rnd >= 15 && rnd < 101)
            {
                minSpeed.X = 15f;
                minSpeed.Y = -1f;
                maxSpeed.X = 30f;
                maxSpeed.Y = 1f;
                maxScale = 1f;
                minScale = 0.75f;
                eType = (enemyType)(int)Helper.Rand(1, 9);
                return;

            }

        }

    }
} //end namespace
