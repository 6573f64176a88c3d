/*
 * A destructible TNT crate with a countdown. The timer starts at Type × 100 and only runs while
 * the crate is on screen, at three units per millisecond. When it passes zero, the crate detonates
 * by itself with a damaging chain effect. Destroying it earlier gives a plain explosion instead.
 * The detonate flag makes either path run once. While intact, Draw shows the remaining time as two
 * red digits and switches to a blinking glow in the last stretch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomTNT : GeometryDecorations.Robots.Big.DestructableGeom
    {
        Texture2D texture;
        SpriteEffects spriteEffects = SpriteEffects.None;

        float Scale;

        Rectangle glow;
        Vector2 glowPos;

        Fader glowFader = new Fader();
        bool detonate;

        float timer;

        bool makeDamage;

        Vector2 centerR;
        
        /// <summary>
        /// When typeNumber1 is left at its default of 0, and Type matches it, the timer starts at
        /// 0. In that case the crate detonates on its first update.
        /// </summary>
        public HumanGeomTNT(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = GameTest.Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            // The flag is set so debris from other explosions does not damage the crate.
            dontHitByDebris = true;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TntMain);
            // Half the source size scaled to screen, used as the crate's center for the non-chain
            // explosion.
            centerR.X = sourceMain.Width / 2; centerR.Y = sourceMain.Height / 2; centerR *= Game1.Scaler1600;
            glow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TntSmile);
            // Read right after the TntSmile lookup, so the placement belongs to the glow sprite.
            glowPos = BasicLevelTexture.GetLastPlacement * Scale;
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            MainRect = sourceMain;
            MainRect.X = 0; MainRect.Y = 0;

            // The collision box is a fixed rectangle in 1600-scale space, converted to screen
            // scale.
            BoundRectLeft = new Rectangle(1, 17, 90, 48).FixRect1600();

            midleRect = false;
            rightRect = false;

            hpLeft = 25;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            glowFader.Start(0.01f, true, 0, 0, 0.1f, 1);
            glowFader.Alpha = 1;

            RectsAdd();
            // For example, Type 20 gives 2000. On screen this reaches zero after about 667 ms.
            timer = Type * 100;
        }

        public override void Update(float miliseconds)
        {
            if (IsOnScreen)
            {
                timer -= miliseconds * 3;
            }

            glowFader.Update(miliseconds);
            // Self-detonation sets makeDamage before calling ExplodeLeft, so ExplodeLeft takes the
            // damaging chain branch.
            if (timer < 0 && !detonate)
            {
                makeDamage = true;
                ExplodeLeft();
            }
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            // Without this guard, any later call to ExplodeLeft would repeat the effects and the
            // sound.
            if (!detonate)
            {
                if (makeDamage)
                {
                    // The chain starts moving with the crate's own motion plus the level
                    // scrolling, both scaled by 1000.
                    chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanDecTNTChain, position, speed * 1000 + GameTest.Core.Level.additionalSpeedVect * 1000);
                    timerLeft = 350;
                }
                else
                {
                    // Reached when the crate is destroyed before its timer runs out. Only a visual
                    // explosion is produced at its center.
                    GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidD, position + centerR, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
                    timerLeft = 150;
                }
                detonate = true;
                AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero, Scale,
                    spriteEffects, 0.0f);

                // Nothing is drawn above the crate once the timer is at or below 50.
                if (timer > 50)
                {
                    if (timer < 1250)
                        spriteBatch.Draw(texture, position + glowPos, glow, Color.White * glowFader.Alpha, 0, Vector2.Zero, Scale,
                            spriteEffects, 0.0f);
                    else
                    {
                        // Whole thousands shown as two digits. For example, a timer of 5400 gives
                        // t = 5 and the text "05".
                        t = (int)(timer / 1000);
                        if (t < 10)
                            text = "0" + t.ToString();
                        else
                            text = t.ToString();

                        spriteBatch.DrawString(Game1.xScale14, text, position + glowPos + textOff, Color.Red, 0, Vector2.Zero, Game1.Scaler1600 * 1.15f, SpriteEffects.None, 0);
                    }
                }
            }

            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, .5f);
            base.Draw(spriteBatch);
        }

        string text;
        int t;

        /// <summary>
        /// The text offset is scaled to the current screen size once, when the field is
        /// initialized.
        /// </summary>
        Vector2 textOff = new Vector2(10, 8) * Game1.Scaler1600;

    }
}
