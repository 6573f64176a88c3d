/*
 * Defines a train van that passes true as undestr to its base and carries a HumanSawPalka bar and
 * a spark effect. The bar slides vertically between palkaPos and 122 scaled pixels below it,
 * following faderDist.Alpha. Depending on the type code (81 to 86, or the 1xyy form), that alpha
 * either runs on its own or stays fixed. Update refills hit points, moves the bar and runs a spark
 * cycle: once reloadTime has run out and the bar is near the top, middle or bottom, it fires seven
 * bursts 40 ms apart, then reloads. DieLeft destroys the two particle effects created in the
 * constructor, and damage spawns two cargo debris pieces.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Geometries.Humans;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanSawVan : BasicVan
    {
        #region Override

        /// <summary>
        /// Debris spawning works as in the gatling van, but the pieces carry only 60% of the van's
        /// speed. The first piece's X speed is drawn between -25 and -5, the second's between -5
        /// and 5.
        /// </summary>
        public override void GoDamageLeft()
        {
            base.GoDamageLeft();
            if (parts)
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoDebris1);
                Vector2 setPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Core.Level.StaticEnemyManager.decorObjects.Add(new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(0, Core.Level.StaticEnemyManager, position + setPos, new Vector2(Helper.Rand(-25, -5), Helper.Rand(-5, 5)), new Vector2(0, 0), 0, Helper.Rand(0.1f, -0.1f), 1, speed * 1000 * 0.6f, BasicLevelTexture.Humans.vanCargoDebris1, 0));

                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoDebris2);
                setPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Core.Level.StaticEnemyManager.decorObjects.Add(new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(0, Core.Level.StaticEnemyManager, position + setPos, new Vector2(Helper.Rand(-5, 5), Helper.Rand(-5, 5)), new Vector2(0, 0),
                     0, Helper.Rand(0.1f, -0.1f), 1, speed * 1000 * 0.6f, BasicLevelTexture.Humans.vanCargoDebris2, 0));
            }
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            // The constructor sets explosionType to 0, so the chain branch runs.
            switch (explosionType)
            {
                case 0:
                chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanCargoVanChain, position, speed * 1000 + Core.Level.additionalSpeedVect * 1000);
                timerLeft = timerDie;
                break;
                default:
                timerLeft = timerDie;
                  break;
            }
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            faderDist.Update(miliseconds);
            // hpLeft is refilled to 200000 after base.Update every frame, above the 90000 set in
            // the constructor.
            hpLeft = 200000;

            if (leftRect) fader.Update(miliseconds);

            // The bar's offset is scaled by faderDist.Alpha. At alpha 0.5, for example, the bar
            // sits 61 scaled pixels below palkaPos.
            palka.position = palkaPos + palkaDist * faderDist.Alpha + position;

            #region Sparkles

            // Both effects are kept moving at the van speed plus the level scroll, both times
            // 1000.
            sparkles.SetEffectSpeed(speed * 1000 + Core.Level.additionalSpeedVect * 1000);
            lightef.SetEffectSpeed(speed * 1000 + Core.Level.additionalSpeedVect * 1000);

            reloadTime -= miliseconds;

            if (!sparkle)
                if (reloadTime < 0)
                {
                    // Near the top (alpha below 0.1) the sparks point at rotation 0.
                    if (faderDist.Alpha>=0f && faderDist.Alpha<0.1f)
                    {
                        sparkles.SetRotation(0);
                        sparkle = true;
                    }

                    // Near the bottom (alpha above 0.9) and in the middle band (0.45 to 0.55) the
                    // sparks use rotation 180.
                    if (faderDist.Alpha > 0.9f && faderDist.Alpha <=1f)
                    {
                        sparkles.SetRotation(180);
                        sparkle = true;
                    }

                    if (faderDist.Alpha > 0.45f && faderDist.Alpha <= 0.55f)
                    {
                        sparkles.SetRotation(180);
                        sparkle = true;
                    }
                }

            if (sparkle)
            {
                sparklesTimer2 -= miliseconds;
                sparklesTimer -= miliseconds;
            }
            else
            {
                // While idle, the timers sit at exactly 0, so neither respawn block fires. On the
                // frame sparking starts they drop below 0 at once, so the first burst is
                // immediate.
                sparklesTimer2 = 0;
                sparklesTimer = 0;
                counterSparkle = 0;
            }

            // Each 40 ms a burst respawns the sparks. After the 7th burst (the counter passes 6),
            // sparking stops and reloadTime becomes maxReloadTime. For types 81, 82 and 86, and
            // for 1xyy codes with x above 0, maxReloadTime is never set and stays 0.
            if (sparklesTimer < 0)
            {
                sparklesTimer = 40;
                sparkles.Respawn();
                counterSparkle++;
                if (counterSparkle > 6)
                {
                    counterSparkle = 0;
                    sparkle = false;
                    reloadTime = maxReloadTime;
                }
            }
            // This second 40 ms timer respawns the light and spawns the sparks once more, so the
            // sparks are respawned twice per interval.
            if (sparklesTimer2 < 0)
            {
                lightef.Respawn();
                sparklesTimer2 = 40;
                sparkles.Respawn();
            }

            // Both effects follow the van at sparklesPos1 every frame.
            tempPos = position + sparklesPos1;
            lightef.SetEffectPosition(tempPos);
            sparkles.SetEffectPosition(tempPos);
            #endregion
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain,
                    Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + glow1Pos, glow1,
                    Color.White * (0.25f + 0.75f * (fader.Alpha)), 0, Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + glow2Pos, glow2,
               Color.White * (0.25f + 0.75f * (1 - fader.Alpha)), 0, Vector2.Zero, Scale, spriteEffects, 0);
            }
        }

        /// <summary>
        /// Destroys the spark and light effects this van created, then lets the base finish.
        /// </summary>
        public override void DieLeft()
        {
            lightef.Destroy();
            sparkles.Destroy();
            base.DieLeft();
        }
        #endregion
        #region Fields

        Texture2D texture;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float Scale;
         Fader fader = new Fader();
        float timerDie = 300;

        Rectangle glow1;
        Rectangle glow2;
        Vector2 glow1Pos;
        Vector2 glow2Pos;
        ParticleSystem.ParticleSys.BaseEf sparkles;
        ParticleSystem.ParticleSys.BaseEf lightef;
        Vector2 sparklesPos1;
        Fader faderDist  =new Fader ();
        HumanSawPalka palka;
        Vector2 palkaPos;
        Vector2 palkaDist;

        int explosionType;
        bool parts;

        float sparklesTimer2;
        float sparklesTimer;
        Vector2 tempPos;
        bool sparkle;
        int counterSparkle;
        float reloadTime;
        float maxReloadTime;

        /// <summary>
        /// The field is static, so all saw vans share it. It is not changed in this class, so type
        /// 86 vans start with a waitPause of 0.
        /// </summary>
        static int volna = 0;
        #endregion
        #region Constructor
        public HumanSawVan(Vector2 position, Vector2 speed, int type, BasicVan left)
            : base(position, speed, type, true, left)
        {
             texture = Core.Level.levelGeometryTexture;
             Scale = Game1.Scaler1600;
             IsNonAdditionalOffset = false;
             MainRect = new Rectangle(0, 16, 185, 44);
             BoundRectLeft = Helper.FixRect1600(MainRect);

             glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawGlow1);
             glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
             glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawGlow2);
             glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
             fader.Start(0.01f, true, 500, 500);
             fader.waitPause = Helper.Rand(0, 500);
             fader.Alpha = Helper.Rand(0, 1);

             // The van is lifted 38 scaled pixels. The bar and the effects below are created from
             // the unshifted position argument, and Update places them relative to the lifted van.
             this.position += new Vector2(0, -38) * Game1.Scaler1600;

             // The return value is ignored; the call only sets GetLastPlacement, which the next
             // line reads as the bar's offset.
             BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawPalka);
             palkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
             palka = new HumanSawPalka(position ,speed, 0 );
             Core.Level.StaticEnemyManager.geometries.Add(palka);
             // palkaDist is the bar's full travel: 122 scaled pixels downward at alpha 1.
             palkaDist.Y = 122 * Game1.Scaler1600;

              sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawMain);

             explosionType = 0;

             parts = true;
             // Types 81 and 82 run the fader from the top and from the bottom. Types 83 to 85 hold
             // the bar at the middle, top and bottom, with a spark reload between 1500 and 2000.
             // Type 86 runs the fader from the top after the shared waitPause. Other types leave
             // the fader untouched.
             switch (type )
             {
                 #region first
                 case 81:
                  faderDist.Alpha = 0; faderDist.Start(0.00075f, true, 250, 250);
                     break;
                 case 82:
                  faderDist.Alpha = 1; faderDist.Start(0.00075f, true, 250, 250);
                     break;
                 case 83:
                  faderDist.Alpha = 0.5f;
                  maxReloadTime = 2000 * Helper.Rand(0.75f, 1);
                  break;
                 case 84:
                  faderDist.Alpha = 0;
                  maxReloadTime = 2000 * Helper.Rand(0.75f, 1);
                  break;
                 case 85:
                  faderDist.Alpha = 1;
                  maxReloadTime = 2000 * Helper.Rand(0.75f, 1);
                  break;

                  case 86:
                      faderDist.Start(0.00075f, true, 0, 0); faderDist.Alpha = 0;
                      faderDist.waitPause = volna;
                      break;
                 #endregion
              }

             //дополнительный код вида 1xyy:
             //x - скорость фейдера (если х=0, фейдер не двигается, а искры перезаряжаются около 2000)
             //yy - начальное положение фейдера в процентах
             if (type >999)
             {
                 // For example, type 1350 gives x = 350 / 100 = 3 and y = 1350 - 1000 - 300 = 50.
                 // The fader then starts at alpha 0.5 with speed 0.00015 + 0.00045 = 0.0006.
                 int x = ((type % 1000) / 100);
                 int y = type - 1000 - x*100;
                 faderDist.Alpha = ((float)y)/100;
                 // This block runs after the switch, so a 1xyy code overrides anything set there.
                 // When x is 0 the bar stays fixed, as with types 83 to 85.
                 if (x > 0) faderDist.Start(0.00015f + 0.00015f * x, true, 0, 0);
                 else maxReloadTime = 2000 * Helper.Rand(0.75f, 1);
             }

             //Инициация точек вагона
               lightingPos.X = -7 * Game1.Scaler1600;
             lightingPos.Y = 20 * Game1.Scaler1600;
             // The next van is placed one body-sprite width to the right.
             nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
             nextVagonPos.Y = 0;

             midleRect = false;
             rightRect = false;

             hpLeft = 90000;

             #region Score
             enemyScore = Game1.EnemyScore.s10;
             #endregion
             #region SpellPower
             spellPower = 0.01f;
             #endregion

             //sparkles
             {
                 // sparklesPos1 is still zero when the effects are created, so they start at the
                 // position argument. Update moves them to the van plus sparklesPos1, which is set
                 // just below.
                 Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SawSparkles,
              position + sparklesPos1, 45, Color.White);
                 sparkles = Game1.effectManager.GetLastCreated();
                 // The sparks are layered at depth 4 and the light at 254. Each effect is fetched
                 // with GetLastCreated right after it is created, so the order matters.
                 sparkles.SetLayerDepth(4);
                 sparkles.SetRotation(180);
                 Game1.effectManager.CreateLight(1,
                     ParticleSystem.ParticleSys.EffectManager.Effects.HardLightRespawnable,
                     position + sparklesPos1, 11, new Color(254, 200, 75) * 0.65f , 0.075f, 0.1f);
                 lightef = Game1.effectManager.GetLastCreated();
                 lightef.SetLayerDepth(254);
                 sparklesPos1.X = 94;
                 sparklesPos1.Y = 38;
                 sparklesPos1 *= Game1.Scaler1600;
             }

             RectsAdd();
        }

        #endregion
    }
}
