/*
 * Sets spawn parameters for a meteor field that moves only horizontally. Speed X is 20 to 25,
 * speed Y is zero, scale is .75 to 1, rotation is a full circle, and the type comes from Rand(4,
 * 11).
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.RandomObjects
{
    class MeteorSmallNoY : RandomField
    {
        public MeteorSmallNoY()
            : base()
        {
        }

        protected override void Choose()
        {
            rnd = (int)Helper.Rand(0, 100);
            maxStartR = 2 * (float)Math.PI;
            minStartR = 0;

            minSpeed.X = 20;
            minSpeed.Y = 0;
            maxSpeed.X = 25;
            maxSpeed.Y = 0;
            maxScale = 1;
            minScale = .75f;
            eType = (enemyType)(int)Helper.Rand(4, 11);
        }
    }
}
