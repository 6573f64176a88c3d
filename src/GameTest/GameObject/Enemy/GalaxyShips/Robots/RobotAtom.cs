/*
 * Multi-part robot enemy that flies in, stops, fires a series of charged atom bullets, then
 * leaves, and breaks into debris when destroyed. The constructor lays out seven sprite parts and
 * three hit modules from placement data. The first Update creates the engine effects and the
 * optional shield. Each frame, Update moves all parts by one shared offset, then steps a
 * flag-driven cycle: spawn a bullet, charge it for five seconds while the gears spin faster,
 * launch it left, rest one second, and repeat. DamageCheck switches on a zombie mode, and Update
 * finishes it by spawning debris and calling Die after a short delay.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Bullets;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using GameTest.GameObjectManager;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using System.Collections.Generic;
namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotAtom : ComplexEnemy
    {
        /// <summary>
        /// Seven sprite parts drawn in list order. Indices 0 to 2 spin in Update. Index 3 sets the
        /// enemy size and anchors the hit flash, the death chain and the debris.
        /// </summary>
        List<ShipGears> gears;
        /// <summary>
        /// Per-frame displacement computed in MoveAll and added to every part.
        /// </summary>
        Vector2 offset;

        SpriteEffects spriteEffect = SpriteEffects.None;

        /// <summary>
        /// Engine particle effects, created on the first Update and moved each frame to position
        /// plus their offset. Die and DieLeft end them.
        /// </summary>
        BaseEf engine1;
        Vector2 engPosition1Off;
        BaseEf engine2;
        Vector2 engPosition2Off;
        BaseEf engine3;
        Vector2 engPosition3Off;
        /// <summary>
        /// Spawn point of the atom bullet and its charge effect, relative to position and already
        /// scaled.
        /// </summary>
        Vector2 bulletspawnOff;
        /// <summary>
        /// abulletbirth, abulletgrow and abulletrest form the firing cycle: birth spawns a bullet,
        /// grow charges it for five seconds, and rest waits one second and then sets birth again.
        /// </summary>
        bool abulletbirth = true;      
        AtomBullet abullet;
        /// <summary>
        /// Times both the grow and rest phases and is reset to zero between them.
        /// </summary>
        float timeabullet;
        float powerabullet;
        /// <summary>
        /// Gear spin speed in radians per second, raised while a bullet charges and reset to 2 on
        /// launch.
        /// </summary>
        float rotationvelocity;

        bool abulletgrow,abulletrest;
        /// <summary>
        /// state1 flies in, state2 stops and fires, and state3 moves right after the last shot.
        /// </summary>
        bool state1=true, state2, state3;

        /// <summary>
        /// Charge effect shown at the spawn point. Its power falls as atomPercent rises.
        /// </summary>
        BaseEf nakoplenieEf;

        float timeonscreen;

        /// <summary>
        /// light makes the release flash and StartShoot happen once per shot. atoms marks that a
        /// charge effect currently exists.
        /// </summary>
        bool light = false;
        bool atoms = false;
        float atomPercent = 0;

        /// <summary>
        /// The robot fires iterationMax + 1 shots, because leaving starts only when iteration
        /// exceeds iterationMax; for example, 2 gives three shots.
        /// </summary>
        int iterationMax;
        int iteration;

        bool isShielded;

        bool endLevel;

        /// <summary>
        /// Set by DamageCheck once Health reaches zero. It blocks new bullets and, after a delay,
        /// spawns debris and calls Die.
        /// </summary>
        bool zombieMod = false;
        float zombieTimer = 0;
        BasicChain chain;
        /// <summary>
        /// Chooses the stronger death: a longer delay, larger debris speeds, and killing a bullet
        /// that is still charging.
        /// </summary>
        bool red;

        public RobotAtom(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, int setiterationmax,byte setversion,bool EndLevel)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            endLevel = EndLevel;
            iterationMax = setiterationmax;
            // Version 1 is the shielded variant: it starts with less health but gets a shield on
            // the first Update.
            if (setversion == 1) isShielded = true;
            texture = Level.levelShips;

            // Scales relative to a 1600-pixel-wide window; for example, a 1280-pixel window gives
            // 0.8 times the base scale.
            Scale *= Game1.windowWidth / 1600f;
            // Spawn coordinates are in design units, mapped into the play area through Game1.Left,
            // Game1.Top and SCALE.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            gears = new List<ShipGears>();
            ship = new List<ShipModule>();
            int tmp = 280;
            for (int a = 0; a < 7; a++)
            {
                gears.Add(new ShipGears());
                // GetRobots returns the source rectangle and records the part's placement, origin
                // and rotation, which the GetLast calls then read, so it must be called first. The
                // gears use ids 280 to 286.
                gears[a].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(a + tmp));
                gears[a].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                gears[a].origin = BasicLevelTexture.GetLastOrigin;
                gears[a].rotation = BasicLevelTexture.GetLastRotation;
            }
            // The three ship modules use the next ids, 287 to 289. Their rectangles hold unscaled
            // offsets and sizes, which are converted here to screen rectangles.
            tmp += 7;
            for (int a = 0; a < 3; a++)
            {
                ship.Add(new ShipModule());
                ship[a].boundRect = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(a + tmp));
                ship[a].position.X = ship[a].boundRect.X = (int)(position.X + ship[a].boundRect.X * Scale);
                ship[a].position.Y = ship[a].boundRect.Y = (int)(position.Y + ship[a].boundRect.Y * Scale);
                ship[a].boundRect.Width = (int)(ship[a].boundRect.Width * Scale);
                ship[a].boundRect.Height = (int)(ship[a].boundRect.Height * Scale);
            }
            Width = (int)(gears[3].source.Width * Scale);
            Height = (int)(gears[3].source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            // Engine offsets from the top-left position, scaled like the sprites.
            engPosition1Off = new Vector2(231, 47) * Scale; engPosition2Off = new Vector2(243, 81) * Scale; engPosition3Off = new Vector2(231, 117) * Scale;

            // Called only to set the last placement that the next line reads.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomBulletCenter);
            bulletspawnOff = BasicLevelTexture.GetLastPlacement * Scale;

            rotationvelocity = 2;
            drawLevel = 1;
            Health = 700;
            if (isShielded) Health = 450;
            enemyScore = Game1.EnemyScore.s750;

            spellPower = 0.05f;

            light = false;
            atoms = false;
            atomPercent = 0;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Effects are created on the first Update rather than in the constructor; clearing
            // startState makes this run once.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, position + engPosition1Off, 25, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, position + engPosition2Off, 40, Color.White);
                engine2 = Game1.effectManager.GetLastCreated();
                engine2.SetLayerDepth(2);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, position + engPosition3Off, 25, Color.White);
                engine3 = Game1.effectManager.GetLastCreated();
                engine3.SetLayerDepth(2);

                if (isShielded)
                {
                    shield = new GameObject.Objects.ShieldAbsorbEnemyBig(260, 175, 700, 0, 80000, 1f, Center,Color.Blue);
                    shield.ShieldOn();
                }

                startState = false;
            }
            // Gears 0 and 1 turn one way and gear 2 the other, all at the shared rotationvelocity.
            gears[0].rotation -= rotationvelocity * dts; gears[1].rotation -= rotationvelocity * dts; gears[2].rotation += rotationvelocity * dts;

            // Moving before syncing the bounds and engines keeps the hit rectangles and effects on
            // this frame's position.
            MoveAll(dts);
            UpdateBoundShip();

            engine1.SetParticlesPosition(position + engPosition1Off); engine2.SetParticlesPosition(position + engPosition2Off); engine3.SetParticlesPosition(position + engPosition3Off);

            if (isShielded) shield.Update(Center, dts);

            timeonscreen += dts;
            if (state1)
            {
                // After 3.5 seconds the robot stops and begins firing.
                if (timeonscreen > 3.5f)
                {
                    speed = new Vector2(0, 0);
                    state2 = true; state1 = false;
                }
            }
            // Firing runs only while the robot is on screen; cb counts time in this phase.
            if (IsOnScreen && state2)
            {
                //reacharge
                cb += dts;
                // The first charge effect appears after 0.25 s. Later ones are created by the rest
                // phase.
                if (!atoms && cb > 0.25f && cb < 5f && !zombieMod)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BigRedBullet, position + bulletspawnOff, speed, 170, Color.White);
                    nakoplenieEf = Game1.effectManager.GetLastCreated();
                    atoms = true;
                }

                if (atoms)
                {
                    // Power falls from 1 by 0.85 times atomPercent, which rises 0.33 per second;
                    // after 3 s, power is about 0.16.
                    atomPercent += 0.33f * dts;
                    nakoplenieEf.SetPower(1 - atomPercent * 0.85f);
                }

                // main state with bullets and all
                if (cb > 0.5f)
                {
                    // From half a second into firing, a bullet is created with zero speed at the
                    // spawn point and handed to the bullet manager.
                    if (abulletbirth && !zombieMod)
                    {
                        abullet = new AtomBullet(position + bulletspawnOff, speed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 1, 1);
                        bulletManager.SpiteBullets.Add(abullet);
                        abulletbirth = false;
                        abulletgrow = true;
                    }
                    if (abulletgrow && !zombieMod)
                    {
                        timeabullet += dts;
                        // Over five seconds, bullet power rises 0.2 per second to about 1, and
                        // gear spin rises 3 per second from 2 to about 17.
                        if (timeabullet < 5)
                        {
                            powerabullet += 0.2f * dts;
                            rotationvelocity += 3 * dts;
                            abullet.SetPower(powerabullet);
                        }
                        // A tenth of a second before launch, one light flash is made and the
                        // bullet starts its shot.
                        if (timeabullet > 4.9f && !light)
                        {
                            Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + bulletspawnOff, speed, 20f, new Color(59,156,255) * 0.75f, 0.2f, 0.6f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            abullet.StartShoot();
                            light = true;
                        }
                        // On launch, the bullet gets a leftward speed and is released from this
                        // enemy, all charge state resets, and either the exit phase or the rest
                        // phase begins.
                        if (timeabullet > 5)
                        {
                            powerabullet = 0;                            
                            rotationvelocity = 2f;
                            abullet.SetSpeed(new Vector2(-100, 0) * Scale);
                            iteration++;
                            timeabullet = 0;
                            abulletgrow = false;
                            if (iteration > iterationMax)
                            {
                                state2 = false;
                                state3 = true;
                                // Moves right at 100 design units per second.
                                speed.X = 100 * Game1.SCALE;
                            }
                            else abulletrest = true;
                            abullet = null;
                            light = false;
                            atoms = false;
                            atomPercent = 0;
                            nakoplenieEf.Die(300);
                        }
                    }
                    // Rest lasts one second. At its end, a charge effect is created if none
                    // exists, and birth is set so the next pass spawns a bullet.
                    if(abulletrest)
                    {
                        timeabullet+=dts;
                        if (!atoms && timeabullet > 1)
                        {
                            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BigRedBullet, position + bulletspawnOff, speed, 170, Color.White);
                            nakoplenieEf = Game1.effectManager.GetLastCreated();
                            atoms = true;
                        }
                        if (timeabullet > 1)
                        {
                            timeabullet = 0;
                            abulletrest = false;
                            abulletbirth = true;
                        }
                    }
                }
            }

            //after dead with chains
            if (zombieMod)
            {   
                zombieTimer+=dts;

                // The chain effect follows the body during the death delay.
                chain.SetChainPosition(gears[3].position);

                Vector2 debrisOff;
                // Normal death after 0.85 s spawns three debris pieces at their placement offsets
                // from the body, with small random drift and spin. Clearing zombieMod before Die
                // keeps this from running again.
                if (!red) if (zombieTimer > 0.85f)
                {
                    zombieMod = false;
                    
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris1);
                    debrisOff = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Core.Level.StaticEnemyManager.debrisObjects.Add(new AtomDebris(0, Core.Level.StaticEnemyManager, debrisOff + gears[3].position, new Vector2(Helper.Rand(-20, -30), Helper.Rand(-15, -20)), new Vector2(0, 0), 0, Helper.Rand(-0.1f, -0.12f), 1, speed * 0, 1, 1));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris2);
                    debrisOff = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Core.Level.StaticEnemyManager.debrisObjects.Add(new AtomDebris(1, Core.Level.StaticEnemyManager, debrisOff + gears[3].position, new Vector2(Helper.Rand(20, 30), Helper.Rand(-15, -20)), new Vector2(0, 0), 0, Helper.Rand(0.1f, 0.15f), 1, speed * 0, 1, 1));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris3);
                    debrisOff = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Core.Level.StaticEnemyManager.debrisObjects.Add(new AtomDebris(2, Core.Level.StaticEnemyManager, debrisOff + gears[3].position, new Vector2(Helper.Rand(-30, -20), Helper.Rand(15, 20)), new Vector2(0, 0), 0, Helper.Rand(-0.1f, 0.1f), 1, speed * 0, 1, 1));
                    Die();
                }

                // Red death after 1 s uses drift about ten times larger and spin five times
                // larger. It also kills a bullet that is still charging.
                if (red) if (zombieTimer > 1f)
                {
                    zombieMod = false;
                    
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris1);
                    debrisOff = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Core.Level.StaticEnemyManager.debrisObjects.Add(new AtomDebris(0, Core.Level.StaticEnemyManager, debrisOff + gears[3].position, new Vector2(Helper.Rand(-260, -250), Helper.Rand(-145, -150)), new Vector2(0, 0), 0, Helper.Rand(-0.1f, -0.12f)*5, 1, speed * 0, 1, 1));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris2);
                    debrisOff = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Core.Level.StaticEnemyManager.debrisObjects.Add(new AtomDebris(1, Core.Level.StaticEnemyManager, debrisOff + gears[3].position, new Vector2(Helper.Rand(230, 220), Helper.Rand(-140, -160)), new Vector2(0, 0), 0, Helper.Rand(0.1f, 0.15f)*5, 1, speed * 0, 1, 1));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris3);
                    debrisOff = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Core.Level.StaticEnemyManager.debrisObjects.Add(new AtomDebris(2, Core.Level.StaticEnemyManager, debrisOff + gears[3].position, new Vector2(Helper.Rand(-180, -190), Helper.Rand(145, 165)), new Vector2(0, 0), 0, Helper.Rand(-0.1f, 0.1f)*5, 1, speed * 0, 1, 1));

                    if (abulletgrow)
                    {
                        abullet.Die();
                    }
                    Die();
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int a = 0; a < gears.Count; a++)
            {
                // Each part is drawn with its own rotation and origin and the shared Scale.
                if (gears[a].isDrawable) spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color, gears[a].rotation, gears[a].origin, Scale, spriteEffect, 0);
                // The hit flash overlay uses part 3's sprite.
                listOfDrawFlash[0].Init(texture, gears[3].position, gears[3].source, 0, Scale, gears[3].origin, 0);
                DrawFlash(1, 0.4f);
            }
        }

        void MoveAll(float dts)
        {
            // All parts share one offset, so the layout built in the constructor is kept.
            offset = speed * dts;
            position += offset;
            for (int a = 0; a < gears.Count; a++)
            {
                gears[a].position += offset;
            }
            for (int a = 0; a < ship.Count; a++) ship[a].position += offset;
        }

        /// <summary>
        /// Rectangles follow the positions truncated to whole pixels. Their sizes are set once, in
        /// the constructor.
        /// </summary>
        void UpdateBoundShip()
        {
            // Ship
            boundRect.X = (int)position.X; boundRect.Y = (int)position.Y;
            // Guns
            for (int a = 0; a < ship.Count; a++)
            {
                ship[a].boundRect.X = (int)ship[a].position.X;
                ship[a].boundRect.Y = (int)ship[a].position.Y;
            }
        }

        public override void Die()
        {
            // Die and DieLeft release the same things: they end the engines and the charge effect
            // and destroy the shield.
            engine1.Die(250); engine2.Die(250); engine3.Die(250);
            if (nakoplenieEf != null) nakoplenieEf.Die(1000);
            if (shield != null) shield.ShieldDestroy();
            IsAlive = false;
        }

        public override void DieLeft()
        {
            engine1.Die(250); engine2.Die(250); engine3.Die(250);
            if (nakoplenieEf != null) nakoplenieEf.Die(1000);
            if (shield != null) shield.ShieldDestroy();
            IsAlive = false;
        }

        public override void DamageCheck(int i)
        {
            // The hit fade runs on every hit; the rest runs only when health is at or below zero.
            ComplexEnemyHitFader();
            if (Health <= 0)
            {
                red = false;
                zombieMod = true;
                zombieTimer = 0;
                
                // if killed with not red bullet - didn't kill while attack
                if (abulletrest)
                {
                    chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.RobotAtomChain, gears[3].position, speed);
                }
                else
                {
                    chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.RobotAtomBigChain, gears[3].position, speed);
                    red = true;
                }

                // All three ship modules are marked inactive.
                for (int a = 0; a < ship.Count; a++) ship[a].isActive = false;
            }
        }
    }
}
