/*
 * Runs a robot cannon made of a body, a rotating cover and two rocket sprites that fires two long
 * rockets in sequence. Each Update moves every part by the same offset, which is built from the
 * speed, offset2 and, when geom is set, the level's extra offset. A single timer, cb, drives both
 * launches. Rocket 1 spins the cover, spawns smoke and light, slides left and is then fired and
 * hidden. Rocket 2 then follows with its own timings, and after that the cannon stops firing. The
 * two smoke emitters are created on the first Update, reused for both launches, and killed in
 * DieLeft.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonRockets : RobotBaseCannon
    {
        EnemyManager manager;

        // main part
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        // additional rotor with waiting lights part
        Rectangle sourceRotor;
        Vector2 posRotor;
        Vector2 originRotor;
        /// <summary>
        /// rotation only advances during the first rocket's countdown, at 1.5 radians per second.
        /// </summary>
        float rotation, rotationSpeed;

        // rocket part
        Vector2 originRocket;

        Rectangle sourceRocket1;
        Vector2 posRocket1;
       
        Rectangle sourceRocket2;
        Vector2 posRocket2;

        Vector2 posRect;

        bool TurnIntoZombie = false;
        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(20));
        float zombietimer = 0;
        bool DrawZombie = false;

        /// <summary>
        /// The firing order is enforced by these flags: isReady2 starts false and is only set once
        /// rocket 1 has fired, and both end false.
        /// </summary>
        bool isReady1 = true;
        bool isReady2;

        /// <summary>
        /// Alpha multipliers for the two rocket sprites; each is set to 0 when its rocket is fired,
        /// so the sprite vanishes as the bullet takes its place.
        /// </summary>
        float vis1 = 1, vis2 = 1;

        float speedThrow;

        /// <summary>
        /// Set only on the first Update, so they stay null until then; DieLeft checks for this.
        /// </summary>
        BaseEf rocketSmokeTop1, rocketSmokeTop2;

        /// <summary>
        /// Guard the launch effects so they spawn once, although cb stays above the threshold for
        /// several frames.
        /// </summary>
        bool launch1 = false, launch2 = false;

        Vector2 smokeSpeedTop = new Vector2(50, 0) * Game1.Scaler1600;
        Vector2 topPadLights = new Vector2(2, 18) * Game1.Scaler1600;

        /// <summary>
        /// Smoke spawn offsets: the Top pair is used for rocket 1 and the Btm pair for rocket 2,
        /// with one entry per emitter.
        /// </summary>
        Vector2 rocketShootTopPos1 = new Vector2(0, 12) * Game1.Scaler1600;
        Vector2 rocketShootTopPos2 = new Vector2(39, 12) * Game1.Scaler1600;
        Vector2 rocketShootBtmPos1 = new Vector2(0, 20) * Game1.Scaler1600;
        Vector2 rocketShootBtmPos2 = new Vector2(39, 20) * Game1.Scaler1600;

        /// <summary>
        /// Velocity given to launch effects so they move with the cannon; with geom it also adds
        /// the level speed scaled by 1000.
        /// </summary>
        Vector2 rlsSpeed;

        public RobotCannonRockets(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Core.Level.levelShips;

            manager = enemyManager;
            Scale = Scale * Game1.windowWidth / 1600f;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonRocketsMain);
            originMain = new Vector2(0,0);
            drawLevel = 3;
            if (fixposition)
            {
                posMain.X = position.X - BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonRocketsPos).X * Scale;
                posMain.Y = position.Y - BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonRocketsPos).Y * Scale;
                drawLevel = 2;
                geom = false;
            }
            else
            {
                posMain = position;
            }

           // bounding rect
            boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonRocketsRect);
            // The collision rect's own x and y are scaled offsets from posMain, not absolute
            // values.
            posRect.X = boundRect.X = (int)(posMain.X + boundRect.X * Scale);
            posRect.Y = boundRect.Y = (int)(posMain.Y + boundRect.Y * Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            // Adds 12 source pixels to the height before scaling.
            boundRect.Height = (int)((boundRect.Height+12) * Scale);

            sourceRotor = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonRocketsCover);
            posRotor = posMain + BasicLevelTexture.GetLastPlacement * Scale;
            // The rotor is drawn rotated about this origin, which is read right after the cover
            // lookup.
            originRotor = BasicLevelTexture.GetLastOrigin;

            sourceRocket1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonRocketsRocket1);
            posRocket1 = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            sourceRocket2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonRocketsRocket2);
            posRocket2 = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            originRocket = new Vector2(0,0);

            // Negative, so rockets slide and fly toward smaller X, scaled by Game1.FRX.
            speedThrow =  -270 * Game1.FRX;
            isTurnZombie = true;
            isGeometryCollisioned = false;

            Health = 100f;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;
        }


        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (startState)
            {
                // Both emitters start at position with layer depth 0; they are moved to the rocket
                // ports before each use.
                Game1.effectManager.CreateEffect(EffectManager.Effects.RocketShootSmoke, position, 0, Color.White, new Vector2(40, 40), 0);
                rocketSmokeTop1 = Game1.effectManager.GetLastCreated();
                rocketSmokeTop1.SetLayerDepth(0);

                Game1.effectManager.CreateEffect(EffectManager.Effects.CannonShootSmoke, position, 0, Color.White, new Vector2(40, 40), 0);
                rocketSmokeTop2 = Game1.effectManager.GetLastCreated();
                rocketSmokeTop2.SetLayerDepth(0);
                startState = false;
            }

            //Render
            offset = speed * dts;
            offset += offset2;
            if (geom) offset.X += Core.Level.additionalOffset;

            posMain += offset;
            posRotor += offset;

            posRect += offset;
            posRocket1 += offset;
            posRocket2 += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            // Unlike the firing block, the switch to the damaged sprite is not gated by
            // IsShootAllowed.
            if (TurnIntoZombie)
            {
                zombietimer += dts;

                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDamagedRockets);
                    // Moves both posMain and position to the damaged sprite's placement; the rotor
                    // and rockets are not moved because they are no longer drawn.
                    posMain = position = posMain + BasicLevelTexture.GetLastPlacement * Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;


                    efOffset.Add(new Vector2(17, 19) * Game1.Scaler1600);
                    CreateEf();
                }
            }

            if (IsShootAllowed)
                if (IsOnScreen && isCollisioned)
                {


                    if (isReady1 )
                    {
                        cb += dts;

                        // The first rocket's timeline is measured in cb seconds: the cover spins
                        // after 1.45, launch effects come at about 2.415, the sprite slides from
                        // 2.45, and it fires at about 2.65. The cover turns about 1.2 s * 1.5 =
                        // 1.8 radians in total.
                        if (cb > 1.45f)
                        {
                            rotation += 1.5f*dts;
                        }
                        if (cb > 2.4150002f)
                        {
                            if (!launch1)
                            {
                                if (geom) rlsSpeed = speed + Core.Level.additionalSpeedVect*1000f;
                                else rlsSpeed = speed;
                               
                                launch1 = true;
                                Game1.effectManager.CreateEffect(EffectManager.Effects.RocketShoot, posRocket1 + new Vector2(35, 10) * Game1.Scaler1600,rlsSpeed ,20, Color.White);
                                // GetLastCreated refers to the effect created just before it, so
                                // each SetLayerDepth or GiveImpulse call has to follow its own
                                // CreateEffect or CreateLight call.
                                Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                                Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, posMain + topPadLights, rlsSpeed + smokeSpeedTop, 16, new Color(140, 140, 140) * 0.5f);
                                Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, posMain + topPadLights, rlsSpeed + smokeSpeedTop, 20, new Color(120, 120, 120) * 0.7f);
                                // Only the second of the two smoke puffs gets layer depth 1; the
                                // first keeps its default.
                                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                                Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, posMain + topPadLights, new Vector2(15,15), new Color(255, 196, 46) * 0.99f, 0.075f, 0.15f);
                                Game1.effectManager.GetLastCreated().GiveImpulse(rlsSpeed);
                                Game1.effectManager.GetLastCreated().SetLayerDepth(255);



                                rocketSmokeTop1.SetEffectSpeed(rlsSpeed);
                                rocketSmokeTop2.SetEffectSpeed(rlsSpeed);
                                rocketSmokeTop1.SetParticlesPosition(posMain + rocketShootTopPos1); rocketSmokeTop1.Respawn(0);
                                rocketSmokeTop2.SetParticlesPosition(posMain + rocketShootTopPos2); rocketSmokeTop2.Respawn(180);
                            }
                        }

                        if (cb > 2.45f)
                            posRocket1.X += speedThrow * dts;

                        if (cb > 2.6499999f)
                        {
                            isReady1 = false;
                            isReady2 = true;
                            
                            // Resetting cb here makes rocket 2's thresholds count from the moment
                            // rocket 1 fired.
                            cb = 0;
                            vis1 = 0;

                            // The bullet starts at the slid sprite's position, with the horizontal
                            // throw speed and a scaled -400 X vector as the next argument.
                            bulletManager.RobotRocketLong(posRocket1 + new Vector2(2.5f, 0.65f) * Game1.Scaler1600, new Vector2(speedThrow, 0), new Vector2(-400, 0) * Game1.Scaler1600, 0.8f, Game1.Ownership.Enemy, 0, 1, 1f, 0.5f, false);
                        }
                    }

                    if (isReady2)
                    {
                        cb += dts;
                        // In the second timeline, the launch effects come at about 1.965, the
                        // slide starts at 2 and the rocket fires at 2.2, so the effects appear
                        // just before the sprite moves.
                        if (cb > 2f)
                            posRocket2.X += speedThrow * dts;

                        if (cb > 1.9649999f)
                        {
                            if (!launch2)
                            {
                                launch2 = true;
                                if (geom) rlsSpeed = speed + Core.Level.additionalSpeedVect * 1000f;
                                else rlsSpeed = speed;
                                Game1.effectManager.CreateEffect(EffectManager.Effects.RocketShoot, posRocket2 + new Vector2(35, 5) * Game1.Scaler1600,rlsSpeed, 20, Color.White);
                                Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                                Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, posMain + topPadLights, rlsSpeed + smokeSpeedTop, 16, new Color(140, 140, 140) * 0.5f);
                                Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, posMain + topPadLights, rlsSpeed + smokeSpeedTop, 20, new Color(120, 120, 120) * 0.7f);
                                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                                Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, posMain + topPadLights, new Vector2(15,15), new Color(255,196,46)*0.99f, 0.075f, 0.15f);
                                Game1.effectManager.GetLastCreated().GiveImpulse(rlsSpeed);
                                Game1.effectManager.GetLastCreated().SetLayerDepth(255);



                                rocketSmokeTop1.SetEffectSpeed(rlsSpeed);
                                rocketSmokeTop2.SetEffectSpeed(rlsSpeed);
                                // The same emitters are reused, moved to the bottom ports for the
                                // second rocket.
                                rocketSmokeTop1.SetParticlesPosition(posMain + rocketShootBtmPos1); rocketSmokeTop1.Respawn(0);
                                rocketSmokeTop2.SetParticlesPosition(posMain + rocketShootBtmPos2); rocketSmokeTop2.Respawn(180);
                            }
                        }

                        if (cb > 2f+0.2f)
                        {
                            // Clearing isReady2 without setting isReady1 leaves no stage active,
                            // so the cannon fires no more rockets.
                            isReady2 = false;
                            cb = 0;
                            vis2 = 0;

                            bulletManager.RobotRocketLong(posRocket2 + new Vector2(2.5f, 0.65f) * Game1.Scaler1600, new Vector2(speedThrow, 0), new Vector2(-400, 0) * Game1.Scaler1600, 0.8f, Game1.Ownership.Enemy, 0, 1, 1f, 0.5f, false);
                        }
                    }
                }

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!DrawZombie)
            {
                // The rockets are drawn before the body so the body covers them, and the rotor is
                // drawn last with its rotation.
                spriteBatch.Draw(texture, posRocket1, sourceRocket1, color*vis1, 0f, originRocket, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, posRocket2, sourceRocket2, color*vis2, 0f, originRocket, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0f, originMain, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, posRotor, sourceRotor, color, rotation, originRotor, Scale, SpriteEffects.None, 0f);
            }
            else
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0f, originMain, Scale, SpriteEffects.None, 0f);
            
            listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0f, Scale, originMain, SpriteEffects.None);
            listOfDrawFlash[1].Init(texture, posRotor, sourceRotor, 0f, Scale, originMain, SpriteEffects.None);
            // Flash entries 0 and 1 cover the body and the rotor.
            DrawFlash(2, 6f);
        }

        public override void DieLeft()
        {
            IsAlive = false;

            // Both emitters are created together, so checking one shows whether Update has run
            // yet.
            if (rocketSmokeTop1 != null)
            {
                rocketSmokeTop1.Die();
                rocketSmokeTop2.Die();
            }
        }

        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;
            Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.1f, 1.5f, 4);
            if (geom) GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeRed, posMain + slider, Vector2.Zero, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            else GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeRed, posMain + slider, speed - Core.Level.additionalSpeedVect*1000f, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            // The score popup is spawned at Center, and the explosions are spawned at posMain plus
            // slider.
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, actualSpeed, 1.1f, (int)Helper.Rand(1, 5), false, 0, false);
        }
    }
}
