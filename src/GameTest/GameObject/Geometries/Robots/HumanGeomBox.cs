/*
 * Provides a destructible box-shaped level geometry with nine possible sprite regions. After half
 * a second it falls with its own accelerating gravity until a thin sensor under it meets another
 * geometry. On destruction it fires a small explosion, or for Type 3 a large one with screen shake
 * and a row of hitboxes that hurt the player. Draw hides the body once it is damaged but keeps the
 * flash and base drawing.
 */
namespace GameTest.GameObject.Geometries.Robots {
    using System;
    using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using GameTest.GameObjectManager;
    class HumanGeomBox : DestructableGeom {

        Texture2D texture;
        float Scale;

        SpriteEffects spriteEffects = SpriteEffects.None;
        /// <summary>
        /// Going by the code, this is the vertical fall speed in scaled pixels per millisecond; it
        /// starts at 0.01 and is reset to 0 on contact.
        /// </summary>
        float xSpeed = 0.01f * Game1.Scaler1600;

        /// <summary>
        /// A zero-height sensor line near the box's bottom edge, used to test for support.
        /// </summary>
        Rectangle btmChecker;
        bool check;
        bool faling;
        /// <summary>
        /// Milliseconds since creation; no falling happens before 500.
        /// </summary>
        float timer2;
        public HumanGeomBox(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2) {
            texture = GameTest.Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            // typeNumber1 values 0 to 8 choose the region; any other value leaves sourceMain as
            // the base constructor set it.
            switch (typeNumber1) {
                case 0:     
                        sourceMain = new Rectangle(293, 79, 94, 47);
                    break;
                case 1: 
                       sourceMain = new Rectangle(531, 2, 94, 46);
                    break;
                case 2:
                    sourceMain = new Rectangle(628, 2, 94, 46);
                    break;
                case 3:
                    sourceMain = new Rectangle(725, 2, 94, 46);
                    break;
                case 4:
                    sourceMain = new Rectangle(821, 2, 94, 46);
                    break;
                case 5:
                         sourceMain = new Rectangle(531, 49, 94, 45);
                    break;
                case 6:
                         sourceMain = new Rectangle(628, 49, 94, 46);
                    break;
                case 7:
                          sourceMain = new Rectangle(725, 49, 94, 46);
                    break;
                case 8:
                           sourceMain = new Rectangle(918, 2, 94, 46);
                    break;
            }
            // MainRect keeps only the region's size at the origin, and BoundRectLeft is that size
            // passed through FixRect1600.
            MainRect = sourceMain;
            MainRect.X = 0;
            MainRect.Y = 0;
            BoundRectLeft = GameTest.Utlities.Helper.FixRect1600(MainRect);

                btmChecker.X = 0;
                btmChecker.Y = BoundRectLeft.Height-2;
                btmChecker.Width = BoundRectLeft.Width-20;
                // The height is 0 × Scaler1600, so the sensor is a horizontal line.
                btmChecker.Height =(int) (0* Game1.Scaler1600);

            fliped = true;
            midleRect = false;
            rightRect = false;
            hpLeft = 15;
            // Type 3 boxes get 40 hit points instead of 15.
            if (this.Type == 3)
                hpLeft = 40;
            enemyScore = Game1.EnemyScore.s10;


            spellPower = 0.01f;
            // Widens the source by one pixel on every side: (293, 79, 94, 47) becomes (292, 78,
            // 96, 49).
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
            // The sensor starts 20 scaled pixels in from the left and sits 3 scaled pixels above
            // the bottom edge, so the box keeps falling until another geometry's bounds reach
            // above that line.
            btmChecker.X = (int)(position.X+20*Game1.Scaler1600);
            btmChecker.Y = (int)(position.Y + BoundRectLeft.Height - 3 * Game1.Scaler1600);
            if (timer2 > 500)
                if (leftRect) {
                    // Checks every other geometry in the static manager; the first hit stops the
                    // fall and zeroes the speed.
                    for (int i = 0; i < Core.Level.StaticEnemyManager.geometries.Count; i++) {
                        if (Core.Level.StaticEnemyManager.geometries[i] != this)
                            if (Core.Level.StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(btmChecker)) {
                                xSpeed = 0;
                                check = true;
                                break;
                            }
                    }

                    if (!check) {
                        // Frames of 20 ms or more move nothing. On a 16 ms frame at speed 0.01 the
                        // box drops 0.16 scaled units, then the speed becomes 0.018.
                        if (miliseconds < 20) {
                            position.Y += xSpeed * miliseconds;
                            faling = true;
                            xSpeed += 0.0005f * miliseconds;
                        }
                    }
                }
            // Runs the base update after this frame's fall has moved the position.
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft() {
            GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            base.ExplodeLeft();
            slider = new Vector2(45, 23) * Game1.Scaler1600;
            // Boxes other than Type 3 get a small explosion and light, a 250 ms timerLeft, and
            // return early.
            if (!(Type == 3)) {
                GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position + slider, Core.Level.additionalSpeedVect * 1000 + speed * 1000, 1, false, true, false, false);
                timerLeft = 250;

                Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + slider, new Vector2(25), new Color(180, 180, 255, 200), 0.17f, 0.3f);
                // GetLastCreated must follow its Create call directly, or these settings land on
                // another effect.
                Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                Game1.effectManager.GetLastCreated().GiveImpulse(Core.Level.additionalSpeedVect * 1000 + speed * 1000);


                return;
            }
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + slider, speed * 1000, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionWave, position + slider, speed * 1000 + GameTest.Core.Level.additionalSpeedVect * 1000, 160, 0.15f, 0.15f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 1f, 10);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            Game1.effectManager.CreateCircle3D(position + slider, speed * 1000 + GameTest.Core.Level.additionalSpeedVect * 1000, 15f, 0, 1.3f, new Color(250, 150, 40));
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            // a spaces the hitboxes 20 scaled pixels apart, and slider1 is each hitbox's size,
            // 20×140 at first.
            Vector2 a =new Vector2(20,0) * Game1.Scaler1600;
            Vector2 slider1 = new Vector2(20, 140) * Game1.Scaler1600;
            Game1.PostEffect.shake.CreateShake(0.1f, 6f, 0.15f, 0.75f, 7f);
            // Seven pairs of neutral hitboxes spread left and right from the blast center; at i =
            // 1 both sit at the center. The delay value grows from 0.04 to 0.49, and the height
            // shrinks by 5% per step, from 140 to about 103.
            for (int i = 1; i <= 7; i++) {
                Game1.effectManager.CreateEmptyExplosion(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosionScaled, slider + position + a * (i - 1) - slider1 / 2, slider1, Game1.Ownership.Neutral, 15, 0.075f*(i-1)+0.04f, Core.Level.additionalSpeedVect*1000+speed*1000);
                Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                // Each hitbox deals 2 damage to the player.
                Game1.effectManager.GetLastCreated().playerDamage = 2;
                Game1.effectManager.CreateEmptyExplosion(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosionScaled, slider + position - a * (i-1) - slider1/2, slider1, Game1.Ownership.Neutral, 15, 0.075f * (i - 1) + 0.04f, Core.Level.additionalSpeedVect*1000+speed*1000);
                Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                Game1.effectManager.GetLastCreated().playerDamage = 2;
                slider1.Y *= 0.95f;
            }
            
            // Type 3 keeps timerLeft at 650 ms, longer than the 250 ms of the small explosion.
            timerLeft = 650;
        }

        public override void Draw(SpriteBatch spriteBatch) {
            // The body is drawn in darkColor until the left part is damaged; the flash slot is
            // refilled on every draw before DrawFlash uses it.
            if (!damagedLeft) {
                spriteBatch.Draw(texture, position, sourceMain, darkColor, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            this.DrawFlash(1, 0.5f);
            base.Draw(spriteBatch);

        }
    }
}
