/*
 * Models a barrel that falls ever faster until it rests on another geometry, then explodes with
 * one of two effect sets. The constructor picks the sprite from the level atlas by typeNumber1 and
 * builds the hit box plus a thin strip under it. Update moves that strip with the barrel. Once 1.5
 * s have passed and the barrel is on screen, the fall stops as soon as the strip touches any other
 * on-screen geometry in Level.StaticEnemyManager. Draw shows the sprite only until the left part
 * is damaged.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Interface;
using ParticleSystem;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomBarrel : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        /// <summary>
        /// Strip just below the hit box, used to detect something to rest on.
        /// </summary>
        Rectangle btmChecker = new Rectangle();
        bool check;
        /// <summary>
        /// Used as the downward fall speed in units per millisecond; it is zeroed when the barrel
        /// lands.
        /// </summary>
        float xSpeed = 0.01f * Game1.Scaler1600;
        bool faling;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float timer2 = 0f;
        public bool noexp;

        public HumanGeomBarrel(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            // Any typeNumber1 outside 0 to 6 leaves sourceMain as the base class set it.
            switch (typeNumber1)
            {
                case 0: sourceMain = new Rectangle(84, 105, 27, 36); break;
                case 1: sourceMain = new Rectangle(114, 114, 27, 36); break;
                case 2: sourceMain = new Rectangle(852, 202, 27, 36); break;
                case 3: sourceMain = new Rectangle(148, 114, 27, 36); break;
                case 4: sourceMain = new Rectangle(178, 114, 27, 36); break;
                case 5: sourceMain = new Rectangle(170, 78, 26, 35); break;
                case 6: sourceMain = new Rectangle(137, 153, 27, 36); break;
            }

            // The hit box takes the sprite size at origin zero, before the source is widened
            // below, so the extra border is not part of collisions.
            MainRect = sourceMain;
            MainRect.X = 0;
            MainRect.Y = 0;

            BoundRectLeft = Utlities.Helper.FixRect1600(MainRect);

            btmChecker.X = 0;
            btmChecker.Y = BoundRectLeft.Height;
            // The strip is 20 units narrower than the hit box and one scaled unit tall, so it only
            // meets what lies directly underneath.
            btmChecker.Width = BoundRectLeft.Width - 20;
            btmChecker.Height = (int)(1f * Game1.Scaler1600);


            fliped = true;
            midleRect = false;
            rightRect = false;
            hpLeft = 10f;
            if (Type == 3) hpLeft = 40;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            // Grows the source by one texel on each side and moves the draw position by one scaled
            // unit in X and Y.
            sourceMain.X -= 1;
            sourceMain.Y -= 1;
            sourceMain.Width += 2;
            sourceMain.Height += 2;
            position.X += 1f * Game1.Scaler1600;
            position.Y += 1f * Game1.Scaler1600;
            RectsAdd();

        }
        public override void Update(float miliseconds)
        {
            timer2 += miliseconds;
            // check is cleared each frame, so the barrel falls again if its support is gone.
            check = false;

            // The strip is rebuilt from the current position every frame, sitting at the bottom
            // edge of the hit box.
            btmChecker.X = (int)position.X;
            btmChecker.Y = (int)position.Y + BoundRectLeft.Height;
            if (!dontCheckBtm)
                if (timer2 > 1500f && IsOnScreen)
                    if (leftRect)
                    {

                        for (int a = 0; a < Level.StaticEnemyManager.geometries.Count; a++)
                        {
                            if (Level.StaticEnemyManager.geometries[a] != this && Level.StaticEnemyManager.geometries[a].IsOnScreen)
                                if (Level.StaticEnemyManager.geometries[a].BoundRectLeft.Intersects(btmChecker))
                                {
                                    xSpeed = 0;
                                    check = true;
                                    break;
                                }

                        }

                        // The fall is skipped on frames of 20 ms or more. With Scaler1600 at 1, a
                        // 16 ms frame moves the barrel 0.16 units and raises the speed from 0.01
                        // to 0.018.
                        if (!check && miliseconds < 20)
                        {
                            position.Y += xSpeed * miliseconds;
                            faling = true;
                            xSpeed += 0.0005f * miliseconds;
                        }
                    }
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            base.ExplodeLeft();

            // Effects are centred at this offset from the top-left corner.
            slider = new Vector2(14, 18) * Game1.Scaler1600;
            if (!noexp)
            {
                // Type 2 gets a wide, damaging blast with screen shake; any other type gets a
                // robot-style explosion with a light carried along by the combined speed.
                if (Type != 2)
                {
                    RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect * 1000 + speed * 1000, 0.5f, false, true, false, false);
                    timerLeft = 250;
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position + slider, new Vector2(25, 25), new Color(180, 180, 255, 200), 0.17f, 0.3f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000 + speed * 1000);
                }
                else
                {
                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + slider, speed * 1000, 1f, EffectManager.EffectProfile.Robots, 0, true);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + slider, speed * 0.8f * 1000, 100, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1f, 10f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Vector2 slider1 = new Vector2(20, 0) * Game1.Scaler1600;
                    Vector2 slider2 = new Vector2(20, 100) * Game1.Scaler1600;

                    Game1.PostEffect.shake.CreateShake(0.1f, 4, 0.15f, 0.75f, 6);

                    // Six rounds place two explosion columns mirrored left and right of the
                    // centre, 20 scaled units further apart each round. Each column carries a
                    // value that rises by 0.035 per round from 0.01. Each column is shifted left
                    // by 10 units and up by half its height, and the height shrinks 5% per round.
                    // At scale 1, round 3 sits at ±40 units and is 90.25 units tall.
                    for (int a = 1; a <= 6; a++)
                    {
                        Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, slider + position + (slider1 * (a - 1)) - (slider2 / 2), slider2, Game1.Ownership.Neutral, 75, (0.035f * (a - 1)) + 0.01f, speed * 1000 + Level.additionalSpeedVect * 1000);
                        Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                        Game1.effectManager.GetLastCreated().playerDamage = 2;
                        Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, slider + position - (slider1 * (a - 1)) - (slider2 / 2), slider2, Game1.Ownership.Neutral, 75, (0.035f * (a - 1)) + 0.01f, speed * 1000 + Level.additionalSpeedVect * 1000);
                        Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                        Game1.effectManager.GetLastCreated().playerDamage = 2;
                        slider2.Y *= 0.95f;
                    }

                    timerLeft = 250;
                }
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, darkColor,
                0, Vector2.Zero, Scale, spriteEffects, 0);

            }
            // The flash copy is set up even after damage, always from the intact sprite region.
            Geometry.listOfDrawFlash[0].Init(texture, position,
                sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);

            base.Draw(spriteBatch);
        }
    }
}
