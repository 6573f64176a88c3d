/*
 * Drives an armored human enemy through a fixed sequence. On its first Update it creates its
 * shield and engine effect, then brakes until horizontal speed reaches zero, hovers with a
 * vertical drift while firing bursts of plasma shots, and finally speeds up toward negative X.
 * Body, two glow layers and two hit modules all move by one shared per-frame offset, so they stay
 * aligned. At zero health DamageCheck starts the base class's zombie phase, which here adds
 * explosion sounds and at its end spawns two debris pieces. All three death paths destroy the
 * shield and wind down the engine effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Interface;

using GameTest.Utlities;

using GameTest.GameObjectManager;

using GameTest.Core;

using GameTest.GameObject.Bullets;





namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanArmyBTRA : ComplexEnemy 
    {

        /// <summary>
        /// Static, so all instances share it; each constructor writes the same scaled value.
        /// </summary>
        private static Vector2 enginesOffset;
        private Vector2 shieldOffset;

        private ParticleSystem.ParticleSys.BaseEf engines;

        /// <summary>
        /// Phase flags: state0 braking, state1 hovering and firing, state2 leaving; startState
        /// comes before them, and Update moves from one to the next.
        /// </summary>
        private bool state0 = false;
        private bool state1 = false;
        private bool state2 = false;
        private Rectangle sourceMain;
        private Vector2 origin;


        private Rectangle sourceGlow1;
        private Vector2 posGlow1;

        private Rectangle sourceGlow2;
        private Vector2 posGlow2;
       
        private Vector2 offset;

        /// <summary>
        /// Vertical value passed in each shot's fourth CreateBullet argument; it grows by diststep
        /// with each shot in a burst.
        /// </summary>
        private float distance;
        private Vector2 bulletSpeed;
        /// <summary>
        /// Shots fired in the current burst; alliteration counts finished bursts.
        /// </summary>
        private int iteration;
        private int alliteration;
        private float diststep;

        private Vector2 minePosOffset;

        private Color engineColor;

        private SpriteEffects spriteEffect = SpriteEffects.None;

        /// <summary>
        /// Delay before the next shot: 1 before a burst's first shot, 0.2 between shots inside a
        /// burst.
        /// </summary>
        private float timeCool;

        private Fader fadermove;
        /// <summary>
        /// Extra per-frame displacement added on top of speed × dts; its Y carries the hover drift.
        /// </summary>
        private Vector2 dopoffset;

        Fader fader1;
        Fader fader2;
        public HumanArmyBTRA(BulletManager bulletmanager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay)
            : base(bulletmanager, setposition, setspeed, timeSpawn, delay)
        {
            this.drawLevel = 1;
            mapZombieMaxTimer = 0.475f;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanBtrChain;

            origin = new Vector2(0, 0);

            texture = Level.levelShips;
            // Scales against a 1600-pixel-wide window, e.g. 1.0 becomes 0.8 at 1280.
            Scale *= Game1.windowWidth / 1600f;


            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAmain);
            sourceGlow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAGlow1);
            // Each glow's placement is read right after its GetHumans lookup, then scaled and
            // added to the spawn position.
            posGlow1 = position + BasicLevelTexture.GetLastPlacement * this.Scale;
            sourceGlow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAGlow2);
            posGlow2 = position + BasicLevelTexture.GetLastPlacement * this.Scale;

            for (int i = 0; i < 2; i++)
            {
                ship.Add(new ShipModule());
                // Adding i to the enum picks BronevikARect1 and the entry after it; their offsets
                // are scaled and moved to the spawn position.
                ship[i].boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikARect1 + i);
                ship[i].position.X = ship[i].boundRect.X = (int)(position.X + ship[i].boundRect.X * Scale);
                ship[i].position.Y = ship[i].boundRect.Y = (int)(position.Y + ship[i].boundRect.Y * Scale);
                ship[i].boundRect.Width = (int)(ship[i].boundRect.Width * Scale);
                ship[i].boundRect.Height = (int)(ship[i].boundRect.Height * Scale);
            }

            boundRect = ship[0].boundRect;
            // Keeps ship[0]'s corner but uses a fixed 200 × 80 size, scaled.
            boundRect.Width = Width = (int)(200 * Scale);
            boundRect.Height = Height = (int)(80 * Scale);

                Health = 50;

                enemyScore = Game1.EnemyScore.s250;

                // The two glow layers pulse at different rates and start out of step, one at full
                // alpha and the other at half.
                fader1 = new Fader();
                fader1.Start(0.0025f, true, 0, 0, 0.5f, 1);
                fader1.Alpha = 1;

                fader2 = new Fader();
                fader2.Start(0.0045f, true, 0, 0, 0.15f, 1);
                fader2.Alpha = 0.5f;
                
           enginesOffset = new Vector2(190, 75) * Game1.Scaler1600;
            shieldOffset = new Vector2(10, 12) * Game1.Scaler1600;

           engineColor = Color.White;

           distance = 50 * Game1.SCALE;
           // The step is fixed at a fifth of the starting distance, 10 × SCALE, and is not
           // recomputed when distance is reset to 100 × SCALE.
           diststep = 0.2f * distance;

               bulletSpeed = new Vector2(-250 * Game1.SCALE, -125 * Game1.SCALE);

               timeCool = 1;   

               dopoffset = new Vector2(0, 0);
               minePosOffset = new Vector2(55 *Game1.Scaler1600 , 5*Game1.Scaler1600);
             fadermove = new Fader();

        }

        public override void MapZombieMod()
        {
            // Plays three explosion sounds, at no delay, 50 and 100, then runs the base zombie
            // handling.
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.PlayDelaySound(50, "sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");

            base.MapZombieMod();
        }
        public override void MapZombieEnd()
        {
            Rectangle sourrr = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAdebris1);

            Vector2 doer =  BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // First debris piece: X speed is fixed at -120 because both Rand bounds are equal,
            // spin is random, and it inherits half the ship's speed; its offset uses Scaler1600
            // rather than Scale.
            Level.StaticEnemyManager.debrisObjects.Add(new HumanBtrDebris(0, Level.StaticEnemyManager, position + doer, 
                new Vector2(Helper.Rand(-120, -120), Helper.Rand(10, -10)),                                            
                new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1f 
               , speed*0.5f, 1f, 1f));
            // Indexes the last entry, which relies on Add appending the piece just created.
            Level.StaticEnemyManager.debrisObjects[Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.1f;


            sourrr = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAdebris2);

            doer = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanBtrDebris(1, Level.StaticEnemyManager, position + doer,
                new Vector2(Helper.Rand(170, 170), Helper.Rand(10, -10)),
                new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1f
               , speed * 0.5f, 1f, 1f));
            Level.StaticEnemyManager.debrisObjects[Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.1f;

            base.MapZombieEnd();
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
             MapZombieUpdate(dts);
             
             

            // Runs once, on the first Update; engines stays null until then, which is why the
            // other methods check it.
            if (startState)
            {
                fadermove.Start(true, 0.0001f, 0, 0, -1, 1);
                shield = new GameTest.GameObject.Objects.ShieldAbsorbEnemyBig(200, 120, 100, 0, 80000, 1f, Center, Color.Blue);
                shield.ShieldOn();

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineBig, position + enginesOffset, 45, engineColor);
                // Must come straight after CreateEffect so the handle is this engine effect.
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(0);
                engines.SetParticleRotation(0);

                this.startState = false;
                state0 = true;
            }

            // Faders are fed dts × 1000, the millisecond form used throughout.
            fadermove.Update(dts * 1000);

            fader1.Update(dts * 1000);
            fader2.Update(dts * 1000);

            // One offset moves the body, both glows and, in UpdateBoundShip, the hit modules, so
            // they never drift apart; dopoffset is not multiplied by dts again because it already
            // was when set.
            offset = speed * dts;
            offset += dopoffset;
            position += offset;
            posGlow1 += offset;
            posGlow2 += offset;

            UpdateBoundShip();

            if(engines!=null) engines.SetParticlesPosition(position + enginesOffset);
            
            shield.Update(Center +shieldOffset, dts);

            // Braking: speed.X rises by 200 × SCALE per second until it passes 0, e.g. an entry
            // speed of -100 × SCALE stops after 0.5 s, and engine power then drops to 0.6.
            if (state0)
            {
                this.speed.X += 200 * Game1.SCALE * dts;
                if (speed.X > 0)
                {
                    speed.X = 0;
                    state0 = false;
                    state1 = true;

                    engines.SetPower(0.6f, 500);
                }
            }
            // Leaving: speed.X falls by 100 × SCALE per second with no limit, and engine power is
            // set again every frame.
            if (state2)
            {
                this.speed.X -= 100 * Game1.SCALE * dts;
                engines.SetPower(1f, 500);
            }
            

            // Firing and drift only advance while the ship is on screen; otherwise the cb timer
            // pauses.
            if (IsOnScreen)
            {
                if (state1)
                {
                    cb += dts;

                    // Trace: the first shot comes after 1 s and the next ones 0.2 s apart; after
                    // the 6th shot iteration passes 5 and resets, and a 1 s wait follows. The
                    // first burst fires at distances 50, 60 … 100 × SCALE and later bursts at 100
                    // to 150 × SCALE.
                    if (cb > timeCool)
                    {
                        Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position+ minePosOffset, bulletSpeed, new Vector2(0, distance), Game1.Ownership.Enemy, 50, 10, 1, Color.CornflowerBlue, 0);
                        cb = 0;
                        Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + minePosOffset, new Vector2(15, 10), Color.White*0.75f, 0.075f, 0.2f);

                        // Both calls act on the light just created, so it moves with the ship's
                        // velocity.
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                        distance += diststep;
                        iteration++;
                        timeCool = 0.2f;

                        if (iteration > 5)
                        {
                            iteration = 0;
                            distance =100 * Game1.SCALE;
                            timeCool = 1;

                            alliteration++;

                            // After the 6th burst, 36 shots in all, the ship switches to leaving
                            // and freezes the drift fader.
                            if (alliteration > 5)
                            {
                                state1 = false;
                                state2 = true;
                                fadermove.Paused = true;
                            }
                        }
                    }

                    // Drift follows fadermove's alpha; outside this block dopoffset keeps its last
                    // value, so in state2 the last vertical step still applies every frame.
                    dopoffset.Y = -50 * fadermove.Alpha * dts;
                }
            }
        }
        
        public override void Draw(SpriteBatch spriteBatch)
        {
            // The three layers share the same scale and zero origin; the glows are tinted by their
            // faders' alpha.
            spriteBatch.Draw(texture,
                position,
                sourceMain,
                color,
                0,
                origin,
                Scale,
                spriteEffect,
                0);
            spriteBatch.Draw(texture,
                posGlow1,
                sourceGlow1,
                color*fader1.Alpha,
                0,
                origin,
                Scale,
                spriteEffect,
                0);
            spriteBatch.Draw(texture,
                posGlow2,
                sourceGlow2,
                color * fader2.Alpha,
                0,
                origin,
                Scale,
                spriteEffect,
                0);
        }
        /// <summary>
        /// Needs offset from the current Update; boundRect only follows the body's corner, and its
        /// size is left as it was.
        /// </summary>
        private void UpdateBoundShip()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            for (int i = 0; i < ship.Count; i++)
            {
                // Modules keep float positions and copy them into integer rects, so fractional
                // motion builds up instead of being truncated each frame.
                ship[i].position += offset;
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
        }
        /// <summary>
        /// Same teardown as DieLeft and DieByCrash; engines is null if Update never ran, hence the
        /// check.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
            shield.ShieldDestroy();
            if(engines!=null)engines.Die(100);
        }
        public override void DieLeft()
        {
            IsAlive = false;
            shield.ShieldDestroy();
            if (engines != null) engines.Die(100);
        }
        public override void DieByCrash()
        {
            IsAlive = false;
            shield.ShieldDestroy();
            if (engines != null) engines.Die(100);
        }
        /// <summary>
        /// The module index is not used; any check at zero or less health starts the zombie phase
        /// and disables every module.
        /// </summary>
        public override void DamageCheck(int i)
        {
            if (Health <= 0)
            {
                MapZombieMod();
                for (int q = 0; q < ship.Count; q++) ship[q].isActive = false;
            }
        }
    }
}
