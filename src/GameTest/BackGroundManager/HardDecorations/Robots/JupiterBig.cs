/*
 * Draws a large static planet image with 37 overlay pieces from the humans atlas, each tinted by
 * its own color fader. The constructor gives the pieces different fader behaviour by index range.
 * Pieces 0–9 get staggered looping pulses and pieces 14–33 get randomized ones. Pieces 10–13 are
 * lit by a shared line fader in Update, and piece 35 spins continuously. DrawBtm draws the main
 * image first, then the pieces over it. The sun mask draws only the main image.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class JupiterBig : HardDecoration
    {
        Rectangle main;
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        Fader gradientLineFader;
        Rectangle mainRect;
        public JupiterBig(Vector2 pos)
            : base(pos, Vector2.Zero, 0)
        {
            zSpeed = 0.01f;
            mainRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.jupiterMain);
            Gears = new List<ShipGearsHard>();
            int start = 647;
            Scale = Game1.Scaler1600;
            // Atlas entries 647 to 683 become Gears[0..36]. Each piece's GetLast* values must be
            // read right after its GetHumans call. All faders start at alpha 1, so pieces outside
            // the ranges set below stay fully opaque.
            for (int i = 0; i < 37; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + start));
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
                Gears[i].colorFader = new Fader();
                Gears[i].colorFader.Alpha = 1;
            }
            // Starting alphas 0.0, 0.1 … 0.9 offset each piece's phase, so the ten pulses do not
            // run in step.
            for (int i = 0; i < 10; i++)
            {
                Gears[i].colorFader.Alpha = i * 0.1f;
                Gears[i].colorFader.Start(0.02f, true, 0, 0, 0 , 1, 0.0005f);
            }
            // Random starting alpha, pause of up to 1500 ms and a speed scaled by 0.75 to 1.25
            // keep these twenty pieces from blinking together.
            for (int i = 14; i < 34; i++)
            {
                Gears[i].colorFader.Alpha =Helper.Rand(0.5f, 1);
                Gears[i].colorFader.waitPause = Helper.Rand(0f, 1500f);
                Gears[i].colorFader.Start(0.001f*Helper.Rand(0.75f, 1.25f), true, 0, 0, 0.5f, 1);
            }
            faders = new List<Fader>(25);
            gradientLineFader= new Fader();
            faders.Add(gradientLineFader);gradientLineFader.Start(0.001f, true, 0);
        }
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            for (int i = 0; i < Gears.Count; i++)
                Gears[i].colorFader.Update(miliseconds);
            // Adds 0.001 rad per millisecond, about one radian per second. The angle is never
            // wrapped.
            Gears[35].rotation += miliseconds*0.001f;
            // Each line piece gets its own window on the shared fader: i = 10 uses 0 to 0.25, i =
            // 11 uses 0.2 to 0.8 and i = 13 uses 0.6 to 1.9.
            for (int i = 10; i < 14; i++)
            {
                Gears[i].color = Color.White * Helper.GradientWithStart(gradientLineFader.Alpha, (i-10) * 0.2f, (i - 10) * 0.3f + (i + 1 - 10) * 0.25f);
            }
        }
        public override void DrawBtm()
        {
            // The main image comes from decotationTexture2, while every piece is drawn from
            // decotationTexture1. The pieces are drawn afterward so they appear on top.
            Game1.spriteBatch.Draw(Level.decotationTexture2,
                position,
                mainRect,
                Color.White, 0, Vector2.Zero,
                Scale,
                SpriteEffects.None, 0);
            for (int i = 0; i < Gears.Count; i++)
                if (Gears[i].isDrawable)
                    if (Gears[i].colorFader != null)
                        Game1.spriteBatch.Draw(Level.decotationTexture1, Gears[i].position + position, Gears[i].source, Gears[i].color * Gears[i].colorFader.Alpha, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                    else
                        Game1.spriteBatch.Draw(Level.decotationTexture1, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
        }
        /// <summary>
        /// Only the unanimated main image goes into the sun mask, so the pulsing pieces do not
        /// affect that mask.
        /// </summary>
        public override void DrawSunMask()
        {
            base.DrawSunMask();
            Game1.spriteBatch.Draw(Level.decotationTexture2,
                position,
                mainRect,
                Color.White, 0, Vector2.Zero,
                Scale,
                SpriteEffects.None, 0);
        }

    }
}
