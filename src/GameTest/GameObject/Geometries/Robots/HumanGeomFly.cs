/*
 * Provides a small 27×36 destructible geometry that ignores debris hits and falls under its own
 * gravity until a strip along its bottom edge meets another geometry. After it is destroyed it
 * waits 150 ms, switches its left part off and throws out one barrel debris of a random kind. Its
 * explosion combines a scaled set explosion, a chain effect and a sound.
 */
namespace GameTest.GameObject.Geometries.Robots {
    using System;
    using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using GameTest.GameObjectManager;
    using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
    using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
    class HumanGeomFly : DestructableGeom {

        Texture2D texture;
        float Scale;

        SpriteEffects spriteEffects = SpriteEffects.None;
        float xSpeed = 0.01f * Game1.Scaler1600;

        Rectangle btmChecker;
        bool check;
        bool faling;
        float timer2;

        /// <summary>
        /// Counts milliseconds after destruction; float.MinValue marks the debris as already
        /// spawned.
        /// </summary>
        float timerDebris;

        public HumanGeomFly(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2) {
            texture = GameTest.Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            dontHitByDebris = true;
            sourceMain = new Rectangle(137, 153, 27, 36);
            MainRect = sourceMain;
            MainRect.X = 0;
            MainRect.Y = 0;
            BoundRectLeft = GameTest.Utlities.Helper.FixRect1600(MainRect);

            btmChecker.X = 0;
            btmChecker.Y = BoundRectLeft.Height;
            btmChecker.Width = BoundRectLeft.Width - 20;
            // The strip is (int)(1 × Scaler1600) pixels tall, which is 0 for scalers below 1.
            btmChecker.Height = (int)(1.0f * Game1.Scaler1600);

            fliped = true;
            midleRect = false;
            rightRect = false;
            hpLeft = 15;
            if (this.Type == 3)
                hpLeft = 35;
            enemyScore = Game1.EnemyScore.s10;


            spellPower = 0.01f;
            sourceMain.X--;
            sourceMain.Y--;
            sourceMain.Width += 2;
            sourceMain.Height += 2;
            position.X += 1 * Game1.Scaler1600;
            position.Y += 1 * Game1.Scaler1600;
            RectsAdd();
        }

        public override void Update(float miliseconds) {
            timer2 += miliseconds;
            check = false;
            // The sensor starts at the left edge and lies exactly on the bottom edge, so support
            // is found as soon as another geometry's top reaches it.
            btmChecker.X = (int)position.X;
            btmChecker.Y = (int)(position.Y) + BoundRectLeft.Height;
            // dontCheckBtm turns off all falling.
            if(!dontCheckBtm)
            if (timer2 > 500)
                if (leftRect) {
                    // Checks every other geometry; the first hit stops the fall and zeroes the
                    // speed.
                    for (int i = 0; i < Core.Level.StaticEnemyManager.geometries.Count; i++) {
                        if (Core.Level.StaticEnemyManager.geometries[i] != this)
                            if (Core.Level.StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(btmChecker)) {
                            xSpeed = 0;
                            check = true;
                            break;
                        }
                    }

                    if (!check) {
                        // Frames of 20 ms or more skip the fall; on a 16 ms frame the speed grows
                        // by 0.008.
                        if (miliseconds < 20) {
                            position.Y += xSpeed * miliseconds;
                            faling = true;
                            xSpeed += 0.0005f * miliseconds;
                        }
                    }
                }
            // Debris is spawned once: 150 ms after destruction, and then the timer is parked at
            // float.MinValue.
            if (zombieLeft) {
                if (timerDebris >= 0) {
                    timerDebris += miliseconds;
                    if (timerDebris > 150) {
                        // Clearing leftRect also stops the fall, since falling requires it.
                        leftRect = false;
                        // Debris starts 14 scaled pixels right of and 20 above the position, keeps
                        // the object's horizontal speed × 1000, and drifts sideways by -150 to
                        // 150. Kind 0 is thrown up at 400–500 and kind 1 at 650–700.
                        Vector2 v = new Vector2(14, -20) * Game1.Scaler1600;
                        if (GameTest.Utlities.Helper.TrueOrFalse())
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanBarrelDebris(0, GameTest.Core.Level.StaticEnemyManager, position + v, new Vector2(0, GameTest.Utlities.Helper.Rand(-400, -500)), new Vector2(GameTest.Utlities.Helper.Rand(-150, 150), 0), 0, 0, 1, new Vector2(speed.X * 1000, 0), 1, 1));
                        else
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanBarrelDebris(1, GameTest.Core.Level.StaticEnemyManager, position + v, new Vector2(0, GameTest.Utlities.Helper.Rand(-650, -700)), new Vector2(GameTest.Utlities.Helper.Rand(-150, 150), 0), 0, 0, 1, new Vector2(speed.X * 1000, 0), 1, 1));
                        timerDebris = float.MinValue;
                    }
                }
            }
            base.Update(miliseconds);
        }

        protected override void AdditionalHitEffect(ParticleSystem.ParticleSys.EffectManager.Effects effect, Rectangle rect, ParticleSystem.ParticleSys.BaseEf eff) {
            base.AdditionalHitEffect(effect, rect, eff);
        }

        /// <summary>
        /// Uses a smaller set explosion than HumanGeomBox, at size 0.65.
        /// </summary>
        protected override void ExplodeLeft() {
            base.ExplodeLeft();
            slider = new Vector2(15, 18) * Game1.Scaler1600;


            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + slider, speed * 1000, 0.65f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 1, true);

            slider = new Vector2(14, 28) * Game1.Scaler1600;
            chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanFlyChain, position, speed * 1000+GameTest.Core.Level.additionalSpeedVect * 1000);
            Vector2 a = new Vector2(20, 0) * Game1.Scaler1600;
            Vector2 slider1 = new Vector2(20, 100) * Game1.Scaler1600;
            GameTest.AudioPlayer.AudioManager.Play("sfx_barrel_fly_1" );

            // The left part then stays in its explosion phase for 250 ms.
            timerLeft = 250;
        }

        public override void Draw(SpriteBatch spriteBatch) {
            // The body is drawn in plain white until the left part is damaged; the flash slot is
            // refilled on every draw before DrawFlash uses it.
            if (!damagedLeft) {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            this.DrawFlash(1, 0.5f);
            base.Draw(spriteBatch);

        }
    }
}
