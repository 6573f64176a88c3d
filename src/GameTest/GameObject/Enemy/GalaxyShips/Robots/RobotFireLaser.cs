/*
 * Drives a robot enemy made of eight sprite parts: a body (part 6), a laser core (parts 0–2, with
 * part 2 holding the health), two connectors and two glows. The first Update creates five engine
 * particle effects and two weapons. After that, a chain of bool states moves the robot through its
 * sequence, timed by the shared counter cb, which is reset at each switch. The robot coasts in and
 * parks, then repeats a cycle Iteration times: the core slides right, drops, fires the laser,
 * rises and slides back. It then leaves at its spawn horizontal speed. DiePart on part 2 either
 * marks the robot to die or, mid-attack, sends it off to the left.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.PartEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.GameObject.Weapons.PlayerWeapons;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// Робот выстреливает лазером
    /// </summary>
    class RobotFireLaser : PartEnemy
    {
        /// <summary>
        /// Value that core part 2 starts at and is capped at during regeneration; also the divisor
        /// for the glow colour ratio.
        /// </summary>
        float maxHealth;
        float oldHealth=0;

        /// <summary>
        /// Sequence flags tested in order each Update: state0 entry, state1 to state4 the attack
        /// cycle, state5 retreat after core loss mid-attack, state6 requests Die, state7 exit.
        /// </summary>
        bool state, state0, state1, state2, state3,state4, state5, state6, state7;
        /// <summary>
        /// Number of attack cycles started; compared with Iteration each time state1 runs.
        /// </summary>
        int counter;
        int Iteration;

        private FaderS brainFader;
        private ColorHealth colorHealth;

        /// <summary>
        /// Both weapons are created on the first Update rather than in the constructor; fireweapon
        /// fires in the movement states, laserweapon only in state3.
        /// </summary>
        Weapon laserweapon, fireweapon;

        /// <summary>
        /// Slide speed of the core, 100 per SCALE unit. It is used for every core move in the cycle
        /// and, times -1.75, for the retreat after core loss.
        /// </summary>
        float speedOffset;

        ParticleSystem.ParticleSys.BaseEf engine1,engine2,engine3,engine4,engine5;
        Vector2 engPosition1;
        Vector2 engPosition2;
        Vector2 engPosition3;
        Vector2 engPosition4;
        Vector2 engPosition5;

        /// <summary>
        /// Spawn speed kept so that state1 can restore its X component when the robot leaves.
        /// </summary>
        Vector2 tempspeed;

        /// <summary>
        /// Set only when Iteration is exactly 333; it then makes core destruction call
        /// Core.Level.GoAdditionalSpeed.
        /// </summary>
        bool isAddSpeed;
        float relaxTime;

        /// <summary>
        /// setposition and setspeed are converted to screen pixels with Game1.SCALE and offset by
        /// Game1.Left and Game1.Top. Part offsets below are in texture pixels multiplied by Scale.
        /// </summary>
        public RobotFireLaser(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed,
                        int timeSpawn, bool delay, int setiteration)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            brainFader = new FaderS();
            brainFader.Start(0.5f, true, 0.0f, 0f, .2f, 1f);
            colorHealth = new ColorHealth();

            texture = Core.Level.levelShips;
            // Scale follows window width against 1600, so an 800-wide window halves it.
            Scale *= Game1.windowWidth / 1600f;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            

            // Order matters, since every other method addresses parts by index: 0 and 1 brain, 2
            // core, 3 and 4 connectors, 5 and 7 glows, 6 body.
            ship.Add(new PartModule());
            ship.Add(new PartModule());
            ship.Add(new PartModule());
            ship.Add(new PartModule());
            ship.Add(new PartModule());
            ship.Add(new PartModule());
            ship.Add(new PartModule());
            ship.Add(new PartModule());

            ship[0].source = BasicLevelTexture.
                GetRobots(BasicLevelTexture.Robots.ShieldLaserBrainBlack);
            ship[1].source = BasicLevelTexture.
                GetRobots(BasicLevelTexture.Robots.ShieldLaserBrainColor);
            ship[2].source = BasicLevelTexture.
                GetRobots(BasicLevelTexture.Robots.ShieldLaserBack);
            ship[3].source = BasicLevelTexture.
                GetRobots(BasicLevelTexture.Robots.ShieldLaserConnectBtm);
            ship[4].source = BasicLevelTexture.
                GetRobots(BasicLevelTexture.Robots.ShieldLaserConnectTop);
            ship[5].source = BasicLevelTexture.
                GetRobots(BasicLevelTexture.Robots.ShieldLaserBtmGlow);
            ship[6].source = BasicLevelTexture.
                GetRobots(BasicLevelTexture.Robots.ShieldLaserFront);
            ship[7].source = BasicLevelTexture.
                GetRobots(BasicLevelTexture.Robots.ShieldLaserTopGlow);

            // Body part 6 sits at the robot origin, and its size defines the robot's boundRect;
            // part 2 gets its own rectangle below.
            ship[6].position = position;
            ship[6].Width = (int)(ship[6].source.Width * Scale);
            ship[6].Height = (int)(ship[6].source.Height * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y,
                                        ship[6].Width, ship[6].Height);
            ship[6].boundRect = new Rectangle((int)position.X, (int)position.Y,
                                        ship[6].Width, ship[6].Height);

            // A single lighting rectangle inset 25 scaled pixels from the left of the body and 50
            // from its right, full body height.
            lightingsRectList = new List<Rectangle>();
            lightingsRectList.Add(new Rectangle((int)(25*Game1.Scaler1600), 0,
                                                    ship[6].Width- (int)(75 * Game1.Scaler1600), ship[6].Height));

            lightingsRectPosList = new List<Vector2>();
            lightingsRectPosList.Add(new Vector2(0, 0)*Game1.Scaler1600);


            ship[0].position.X = position.X + 120 * Scale;
            ship[0].position.Y = position.Y + 49 * Scale;

            ship[1].position.X = position.X + 120 * Scale;
            ship[1].position.Y = position.Y + 49 * Scale;

            ship[4].position.X = position.X + 75 * Scale;
            ship[4].position.Y = position.Y + 52 * Scale;

            ship[3].position.X = position.X + 75 * Scale;
            ship[3].position.Y = position.Y + 75 * Scale;

            ship[2].position.X = position.X + 65 * Scale;
            ship[2].position.Y = position.Y + 40 * Scale;

            ship[2].Width = (int)(ship[2].source.Width * Scale);
            ship[2].Height = (int)(ship[2].source.Height * Scale);

            ship[2].boundRect = new Rectangle((int)ship[2].position.X, (int)ship[2].position.Y,
                                                ship[2].Width, ship[2].Height);

            // The glows are centred on their own texture so that their rotation turns about the
            // middle. This is why their Y is the body's vertical middle rather than its top.
            ship[5].position.X = position.X + 70 * Scale;
            ship[5].position.Y = position.Y + ship[6].Height/2;
            ship[5].origin = new Vector2(ship[5].source.Width / 2, ship[5].source.Height / 2);

            ship[7].position.X = position.X + 70 * Scale;
            ship[7].position.Y = position.Y + ship[6].Height / 2;
            ship[7].origin = new Vector2(ship[7].source.Width / 2, ship[7].source.Height / 2);

            // Every part starts with the spawn speed, so the robot moves as one piece until state0
            // ends.
            for (int i = 0; i < ship.Count; i++)
                ship[i].speed = speed;
            
            speedOffset =100* Game1.SCALE;
            tempspeed = speed;

            // The core starts with isWork off; state0 turns it on after 3 seconds.
            ship[2].isWork = false;
            ship[6].isWork = true;

            // The core is the scoring part and the only part whose health is set here.
            maxHealth = ship[2].Health = 100;
            ship[2].isScore = true;
            ship[2].isActive = true;
            enemyScore = Game1.EnemyScore.s100;

            spellPower = 0.3f;

            Iteration = setiteration;

            relaxTime = 6;

            if (Iteration == 333) isAddSpeed = true;
            
        }

        public override void AdditionalHit()
        {
            base.AdditionalHit();
        }

        /// <summary>
        /// Runs the one-time setup, then the current state's timed logic. The steps shared by every
        /// state follow: glow colour, movement, engine tracking, pattern fire and a deferred Die.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // ****** Engines *******
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                                            GetEnginePosition1(),
                                            30, Color.White);
                // GetLastCreated returns the effect made by the call just before it, so each
                // CreateEffect must be followed immediately by its GetLastCreated.
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetParticleRotation(-35);
                engine1.SetLayerDepth(2);

                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                                            GetEnginePosition2(),
                                            30, Color.White);
                engine2 = Game1.effectManager.GetLastCreated();
                engine2.SetParticleRotation(35);
                engine2.SetLayerDepth(2);

                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                            GetEnginePosition3(),
                            40, Color.White);
                engine3 = Game1.effectManager.GetLastCreated();
                engine3.SetLayerDepth(2);

                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                            GetEnginePosition4(),
                            32, Color.White);
                engine4 = Game1.effectManager.GetLastCreated();
                engine4.SetParticleRotation(-35);
                engine4.SetLayerDepth(2);

                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                            GetEnginePosition5(),
                            32, Color.White);
                engine5 = Game1.effectManager.GetLastCreated();
                engine5.SetParticleRotation(35);
                engine5.SetLayerDepth(2);
                // ***********************

                fireweapon = new EnergyPatternWeapon(bulletManager, GetFirePosition(), 1,
                                    Game1.Ownership.Enemy);

                laserweapon = new FirstLaser(bulletManager, GetLaserPosition(), 1,
                                    Game1.Ownership.Enemy);
                        
                // Clearing startState stops the setup from running again; state0 starts the
                // sequence with cb counting from its current value.
                startState = false;
                state0 = true;

                
            }
            //******************   States   ***********************

            cb += dts;

            // state0: the robot coasts at spawn speed. After 3 s the core gets isWork, and after 6
            // s every part stops and all engines fade to zero.
            if (state0)
            {
                if (cb > 3)
                {
                    ship[2].isWork = true;
                }
                if (cb > 6)
                {
                    SetSpeedAll(new Vector2(0, 0));

                    engine1.SetPower(0f, 250);
                    engine2.SetPower(0f, 250);
                    engine3.SetPower(0f, 250);
                    engine4.SetPower(0f, 250);
                    engine5.SetPower(0f, 250);
                    
                    cb = 0;
                    state0 = false;
                    state1 = true;

                    
                }
            }         

                   
            if (state1)
            {
                // This check comes before the timer. With Iteration 3, cycles run for counter 0, 1
                // and 2, and on the next entry the robot switches to state7 and leaves at its
                // spawn X speed. With Iteration 0 it leaves without firing the laser.
                if (counter >= Iteration)
                {
                    state1 = false;
                    state7 = true;

                    SetSpeedAll( new Vector2(tempspeed.X,0));

                    engine1.SetPower(1f, 250);
                    engine2.SetPower(1f, 250);
                    engine3.SetPower(1f, 250);
                    engine4.SetPower(1f, 250);
                    engine5.SetPower(1f, 250);
                }
                

                // The core regenerates 0.3 per Update call, not per second, so the rate depends on
                // frame rate; from 40 it takes 200 calls to reach the 100 cap.
                ship[2].Health += 0.3f;
                if (ship[2].Health > maxHealth) ship[2].Health = maxHealth;
   
                // After a 2 s pause, core parts 0–2 slide right at speedOffset, the forward engine
                // fires, and counter records this cycle.
                if (cb > 2)
                {
                    ship[0].speed.X = ship[1].speed.X = ship[2].speed.X = speedOffset;

                    engine3.SetPower(1);// forward

                    cb = 0;
                    counter++;
                    
                    state1 = false;
                    state2 = true;
                }
            }   

            if (state2)
            {
                // Connectors 3 and 4 turn in opposite directions at 0.19 rad/s while the core
                // moves away; state4 turns them back and then zeroes them.
                ship[3].rotation += .19f * dts;      
                ship[4].rotation -= .19f * dts;
  

                if (cb > 1)
                {

                    // After 1 s the core stops moving right and moves down, and the forward engine
                    // is swapped for the down engine.
                    ship[0].speed.Y = ship[1].speed.Y = ship[2].speed.Y = speedOffset;
                    ship[0].speed.X = ship[1].speed.X = ship[2].speed.X = 0;


                    engine3.SetPower(0f, 300);// forward

                    engine4.SetPower(1f, 300);// down

                    cb = 0;
                    state2 = false;
                    state3 = true;
                }

            }

            if (state3)
            {
                // One second later the core halts. The laser is fed true on every Update until cb
                // passes 3.5, giving about 2.5 s of firing.
                if (cb > 1)
                {
                    // fire
                    ship[0].speed.Y = ship[1].speed.Y = ship[2].speed.Y = 0f;

                    engine4.SetPower(0f, 300);

                    laserweapon.Update(dts, GetLaserPosition(), playerPosition,true);
                }

                

                // A false Update switches the laser off; the core then rises at speedOffset with
                // the up engine lit.
                if (cb > 3.5f)
                {
                    ship[0].speed.Y = ship[1].speed.Y = ship[2].speed.Y = -speedOffset;
                    
                    laserweapon.Update(dts, GetLaserPosition(), playerPosition, false);

                    engine5.SetPower(1f, 300);// up
                    

                    state3 = false;
                    state4 = true;
                    cb = 0;
                }
                
            }
            if (state4)
            {
                // While cb is between 1 and 2, the core is pinned to its constructor Y offsets
                // from the body. This undoes drift from integrating the down and up moves over
                // uneven frame times. The core then slides left while the connectors turn back.
                if (cb > 1)
                {
                    ship[0].speed.Y = ship[1].speed.Y = ship[2].speed.Y = 0f;

                    ship[1].position.Y = ship[6].position.Y + 49 * Scale;
                    ship[0].position.Y = ship[1].position.Y;
                    ship[2].position.Y = ship[6].position.Y + 40 * Scale;

                    ship[0].speed.X = ship[1].speed.X = ship[2].speed.X = -speedOffset;

                    engine5.SetPower(0f, 300);

                    engine3.SetPower(1f, 300);// forward

                    ship[3].rotation -= .19f * dts;
                    ship[4].rotation += .19f * dts;

                }
                // At 2 s the core stops, its X is pinned back to the constructor offsets and the
                // connector rotation is reset, so the next cycle starts from the same layout.
                if (cb > 2)
                {
                    ship[0].speed.X = ship[1].speed.X = ship[2].speed.X = 0;

                    ship[1].position.X = ship[6].position.X + 120 * Scale;
                    ship[0].position.X = ship[1].position.X;
                    ship[2].position.X = ship[6].position.X + 65 * Scale;                

                    ship[3].rotation = 0;
                    ship[4].rotation = 0;

                    engine3.SetPower(0f, 300);

                    state4 = false;
                    state1 = true;

                    cb = 0;
                }

            }

            // state5 and state7 have no logic of their own; the robot keeps the speed set at the
            // switch, and the shared steps below still run.
            if (state5)
            {

                
            }

            if (state7)
            {
            }

                         


            // The glows are tinted by the core's health ratio: green at full health, red when low,
            // black at zero or below.
            ship[5].color = ship[7].color = colorHealth.CalcColor(ship[2].Health / maxHealth);
            brainFader.Update(dts);

            // Parts move with the speeds chosen above in this same Update, and their bounds are
            // refreshed after the move.
            MoveShip(dts);

            UpdateBoundShip();

            // engine positions
            engine1.SetParticlesPosition(GetEnginePosition1());
            // The engines follow their parts every frame: 1 and 2 track the body, while 3 to 5
            // track the core as it slides.
            engine2.SetParticlesPosition(GetEnginePosition2());
            engine3.SetParticlesPosition(GetEnginePosition3());
            engine4.SetParticlesPosition(GetEnginePosition4());
            engine5.SetParticlesPosition(GetEnginePosition5());


            // Pattern fire happens only off Easy and only in states 1, 2 and 4. During the laser,
            // entry, exit and retreat it is fed false, so its timer keeps counting without firing.
            if (Game1.Difficulty != Game1.GameDifficulty.Easy)
            {
                if (state1 || state2 || state4)
                    fireweapon.Update(dts, GetFirePosition(), playerPosition, true);
                else
                    fireweapon.Update(dts, GetFirePosition(), playerPosition, false);
            }

            // Part 5 spins at 5 rad/s; part 7 keeps its rotation.
            ship[5].rotation += 5f * dts;

            // Die waits until the end of Update after DiePart sets state6, so this frame's engine
            // and weapon updates still run first.
            if(state6)
                Die();

         }

        /// <summary>
        /// Draws every drawable part in list order at the shared Scale and layer depth 0; parts
        /// hidden by DiePart are skipped.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].isDrawable)
                {
                    // Part 1's colour is overwritten on every draw with white scaled by the fader
                    // alpha, so it pulses over the black brain in part 0.
                    if(i==1)
                    {
                        ship[i].color = Color.White * brainFader.Alpha;
                    }
                    spriteBatch.Draw(texture, ship[i].position,
                                 ship[i].source, ship[i].color, ship[i].rotation,
                                 ship[i].origin, Scale, SpriteEffects.None, 0);
                }
            }

            // Fills the first two flash slots with parts 1 and 2 before calling DrawFlash(2, 2f).
            Enemy.listOfDrawFlash[0].Init(
                        texture, ship[1].position,
                        ship[1].source, 0f, Scale,
                        ship[0].origin, SpriteEffects.None);
            Enemy.listOfDrawFlash[1].Init(
                        texture, ship[2].position,
                        ship[2].source, 0f, Scale,
                        ship[2].origin, SpriteEffects.None);
            DrawFlash(2, 2f);
        }

        /// <summary>
        /// Releases both weapons and all five engine effects, then clears IsAlive; DieLeft does the
        /// same.
        /// </summary>
        public override void Die()
        {
            fireweapon.WeaponDestroy();
            laserweapon.WeaponDestroy();

            engine1.Destroy();
            engine2.Destroy();
            engine3.Destroy();
            engine4.Destroy();
            engine5.Destroy();

            IsAlive = false;
        }

        public override void DieLeft()
        {
            fireweapon.WeaponDestroy();
            laserweapon.WeaponDestroy();

            engine1.Destroy();
            engine2.Destroy();
            engine3.Destroy();
            engine4.Destroy();
            engine5.Destroy();

            IsAlive = false;
        }

        /// <summary>
        /// Middle of the body's left edge, where pattern shots start.
        /// </summary>
        public Vector2 GetFirePosition()
        {
            return new Vector2(ship[6].position.X , ship[6].position.Y + ship[6].Height/2);
        }

        /// <summary>
        /// Laser muzzle: 10 scaled pixels in from the core's left edge, 2 scaled pixels above its
        /// vertical centre.
        /// </summary>
        public Vector2 GetLaserPosition()
        {
            return new Vector2(ship[2].position.X + Scale*10, ship[2].position.Y + ship[2].Height/2 - Scale*2 );
        }

        /// <summary>
        /// Only hits on the core, index 2, start the hit fader.
        /// </summary>
        public override void DamageCheck(int i)
        {
            if (i == 2) ComplexEnemyHitFader();
        }

        /// <summary>
        /// Any lost part stops working, but only the core's loss changes the robot's behaviour, and
        /// the result depends on the current state.
        /// </summary>
        public override void DiePart(int i)
        {
            ship[i].isWork = false;
            if(i==2)
            {
                // The core sprites are hidden, and a Freezer explosion is placed at the centre of
                // the core's bound rectangle.
                ship[0].isDrawable = false;
                ship[1].isDrawable = false;
                ship[2].isDrawable = false;

                ParticleSys.MySystem.RandomDamage.CreateSetExplosion(
                    ParticleSys.MySystem.RandomDamage.SetExsplosion.Freezer,
                    new Vector2(ship[2].position.X + ship[2].boundRect.Width / 2,
                                ship[2].position.Y + ship[2].boundRect.Height / 2),
                    Vector2.Zero, 1.2f,
                        ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);

                AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");


                // If the core dies while the robot is entering, waiting between cycles or leaving,
                // the body explodes too. state6 then makes Update call Die.
                if (state0 || state1 || state7)
                {
                    
                    ParticleSys.MySystem.RandomDamage.CreateSetExplosion(
                        ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidC,
                        new Vector2(ship[6].position.X + ship[6].boundRect.Width / 2,
                                    ship[6].position.Y + ship[6].boundRect.Height / 2),
                        Vector2.Zero, 1.2f,
                            ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);

                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    state6 = true;//die

                    if (isAddSpeed) Core.Level.GoAdditionalSpeed(-.1f, 2000);

                    return;
                }
                
                
                
                // Mid-attack (states 2–4), the cycle states are cleared and state5 is set, so no
                // cycle logic runs and the pattern weapon stops firing.
                state4 = state3 = state2 = state1 = state0 = false;
                state5 = true;

                // A negative health gives a ratio below zero, which ColorHealth turns into black
                // glows.
                ship[2].Health = -1;

                // One false update stops the laser before it is destroyed.
                laserweapon.Update(1, GetLaserPosition(),Vector2.Zero, false);
                laserweapon.WeaponDestroy();

                // Every part retreats left at 1.75 times the slide speed; with SCALE 1 that is
                // -175.
                SetSpeedAll(new Vector2(-1.75f*speedOffset , 0));

                engine1.SetPower(1f, 100);
                engine2.SetPower(1f, 100);
                engine3.StopDrawCurrentParticles();
                engine4.StopDrawCurrentParticles();
                engine5.StopDrawCurrentParticles();

                isOutReady = true;

                // With isAddSpeed, core loss mid-attack also changes the level speed and starts
                // track 2 over 5000.
                if (isAddSpeed)
                {
                    Core.Level.GoAdditionalSpeed(-.1f, 2000);
                    AudioPlayer.AudioManager.StartTrack(2, 5000);
                }
            }
        }


        /// <summary>
        /// Each engine getter writes into a reused field and returns it; Vector2 is a struct, so
        /// callers receive a copy.
        /// </summary>
        public Vector2 GetEnginePosition1()
        {

            engPosition1.X = ship[6].position.X + 84 * Scale;
            engPosition1.Y = ship[6].position.Y + 34 * Scale;
            return engPosition1;
        }
        public Vector2 GetEnginePosition2()
        {

            engPosition2.X = ship[6].position.X + 84 * Scale;
            engPosition2.Y = ship[6].position.Y + 114 * Scale;
            return engPosition2;
        }
        /// <summary>
        /// Engines 3–5 are offset from core part 2 rather than the body, so they move with the core
        /// during the cycle.
        /// </summary>
        public Vector2 GetEnginePosition3()
        {

            engPosition3.X = ship[2].position.X + 140 * Scale;
            engPosition3.Y = ship[2].position.Y + 35 * Scale;
            return engPosition3;
        }

        public Vector2 GetEnginePosition4()
        {

            engPosition4.X = ship[2].position.X + 137 *  Scale;
            engPosition4.Y = ship[2].position.Y + 5 * Scale;
            return engPosition4;
        }
        public Vector2 GetEnginePosition5()
        {

            engPosition5.X = ship[2].position.X + 137 * Scale;
            engPosition5.Y = ship[2].position.Y + 65 * Scale;
            return engPosition5;
        }
    }
}
