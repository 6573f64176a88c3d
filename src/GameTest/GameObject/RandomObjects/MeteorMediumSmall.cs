/*
 * Sets spawn parameters for a meteor field: a start rotation anywhere in a full circle, horizontal
 * speed of 15 to 30, vertical speed of -1 to 1, and scale of .75 to 1. A random roll picks the
 * enemy type range.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.RandomObjects
{
    class MeteorMediumSmall : RandomField
    {
        public MeteorMediumSmall()
            : base()
        {
        }

        protected override void Choose()
        {
            rnd = (int)Helper.Rand(0, 100);
            maxStartR = 2 * (float)Math.PI;
            minStartR = 0;

            // Rolls below 15 pick a type from Rand(1, 3); all other rolls use Rand(4, 11),
            // truncated to int. The speed and scale ranges are the same in both branches.
            if (rnd >= 0 && rnd < 15)
            {
                minSpeed.X = 15;
                minSpeed.Y = -1;
                maxSpeed.X = 30;
                maxSpeed.Y = 1;
                maxScale = 1;
                minScale = .75f;
                eType = (enemyType)(int)Helper.Rand(1, 3);
            }
            else if (rnd >= 15 && rnd < 101)
            {
                minSpeed.X = 15;
                minSpeed.Y = -1;
                maxSpeed.X = 30;
                maxSpeed.Y = 1;
                maxScale = 1;
                minScale = .75f;
                eType = (enemyType)(int)Helper.Rand(4, 11);
            }
        }
    }
}
