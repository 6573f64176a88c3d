/*
 * Runs an enemy ship that brakes to a halt after entering, then repeatedly opens two launch pads,
 * fires alternating rockets from them and closes them again to reload. A Fader shared by Update,
 * the launch methods and the debris code gives the pad openness: its Alpha rotates the two pad
 * sprites and slides their hit modules apart. Rockets are only fired while Alpha is exactly 1.
 * Update must run once before any launch or death call, because its first pass creates the engine
 * and the four trail-smoke effects those methods use. Each frame, MoveAll moves every part by the
 * same offset and UpdateBoundShip then copies the new positions into the bounding rectangles. When
 * the zombie phase ends, three debris pieces are added to the static enemy manager.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanArmyMLRS : ComplexEnemy
    {
        /// <summary>
        /// Three sprites loaded in order. Index 0 and 1 rotate with pad openness and give their
        /// image size and starting corner to hit modules ship[1] and ship[2]. Index 2 also sets the
        /// ship's Width and Height.
        /// </summary>
        List<ShipGears> gears;
        
        SpriteEffects spriteEffect = SpriteEffects.None;
        
        /// <summary>
        /// This frame's displacement, written by MoveAll and added to every sprite and module so
        /// the whole layout moves together.
        /// </summary>
        Vector2 offset;
        /// <summary>
        /// Shared pad openness; an Alpha of exactly 1 is the only state in which rockets are fired.
        /// </summary>
        Fader faderPads;
        BaseEf engine1 = null;// engines of ship1
        Vector2 engines1Pos;

        /// <summary>
        /// Muzzle offsets added to gears[0].position. The first of each pair places the rocket, its
        /// fire effect and the rocket-smoke trail; the second places the cannon-smoke trail.
        /// </summary>
        Vector2 rocketShootTopPos1, rocketShootTopPos2;
        Vector2 rocketShootBtmPos1, rocketShootBtmPos2;
        Vector2 rocketSpeed = new Vector2(550, 0) * Game1.Scaler1600;
        /// <summary>
        /// Smoke drift added to the ship's speed at launch; top and bottom differ only in the sign
        /// of Y.
        /// </summary>
        Vector2 smokeSpeedTop = new Vector2(66, 28) * Game1.Scaler1600;
        Vector2 smokeSpeedBtm = new Vector2(66, -28) * Game1.Scaler1600;

        /// <summary>
        /// Offsets from position where launch smoke and the launch light appear.
        /// </summary>
        Vector2 topPadLights, btmPadLights;
        float minLifeRocket = 1.9f;
        float maxLifeRocket = 2.25f;

        BaseEf rocketSmokeTop1 = null;
        BaseEf rocketSmokeTop2 = null;

        BaseEf rocketSmokeBtm1 = null;
        BaseEf rocketSmokeBtm2 = null;
        
        /// <summary>
        /// Y offsets of ship[1] and ship[2] from position, captured in the constructor so Update
        /// can rebuild those module heights from position plus the pad slide.
        /// </summary>
        float rectTopY = 0, rectBtmY = 0;
        
        ShipGears podstavki;
        /// <summary>
        /// True while braking from the entry speed; set on the first Update and cleared when
        /// speed.X reaches 0.
        /// </summary>
        bool isTormoz = false;

        /// <summary>
        /// Set once braking ends; after that, Update accelerates the ship away whenever no missiles
        /// are left.
        /// </summary>
        bool isShooting = false;// enable shooting
        float reloadingTime = 5;// reloading cool down before start fire 
        /// <summary>
        /// Shots per second; 1.5 gives one rocket roughly every 0.667 s.
        /// </summary>
        float rocketsPerSecond = 1.5f;
        int maxMissiles = 8;

        /// <summary>
        /// Seconds since the first Update; the pads never open before this passes 2.
        /// </summary>
        float timer = 0;
        float topShootTimer = 0;
        /// <summary>
        /// Alternates between 1 and 2 to pick the bottom or the top pad for the next shot.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// Rockets left in the current salvo, refilled to maxMissiles when the pads start opening.
        /// </summary>
        int missiles = 0;
        float reloadTimer = 0;

        float minYAccel = 90, maxYAccel = 140;// min and max vertical acceleration of launched rocket

        /// <summary>
        /// Each GetHumans call sets the GetLast* values that are read directly after it, so those
        /// reads must stay right behind their own call.
        /// </summary>
        public HumanArmyMLRS(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Level.levelShips;
            Scale = Scale * Game1.windowWidth / 1600f;
            
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            
            gears = new List<ShipGears>();
            ship = new List<ShipModule>();

            int hAdd = 170;
            for (int i = 0; i < 3; i++)
            {
                gears.Add(new ShipGears());
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + hAdd));
                // Placement is scaled by Scale and added to position, so the atlas layout grows
                // with the window.
                gears[i].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }
            
            podstavki = new ShipGears();
            podstavki.source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.MlrsHolders);
            podstavki.position = position + BasicLevelTexture.GetLastPlacement * Scale;
            
            ship.Add(new ShipModule());
            ship[0].boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.MlrsRect1);
            // The chained assignments keep each module's position equal to its rectangle's corner.
            ship[0].position.X = ship[0].boundRect.X = (int)(position.X + ship[0].boundRect.X * Scale);
            ship[0].position.Y = ship[0].boundRect.Y = (int)(position.Y + ship[0].boundRect.Y * Scale);
            ship[0].boundRect.Width = (int)(ship[0].boundRect.Width * Scale);
            ship[0].boundRect.Height = (int)(ship[0].boundRect.Height * Scale);
            
            ship.Add(new ShipModule());
            // ship[1] takes gears[0]'s source size and its position before the origin shift below,
            // so the module lines up with the unrotated sprite.
            ship[1].boundRect = gears[0].source;
            ship[1].position.X = ship[1].boundRect.X = (int)gears[0].position.X;
            ship[1].position.Y = rectTopY = ship[1].boundRect.Y = (int)gears[0].position.Y;
            ship[1].boundRect.Width = (int)(ship[1].boundRect.Width * Scale);
            ship[1].boundRect.Height = (int)(ship[1].boundRect.Height * Scale);
            
            ship.Add(new ShipModule());
            ship[2].boundRect = gears[1].source;
            ship[2].position.X = ship[2].boundRect.X = (int)gears[1].position.X;
            ship[2].position.Y = rectBtmY = ship[2].boundRect.Y = (int)gears[1].position.Y;
            // Turns the stored absolute Y values into offsets from position.
            rectTopY -= position.Y;
            rectBtmY -= position.Y;
            ship[2].boundRect.Width = (int)(ship[2].boundRect.Width * Scale);
            ship[2].boundRect.Height = (int)(ship[2].boundRect.Height * Scale);
            
            
            // Moves gears[0]'s pivot to its bottom-right corner and pushes the position by the
            // same amount, so the sprite rotates about that corner. gears[1] pivots about its
            // top-right corner instead.
            gears[0].origin.X = gears[0].source.Width;
            gears[0].origin.Y = gears[0].source.Height;
            gears[0].position += gears[0].origin * Game1.Scaler1600;

            gears[1].origin.X = gears[1].source.Width;
            gears[1].origin.Y = 0;
            gears[1].position += gears[1].origin * Game1.Scaler1600;

            // The ship's size comes from gears[2], not from the two pads.
            Width = (int)(gears[2].source.Width * Scale);
            Height = (int)(gears[2].source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y,
                                        Width, Height);

            faderPads = new Fader();
            engines1Pos = new Vector2(184, 45) * Game1.Scaler1600;

            rocketShootTopPos1 = new Vector2(-15, -30)*Game1.Scaler1600;
            rocketShootTopPos2 = new Vector2(-40, -40)*Game1.Scaler1600;
            rocketShootBtmPos1 = new Vector2(-15, 30) * Game1.Scaler1600;
            rocketShootBtmPos2 = new Vector2(-40, 40) * Game1.Scaler1600;

            topPadLights = new Vector2(71, -10) * Game1.Scaler1600;
            btmPadLights = new Vector2(71, 100) * Game1.Scaler1600;
            
            drawLevel = 1;
            Health = 200;
            enemyScore = Game1.EnemyScore.s250;
            spellPower = 0.05f;

            // Sets the tuning fields again. Where they differ from their initializers, these
            // values win: rocketSpeed ends up at 600, not 550.
            minLifeRocket = 1.9f;
            maxLifeRocket = 2.25f;
            maxMissiles = 8;
            rocketsPerSecond = 1.5f;
            reloadingTime = 5;
            minYAccel = 90;
            maxYAccel = 140;
            rocketSpeed = new Vector2(600, 0) * Game1.Scaler1600;

            mapZombieMaxTimer = 0.775f;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanMlrsChain;
            faderPads.slowSoft = true;
        }

        /// <summary>
        /// Queues three explosion sounds with delays of 100, 200 and 500, then runs the base zombie
        /// handling.
        /// </summary>
        public override void MapZombieMod()
        {
            AudioManager.PlayDelaySound(1 * 100, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(2 * 100, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(5 * 100, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }
        
        public override void MapZombieEnd()
        {
            #region Create debris
            // The return value is discarded; the call only sets GetLastPlacement, which gives the
            // spawn point of this debris piece.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.MlrsDebris1);
            Vector2 origin1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Part1 is tilted by 25 degrees times the pad openness: fully open pads give 25
            // degrees and closed pads give 0. Every piece also inherits half the ship's speed.
            Level.StaticEnemyManager.debrisObjects.Add(
                new HumanMlrsDebris(HumanMlrsDebris.DebrisModule.Part1,
                                        Level.StaticEnemyManager,
                                        position + origin1,
                                        new Vector2(Helper.Rand(-20f, 20f), Helper.Rand(-80f, -120f)),
                                        new Vector2(0, 0),
                                        (float)Helper.DegreeToRadians(faderPads.Alpha * 25),
                                        Helper.Rand(0.5f, -0.5f),
                                        1f, speed * 0.5f, 1f, 1f));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.MlrsDebris2);
            origin1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Part2 gets a random X between 125 and 175, and Part3 below gets one between -40 and
            // -80, so the pieces scatter apart.
            Level.StaticEnemyManager.debrisObjects.Add(
                new HumanMlrsDebris(HumanMlrsDebris.DebrisModule.Part2,
                                        Level.StaticEnemyManager,
                                        position + origin1,
                                        new Vector2(Helper.Rand(125f, 175f), Helper.Rand(-10f, 10f)),
                                        new Vector2(0, 0),
                                        0,
                                        Helper.Rand(0.5f, -0.5f),
                                        1f, speed * 0.5f, 1f, 1f));
            
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.MlrsDebris3);
            origin1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(
                new HumanMlrsDebris(HumanMlrsDebris.DebrisModule.Part3,
                                        Level.StaticEnemyManager,
                                        position + origin1,
                                        new Vector2(Helper.Rand(-40f, -80f), Helper.Rand(-20f, 20f)),
                                        new Vector2(0, 0),
                                        0,
                                        Helper.Rand(0.5f, -0.5f),
                                        1f, speed * 0.5f, 1f, 1f));
            #endregion
            
            base.MapZombieEnd();
        }

        /// <summary>
        /// Frame order: one-time setup, pad animation, salvo timing, gear rotation, movement,
        /// rectangle sync, braking, then restart.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            MapZombieUpdate(dts);

            // The first pass creates persistent effects. The launch methods only move and respawn
            // these effects, and the death methods end them.
            if (startState)
            {
                #region Create
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.
                   RobotEngine, engines1Pos + position, 45, Color.Gold);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(1);
                
                #region Smoke
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RocketShootSmoke, position, 0, Color.White, new Vector2(40, 40), 0);
                rocketSmokeTop1 = Game1.effectManager.GetLastCreated();
                rocketSmokeTop1.SetLayerDepth(1);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.CannonShootSmoke, position, 0, Color.White, new Vector2(40, 40), 0);
                rocketSmokeTop2 = Game1.effectManager.GetLastCreated();
                rocketSmokeTop2.SetLayerDepth(1);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RocketShootSmoke, position, 0, Color.White, new Vector2(40, 40), 0);
                rocketSmokeBtm1 = Game1.effectManager.GetLastCreated();
                rocketSmokeBtm1.SetLayerDepth(1);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.CannonShootSmoke, position, 0, Color.White, new Vector2(40, 40), 0);
                rocketSmokeBtm2 = Game1.effectManager.GetLastCreated();
                rocketSmokeBtm2.SetLayerDepth(1);
                #endregion
                // Clearing startState keeps the effects from being created twice; braking starts
                // in this same frame.
                startState = false;

                isTormoz = true;
                #endregion
            }
            
            if (engine1 != null) engine1.SetParticlesPosition(engines1Pos + position);

            faderPads.Update(EnemyManager.elapsedMiliseconds);

            // The pads slide apart by up to 30 scaled units. For example, at Alpha 0.5 the top
            // module sits 15*Scaler1600 above its rest position and the bottom one 15*Scaler1600
            // below it.
            ship[1].position.Y = rectTopY + position.Y - 30 * Game1.Scaler1600 * faderPads.Alpha;
            ship[2].position.Y = rectBtmY + position.Y + 30 * Game1.Scaler1600 * faderPads.Alpha;

            timer += dts;

            // Clamping to 0 lets the exact reloadTimer == 0 test below match.
            if (reloadTimer > 0)
                reloadTimer -= dts;
            else reloadTimer = 0;

            // Opens the pads once reloading is done and 2 s have passed. While Alpha is still
            // climbing, this runs every frame and resets missiles to the same maxMissiles.
            if (reloadTimer == 0 && faderPads.Alpha != 1 && timer > 2)
            {
                missiles = maxMissiles;
                OpenPads();
            }

            #region Fire MLRS
            if (faderPads.Alpha == 1)
            {
                topShootTimer += dts;
                // topShootTimer resets to 0 rather than subtracting the interval, so any overshoot
                // is dropped.
                if (topShootTimer > 1/rocketsPerSecond)
                {
                    topShootTimer = 0;
                    // counter goes 1 then 2, so shots alternate bottom, top; a salvo of 8 fires 4
                    // from each pad.
                    counter++;
                    if (counter == 2)
                    {
                        LaunchTop();
                        counter = 0;
                    }
                    else
                        LaunchBtm();
                    missiles--;
                }
                
                // After the last rocket, the pads close and reloading starts. A nonzero
                // reloadTimer keeps the open test above from firing again until it counts back to
                // 0.
                if (missiles == 0)
                {
                    ClosePads();
                    reloadTimer = reloadingTime;
                }
            }
            #endregion

            #region Rotate Gears
            // Rotation in radians: 0.4 at full opening, with opposite signs so the two pads swing
            // apart.
            gears[0].rotation = 0.4f * faderPads.Alpha;
            gears[1].rotation = -0.4f * faderPads.Alpha;
            #endregion
            
            cb += dts;
            // MoveAll must come before UpdateBoundShip so the rectangles use this frame's
            // positions.
            MoveAll(dts);
            UpdateBoundShip();
            
            #region Stop
            // Slows down by 140*SCALE per second. For example, an entry speed.X of -300*SCALE
            // stops after about 2.14 s. A speed.X that is already 0 or positive is stopped on the
            // first frame.
            if (isTormoz)
            {
                speed.X += 140 * Game1.SCALE * dts;
                if (speed.X >= 0)
                {
                    speed.X = 0;
                    isTormoz = false;
                    isShooting = true;
                }
            }
            #endregion

            #region Restart
            // Whenever missiles is 0 after braking, the ship speeds up leftward to at most
            // 300*SCALE. isTormoz is never set again, so the speed reached is kept through later
            // salvos.
            if (isShooting)
            {
                if (missiles == 0)
                {
                    speed.X -= 140 * Game1.SCALE * dts;
                    if (speed.X < -300 * Game1.SCALE)
                        speed.X = -300 * Game1.SCALE;
                }
            }
            #endregion
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The holders are drawn first and without rotation, so the rotating gears appear on
            // top of them.
            spriteBatch.Draw(texture, podstavki.position,
                new Rectangle?(podstavki.source),
                podstavki.color, 0, Vector2.Zero, Scale, spriteEffect, 0);
            #region Draw
            for (int i = 0; i < gears.Count; i++)
            {
                if (gears[i].isDrawable)
                    spriteBatch.Draw(texture, gears[i].position,
                        new Rectangle?(gears[i].source),
                        gears[i].color, gears[i].rotation,
                        gears[i].origin, Scale, spriteEffect, 0);
            }
            #endregion

            #region Flash
            // Flashes
            for (int i = 0; i < 3; i++)
            {
                // Fills slots 0 to 2 of the shared flash list each frame, so that DrawFlash(3,
                // 0.7f) redraws these three sprites.
                Enemy.listOfDrawFlash[i].Init(texture, gears[i].position,
                        gears[i].source, gears[i].rotation,
                        Scale, gears[i].origin, SpriteEffects.None);
            }
            #endregion

            DrawFlash(3, 0.7f);
        }

        #region Movement
        /// <summary>
        /// Moves position, every gear and every module by the same offset so the layout stays
        /// intact; Update has already rebuilt the module Y values before this runs.
        /// </summary>
        void MoveAll(float dts)
        {
            offset = speed * dts;
            position += offset;

            #region Draw
            for (int i = 0; i < gears.Count; i++)
            {
                gears[i].position += offset;
            }
            #endregion

            #region Ships Modules
            for (int i = 0; i < ship.Count; i++)
                ship[i].position += offset;
            #endregion

        }

        /// <summary>
        /// Copies truncated positions into the rectangle corners; the sizes set in the constructor
        /// are left as they are.
        /// </summary>
        void UpdateBoundShip()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            for (int i = 0; i < ship.Count; i++)
            {
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
        }
        #endregion

        #region State MLRS:
        /// <summary>
        /// Starts the fader rising; Update fires only once Alpha reaches 1.
        /// </summary>
        void OpenPads()
        {
            faderPads.Start(0.001f);
        }

        /// <summary>
        /// Starts the fade out with 1500 as its duration, and the pads and modules swing back as
        /// Alpha falls.
        /// </summary>
        void ClosePads()
        {
            faderPads.FadeOut(1500);
        }

        /// <summary>
        /// Needs Update's first pass to have run, since it respawns the top trail emitters created
        /// there.
        /// </summary>
        void LaunchTop()
        {
            #region Sound
            AudioManager.Play("sfx_enemy_rocket_launch_2");
            #endregion

            // Smoke:
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium,
                position + topPadLights, speed + smokeSpeedTop, 24, new Color(140, 140, 140) * 0.5f);
            // Only this second smoke effect gets layer depth 1, because GetLastCreated returns the
            // most recent effect.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium,
                position + topPadLights, speed + smokeSpeedTop, 35, new Color(120, 120, 120) * 0.7f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            // Light:
            Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
                position + topPadLights, new Vector2(20, 15), new Color(255, 196, 46) * 0.99f,
                0.075f, 0.15f);
            // The light gets the ship's speed so it drifts along with the ship.
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
            // Rocket:

            EnemyManager.copyEnemyManager.enemies.Add(
                new MLRSMissile(bulletManager, gears[0].position + rocketShootTopPos1,
                Helper.RotateVector(Vector2.Zero, rocketSpeed, 155),
                new Vector2(0, Helper.Rand(minYAccel, maxYAccel)) * Game1.Scaler1600,
                Helper.Rand(minLifeRocket, maxLifeRocket)));
            
            #region Fire
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.
            RocketShoot, gears[0].position + rocketShootTopPos1, new Vector2(40, 40) * Game1.FRY,
            -25f, Vector2.Zero, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            #endregion

            // Trail
            rocketSmokeTop1.SetParticlesPosition(gears[0].position + rocketShootTopPos1);
            rocketSmokeTop1.Respawn(-25f);

            rocketSmokeTop2.SetParticlesPosition(gears[0].position + rocketShootTopPos2);
            rocketSmokeTop2.Respawn(155);
        }

        /// <summary>
        /// Mirror of LaunchTop using the bottom offsets and angles; like the top muzzle offsets,
        /// these are added to gears[0].position.
        /// </summary>
        void LaunchBtm()
        {
            #region Sound
            AudioManager.Play("sfx_enemy_rocket_launch_2");
            #endregion

            // Smoke:
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium,
                position + btmPadLights, speed + smokeSpeedBtm, 24, new Color(140, 140, 140) * 0.5f);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium,
                position + btmPadLights, speed + smokeSpeedBtm, 35, new Color(120, 120, 120) * 0.7f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            // Light:
            Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
                position + btmPadLights, new Vector2(20, 15), new Color(255, 196, 46) * 0.99f,
                0.075f, 0.15f);
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
            // Rocket:

            EnemyManager.copyEnemyManager.enemies.Add(
                new MLRSMissile(bulletManager, gears[0].position + rocketShootBtmPos1,
                Helper.RotateVector(Vector2.Zero, rocketSpeed, 205),
                new Vector2(0, Helper.Rand(-minYAccel, -maxYAccel)) * Game1.Scaler1600,
                Helper.Rand(minLifeRocket, maxLifeRocket)));

            #region Fire
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.
            RocketShoot, gears[0].position + rocketShootBtmPos1, new Vector2(40, 40) * Game1.FRY,
            25f, Vector2.Zero, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            #endregion

            // Trail
            rocketSmokeBtm1.SetParticlesPosition(gears[0].position + rocketShootBtmPos1);
            rocketSmokeBtm1.Respawn(25f);

            rocketSmokeBtm2.SetParticlesPosition(gears[0].position + rocketShootBtmPos2);
            rocketSmokeBtm2.Respawn(205);
        }
        #endregion

        #region Dying
        /// <summary>
        /// Checking rocketSmokeBtm1 is enough, because Update creates all four smoke emitters in
        /// the same pass.
        /// </summary>
        public override void Die()
        {
            engine1.Die(10);

            if (rocketSmokeBtm1 != null)
            {
                rocketSmokeTop1.Die();
                rocketSmokeTop2.Die();
                rocketSmokeBtm1.Die();
                rocketSmokeBtm2.Die();
            }
            IsAlive = false;
        }

        /// <summary>
        /// Does the same cleanup as Die.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die(10);
            if (rocketSmokeBtm1 != null)
            {
                rocketSmokeTop1.Die();
                rocketSmokeTop2.Die();
                rocketSmokeBtm1.Die();
                rocketSmokeBtm2.Die();
            }
                
            IsAlive = false;
        }

        /// <summary>
        /// Flashes the ship on every hit. At zero or lower health it starts zombie mode, takes the
        /// engine power to 0 with 400 as the second argument, and deactivates every hit module.
        /// </summary>
        public override void DamageCheck(int i)
        {
            ComplexEnemyHitFader();
            
            if (Health <= 0)
            {
                MapZombieMod();
                engine1.SetPower(0, 400);
                for (int j = 0; j < ship.Count; j++)
                    ship[j].isActive = false;
            }
        }
        #endregion
    }
}
