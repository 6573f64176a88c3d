/*
 * Picks the random parameters for a medium meteor: an integer roll truncated from 0 to 100, and a
 * start rotation anywhere in a full turn. Speed is 28 to 30 along X with a Y drift of up to 1
 * either way, and scale is 0.75 to 1. The enemy type is truncated from a random value between 1
 * and 4.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace GameTest.GameObject.RandomObjects
{
    class MeteorMedium : RandomField
    {
        public MeteorMedium()
        {

        }

        protected override void Choose()
        {
            rnd = (int)Utlities.Helper.Rand(0f, 100f);
            maxStartR = (float)(Math.PI * 2f);
            minStartR = 0f;
            minSpeed.X = 28;
            minSpeed.Y = -1;
            maxSpeed.X = 30;
            maxSpeed.Y = 1;
            maxScale = 1f;
            minScale = 0.75f;
            eType = (enemyType)(int)Utlities.Helper.Rand(1f, 4f);
        }
    }
}
