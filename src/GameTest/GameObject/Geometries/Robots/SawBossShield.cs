/*
 * A boss shield made of one hit rectangle. It can be switched on and off and it recharges. On and
 * Off set shieldON and fade the power glow in or out. While the shield is on, Update disables the
 * rectangle once its 150 hit points are gone. After 15000 ms of being disabled, it restores the
 * rectangle at full health. While the shield is off, the rectangle is kept disabled. The visuals
 * are drawn outside the normal Draw: DrawBB draws additive glows and DrawDist draws distortion
 * sprites. Both are scaled by the power fader, and a hit briefly boosts them.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    class SawBossShield : Geometry
    {
        Rectangle main;
        /// <summary>
        /// The source rectangles are converted with FixRectFlick, and all draw offsets are scaled
        /// to the screen.
        /// </summary>
        Rectangle glow1 = new Rectangle(1137, 1052, 112, 336).FixRectFlick();
        Rectangle glow2 = new Rectangle(1273, 1062, 114, 316).FixRectFlick();
        Rectangle top1 = new Rectangle(1062, 1058, 66, 32).FixRectFlick();
        Rectangle top2 = new Rectangle(1065, 1097, 60, 31).FixRectFlick();

        Rectangle glowDist1 = new Rectangle(1395, 1064, 97, 310).FixRectFlick();
        Rectangle glowDist2 = new Rectangle(1507, 1062, 97, 310).FixRectFlick();
        Vector2 distPos = new Vector2(-50, -30) * Game1.Scaler1600;
        Vector2 top1Pos = new Vector2(-30, -60) * Game1.Scaler1600;
        Vector2 top2Pos = new Vector2(-20, 260) * Game1.Scaler1600;
        Vector2 glow1Pos = new Vector2(-50, -30) * Game1.Scaler1600;
        Vector2 glow2Pos = new Vector2(-50, -30) * Game1.Scaler1600;

        /// <summary>
        /// Every fader is kept in this list so that Update advances all of them in one loop.
        /// </summary>
        List<Fader> faders;
        Fader hitFader, powerFader;

        float hhp;

        public bool shieldON;

        Fader distortion1Fader, distortion2Fader;

        /// <summary>
        /// The hit rectangle starts at the shield's own origin with the given size scaled to the
        /// screen.
        /// </summary>
        public SawBossShield(Vector2 position, Vector2 speed, int w, int h)
            : base(position, speed, 0, 0, 0)
        {
            midleRect = false;
            rightRect = false;
            faders = new List<Fader>();
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = (int)(w * Game1.Scaler1600);
            BoundRectLeft.Height = (int)(h * Game1.Scaler1600);
            // This overrides the field initializer of 0, which runs earlier. Because of that, the
            // first update after On() restores the rectangle at once instead of waiting 15000 ms.
            timer = 15000;
            RectsAdd();
            hpLeft = 150;



            distortion1Fader = new Fader();
            distortion1Fader.Start(0.001f, true, 0);
            faders.Add(distortion1Fader);

            distortion2Fader = new Fader();
            distortion2Fader.Start(0.0005f, true, 0);
            distortion2Fader.Alpha = 1;
            faders.Add(distortion2Fader);

            hitFader = new Fader();
            faders.Add(hitFader);

            powerFader = new Fader();
            faders.Add(powerFader);
        }

        /// <summary>
        /// A hit flashes the glow only while the shield is on. Hits on an inactive shield show
        /// nothing.
        /// </summary>
        public override void AdditionalHit(Game1.DamageType damageType, Rectangle lastr)
        {
            if (shieldON)
                hitFader.Start(0.01f, false, 500, 0, 0, 1, 0.001f);
        }

        protected override void AdditionalDamageLeft()
        {
            base.AdditionalDamageLeft();
        }

        public void On()
        {
            shieldON = true;
            powerFader.Start(0.001f);
        }

        public void Off()
        {
            shieldON = false;
            powerFader.FadeOut(1000);
        }

        float timer = 0;
        public override void Update(float miliseconds)
        {
            for (int a = 0; a < faders.Count; a++)
            {
                faders[a].Update(miliseconds);
            }

            if (!shieldON)
                leftRect = false;

            if (shieldON)
            {
                // A zero-sized rectangle cannot be hit, so it is treated like a broken shield and
                // enters the recharge wait.
                if (BoundRectLeft.Width == 0 || BoundRectLeft.Height == 0)
                    leftRect = false;

                // Once health is gone, the rectangle is disabled and the glow fades out over 500
                // ms.
                if (hpLeft <= 0)
                {
                    leftRect = false;
                    powerFader.FadeOut(500);
                }

                // Time is counted only while the rectangle is disabled. After recharging the timer
                // restarts at 0, so every recharge after the first one takes a full 15000 ms.
                if (!leftRect)
                {
                    timer += miliseconds;
                    if (timer >= 15000)
                    {
                        powerFader.Start(0.005f);
                        timer = 0;
                        leftRect = true;
                        hpLeft = 150;
                        // The rectangle returns with full health and these base flags reset, as an
                        // undamaged piece.
                        safeLeft = true;
                        zombieLeft = false;
                    }
                }
            }

            base.Update(miliseconds);

            // Repeated after base.Update so that, whatever the base does to the flag, an off
            // shield ends the frame with no active rectangle.
            if (!shieldON)
                leftRect = false;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        /// <summary>
        /// The sprite batch must already be inside a Begin when this is called. The batch is
        /// restarted in additive mode for the glows and is left open in Deferred AlphaBlend,
        /// whatever settings the caller had before.
        /// </summary>
        public void DrawBB()
        {
            if (powerFader.Alpha > 0)
            {
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

                Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, position + top1Pos, top1, Color.White * powerFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, position + top2Pos, top2, Color.White * powerFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                // During a hit, the glows are drawn a second time on top in additive mode, which
                // brightens them according to the hit fader.
                if (hitFader.Alpha > 0)
                {
                    Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, position + glow1Pos, glow1, Color.White * (hitFader.Alpha * powerFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, position + glow2Pos, glow2, Color.White * (hitFader.Alpha * powerFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                }
                Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, position + glow1Pos, glow1, Color.White * powerFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, position + glow2Pos, glow2, Color.White * powerFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            }
        }

        public void DrawDist()
        {
            // The opacity is (distortion × 0.05 + 0.05 + hit × 0.05) × power, so it ranges from
            // 0.05 to 0.15 at full power. For example, a distortion alpha of 0.5 with no hit gives
            // 0.075.
            Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, position + distPos, glowDist1, Color.White * ((distortion1Fader.Alpha * 0.05f + 0.05f + 0.05f * hitFader.Alpha) * powerFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, position + distPos, glowDist2, Color.White * ((distortion2Fader.Alpha * 0.05f + 0.05f + 0.05f * hitFader.Alpha) * powerFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }

    }
}
