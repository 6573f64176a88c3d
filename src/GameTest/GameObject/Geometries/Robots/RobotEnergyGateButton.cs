/*
 * Runs a hittable button on a robot energy gate, made of eight sprite pieces drawn relative to the
 * button. The pieces' colours pulse at a speed set by a power level. Hits lower power by 0.1 and
 * power regains 0.0005 per millisecond. Off sets stopWork, which holds power at zero and fades the
 * pieces out. An optional ShieldShip is added to the static enemy manager and kept at a fixed
 * offset.
 */
using System.Collections.Generic;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy.SupportEnemy;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotEnergyGateButton : Geometry
    {
        List<ShipGearsHard> Gears;
        List<Fader> faders;

        float Scale;

        Enemy.Enemy shieldShip;
        Vector2 shieldOffset;
        bool shield;

        public float power;
        public bool stopWork;

        bool invul;

        public RobotEnergyGateButton(Vector2 position, Vector2 speed, bool top, bool shield)
            : base(position, speed, 0, 0, 0)
        {
            this.shield = shield;

            faders = new List<Fader>();

            if (!top) BoundRectLeft = Utlities.Helper.FixRect1600(new Rectangle(25, 44, 105, 61));
            else BoundRectLeft = Utlities.Helper.FixRect1600(new Rectangle(25, 0, 105, 61));

            Gears = new List<ShipGearsHard>();

            // Piece i, for i from 0 to 7, uses the Robots enum value firstNumber + i.
            int firstNumber = 617;

            Scale = Game1.Scaler1600;

            midleRect = false;
            rightRect = false;

            Vector2 a;

            // The top button is the mirrored variant. It sets the FlipY flags on BasicLevelTexture
            // around the placement and origin reads, flips pieces 1 to 6 horizontally, and shifts
            // pieces 1 to 7 by (-1, -2) design units. The bottom variant only shifts them by (-1,
            // 0).
            if (top)
            {
                for (int i = 0; i < 8; i++)
                {
                    Gears.Add(new ShipGearsHard());
                    Gears[i].source = Utlities.BasicLevelTexture.GetRobots((Utlities.BasicLevelTexture.Robots)(i + firstNumber));
                    if (i != 0)
                    {
                        if (i != 7)
                        {
                            Utlities.BasicLevelTexture.FlipY = true;
                            Utlities.BasicLevelTexture.FlipYOrigin = true;
                        }
                        Gears[i].position = a = Utlities.BasicLevelTexture.GetLastPlacement * Scale + new Vector2(-1, -2) * Game1.Scaler1600;
                        Gears[i].DefaultPosition = a;
                        if (i != 7) Gears[i].spriteEffects = SpriteEffects.FlipHorizontally;
                    }
                    else
                    {
                        Gears[0].position = a = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                        Gears[0].DefaultPosition = a;
                    }
                    Utlities.BasicLevelTexture.FlipYOrigin = true;
                    Utlities.BasicLevelTexture.FlipY = true;

                    Gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;

                    Gears[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
                    Gears[i].isDrawable = true;

                    Gears[i].color = Color.White;

                    Gears[i].Scale = Scale;
                }
            }
            else
            {
                for (int i = 0; i < 8; i++)
                {
                    Gears.Add(new ShipGearsHard());
                    Gears[i].source = Utlities.BasicLevelTexture.GetRobots((Utlities.BasicLevelTexture.Robots)(i + firstNumber));
                    if (i != 0)
                    {
                        Gears[i].position = a = Utlities.BasicLevelTexture.GetLastPlacement * Scale + new Vector2(-1, 0) * Game1.Scaler1600;
                        Gears[i].DefaultPosition = a;
                    }
                    else
                    {
                        Gears[0].position = a = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                        Gears[0].DefaultPosition = a;
                    }

                    Gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;

                    Gears[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
                    Gears[i].isDrawable = true;

                    Gears[i].color = Color.White;

                    Gears[i].Scale = Scale;
                }
            }
            if (top)
            {
                // Piece 0 switches to the mirrored main sprite after the loop, keeping the
                // placement read from the unmirrored one.
                Gears[0].source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.tubeButtonMainMirorred);
            }

            RectsAdd();

            // faders - gears color
            faders.Add(new Fader());
            // Fader 0 drives the sweep over pieces 2 to 6 and fader 1 the glow of piece 1. Both
            // start at half alpha.
            faders[0].Start(0.002f, true, 0,0,0,1);
            faders[0].Alpha = 0.5f;
            faders[0].SaveBaseSpeed();
            
            faders.Add(new Fader());
            faders[1].Start(0.004f, true, 0, 0, 0.85f, 1);
            faders[1].Alpha = 0.5f;
            faders[1].SaveBaseSpeed();

            hpLeft = 1e13f;

            // Fader 2 is the overall on level and is faded by Off. Fader 3 is the tint mix and is
            // faded once the button stops being invulnerable. Both start at 1.
            faders.Add(new Fader());
            faders[2].Alpha = 1;
            faders.Add(new Fader());
            faders[3].Alpha = 1;

            power = 1;

            if (shield)
            {
                shieldOffset = new Vector2(50f *Game1.Scaler1600, 70f *Game1.Scaler1600);
                shieldShip = new ShieldShip(position + shieldOffset, speed);
                Core .Level.StaticEnemyManager.enemies.Add(shieldShip);
            }
        }

        /// <summary>
        /// Acts once, because later calls see stopWork. The 250 ms fade starts only from full
        /// alpha.
        /// </summary>
        public void Off()
        {
            if (!stopWork)
            {
                if (faders[2].Alpha == 1) faders[2].FadeOut(250);
                stopWork = true;
            }
        }

        public override void Update(float miliseconds)
        {
            // Health is refilled to 1e8 every frame, so damage does not accumulate across frames.
            hpLeft = 1e8f;

            invul = GameTest.BackGroundManager.HardDecorations.Robots.BigRobotEkran.ButtonsInvul;
            
            if (!stopWork)
            {
                // Recovery of 0.0005 per ms takes power from 0 to 1 in 2000 ms.
                if (power < 1) power += 0.0005f * miliseconds;
                else power = 1;

                // The clamp runs after recovery. For example, at -0.2 with a 16 ms frame, power
                // becomes -0.192 and is then raised to -0.15.
                if (power < -0.15f) power = -0.15f;
            }
            else power = 0;
     

            // Pulse speeds follow power only while it is positive; at zero or below they keep
            // their last values.
            if (power > 0)
            {
                faders[0].SetAllSpeedPercent(power );
                faders[1].SetAllSpeedPercent(power);
            }

            if (!invul)
                if (faders[3].Alpha == 1) faders[3].FadeOut(500);

            for (int i = 0; i < 5; i++)
            {
                // At faders[3].Alpha 1 the tint is (255, 105, 105), and at 0 it is (105, 214,
                // 255). Brightness applies GradientWithStart to faders[0] with a start and end
                // that grow by i/8 per piece, so the light travels along the pieces. This is
                // scaled by 0.7 × power plus 0.65 × power, then by the on level.
                Gears[i + 2].color = new Color(105 + (byte)(150 * faders[3].Alpha), 214 - (byte)(109 * faders[3].Alpha), 255 - (byte)(150 * faders[3].Alpha)) * 
                    (((Utlities.Helper.GradientWithStart(faders[0].Alpha, (i / 8f) * 0.8f, 0.175f + (i / 8f)) * 0.7f * power) + (0.65f) * power) * faders[2].Alpha);

            }
            Gears[1].color = Color.White * (faders[1].Alpha * power * faders[2].Alpha);
            // Wrapping fader 0 back to 0 once it passes 0.9 restarts the sweep.
            if (faders[0].Alpha > 0.9f) faders[0].Alpha = 0;

            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);

            base.Update(miliseconds);

            if (shield)
            {
                // Keeps the shield ship at its offset as the button moves.
                shieldShip.Position = position + shieldOffset;
            }
           
        }

        public override void AdditionalHit(Game1.DamageType damageType, Rectangle lastr)
        {
            // Hits count only while the button works and is not invulnerable. Power drops only
            // when Level.additionalSpeed is above -0.0001.
            if (!stopWork && !invul)
            {
                base.AdditionalHit(damageType, lastr);

                if (Core.Level.additionalSpeed > -0.0001f)
                {
                    power -= 0.1f;
                }
            }
            
        }

        public void DrawButton(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < 8; i++)
            {
                if (Gears[i].isDrawable) Game1.spriteBatch.Draw(Core.Level.decotationTexture5, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);
            }

            // The flash shows under the same conditions that let hits count, and only while power
            // is above -0.1.
            if (Core.Level.additionalSpeed > -0.0001f && !stopWork && !invul)
                if (power > -0.1f)
                {
                    Geometry.listOfDrawFlash[0].Init(Core.Level.decotationTexture5, Gears[0].position + position, Gears[0].source, 0f, Game1.Scaler1600, Vector2.Zero, SpriteEffects.None);
                    base.DrawFlash(1, 3f);
                }
        }
    }
}
