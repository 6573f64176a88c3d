/*
 * Draws one ship sprite from the shared atlas Core.Level.decotationTexture1 and moves it in a
 * straight line. Its source rectangle is picked at random by size class from one of three static
 * lists, so Init must fill those lists before any ship is constructed. The constructor derives
 * flip, scale, tint and a per-millisecond speed once. Update then only moves the position, and
 * Draw uses Game1.spriteBatch, which must already be inside Begin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Input.Touch;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    //общлага кораблуля
    class BackGroundShip
    {
        Rectangle main;
        float Scale;
        Vector2 speed, origin;
        public Vector2 position;
        Color drawColor;
        float far;
        SpriteEffects effect;
        
        /// <summary>
        /// Shared by every ship and filled only by Init.
        /// </summary>
        static List<Rectangle> small, medium, big;
        public BackGroundShip(Vector2 pos, Vector2 speed, int size, float farSize, float farDark, bool fliped, float alpha)
        {
            // A size other than 0, 1 or 2 leaves main as an empty rectangle. The index is
            // Helper.Rand(0, Count) truncated to int.
            switch(size)
	        {
                case 0: main = small[(int)Helper.Rand(0,small.Count)]; break;
                case 1: main = medium[(int)Helper.Rand(0, medium.Count)]; break;
                case 2: main = big[(int)Helper.Rand(0, big.Count)]; break;
	        }
            // Only a positive X speed flips the sprite. A zero or negative speed draws it
            // unflipped.
            if (speed.X >0)
            effect = SpriteEffects.FlipHorizontally;
            else
                effect = SpriteEffects.None;
            Scale = Game1.Scaler1600 * farSize;
            // Origin X stays 0, so position marks the left edge at mid height. Integer halving
            // makes a height of 11 give 5.
            origin.Y = main.Height / 2;
            // A farDark of 0 gives half brightness and 1 gives full brightness. The alpha byte is
            // then overwritten, so an alpha of 0.5 gives 127.
            drawColor = Color.White * (0.5f + 0.5f*farDark);
            drawColor.A = (byte)(255 * alpha);
            position = pos;
            // Dividing by 1000 makes Update's per-millisecond step match a per-second speed: 100
            // becomes 0.1 per millisecond.
            this.speed = speed / 1000;
        }
        public void Update(float miliseconds)
        {
            position += speed * miliseconds;
        }
        public void Draw()
        {
            Game1.spriteBatch.Draw(Core.Level.decotationTexture1, position, main, drawColor, 0f, origin, Scale, effect, 0f);
        }
        public static void Init()
        {

            small = new List<Rectangle>();
            small.Add(new Rectangle(93, 659, 24, 8));
            small.Add(new Rectangle(118, 657, 23, 8));
            small.Add(new Rectangle(93, 670, 23, 8));
            small.Add(new Rectangle(118, 669, 22, 9));
            small.Add(new Rectangle(94, 681, 21, 10));
            small.Add(new Rectangle(118, 682, 21, 9));
            small.Add(new Rectangle(93, 695, 27, 9));
            
            // Grows each rectangle by one pixel on every side, so (93, 659, 24, 8) becomes (92,
            // 658, 26, 10).
            for (int i = 0; i < small.Count; i++)
            {
                Rectangle t = small[i];
                t.X--;
                t.Y--;
                t.Width += 2;
                t.Height += 2;
                small[i] = t;
            }

            medium = new List<Rectangle>();
            medium.Add(new Rectangle(4, 659, 67, 11));
            medium.Add(new Rectangle(3, 678, 80, 17));
            medium.Add(new Rectangle(0, 703, 41, 18));
            medium.Add(new Rectangle(43, 703, 42, 18));
            
            for (int i = 0; i < medium.Count; i++)
            {
                Rectangle t = medium[i];
                t.X--;
                t.Y--;
                t.Width += 2;
                t.Height += 2;
                medium[i] = t;
            }
            big = new List<Rectangle>();
            big.Add(new Rectangle(5, 597, 180, 54));
            big.Add(new Rectangle(196, 604, 185, 34));
            big.Add(new Rectangle(204, 651, 170, 56));

            for (int i = 0; i < big.Count; i++)
            {
                Rectangle t = big[i];
                t.X--;//маленько разбухли
                t.Y--;
                t.Width += 2;
                t.Height += 2;
                big[i] = t;
            }
        }
    }
}
