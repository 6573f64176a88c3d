/*
 * Animates and fires a boss turret that rises into view, tracks the player and shoots. Open
 * schedules the body fader and then the barrel fader 1500 ms later, each with a delayed sound, and
 * Close runs them out in reverse. Update turns the turret once the barrel fader is at 1, derives
 * scale, tint and barrel offset from the fader alphas, ticks the faders and, while isShooting,
 * fires every 450 ms. Draw0 and Draw1 each draw on one side of the body fader's halfway mark, so a
 * caller using both passes gets the sprite once per frame, under or over other layers.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;
using System.Runtime.Serialization.Json;
using GameTest.GameObject.Enemy;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Weapons;
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;

using Helper1600 = GameTest.Utlities.Helper;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Four sprite parts come from consecutive Humans entries starting at
    /// PoliceBoss_Deputy_SirenLights. By how they are drawn, parts 0 and 1 spin with sirenRotation,
    /// part 2 is the pivot the muzzle is measured from, and part 3 is the barrel that retracts and
    /// recoils.
    /// </summary>
    class PoliceBossDeputy
    {
        Rectangle main;

        List<ShipGearsHard> Gears;
        List<Fader> faders;
        float Scale;

        public Vector2 position;
        Vector2 deltaDist = new Vector2(10, 0);

        float x, y, angle, cannonAngle, difference;
        public bool isPreClosing = false;
        public bool isShooting = false;

        Cannon weapon;
        public float rotation;

        float sirenRotation;
        float allScalar;

        Fader shootFader;
        Vector2 stvolOffDist = new Vector2(70f, 0f) * Game1.Scaler1600;
        float timerShoot;

        /// <summary>
        /// Muzzle offset from the Gears[2] pivot before rotation. The negative x means the
        /// unrotated barrel points left, which is why the aiming code adds 3.14 to Atan2.
        /// </summary>
        Vector2 cannonPos = new Vector2(-200f, 0f) * Game1.Scaler1600;

        Fader RotationFader;

        Fader playInFader;
        Fader playInStvolFader;

        bool positive;

        Vector2 shadowDist = new Vector2(50, 50) * Game1.Scaler1600;
        Color dark;

        public PoliceBossDeputy(Vector2 pos)
        {
            faders = new List<Fader>();

            Gears = new List<ShipGearsHard>();

            int start = (int)BasicLevelTexture.Humans.PoliceBoss_Deputy_SirenLights;
            Scale = Game1.Scaler1600;
            // GetLastPlacement, GetLastOrigin and GetLastRotation are read straight after each
            // GetHumans call so they pair with that part; keep these reads together and in this
            // order.
            for (int i = 0; i < 4; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + start));
                Gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }

            allScalar = 0.8f;

            shootFader = new Fader();
            faders.Add(shootFader);

            weapon = new Cannon(Level.StaticBulletManager, position, 1, Game1.Ownership.Enemy, Color.Blue, 0.8f, 1f, 1f);

            RotationFader = new Fader();RotationFader.Start(0.0001f, true, 0);
            faders.Add(RotationFader);

            playInFader = new Fader();faders.Add(playInFader);
            playInStvolFader = new Fader();faders.Add(playInStvolFader);
        }

        public void Open(float pause)
        {
            // Both faders run at the same rate, but the barrel waits 1500 ms longer, so it extends
            // only after the body is in. The second sound is delayed by the same amount.
            playInFader.Start(0.001f);
            playInFader.waitPause = pause;

            playInStvolFader.Start(0.001f);
            playInStvolFader.waitPause = pause + 1500f;

            AudioManager.PlayDelaySound(pause, "sfx_env_motor_movement_2");
            AudioManager.PlayDelaySound(pause + 1500f, "sfx_env_robo_movement_1");
        }

        public void Close(float pause)
        {
            // This is the reverse of Open: the barrel retracts from the given pause over 500 ms,
            // and the body starts 500 ms later and fades over 1000 ms.
            playInFader.FadeOut(1000f);
            playInFader.waitPause = pause + 500f;

            playInStvolFader.FadeOut(500f);
            playInStvolFader.waitPause = pause;
            isPreClosing = false;

            AudioManager.PlayDelaySound(pause, "sfx_env_motor_movement_2");
        }

        public void Update(float miliseconds)
        {
            // Aiming runs only while the barrel fader is exactly 1. Otherwise rotation is forced
            // to 0, so the barrel retracts and extends unrotated.
            if (playInStvolFader.Alpha == 1f)
            {
                if (!isPreClosing)
                {
                    x = Level.playerCopy.position.X - position.X;
                    y = Level.playerCopy.position.Y - position.Y;
                    // The per-call turn is clamped to ±0.02 and then multiplied by 0.0625 ×
                    // elapsed ms. At 16 ms the most it can turn is 0.02 × 0.0625 × 16 = 0.02 rad,
                    // so the barrel eases toward the target instead of snapping to it.
                    angle = 3.14f + (float)Math.Atan2(y, x);

                    cannonAngle = rotation;


                    difference = Helper1600.CalcAngle(angle - cannonAngle);

                    difference = MathHelper.Clamp(difference, -0.02f, 0.02f);
                    rotation += difference * 0.0625f * miliseconds;
                }
                else
                {
                    // For the swing-back aim the target is x = 0 on the turret's own row. Atan2
                    // then gives π, and the barrel turns back toward its left-pointing rest
                    // direction before Close retracts it.
                    x = -position.X;
                    y = 0;
                    angle = 3.14f + (float)Math.Atan2(y, x);

                    cannonAngle = rotation;


                    difference = Helper1600.CalcAngle(angle - cannonAngle);

                    difference = MathHelper.Clamp(difference, -0.02f, 0.02f);
                    rotation += difference * 0.0625f * miliseconds;
                }
            }
            else rotation = 0;

            // allScalar grows from 0.8 at body alpha 0 to 0.875 at alpha 1, so it is 0.8375
            // halfway.
            allScalar = 0.8f + 0.075f * playInFader.Alpha;
            // The barrel offset is the recoil (deltaDist, 10 units, turned to the current angle
            // and scaled by shootFader) plus the retraction (stvolOffDist). The retraction is full
            // at barrel alpha 0 and gone at 1.
            Gears[3].position = Helper1600.RotateVector(rotation, Vector2.Zero, deltaDist) * shootFader.Alpha + stvolOffDist * allScalar * (1f - playInStvolFader.Alpha);
            // Multiplying a Color by a float also scales its alpha, so A is reset to 255. This
            // keeps the parts opaque while the RGB runs from 50% grey up to white.
            dark = Color.White * (0.5f + 0.5f * playInFader.Alpha);
            dark.A = 255;


            sirenRotation += 0.05f;

            // Faders tick after the values above are derived, so those values use the previous
            // frame's alphas.
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            // The timer keeps counting while not shooting, so the first shot can come on the first
            // frame it is allowed.
            timerShoot += miliseconds;
            if (isShooting)
            {
                if (playInStvolFader.Alpha == 1f)
                    if (timerShoot > 450f)
                    {
                        timerShoot = 0f;
                        shootFader.Start(0.03f, false, 0, 0, 0, 1, 0.005f);
                        weapon.Shoot(GetCannonPosition(), rotation, Vector2.Zero, true);

                        AudioManager.PlayDelaySound(100f, "sfx_explosion_generic_regular_7");
                        AudioManager.PlayDelaySound(100f, "sfx_explosion_generic_regular_7");
                        Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0, 0.5f, 4.5f);

                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, GetCannonPosition(), new Vector2(30f, 30f), (new Color(68, 156, 255)) * 0.89f, 0.075f, 0.1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                    }
            }

            weapon.shoot.SetParticlesPosition(GetCannonPosition());
        }

        Vector2 GetCannonPosition()
        {
            return Helper1600.RotateVector(rotation, Gears[2].DefaultPosition + position, Gears[2].DefaultPosition + position + cannonPos);
        }

        public void Draw0()
        {
            // Only one of Draw0 and Draw1 draws in a given frame: this one below 0.5 body alpha,
            // Draw1 at 0.5 and above.
            if (playInFader.Alpha < 0.5f)
                Draw();
        }

        public void Draw1()
        {
            if (playInFader.Alpha >= 0.5f)
                Draw();
        }

        public void Draw()
        {
            // Reverse order draws part 0 last, on top. Part 0 needs additive blending, so the
            // caller's batch is ended and then restarted as Deferred AlphaBlend. Any other batch
            // settings the caller had are replaced.
            for (int i = Gears.Count - 1; i >= 0; i--)
            {
                if (Gears[i].isDrawable)
                {
                    switch (i)
                    {
                        case 0:

                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

                            Game1.spriteBatch.Draw(Level.bossTexture, Gears[i].DefaultPosition + position + Gears[i].position, Gears[i].source, dark, Gears[i].rotation + sirenRotation, Gears[i].origin, Gears[i].Scale * allScalar, Gears[i].spriteEffects, 0);

                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                            break;

                        // Parts 0 and 1 spin with sirenRotation, while the remaining parts turn
                        // with the aim rotation.
                        case 1:
                            Game1.spriteBatch.Draw(Level.bossTexture, Gears[i].DefaultPosition + position + Gears[i].position, Gears[i].source, dark, Gears[i].rotation + sirenRotation, Gears[i].origin, Gears[i].Scale * allScalar, Gears[i].spriteEffects, 0);
                            break;

                        default:

                            Game1.spriteBatch.Draw(Level.bossTexture, Gears[i].DefaultPosition + position + Gears[i].position, Gears[i].source, dark, Gears[i].rotation + rotation, Gears[i].origin, Gears[i].Scale * allScalar, Gears[i].spriteEffects, 0);
                            break;
                    }
                }
            }
        }

        public void DrawShadow()
        {
            // Only parts 2 and 3 cast a shadow, and only past half fade-in. The offset is
            // shadowDist × (1 − alpha) + shadowDist × 0.2, which is 35 scaled units on each axis
            // at alpha 0.5 and 10 at alpha 1. The scale factor goes from 0.9 at alpha 0.5 to 1 at
            // alpha 1.
            if (playInFader.Alpha > 0.5f)
                for (int i = Gears.Count - 1; i >= 2; i--)
                {
                    if (Gears[i].isDrawable)
                        Game1.spriteBatch.Draw(Level.bossTexture, Gears[i].DefaultPosition + position + Gears[i].position - shadowDist * (1f - playInFader.Alpha) - shadowDist * 0.2f, Gears[i].source, dark, Gears[i].rotation + rotation, Gears[i].origin, Gears[i].Scale * allScalar * (0.8f + 0.2f * playInFader.Alpha), Gears[i].spriteEffects, 0);
                }
        }
    }
}
