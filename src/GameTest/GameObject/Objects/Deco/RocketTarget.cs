/*
 * Shows a targeting reticle that homes in on the player, locks on when close, counts down, and
 * after 8.2 seconds launches a rocket enemy from above the screen at its column before removing
 * itself. The constructor builds sprite parts from a contiguous range of the Humans enum, plus ten
 * faders that drive scale, sliding lines, blinking and text. UpdateAddon steers the reticle with a
 * turn-limited pursuit until it is within 3 scaled pixels. LockTarget then switches the faders and
 * text to a locked look, and from then on the reticle snaps to the player each frame. Draw2
 * renders each part with its own fader mix plus three text lines.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Weapons;
using GameTest.Core;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework.Input;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.Bonuses;

namespace GameTest.GameObject.Objects.Deco
{
    public class RocketTarget : ActiveDecoration
    {
        /// <summary>
        /// Magnitude of the pursuit velocity set each frame, before the speedIteracter multiplier
        /// is applied.
        /// </summary>
        float maxSpeed = 0.185f * Game1.Scaler1600;
        /// <summary>
        /// Maximum heading change per frame is this value times Game1.koefAnimation, in radians.
        /// </summary>
        float MaxMissileTurnSpeed = 3.14f;
        /// <summary>
        /// gears[0] is TargetRocketMain; its origin marks the aiming center used by pursuit,
        /// locking and the rocket launch.
        /// </summary>
        List<ShipGears> gears;
        /// <summary>
        /// Indices 0 to 7 drive drawing. 0 is the overall scale; 1 is the second fade-in; 2 is the
        /// gear 4 pulse; 3 and 4 slide line1 and line2; 5 blinks text2; 6 rises after the lock; 7
        /// blinks gear 5.
        /// </summary>
        List<Fader> faders;
        /// <summary>
        /// Grows by 0.005 each frame while overlapping the player and is never reset. Because it
        /// multiplies the freshly set velocity, the speed becomes maxSpeed times this value; for
        /// example, 1.5 after 100 overlapping frames.
        /// </summary>
        float speedIteracter = 1f;
        Vector2 line1, line2, text1pos, text2pos, text3pos;
        string text1, text2, text3;
        /// <summary>
        /// timerText1 is in milliseconds; alliveSeconds is seconds since creation.
        /// </summary>
        float timerText1, alliveSeconds;
        bool launch;
        /// <summary>
        /// Scratch values for PursuitTarget, kept as fields.
        /// </summary>
        float dx, dy, angle, mineAngle, difference, rotationMissile;
        bool locked;

        public RocketTarget(Vector2 pos) : base(pos, Vector2.Zero)
        {
            faders = new List<Fader>();
            this.Scale = Game1.Scaler1600 * 0.9f;
            gears = new List<ShipGears>();
            int firstGear = (int)BasicLevelTexture.Humans.TargetRocketMain, index;
            // Walks the enum from TargetRocketMain through TargetRocketCircle2 inclusive. Each
            // part's placement, origin and rotation are read with the Last getters right after its
            // GetHumans call, and its placement is scaled.
            for (index = 0; index <= (int)BasicLevelTexture.Humans.TargetRocketCircle2 - firstGear; index++)
            {
                gears.Add(new ShipGears());
                gears[index].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(index + firstGear));
                gears[index].position = BasicLevelTexture.GetLastPlacement * Scale;
                gears[index].origin = BasicLevelTexture.GetLastOrigin;
                gears[index].rotation = BasicLevelTexture.GetLastRotation;
            }
            for (index = 0; index < 10; index++)
                faders.Add(new Fader());
            // Sized from the main part's unscaled source, then passed through Helper.FixRect1600.
            boundRect.Width = gears[0].source.Width;
            boundRect.Height = gears[0].source.Height;
            boundRect = Helper.FixRect1600(boundRect);

            // Moves gear 4's pivot to near its bottom-left corner. The position shifts by the same
            // scaled amount, so the sprite stays in place and only its rotation center changes.
            gears[4].origin.Y = gears[4].source.Height - 2;//4-center for engine of rocket
            gears[4].origin.X = 1;
            gears[4].position += gears[4].origin * Scale;

            faders[0].Start(0.0045f);
            faders[1].Start(0.0045f);
            faders[1].waitPause = 0f;

            faders[2].Start(0.001f, true, 1f * 500, 500, 0, 1);
            faders[3].Start(0.00025f, true, 0, 0, 0, 1);
            faders[3].waitPause = 300f;
            // In Draw2, part 1 slides right by line1 times faders[3].Alpha; for example, after the
            // lock, alpha 0.5 gives 70 scaled pixels.
            line1 = new Vector2(140f, 0) * Game1.Scaler1600;
            faders[4].Start(0.00025f, true, 0, 0, 0, 1);
            faders[4].waitPause = 400f;
            line2 = new Vector2(0f, 72f) * Game1.Scaler1600;
            faders[4].Start(0.00025f, true, 0, 0, 0, 1);
            text1pos = new Vector2(100f, 3f) * Game1.Scaler1600;
            // Filled with seven random digits in UpdateAddon.
            text1 = "";
            faders[5].Start(0.001f, true, 1f * 250, 0, 0, 1);
            text2pos = new Vector2(40f, 40f) * Game1.Scaler1600;
            text2 = "搜索中...";
            text3pos = new Vector2(18f, 10f) * Game1.Scaler1600;
            // Countdown shown at double size; recomputed every update.
            text3 = "9";
            faders[7].Start(0.01f, true, 0, 0, 0.25f, 0.5f);

            Calculate();
        }

        public override void Draw()
        {
            base.Draw();
        }
        public override void Draw2()
        {
            for (int i = 0; i < gears.Count; i++)
            {
                if (gears[i].isDrawable)
                {
                    // Each part has its own brightness and scale recipe, and every part scales
                    // with faders[0].
                    switch (i)
                    {
                        // Brightness is the average of faders 1 and 6. Before the lock that is 0.5
                        // with faders[1] full; after the lock it is 1.
                        case 1:
                            Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position + line1*faders[3].Alpha,
                                                   gears[i].source,
                                                   gears[i].color * (faders[1].Alpha * 0.5f + faders[6].Alpha * 0.5f),
                                                   gears[i].rotation,
                                                   gears[i].origin, Scale * faders[0].Alpha,
                                                   SpriteEffects.None, 0);
                            break;
                        case 2:
                            Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position + line2*faders[4].Alpha,
                                                   gears[i].source,
                                                   gears[i].color * (faders[1].Alpha * 0.5f + faders[6].Alpha * 0.5f),
                                                   gears[i].rotation,
                                                   gears[i].origin, Scale * faders[0].Alpha,
                                                   SpriteEffects.None, 0); break;
                        // Drawn three times: once at 1.15 scale, and twice counter-rotating at 0.8
                        // and 0.6 of its angle. The two rotating copies fade out as faders[6]
                        // rises.
                        case 3: Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position,
                                                   gears[i].source, gears[i].color, gears[i].rotation,
                                                   gears[i].origin, Scale * faders[0].Alpha * 1.15f,
                                                   SpriteEffects.None, 0);
                            Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position,
                                                   gears[i].source, gears[i].color * (0.9f * (1 - faders[6].Alpha)), -gears[i].rotation * 0.8f,
                                                   gears[i].origin, Scale * faders[1].Alpha * 1f,
                                                   SpriteEffects.None, 0);
                            Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position,
                                                   gears[i].source, gears[i].color * (0.7f * (1 - faders[6].Alpha)), -gears[i].rotation * 0.6f,
                                                   gears[i].origin, Scale * faders[1].Alpha * 0.75f,
                                                   SpriteEffects.None, 0);
                            break;
                        case 4:
                            // Two copies, one mirrored at 3.14 minus the angle, with opposite
                            // pulses. For example, alpha 0.25 gives 0.5 and 0.7; their sum is
                            // always 1.2.
                            Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position,
                                                   gears[i].source, gears[i].color * (0.4f * faders[2].Alpha + 0.4f),
                                                   gears[i].rotation,
                                                   gears[i].origin, Scale * faders[0].Alpha,
                                                   SpriteEffects.None, 0);
                            Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position,
                                                   gears[i].source, gears[i].color * (0.4f * (1 - faders[2].Alpha) + 0.4f),
                                                   3.14f - gears[i].rotation,
                                                   gears[i].origin, Scale * faders[0].Alpha,
                                                   SpriteEffects.None, 0);
                            break;
                        case 5:
                            // Visible only once faders[6] rises after the lock, and it blinks with
                            // faders[7].
                            Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position,
                                                     gears[i].source, gears[i].color * (faders[7].Alpha * faders[6].Alpha),
                                                     gears[i].rotation,
                                                     gears[i].origin, Scale * faders[0].Alpha,
                                                     SpriteEffects.None, 0);
                            break;
                        default:
                            // Other parts start at 0.65 brightness and reach 1 when the lock fade
                            // completes.
                            Game1.spriteBatch.Draw(Game1.objectsTexture, gears[i].position + position,
                                                   gears[i].source, gears[i].color * (0.65f + 0.35f * faders[6].Alpha),
                                                   gears[i].rotation,
                                                   gears[i].origin, Scale * faders[0].Alpha,
                                                   SpriteEffects.None, 0);
                            break;
                    }
                   
                }
                {
                    // text2 is drawn at 1.25 scale only while faders[6].Alpha is exactly 0 (before
                    // the lock).
                    Game1.spriteBatch.DrawString(Game1.TargetFont, text1, text1pos + position, Color.Red * (0.1f * faders[0].Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1, SpriteEffects.None, 0);

                    if (faders[6].Alpha == 0)
                        Game1.spriteBatch.DrawString(Game1.TargetFont, text2, text2pos + position, Color.Red * (0.15f * faders[0].Alpha * faders[5].Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1.25f, SpriteEffects.None, 0);
                    else
                        Game1.spriteBatch.DrawString(Game1.TargetFont, text2, text2pos + position, Color.Red * (0.15f * faders[0].Alpha * faders[5].Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.TargetFont, text3, text3pos + position, Color.Red * (0.55f * faders[0].Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 2, SpriteEffects.None, 0);
                }
            }
            
            base.Draw2();
        }
        public override void UpdateAddon(float miliseconds)
        {
            // A dead player copy kills the reticle, but the rest of this update still runs.
            if (!Level.playerCopy.isAlive)
                Die();

            alliveSeconds += miliseconds / 1000f;
            // Fires once. After the lock, the launch column leads the player by their X speed
            // times koefAnimation times 0.4. The rocket spawns 50 scaled pixels above the top
            // edge, moving down.
            if (alliveSeconds > 8.2f && !launch)
            {
                launch = true;
                Vector2 missilePos;
                if (locked)
                    missilePos = new Vector2(this.position.X + gears[0].origin.X * Scale + Level.playerCopy.Speed.X * Game1.koefAnimation * 0.4f, -50f * Game1.Scaler1600);
                else
                    missilePos = new Vector2(this.position.X + gears[0].origin.X * Scale, -50f * Game1.Scaler1600);

                Level.StaticEnemyManager.enemies.Add(new Enemy.GalaxyShips.Robots.HumanRocketChickTop(missilePos, new Vector2(0f, 450 * Game1.Scaler1600)));
                isAlive = false;
            }

            // For example, alliveSeconds 3.7 gives 9 - 3 = 6; at launch time (8.2) the text shows
            // 1.
            text3 = (9 - (int)alliveSeconds).ToString();

            // The binary text rerolls every 75 ms before the lock, slows as faders[6] rises, and
            // freezes once it reaches 1.
            if (faders[6].Alpha != 1)
                timerText1 += miliseconds;
            if (timerText1 > 75 + 225 * faders[6].Alpha)
            {
                timerText1 = 0;
                text1 = "";
                for (int i = 0; i < 7; i++)
                {
                    text1 += ((int)Helper.Rand(0, 2)).ToString();
                }
            }
            // The gears spin in opposite directions, scaled by milliseconds and their fader. The
            // lock subtracts a small constant per frame.
            gears[3].rotation += 0.005f * miliseconds * faders[0].Alpha * 2 - faders[6].Alpha * 0.01f;
            gears[4].rotation -= 0.01f * miliseconds * faders[1].Alpha * 3 - faders[6].Alpha * 0.02f;

            if (!locked)
                PursuitTarget(Level.playerCopy.Center);
            else
            {
                // Uses the same offsets as dx and dy in PursuitTarget, so this is exactly the spot
                // where both become zero.
                position.X = Level.playerCopy.Center.X - gears[0].origin.X * Scale - 16f * Game1.Scaler1600;
                position.Y = Level.playerCopy.Center.Y - gears[0].origin.Y * Scale + 2f * Game1.Scaler1600;
                speed = Vector2.Zero;
            }
            // Faders advance after the values above have used them; base.UpdateAddon runs last.
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            base.UpdateAddon(miliseconds);
        }

        private void PursuitTarget(Vector2 playerPosition)
        {
            // Aims the main part's origin, offset by -16 and +2 scaled pixels, at the player
            // center.
            dx = playerPosition.X - this.position.X - gears[0].origin.X * Scale - 16f * Game1.Scaler1600;
            dy = playerPosition.Y - this.position.Y - gears[0].origin.Y * Scale + 2f * Game1.Scaler1600;
            angle = (float)Math.Atan2(dy, dx);
            // At spawn, speed is zero and Atan2(0, 0) is 0, so the initial heading is +X.
            mineAngle = (float)Math.Atan2(speed.Y, speed.X);
            difference = Helper.CalcAngle(angle - mineAngle);
            // For example, with koefAnimation 0.1, a target 90 degrees off turns by at most 0.314
            // radians this frame.
            difference = MathHelper.Clamp(difference, -MaxMissileTurnSpeed * Game1.koefAnimation, MaxMissileTurnSpeed * Game1.koefAnimation);
            rotationMissile = Helper.CalcAngle(mineAngle + difference);
            speed.X = (float)(maxSpeed * Math.Cos(rotationMissile));
            speed.Y = (float)(maxSpeed * Math.Sin(rotationMissile));
            // Locks when within 3 scaled pixels on both axes. The velocity has already been set
            // this frame; the snap happens next update.
            if (Math.Abs(dx) < 3 * Game1.Scaler1600 && Math.Abs(dy) < 3 * Game1.Scaler1600)
            {
                LockTarget();
            }

            if (boundRect.Intersects(Level.playerCopy.BoundRect))
                speedIteracter += 0.005f;
            speed *= speedIteracter;
        }
        /// <summary>
        /// Runs once, guarded by locked. It swaps text2 and its position, starts faders[6], freezes
        /// both line faders at half, doubles text2's blink rate and raises the minimum alphas of
        /// faders 5 and 7.
        /// </summary>
        private void LockTarget()
        {
            if (!locked)
            {
                locked = true;
                text2 = "锁定目标";
                text2pos = new Vector2(50f, 72f)*Game1.Scaler1600;
                faders[6].Start(0.001f);
                faders[3].StopOut();
                faders[3].Alpha = 0.5f;
                faders[4].StopOut();
                faders[4].Alpha = 0.5f;
                faders[5].fadeSpeed *= 2;
                faders[5].dieFadeSpeed *= 2;
                faders[5].minAlpha = 0.5f;
                faders[7].minAlpha = 0.5f;
                faders[7].maxAlpha = 1f;
            }
        }

    }
}
