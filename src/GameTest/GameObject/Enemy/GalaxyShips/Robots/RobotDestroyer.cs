/*
 * Drives one large robot enemy built from seven sprite parts that share one texture and move
 * together. It flies in, halts after seven seconds, then trails the player vertically while a
 * slowly turning cannon, a ray weapon and a rocket that flies straight left attack. Update runs
 * the per-frame path: one-time setup on the first call, movement and aiming, four health-driven
 * damage stages that spawn effects and then re-anchor them, and the rocket launch. Death goes
 * through DiePart(5), which sets IsDying and starts a death chain; Update's dying branch waits on
 * that chain, scatters four debris pieces and calls Die. Effect handles created here are kept in
 * fields, moved every frame, and stopped in Die or DieLeft.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Enemy.PartEnemies;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.GameObject.Weapons;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotDestroyer : PartEnemy
    {
        EnemyManager manager;
        /// <summary>
        /// state0 covers the entry flight and state1 the vertical tracking that follows it; the
        /// first Update sets state0.
        /// </summary>
        bool state0;
        bool state1;
        /// <summary>
        /// rocketReady is armed when the entry flight ends; rocketMove is true from launch until
        /// the rocket explodes.
        /// </summary>
        bool rocketReady;
        bool rocketMove;
        /// <summary>
        /// Set once DiePart(5) has killed both engines, so Die and DieLeft don't kill them again
        /// and Update stops driving their power.
        /// </summary>
        bool enginesDead = false;
        /// <summary>
        /// Set by Die so the rocket removed along with the ship vanishes without its damaging
        /// explosion.
        /// </summary>
        bool noEffectRocket = false;
        FaderS brainFader;
        ColorHealth colorHealth;
        float maxHealth;
        /// <summary>
        /// The spawn speed, kept so the ship can resume it once timeBeforeLeave has passed.
        /// </summary>
        Vector2 speedrace;
        /// <summary>
        /// Damage stage 0 to 4; each stage is entered once, in order, and decides which damage
        /// effects exist and get updated.
        /// </summary>
        Byte damageState;
        float timeDamage;
        float timeDeath;
        float time1;
        float speedOffset;
        BasicChain chain;
        BasicChain chainFinal;
        BaseEf damageFire1;
        BaseEf damageFire2;
        BaseEf damageFire3;
        BaseEf damageFire4;
        BaseEf engine1;
        BaseEf engine2;
        /// <summary>
        /// How far the cannon slides back along its barrel at the peak of a shot, scaled by
        /// Game1.Scaler1600.
        /// </summary>
        Vector2 recoilRange = new Vector2(10f, 0f) * Game1.Scaler1600;
        Vector2 engPosition1;
        Vector2 engPosition2;
        BaseEf rocketEngine;
        Vector2 rocketEnginePos;
        Fader damage2Fader;
        BlindWeapon ray;
        Vector2 rayPos;
        /// <summary>
        /// Holds an absolute point only while stage 1 is being entered, then an offset from the
        /// body so the smoke can follow it.
        /// </summary>
        Vector2 backDamageEffectPosition;
        Cannon weapon;
        /// <summary>
        /// Seconds since the first Update; gates the first shot and the leave time.
        /// </summary>
        float timer1;
        float timeBeforeLeave;
        /// <summary>
        /// Drives the recoil after each shot; while its Alpha isn't zero the cannon stops turning.
        /// </summary>
        Fader cannonFader;
        float shootTimer;
        Vector2 smokeSpeed = new Vector2(80f, 0f) * Game1.Scaler1600;
        /// <summary>
        /// Cannon pivot relative to the ship's position, not an absolute point; Update adds
        /// position back each frame.
        /// </summary>
        Vector2 ship1Pos;
        float x, y;
        float angle, cannonAngle;
        float difference;
        Vector2 smk;

        /// <summary>
        /// setposition and setspeed are in design units and are mapped to the screen through
        /// Game1.Left, Game1.Top and Game1.SCALE. timeLeave is the number of seconds after the
        /// first Update when the ship resumes its spawn speed.
        /// </summary>
        public RobotDestroyer(EnemyManager enemyManager,
                         BulletManager bulletManager,
                         Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, float timeLeave)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            manager = enemyManager;
            damage2Fader = new Fader();

            timeBeforeLeave = timeLeave;

            // The brain fader's Alpha becomes the colored brain's tint in Draw, and through that
            // alpha it also gates the ray.
            brainFader = new FaderS();
            brainFader.Start(0.65f, true, 1f, 1f, 0f, 1f);

            colorHealth = new ColorHealth();

            texture = Level.levelShips;
            // Scale is resized to the window; for example, a 1280-wide window leaves it at 0.8 of
            // its former value.
            Scale = Scale * Game1.windowWidth / 1600f;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;
            speedrace = speed;
            speedOffset = 15f * Game1.SCALE;

            // This list order is the part index used throughout the class and also the draw order,
            // so later parts are painted over earlier ones.
            ship.Add(new PartModule()); //rocket
            ship.Add(new PartModule()); //cannon
            ship.Add(new PartModule()); //glow1
            ship.Add(new PartModule()); //black brain
            ship.Add(new PartModule()); //colored brain
            ship.Add(new PartModule()); //main body
            ship.Add(new PartModule()); //glow2

            ship[0].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestoyerRocket);
            ship[1].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestoyerCannon);
            ship[2].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestoyerGlowGradient);
            ship[3].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerBlackBrain);
            ship[4].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerColoredBrain);
            ship[5].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestoyerChassis);
            ship[6].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerTopGlow);

            ship[3].position.X = position.X - 2f * Scale;
            ship[3].position.Y = position.Y + 40f * Scale;
            ship[4].position.X = position.X - 2f * Scale;
            ship[4].position.Y = position.Y + 40f * Scale;

            ship[5].position = position;
            ship[5].Width = (int)(ship[5].source.Width * Scale);
            // The body's height, and so its hit box, leaves out the bottom 25 source pixels.
            ship[5].Height = (int)((ship[5].source.Height - 25) * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, ship[5].Width, ship[5].Height);
            ship[5].boundRect = new Rectangle((int)position.X, (int)position.Y, ship[5].Width, ship[5].Height);



            ship[0].position.X = position.X + 80f * Scale;
            ship[0].position.Y = position.Y + 140f * Scale;
            ship[0].Width = (int)(ship[0].source.Width * Scale);
            ship[0].Height = (int)(ship[0].source.Height * Scale);
            ship[0].boundRect = new Rectangle((int)ship[0].position.X, (int)ship[0].position.Y, ship[0].Width, ship[0].Height);


            // Unlike the other parts, the cannon's position here is an offset with no ship
            // position added; it is saved as ship1Pos, and Update rebuilds the real position from
            // it.
            ship[1].position.X = ship[1].source.Width * Scale + 55f * Scale;
            ship[1].position.Y = ship[1].source.Height / 2 * Scale + 15f*Scale;
            // The origin sits at the middle of the right edge, so the cannon rotates about its
            // rear, and rotation 0 aims the barrel left, as GetCannonPosition assumes.
            ship[1].origin = new Vector2(ship[1].source.Width, ship[1].source.Height / 2);
            ship1Pos = ship[1].position;

            ship[2].position.X = position.X + 178f * Scale;
            ship[2].position.Y = position.Y + 88f * Scale;
            // A centred origin makes the rotation added in Update spin this glow about its middle;
            // ship[6] uses the same spot and origin.
            ship[2].origin = new Vector2(ship[2].source.Width / 2, ship[2].source.Height / 2);

            ship[6].position.X = position.X + 178f * Scale;
            ship[6].position.Y = position.Y + 88f * Scale;
            ship[6].origin = new Vector2(ship[6].source.Width / 2, ship[6].source.Height / 2);

            // Every part starts with the same speed until launch gives the rocket its own.
            for (int i = 0; i < ship.Count; i++)
                ship[i].speed = speed;
            // Here the rocket, cannon and body are marked working and the rocket and body active;
            // only the body is the scoring core, with 500 health against the rocket's 50.
            ship[0].isWork = true;
            ship[1].isWork = true;
            ship[5].isWork = true;
            ship[0].isActive = true;
            ship[5].isActive = true;
            ship[5].isScore = true;

            ship[0].Health = 50f;
            maxHealth = ship[5].Health = 500f;
            ship[5].Core = true;

            enemyScore = Game1.EnemyScore.s750;

            spellPower = 0.3f;
            drawLevel = 1;
            cannonFader = new Fader();
        }

        /// <summary>
        /// Called each frame with dts in seconds. Order matters: state and aim come first, then
        /// MoveShip, then the damage stages and effect anchors, which read the positions just
        /// moved.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // These two Fader instances are fed milliseconds, unlike brainFader further down,
            // which gets dts as is.
            damage2Fader.Update(dts * 1000f);
            cannonFader.Update(dts * 1000f);

            // First call only: engines, cannon and ray are created here rather than in the
            // constructor, so engine1, engine2, weapon and ray stay null until the first Update.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngineBig, GetEnginePosition1(), 85f, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(1);
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngineBig, GetEnginePosition2(), 85f, Color.White);
                engine2 = Game1.effectManager.GetLastCreated();
                engine2.SetLayerDepth(1);
                weapon = new Cannon(bulletManager, position, 1, Game1.Ownership.Enemy, Color.Blue, 1f, 1f, 1f);
                startState = false;
                state0 = true;
                ray = new BlindWeapon(bulletManager,
                                                        GetRayPosition(),
                                                        1, Game1.Ownership.Enemy,
                                                        35);
            }

            timer1 += dts;

            if (!IsDying)
            {
                if (state0)
                {
                    time1 += dts;
                    // After 7 seconds of entry flight the ship halts, arms the rocket and switches
                    // to vertical tracking.
                    if (time1 > 7f)
                    {
                        SetSpeedAll(new Vector2(0f, 0f));
                        time1 = 0f;
                        rocketReady = true;
                        state0 = false;
                        state1 = true;
                    }
                }

                // Aim only while the recoil fader is idle. The wanted angle is the player's
                // bearing turned by 3.14, so a player straight left gives about 0; for example, a
                // player 100 left of and 20 above the pivot gives atan2(-20,-100) ≈ -2.944, so
                // angle ≈ 0.196.
                if (cannonFader.Alpha == 0)
                {
                    x = playerPosition.X - ship[1].position.X;
                    y = playerPosition.Y - ship[1].position.Y;
                    angle = 3.14f + (float)Math.Atan2(y, x);
                    cannonAngle = ship[1].rotation;
                    difference = Helper.CalcAngle(angle - cannonAngle);
                    // The step is clamped to ±0.005 and scaled by 62.5, a turn rate of at most
                    // 0.3125 radians a second (about 0.0052 per frame at 60 fps); the result is
                    // held inside 0 to 0.5.
                    difference = MathHelper.Clamp(difference, -0.005f, 0.005f);
                    ship[1].rotation += difference * 62.5f * dts;
                    ship[1].rotation = MathHelper.Clamp(ship[1].rotation, 0f, 0.5f);
                }

                if (IsOnScreen)
                {
                    // No shots in the first second after the first Update. A shot needs angle at
                    // or below 0.5, which a player below the pivot fails: 20 below and 100 left
                    // gives angle ≈ 6.08.
                    if (timer1 > 1f)
                    {
                        shootTimer += dts;
                        if (angle <= 0.5f)
                        {
                            if (shootTimer > 1.5f)
                            {
                                // Starting cannonFader both drives the recoil below and freezes
                                // aiming until its Alpha is back at 0.
                                cannonFader.Start(0.03f, false, 0f, 0f, 0f, 1f, 1f / 1000f);
                                weapon.Shoot(GetCannonPosition(),
                                                    ship[1].rotation,
                                                    playerPosition,
                                                    true);
                                shootTimer = 0f;
                                Game1.PostEffect.shake.CreateShake(0.1f, 3f,
                                                                    0f, 0.5f, 4.5f);
                                Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight,
                                                                GetCannonPosition(), new Vector2(25f, 25f),
                                                                (new Color(68, 156, 255) * 0.99f), 0.075f, 0.2f);
                                Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                                Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                            }
                        }
                    }
                }

                // The pivot is rebuilt from ship1Pos plus the ship position, then pushed back by
                // recoilRange times the recoil Alpha, rotated by the cannon angle so the slide
                // follows the barrel.
                ship[1].position = ship1Pos + position + Helper.RotateVector(ship[1].rotation, Vector2.Zero,
                    recoilRange * cannonFader.Alpha);
                // Keeps the shot effect at the muzzle as the ship and cannon move.
                if (weapon != null)
                    weapon.shoot.SetParticlesPosition(GetCannonPosition());

                // The ray fires only while on screen, before damage stage 3, and while the colored
                // brain's alpha, set from brainFader in Draw, is above 100 of 255
                // (brainFader.Alpha above about 0.39); otherwise it is updated with firing off.
                if (IsOnScreen && ship[4].color.A > 100 && damageState != 3 && damageState != 4)
                {
                    ray.Update(dts, GetRayPosition(), playerPosition, true);
                }
                else ray.Update(dts, GetRayPosition(), playerPosition, false);

                ship[2].rotation += 5f * dts;
                // Both glows are tinted by remaining health; for example, 250 of 500 passes 0.5.
                ship[6].color = ship[2].color = colorHealth.CalcColor(ship[5].Health / maxHealth);

                // Tracking: move down while the player is below and more than 150*FRY of room is
                // left above the screen bottom; otherwise climb when the cannon sits at its 0.5
                // limit, else hold still.
                if (state1)
                {
                    if (playerPosition.Y - position.Y > 0f && Game1.Bottom - position.Y > 150f * Game1.FRY)
                    {
                        SetSpeedAll(new Vector2(0f, speedOffset));
                    }
                    else if (ship[1].rotation == 0.5f) SetSpeedAll(new Vector2(0f, -1f * speedOffset));
                    else
                    {
                        SetSpeedAll(new Vector2(0f, 0f));
                    }
                }

            }
            else
            {
                // Dying branch, entered after DiePart(5): the glows go black and the death chain
                // follows the body.
                ship[6].color = ship[2].color = Color.Black;
                chainFinal.SetChainPosition(ship[5].position);
                engine1.SetPower(0f, 400f);
                engine2.SetPower(0f, 400f);
                // timeDeath only grows once the chain's first state flag is set, so the debris and
                // Die wait on the chain; the first such frame with dts above zero passes the test.
                if (chainFinal.states[0]) timeDeath += dts;
                if (timeDeath > 0f)
                {
                    Vector2 pos;

                    pos.X = ship[5].position.X + 58f * Scale;
                    pos.Y = ship[5].position.Y + 91f * Scale;
                    // Four debris pieces, indices 0 to 3, each placed at a fixed offset on the
                    // body and handed half the ship's speed.
                    manager.debrisObjects.Add(new DestroyerDebris(0, manager,
                                                                pos,
                                                                new Vector2(-300f, Helper.Rand(-150f, 150f)),
                                                                new Vector2(5f, -1f), 0f, -0.5f, 1f, speed * 0.5f));
                    pos.X = ship[5].position.X + 138f * Scale;
                    pos.Y = ship[5].position.Y + 54f * Scale;
                    manager.debrisObjects.Add(new DestroyerDebris(1, manager,
                                                                pos,
                                                                new Vector2(Helper.Rand(-150f, 150f), -120f),
                                                                new Vector2(1f, 5f), -0.4f, 0.1f, 1f, speed * 0.5f));
                    pos.X = ship[5].position.X + 291f * Scale;
                    pos.Y = ship[5].position.Y + 56f * Scale;
                    manager.debrisObjects.Add(new DestroyerDebris(2, manager,
                                                                pos,
                                                                new Vector2(300f, Helper.Rand(-150f, 150f)),
                                                                new Vector2(-5f, -1f), 0f, 0.5f, 1f, speed * 0.5f));
                    pos.X = ship[5].position.X + 169f * Scale;
                    pos.Y = ship[5].position.Y + 106f * Scale;
                    manager.debrisObjects.Add(new DestroyerDebris(3, manager,
                                                                pos,
                                                                new Vector2(Helper.Rand(-150f, 150f), 120f),
                                                                new Vector2(0f, 0.5f), 0f, -0.3f, 1f, speed * 0.5f));
                    Die();
                }
            }

            // This sits after the state logic and outside the dying test, so once timer1 passes
            // timeBeforeLeave the spawn speed overrides whatever tracking set this frame.
            if (timer1 > timeBeforeLeave) SetSpeedAll(speedrace);
            brainFader.Update(dts);

            // Parts move before the damage stages and effect anchors below read their positions.
            MoveShip(dts);
            UpdateBoundShip();

            #region Damage
            // Stages advance at most one per frame because of the else-if chain. With 500 maximum
            // health the thresholds are 375, 250 and 125; a single hit from 500 to 100 still walks
            // 0→1→2 over two frames, waits 1.25 s in stage 2, then reaches 3, and 4 the frame
            // after.
            if (damageState == 0)
            {
                if (ship[5].Health < maxHealth * 0.75f)
                {
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    backDamageEffectPosition = new Vector2(270f * Scale, 86f * Scale) + ship[5].position;
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion,
                                                        backDamageEffectPosition,
                                                        speed, 30f, Color.White,
                                                        EffectManager.EffectProfile.Robots);
                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion,
                                                                                    backDamageEffectPosition,
                                                                                    speed, Helper.FixX(15), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke,
                                                                                    backDamageEffectPosition,
                                                                                    speed, 35f, new Color(100, 100, 100));
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSmoke,
                                                                                    backDamageEffectPosition,
                                                                                    25f, new Color(100, 100, 100),
                                                                                    1f, 0f);
                    // damageFire1 and damageFire4 are the handles kept from stage 1; the other
                    // effects created here run on their own.
                    damageFire1 = Game1.effectManager.GetLastCreated();

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire,
                                                                                    backDamageEffectPosition,
                                                                                    speed, 45f, Color.White);
                    damageFire4 = Game1.effectManager.GetLastCreated();

                    damageState = 1;

                    // Turned into an offset from the body so later frames can re-add the moving
                    // position.
                    backDamageEffectPosition -= ship[5].position;
                }
            }
            else if (damageState == 1)
            {
                if (ship[5].Health < maxHealth * 0.5f)
                {
                    chain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotsDestroyerHit,
                                            ship[5].position,
                                            ship[5].speed);
                    AudioManager.PlayDelaySound(100f, "sfx_explosion_generic_regular_1");
                    AudioManager.PlayDelaySound(250f, "sfx_explosion_generic_regular_1");
                    AudioManager.PlayDelaySound(350f, "sfx_explosion_generic_regular_1");
                    AudioManager.PlayDelaySound(500f, "sfx_explosion_generic_regular_1");
                    AudioManager.PlayDelaySound(600f, "sfx_explosion_generic_regular_1");
                    damageState = 2;
                }
            }
            else if (damageState == 2)
            {
                // Stage 2 waits 1.25 s after the hit chain before swapping to the damaged body and
                // cannon sprites; entering stage 3 also turns the ray off.
                timeDamage += dts;
                if (timeDamage > 1.25f)
                {
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    ship[5].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerDamagedChassis);
                    ship[1].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerDamagedCannon);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire,
                                                     new Vector2(ship[5].position.X + 40f * Scale, ship[5].position.Y + 120f * Scale),
                                                     45f, Color.White, 0f, 0f);
                    damageFire2 = Game1.effectManager.GetLastCreated();
                    damageState = 3;
                }
            }
            else if (damageState == 3)
            {
                if (ship[5].Health < maxHealth * 0.25f)
                {
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSmoke,
                                                 new Vector2(ship[5].position.X + 40f * Scale, ship[5].position.Y + 120f * Scale),
                                                 speed, 20f, new Color(100, 100, 100));
                    damageFire3 = Game1.effectManager.GetLastCreated();

                    damageState = 4;
                }
            }
            #endregion

            // Engine anchors follow the body every frame; while the engines are alive they run at
            // 0.75 power when not moving sideways, as during tracking, and at full power
            // otherwise.
            engine1.SetParticlesPosition(GetEnginePosition1());
            engine2.SetParticlesPosition(GetEnginePosition2());
            if (!enginesDead)
            {
                if (speed.X == 0f)
                {
                    engine1.SetPower(0.75f, 250f);
                    engine2.SetPower(0.75f, 250f);
                }
                else
                {
                    engine1.SetPower(1f, 250f);
                    engine2.SetPower(1f, 250f);
                }
            }
            // Each stage's kept effects are updated from that stage onward, so a higher stage
            // relies on the handles a lower one stored.
            if (damageState >= 1)
            {
                damageFire1.SetParticlesVel(ship[5].speed);

                damageFire4.SetParticlesVel(ship[5].speed);

                // Only damageFire1 is re-placed; the other kept effects only get the body's speed.
                damageFire1.SetEffectPosition(backDamageEffectPosition + ship[5].position);
            }

            if (damageState >= 2) chain.SetParticlePosition(position);

            if (damageState >= 3)
                damageFire2.SetParticlesVel(ship[5].speed);

            if (damageState == 4)
                damageFire3.SetParticlesVel(ship[5].speed);

            // The rocket launches at most once: rocketReady is armed only when the entry flight
            // ends and is cleared at launch.
            if (ship[0].isWork)
            {
                if (rocketReady)
                {
                    // cb keeps growing past 2 s until the player is in the window, so launch
                    // happens on the first frame that fits.
                    cb += dts;
                    if (cb > 2f)
                    {
                        // Launch window: the player must be less than 100*SCALE above and less
                        // than 200*SCALE below the rocket, and more than 200*SCALE to its left.
                        if (playerPosition.Y - ship[0].position.Y > -100f * Game1.SCALE &&
                            playerPosition.Y - ship[0].position.Y < 200f * Game1.SCALE &&
                            ship[0].position.X - playerPosition.X > 200f * Game1.SCALE)
                        {
                            ship[0].speed.X = -100f * Game1.FRX;
                            rocketReady = false;
                            rocketMove = true;
                            // The rocket leaves at -100*FRX, and isMoveAll is cleared for it.
                            ship[0].isMoveAll = false;
                            cb = 0f;
                            Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                                                                     GetRocketEnginePosition(), 35f, Color.White);
                            rocketEngine = Game1.effectManager.GetLastCreated();
                            rocketEngine.SetLayerDepth(1);
                            AudioManager.Play("sfx_enemy_rocket_launch_4");

                        }
                    }
                }
                if (rocketMove)
                {
                    // Accelerates left by 300*FRX a second, so after one second it moves at
                    // -400*FRX; it blows up once it is more than 20*FRX past the player's X.
                    ship[0].speed.X -= 300f * Game1.FRX * dts;
                    rocketEngine.SetParticlesPosition(GetRocketEnginePosition());
                    if (ship[0].position.X - playerPosition.X < -20f * Game1.FRX)
                    {
                        DiePart(0);
                        rocketMove = false;
                    }
                }
            }
        }

        /// <summary>
        /// Hit feedback by part index: the body uses the shared hit fader, and the rocket gets its
        /// own additive flash, drawn in Draw.
        /// </summary>
        public override void DamageCheck(Int32 i)
        {
            if (i == 5) ComplexEnemyHitFader();
            if (i == 0) damage2Fader.Start(0.03f, false, 65f);
        }

        /// <summary>
        /// Parts are painted in list order with the shared texture and Scale; the colored brain's
        /// tint is set from brainFader here, and the ray check in Update reads it.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].isDrawable)
                {
                    if (i == 4)
                    {
                        ship[i].color = Color.White * brainFader.Alpha;
                    }
                    spriteBatch.Draw(texture, ship[i].position, ship[i].source, ship[i].color, ship[i].rotation,
                                                    ship[i].origin, Scale, SpriteEffects.None, 0f);
                }
            }
            if (damage2Fader.Alpha > 0f)
            {
                // The rocket's hit flash needs additive blending, so the batch is ended and
                // restarted, then restored to AlphaBlend so later draws this frame blend as usual.
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                spriteBatch.Draw(texture, ship[0].position, ship[0].source, ship[0].color * damage2Fader.Alpha, ship[0].rotation,
                                                    ship[0].origin, Scale, SpriteEffects.None, 0f);
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            }

            // The four flash slots are refilled every frame with the cannon, colored brain, body
            // and top glow before DrawFlash is given a count of 4.
            listOfDrawFlash[0].Init(texture, ship[1].position, ship[1].source, ship[1].rotation, Scale, ship[1].origin, SpriteEffects.None);
            listOfDrawFlash[1].Init(texture, ship[4].position, ship[4].source, ship[4].rotation, Scale, ship[4].origin, SpriteEffects.None);
            listOfDrawFlash[2].Init(texture, ship[5].position, ship[5].source, ship[5].rotation, Scale, ship[5].origin, SpriteEffects.None);
            listOfDrawFlash[3].Init(texture, ship[6].position, ship[6].source, ship[6].rotation, Scale, ship[6].origin, SpriteEffects.None);

            DrawFlash(4, .6f);

        }

        /// <summary>
        /// Stops the kept damage effects, the engines unless DiePart(5) already did, the rocket and
        /// the ray. noEffectRocket is set before DiePart(0) so the rocket is removed without its
        /// explosion.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
            if (damageFire1 != null) damageFire1.Die();
            if (damageFire2 != null) damageFire2.Die();
            if (damageFire3 != null) damageFire3.Die();
            if (damageFire4 != null) damageFire4.Die();
            if (!enginesDead)
            {
                engine1.Die(1000f);
                engine2.Die(1000f);
            }
            if (ship[0].isWork)
            {
                noEffectRocket = true;
                DiePart(0);
            }
            ray.WeaponDestroy();
        }

        public override void DieByCrash()
        {

        }

        /// <summary>
        /// Removal for a ship that leaves: like Die, but it also destroys the cannon weapon and
        /// leaves the rocket part alone.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
            weapon.WeaponDestroy();
            if (damageFire1 != null) damageFire1.Die();
            if (damageFire2 != null) damageFire2.Die();
            if (damageFire3 != null) damageFire3.Die();
            if (damageFire4 != null) damageFire4.Die();
            if (!enginesDead)
            {
                engine1.Die(1000f);
                engine2.Die(1000f);
            }
            ray.WeaponDestroy();
        }


        /// <summary>
        /// Index 0 explodes the rocket as a neutral laser-explosion bullet at its centre dealing 20
        /// to the player, unless noEffectRocket is set; the part then stops working and drawing.
        /// Index 5 starts dying: it creates the death chain that Update's dying branch waits on,
        /// stops the engines, and sets enginesDead so they aren't stopped twice.
        /// </summary>
        public override void DiePart(Int32 i)
        {
            if (i == 0)
            {
                // Centre of the rocket: its top-left position plus half its scaled size.
                Vector2 noEffection = new Vector2(ship[0].position.X + ship[0].Width / 2,
                                                    ship[0].position.Y + ship[0].Height / 2);
                if (!noEffectRocket)
                {
                    Game1.effectManager.CreateBullet(EffectManager.Effects.LaserExplosion, noEffection,
                                     Game1.Ownership.Neutral, 45f * Game1.SCALE, 100f, 1);
                    Game1.effectManager.GetLastCreated().playerDamage = 20f;
                }

                if (rocketEngine != null) rocketEngine.Die();
                rocketEngine = null;
                ship[0].isWork = false;
                ship[0].isDrawable = false;
                AudioManager.Play("sfx_explosion_generic_regular_1");
                AudioManager.Play("sfx_explosion_generic_regular_1");

            }
            if (i == 5)
            {
                IsDying = true;
                chainFinal = Game1.effectManager.CreateChain(EffectManager.Chain.RobotsDestroyerDeath,
                                                        ship[5].position, ship[5].speed);
                engine1.Die(1000f);
                engine2.Die(1000f);
                enginesDead = true;
                AudioManager.PlayDelaySound(100f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(150f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(350f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(500f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(700f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(800f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(950f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(1100f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(1200f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(1550f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(1550f, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(1550f, "sfx_explosion_generic_regular_1");
            }
        }



        /// <summary>
        /// Unrotated, the muzzle sits one scaled cannon width left of the pivot; that point is
        /// turned about the pivot by the cannon's rotation, passed in degrees as 360 minus its
        /// value.
        /// </summary>
        public Vector2 GetCannonPosition()
        {
            Vector2 CannonPos;
            CannonPos.X = ship[1].position.X - ship[1].source.Width * Scale;
            CannonPos.Y = ship[1].position.Y;
            return Helper.RotateVector(ship[1].position, CannonPos, 360d - Helper.RadiansToDegree(ship[1].rotation));
        }

        /// <summary>
        /// Offsets are design pixels times Scale from the body's top-left; both engines share X and
        /// differ only in Y. The field is updated and, Vector2 being a struct, a copy is returned.
        /// </summary>
        public Vector2 GetEnginePosition1()
        {
            engPosition1.X = ship[5].position.X + 320f * Scale;
            engPosition1.Y = ship[5].position.Y + 55f * Scale;
            return engPosition1;

        }

        public Vector2 GetEnginePosition2()
        {
            engPosition2.X = ship[5].position.X + 320f * Scale;
            engPosition2.Y = ship[5].position.Y + 110f * Scale;
            return engPosition2;
        }

        /// <summary>
        /// Rear middle of the rocket, 5 scaled pixels in from its right end, so the exhaust stays
        /// behind it as it flies left.
        /// </summary>
        public Vector2 GetRocketEnginePosition()
        {
            rocketEnginePos.X = ship[0].position.X + ship[0].Width - 5f * Scale;
            rocketEnginePos.Y = ship[0].position.Y + ship[0].Height / 2 + 2f * Scale;
            return rocketEnginePos;
        }

        /// <summary>
        /// Ray origin, 40 and 80 scaled pixels from the body's top-left; the ray is created and
        /// updated from this point.
        /// </summary>
        private Vector2 GetRayPosition()
        {
            rayPos.X = ship[5].position.X + 40f * Scale;
            rayPos.Y = ship[5].position.Y + 80f * Scale;
            return rayPos;
        }

    }
}
