/*
 * Draws a large background robot from nine sprite pieces taken from the robot atlas: four of them
 * spin and pulse, and one turns to face the sun. Update advances four faders whose alphas tint
 * gears 2 to 5, and it aims gear 8 at the sun when the sun effect is on. OnceDraw renders gears 1
 * and 7 into one render target and gear 8 into another, then has the post effect combine them into
 * afterMask. DrawBtm draws the pieces and afterMask at matching positions.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class SaturnFar : HardDecoration
    {
        Rectangle main;
        List<ShipGearsHard> Gears;
        Rectangle white = new Rectangle(140, 408, 16, 16);
        List<Fader> faders;
        RenderTarget2D mask;
        RenderTarget2D shadow;
        RenderTarget2D afterMask;
        /// <summary>
        /// Midpoint of the three render targets. OnceDraw draws around it and DrawBtm subtracts it,
        /// so pixels in the targets line up with world positions.
        /// </summary>
        Vector2 centerMask;
        /// <summary>
        /// Offset from position to the pivot of gear 8. The sun angle is measured from this point,
        /// and afterMask is centred on it.
        /// </summary>
        Vector2 addOffset = new Vector2(135, 135) * Game1.Scaler1600;
        Vector2 addOffset2 = new Vector2(1, -1) * Game1.Scaler1600;
        Vector2 offseter2;

        public SaturnFar(Vector2 pos)
            : base(pos, Vector2.Zero, 0)
        {
            zSpeed = .02f;
            // Scale is set before the loop because each atlas placement read inside the loop is
            // multiplied by it.
            Gears = new List<ShipGearsHard>(); Scale = Game1.Scaler1600 * 1;
            int firstIndex = 582;
            int i = 0;
            for (; i < 9; i++)
            {
                Gears.Add(new ShipGearsHard());
                // Pieces come from nine consecutive atlas entries, 582 through 590.
                // GetLastPlacement and GetLastOrigin are read after each GetRobots call, so those
                // reads must stay after it in the same iteration.
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + firstIndex));
                BasicLevelTexture.newSystem = true;
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            // Gear 8 gets its own pivot, and its position moves by that pivot times Scale. The
            // sprite's top-left lands at position minus origin times scale, so it stays at the
            // atlas placement while rotation now turns about (310, 170).
            Gears[8].origin = new Vector2(310, 170);
            Gears[8].position += Gears[8].origin * Scale;
            faders = new List<Fader>();

            // At Scale 1 the targets are 654 by 337 (270 times 1.25 is 337.5, truncated), which
            // gives centerMask (327, 168.5).
            int width1 = (int)(654 * Scale);
            int height1 = (int)(270 * Scale * 1.25f);
            mask = new RenderTarget2D(Game1.graphicDevice, width1, height1, false, Game1.graphicDevice.PresentationParameters.BackBufferFormat, DepthFormat.None);
            shadow = new RenderTarget2D(Game1.graphicDevice, width1, height1, false, Game1.graphicDevice.PresentationParameters.BackBufferFormat, DepthFormat.None);
            afterMask = new RenderTarget2D(Game1.graphicDevice, width1, height1, false, Game1.graphicDevice.PresentationParameters.BackBufferFormat, DepthFormat.None);
            centerMask.X = width1 / 2f;
            centerMask.Y = height1 / 2f;
            // Four faders start at alphas 0.5, 0.75, 1 and 0.75. In Update, fader i drives the
            // tint of gear i + 2.
            faders.Add(new Fader());
            faders[0].Start(.001f, true, 0, 0, .5f, 1);
            faders[0].Alpha = .5f;
            faders.Add(new Fader());
            faders[1].Start(.002f, true, 0, 0, .5f, 1);
            faders[1].Alpha = .75f;



            faders.Add(new Fader());
            faders[2].Start(.00085f, true, 0, 0, .5f, 1);
            faders[2].Alpha = 1;

            faders.Add(new Fader());
            faders[3].Start(.0015f, true, 0, 0, .5f, 1);
            faders[3].Alpha = .75f;

            width = (int)(Gears[7].source.Width * Scale * 2);
        }
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            int i = 0;
            for (; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            // Gear 8 points toward the sun: the angle is atan2 of the sun's offset from position
            // plus addOffset, plus a quarter turn. The rotation stays unchanged while the sun
            // effect is off.
            if (Game1.PostEffect.sun)
                Gears[8].rotation = ((float)Helper.DegreeToRadians(90) + (float)Math.Atan2(
                    (double)(Level.copyBackGroundManager.sun.position.Y - (position.Y + addOffset.X)),
                    (double)(Level.copyBackGroundManager.sun.position.X - (position.X + addOffset.X))));
            // Gears 2 and 3 turn in opposite directions at 0.0002 rad per ms, and gears 4 and 5 at
            // 0.00025 rad per ms, so 1000 ms adds 0.2 and 0.25 rad.
            Gears[2].rotation += miliseconds * .0002f;
            Gears[3].rotation += -miliseconds * .0002f;
            Gears[4].rotation += miliseconds * .00025f;
            Gears[5].rotation += -miliseconds * .00025f;

            i = 0; for (; i < 4; i++) 
            {
                Gears[i + 2].color = Color.White * faders[i].Alpha;
            }
        }
        public override void OnceDraw()
        {
            int i = 0;
            
           // Clearing to transparent black keeps pixels from the previous frame out of the mask.
           Game1.graphicDevice.SetRenderTarget(mask);
            Game1.graphicDevice.Clear(Color.Black * 0);           
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            // Gear 1 is drawn without its own position, shifted by addOffset2 and scaled up by
            // 0.0005.
            i = 1; {
                Game1.spriteBatch.Draw(Level.decotationTexture3, centerMask - addOffset - addOffset2, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale * 1.0005f, Gears[i].spriteEffects, 0);
            }
            // Gear 7 is placed at its position plus centerMask minus addOffset. DrawBtm draws
            // afterMask at position plus addOffset minus centerMask, so this maps back to position
            // plus the gear's position, the same spot DrawBtm uses.
            i = 7; {
                Game1.spriteBatch.Draw(Level.decotationTexture3, Gears[i].position + centerMask - addOffset, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
           Game1.spriteBatch.End();

           Game1.graphicDevice.SetRenderTarget(shadow);
           Game1.graphicDevice.Clear(Color.Black * 0);
           Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            // Gear 8 sits at the target centre, which DrawBtm maps to position plus addOffset, the
            // pivot used for the sun angle.
            i = 8; {
                Game1.spriteBatch.Draw(Level.decotationTexture2, centerMask, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
           Game1.spriteBatch.End();

           // Both targets must be fully drawn before this call, since it writes its result into
           // afterMask for DrawBtm.
           Game1.PostEffect.maskTexture.MakeMaskTexture(shadow, mask, afterMask);
        }
        public override void DrawBtm()
        {
            int i = 0;
            i = 1;
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture3, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }

            // DrawBtm must be called inside an open sprite batch: it draws gear 1 in that batch,
            // then ends it so it can switch blend states.
            Game1.spriteBatch.End();

            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                        i = 2;
            // Gears 2 to 5 are drawn additively, each twice: once at its rotation with its own
            // faded colour, and once at the mirrored rotation with the previous gear's colour.
            // Gear 2's copy therefore uses gear 1's plain White.
            for (; i < 6; i++)
            {
                if (Gears[i].isDrawable)
                {
                    Game1.spriteBatch.Draw(Level.decotationTexture2, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                    if (i > 0)
                        Game1.spriteBatch.Draw(Level.decotationTexture2, Gears[i].position + position, Gears[i].source, Gears[i - 1].color, -Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                    else
                        Game1.spriteBatch.Draw(Level.decotationTexture2, Gears[i].position + position, Gears[i].source, Gears[i + 1].color, -Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                }
            }
            Game1.spriteBatch.End();

            // This AlphaBlend batch is left open for the caller to end.
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                        i = 6;
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture3, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
                        i = 7;
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture3, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
            
                        i = 8;
            // afterMask is placed so its centre lands at position plus addOffset.
            Game1.spriteBatch.Draw(afterMask, position + addOffset - centerMask, Color.White);
            
            
        }
        /// <summary>
        /// Draws gears 1 and 7 at the same places as DrawBtm, inside the caller's batch, before the
        /// base pass.
        /// </summary>
        public override void DrawSunMask()
        {
            int i = 1;
            Game1.spriteBatch.Draw(Level.decotationTexture3, position + Gears[i].position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            i = 7;
            Game1.spriteBatch.Draw(Level.decotationTexture3, position + Gears[i].position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);


            base.DrawSunMask();
        }
    }
}
