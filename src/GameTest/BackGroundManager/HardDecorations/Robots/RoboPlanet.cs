/*
 * Builds a robot planet out of ten sprite pieces from the robots texture plus five sputniks, and
 * lets the sputniks' laser power drive the planet's glow and the spin of one gear. The constructor
 * scales everything from a percentage, Update sums laser power into a rotation factor and a
 * clamped glow alpha each frame, and the draw methods layer gears, lasers and sputniks. DrawBtm
 * needs the sprite batch already begun, switches blend states several times, and leaves it begun
 * in deferred alpha blending.
 */
namespace GameTest.BackGroundManager.HardDecorations.Robots {
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using GameTest.GameObject.Enemy.ComplexEnemies;
    using GameTest.GameObject.Interface;
    using GameTest.Utlities;

    class RoboPlanet : HardDecoration {
        Rectangle main;
        /// <summary>
        /// Ten pieces in a fixed order: indices 0 to 2 hold sprites 846, 845 and 846, and indices 3
        /// to 9 hold sprites 838 to 844. Update and DrawBtm address them by these indices.
        /// </summary>
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        List<RobotSputnik> sputniks;
        /// <summary>
        /// Its Alpha is rebuilt from laser power on every Update; it sits in faders so its own
        /// Update also runs.
        /// </summary>
        Fader glowScaler;

        /// <summary>
        /// Gear 3's spin factor, rebuilt from laser power on every Update.
        /// </summary>
        float rrtt;
        public RoboPlanet(Vector2 pos, float type) : base(pos, Vector2.Zero, 0) {
            faders = new List<Fader>();
            Gears = new List<ShipGearsHard>();

            int firstGear = 838;
            // type is a percentage: 100 gives Scale = Scaler1600 and zSpeed 0.035, and 50 gives
            // half the scale and 0.0175.
            type /= 100;
            Scale = Game1.Scaler1600 * type;
            zSpeed = 0.035f * type;
            // The first pass also adds the three big sprites ahead of sprite 838, so seven passes
            // yield ten gears.
            for (int i = 0; i < 7; i++) {
                if (i == 0) {
                    AddGear(846);
                    Gears[Gears.Count - 1].Scale = Scale * 3.1f;
                    // Adds a scaled offset to the placement AddGear set and stores the result as
                    // both position and DefaultPosition.
                    Gears[Gears.Count - 1].DefaultPosition = Gears[Gears.Count - 1].position += new Vector2(245, 250) * Scale;

                    AddGear(845);
                    Gears[Gears.Count - 1].Scale = Scale * 1.9f;
                    Gears[Gears.Count - 1].DefaultPosition = Gears[Gears.Count - 1].position += new Vector2(160, 155) * Scale;

                    AddGear(846);
                    Gears[Gears.Count - 1].Scale = Scale * 1f;
                    Gears[Gears.Count - 1].DefaultPosition = Gears[Gears.Count - 1].position += new Vector2(335, 202) * Scale;

                }
                AddGear(i + firstGear);
            }
            glowScaler = new Fader();
            faders.Add(glowScaler);
            sputniks = new List<RobotSputnik>();
            // Sputnik anchors are given in unscaled texture pixels and scaled with the planet; the
            // second argument is each sputnik's index.
            sputniks.Add(new RobotSputnik(new Vector2(289, 284) * Scale, 0, Scale));
            sputniks.Add(new RobotSputnik(new Vector2(104, 909) * Scale, 1, Scale));
            sputniks.Add(new RobotSputnik(new Vector2(707, 1139) * Scale, 2, Scale));
            sputniks.Add(new RobotSputnik(new Vector2(1248, 569) * Scale, 3, Scale));
            sputniks.Add(new RobotSputnik(new Vector2(1002, 83) * Scale, 4, Scale));
        }

        /// <summary>
        /// Reads the source rectangle first and then BasicLevelTexture's GetLast values right after
        /// it. The placement is scaled to the planet; origin and rotation are copied as they are.
        /// </summary>
        private void AddGear(int number) {

            Gears.Add(new ShipGearsHard());
            Gears[Gears.Count - 1].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)number);

            Gears[Gears.Count - 1].DefaultPosition = Gears[Gears.Count - 1].position = BasicLevelTexture.GetLastPlacement * Scale;
            Gears[Gears.Count - 1].origin = BasicLevelTexture.GetLastOrigin;
            Gears[Gears.Count - 1].rotation = BasicLevelTexture.GetLastRotation;
            Gears[Gears.Count - 1].isDrawable = true;

            Gears[Gears.Count - 1].color = Color.White;
            Gears[Gears.Count - 1].Scale = Scale;
        }

        public override void Update(float miliseconds) {
            base.Update(miliseconds);
            // Both sums restart at zero, so they reflect only this frame's laser power. Five
            // lasers at power 0.5 give rrtt 0.375 and an alpha of 0.5.
            rrtt = 0;
            glowScaler.Alpha = 0;
            for (int i = 0; i < sputniks.Count; i++) {
                sputniks[i].Update(miliseconds, position);
                rrtt += sputniks[i].laser.power * 0.15f;
                glowScaler.Alpha += sputniks[i].laser.power * 0.2f;
            }
            glowScaler.Alpha = MathHelper.Clamp(glowScaler.Alpha, 0, 1f);
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            // Gear 1 grows and fades with the glow; at alpha 0.5 its scale is Scale × 0.95 and its
            // color is half white.
            Gears[1].Scale = Scale * 1.9f * glowScaler.Alpha;
            Gears[1].color = Color.White * glowScaler.Alpha;

            // At rrtt 0.75 and a 16 ms frame, gear 3 turns by 0.0075 × 16 × 0.75 = 0.09 radians.
            Gears[3].rotation += 0.0075f * miliseconds * rrtt;
            Gears[5].color = Color.White * glowScaler.Alpha;

            Gears[6].color = Color.White * glowScaler.Alpha;
            Gears[7].color = Color.White * glowScaler.Alpha;
            Gears[8].color = Color.White * glowScaler.Alpha;
        }

        /// <summary>
        /// Draws the sputnik bodies and then only gear 0.
        /// </summary>
        public override void DrawSunMask() {
            for (int i = 0; i < sputniks.Count; i++)
                sputniks[i].Draw();
            for (int i = 0; i < 1; i++) {
                if (Gears[i].isDrawable) {
                    switch (i) {
                        case 5:
                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                            Game1.spriteBatch.Draw(GameTest.Core.Level.roboPlanetTexture, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);

                            break;
                        default:
                            Game1.spriteBatch.Draw(GameTest.Core.Level.roboPlanetTexture, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);

                            break;
                    }

                }
            }
        }

        public override void DrawBtm() {
            // Gears 0 to 7 are drawn; at index 5 the batch restarts in additive blending, so gears
            // 5, 6 and 7 add light over the earlier ones. End requires the caller to have begun
            // the batch.
            for (int i = 0; i < 8; i++) {
                if (Gears[i].isDrawable) {
                    switch (i) {
                        case 5:
                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                            Game1.spriteBatch.Draw(GameTest.Core.Level.roboPlanetTexture, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);

                            break;
                        default:
                            Game1.spriteBatch.Draw(GameTest.Core.Level.roboPlanetTexture, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);

                            break;
                    }
                }
            }
            // Lasers are still drawn in the additive state left by gear 5.
            for (int i = 0; i < sputniks.Count; i++)
                sputniks[i].DrawLasers();


            // Sputnik bodies use alpha blending, then their top layer is added on, and the batch
            // is left in deferred alpha blending for whatever draws next.
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            for (int i = 0; i < sputniks.Count; i++)
                sputniks[i].Draw();
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            for (int i = 0; i < sputniks.Count; i++)
                sputniks[i].DrawTop();
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }
    }
}
