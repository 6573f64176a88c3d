/*
 * Runs a multi-part boss ship. The constructor cuts its sprite parts from the level texture and
 * builds lights, gates, sliding wings, ten generator objects, two mini cannons, a deputy, a
 * missile pad, engine flames, damage overlays and collision modules. Update advances a
 * BossState/BossSubState machine whose steps start LogicMover moves and read their speed. It then
 * shifts the boss by speed times dts, refreshes the collision rectangles, advances every
 * registered Fader once in milliseconds and re-anchors each sub-part at its offset from position.
 * Animated parts read Fader.Alpha to compute offsets and tints, and a fader only advances here
 * once it is in the faders list. Draw itself does nothing; rendering goes through the public Draw
 * methods, each drawing one layer with the shared Game1.spriteBatch.
 */
using System.Collections.Generic;

using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.Core;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.SupportEnemy;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    /// <summary>
    /// Extends ComplexEnemy and uses the inherited position, speed, Scale, texture, ship, boundRect
    /// and lightingsRectList members, which the constructor fills before any Update.
    /// </summary>
    class PoliceBossMain : ComplexEnemy
    {

        /// <summary>
        /// When true, DrawElements also outlines the top and bottom wing collision rectangles with
        /// the bound-rect texture.
        /// </summary>
        public bool SHOWRECTS = false;

        /// <summary>
        /// Passed to every sprite draw in this class; nothing here assigns it after initialization,
        /// so sprites are drawn unflipped.
        /// </summary>
        private SpriteEffects spriteEffect = SpriteEffects.None;

        /// <summary>
        /// Main fight phase: STATE0 entry, STATE1 vertical sweep, STATE2 attack moves, STATE3 wing
        /// phase, then STATE4 or STATE2 again, and STATE5 once every generator is dead.
        /// </summary>
        private BossState State = BossState.STATE0;
        /// <summary>
        /// Step within the current State; the same values serve every State, so the transitions out
        /// of STATE1, STATE2, STATE3 and STATE4 set it back to STATE0, where the next State expects
        /// to start.
        /// </summary>
        private BossSubState SubState = BossSubState.STATE0;

        /// <summary>
        /// Step of the police car spawn script in PoliceCarGo, from 0 to 7; PoliceCarStop resets it
        /// to 0.
        /// </summary>
        private int pcIndex = 0;

        //prelevel state
        private bool preState = true;

        /// <summary>
        /// Each mover is started with StartMover from the current coordinate toward a target and
        /// then polled every frame: Update returns the velocity for that axis and isMoveEnd reports
        /// arrival. moverX drives speed.X and moverY drives speed.Y.
        /// </summary>
        private LogicMover moverX;
        private LogicMover moverY;

        /// <summary>
        /// Sprite parts indexed from 0, where index i holds enum value starter + i, so enum numbers
        /// become indices through value - starter across the class; for example 733 - 723 gives
        /// gate index 10.
        /// </summary>
        private List<ShipGears> gears; //all assets with gears

        /// <summary>
        /// Displacement applied by the last MoveAll call.
        /// </summary>
        private Vector2 offset;

        /// <summary>
        /// Global opacity multiplied into most sprite colors; the constructor sets it to 1, death
        /// fades it out, and its reaching 0 is what disables the boss in DeathUpdate.
        /// </summary>
        public Fader DrawAllFader = new Fader();
        /// <summary>
        /// Opacity of the hit overlay in DrawElementsHit; the overlay is skipped while its Alpha is
        /// 0.
        /// </summary>
        public Fader hitFader = new Fader();

        /// <summary>
        /// Every fader in this list gets Update(milliseconds) once per boss Update.
        /// </summary>
        private List<Fader> faders; //fader list

        /// <summary>
        /// Counter shared by several states. Update adds dts at its top every frame, STATE2
        /// sub-state 0 adds dts again, and STATE5 also adds milliseconds in DeathUpdate, so its
        /// unit depends on the state.
        /// </summary>
        private float statetimer;

        /// <summary>
        /// Seconds spent in the current sub-state of STATE3 or STATE4; reset on their transitions.
        /// </summary>
        private float substatetimer;

        /// <summary>
        /// Seconds accumulated by GeneratorFontain toward its one-second volley.
        /// </summary>
        private float bullettimer;

        private float miniguntimer;

        private float cannontimer;

        /// <summary>
        /// Seconds since the last police car step in PoliceCarGo.
        /// </summary>
        private float pctimer;

        /// <summary>
        /// Step of CannonGo: 0 opens the gate and starts shooting, 1 idles, 2 holds the deputy in
        /// pre-closing; reset to 0 when STATE2 ends.
        /// </summary>
        private int canIndex;

        /// <summary>
        /// Completed moves in STATE2 sub-state 1: values 0 to 2 run CannonMovePhase, 3 runs the
        /// return to the center, and reaching 4 ends STATE2.
        /// </summary>
        private int iteration;

        /// <summary>
        /// Counts wing cycles to alternate the state after STATE3: 0 leads to STATE4, 1 leads to
        /// STATE2, and 2 wraps back to 0.
        /// </summary>
        private int globiteration;

        /// <summary>
        /// Position code for CannonMovePhase: 0 is the first move of a STATE2 visit, 3 and 1 end at
        /// the top Y target, 4 and 2 at the bottom one; 1 and 2 are the codes used when the X
        /// target was 500.
        /// </summary>
        private int cannonPhaseMove;

        /// <summary>
        /// This frame's displacement, speed times dts, applied to position and the three hull
        /// modules.
        /// </summary>
        private Vector2 spoffset;

        #region CreateVariables

        /// <summary>
        /// Selects the droid spawn side in STATE3: true uses the upper spawn point with upward
        /// velocity, false the lower point with downward velocity; flipped after each wing cycle.
        /// </summary>
        private bool upDroid;

        /// <summary>
        /// Frame time in milliseconds, written near the end of Update; DeathUpdate is called before
        /// that line, so it receives the previous frame's value.
        /// </summary>
        private float miliseconds;
        /// <summary>
        /// Enum range loaded into gears: 723 to 773 inclusive gives counterElemets 50 and 51 parts.
        /// </summary>
        private int starter;
        private int ender;
        private int counterElemets;
        /// <summary>
        /// Milliseconds since death began; at 2900 the debris spawns and the fade-out starts, then
        /// it is pushed far below zero so that happens once.
        /// </summary>
        private float debrisTimer;

        /// <summary>
        /// Death particle chain; null until DeathUpdate creates it, and Update calls CreateDeath on
        /// every STATE5 frame while it is null.
        /// </summary>
        private BasicChain chain;
        /// <summary>
        /// Milliseconds since death began; at 2000 the chain is created and the alarm stops, then
        /// it is pushed far below zero so that happens once.
        /// </summary>
        private float createTimer;

        /// <summary>
        /// Guards the one-time start of the death sequence in DeathUpdate.
        /// </summary>
        public bool deathIn;
        /// <summary>
        /// Alarm loop started on the first DeathUpdate call and stopped when the death chain is
        /// created.
        /// </summary>
        private Cue alarmLoop;
        #endregion


        #region LightsVars

        /// <summary>
        /// Five looping faders; the first four drive the blinking light pairs in UpdateLights.
        /// </summary>
        private List<Fader> lightFaders;

        /// <summary>
        /// Gear indices of the light sprites, 0 through 8; CreateLights sets their drawLevel to 999
        /// so DrawLevel(0) leaves them to DrawLights.
        /// </summary>
        private int[] lightsNumbers;
        #endregion

        #region GatesVars
        private Fader gateFader1;
        private Fader gateFader2;
        private Vector2 gateDistance1;
        private Vector2 gateDistance2;

        /// <summary>
        /// Fader whose Alpha slides the four holder sprites up to 50 units apart while the cannon
        /// gate is open.
        /// </summary>
        private Fader holdersFader;
        private Vector2 holderDistance;

        /// <summary>
        /// Gear indices of the four holder sprites, set in CreateGates; MissileUpdate hides them
        /// while isMissile is true.
        /// </summary>
        private int holder1;
        private int holder2;
        private int holder3;
        private int holder4;

        /// <summary>
        /// Gear indices of the top and bottom gate halves, 10 and 11.
        /// </summary>
        private int topGatesIndex;
        private int btmGatesIndex;

        #endregion

        #region TopBtmRectangles

        /// <summary>
        /// Wings Rectangles
        /// </summary>
        private List<OnlyRectBoss> topRects;
        /// <summary>
        /// Collision boxes for the six top and six bottom wing segments; Update copies them into
        /// ship modules 3 to 14 every frame.
        /// </summary>
        private List<OnlyRectBoss> btmRects;
        /// <summary>
        /// Gear indices of the front wing segments: top 12 to 17, bottom 18 to 23.
        /// </summary>
        private List<int> topWingsIndex;
        private List<int> btmWingsIndex;
        /// <summary>
        /// Gear indices of the back pieces of segments 0 to 4, top 26 to 30 and bottom 31 to 35;
        /// each follows the front segment of the same index.
        /// </summary>
        private List<int> topWingsBackIndex;
        private List<int> btmWingsBackIndex;

        /// <summary>
        /// Slide distance of each wing segment when its fader reaches 1; segment offsets are
        /// cumulative sums of these.
        /// </summary>
        private List<Vector2> wingsDistance;
        /// <summary>
        /// One fader per segment index, shared by the top and bottom wing of that index.
        /// </summary>
        private List<Fader> wingFaders;
        /// <summary>
        /// Vertical inset of the wing collision boxes: added for top wings, subtracted for bottom
        /// wings.
        /// </summary>
        private Vector2 wingRectOffset;
        #endregion

        #region Generator Vars
        /// <summary>
        /// Five top and five bottom generators; allGenerators holds all ten, and it alone decides
        /// the switch to STATE5.
        /// </summary>
        private List<PoliceBossGenerator> topGenerators;
        private List<PoliceBossGenerator> btmGenerators;
        private List<PoliceBossGenerator> allGenerators;
        /// <summary>
        /// Generator offsets from position, fixed after CreateGenerators; UpdateGenerators
        /// re-anchors each generator to position plus its offset.
        /// </summary>
        private List<Vector2> topGeneratorsPositions;
        private List<Vector2> btmGeneratorsPositions;
        #endregion

        /// <summary>
        /// Common correction subtracted from the generator and mini cannon offsets after they are
        /// laid out.
        /// </summary>
        private Vector2 fixerV = new Vector2(385, 148) * Game1.Scaler1600;

        #region MiniCannonVars
        /// <summary>
        /// Two cannon objects kept at offsets from position; their constructor's bool argument is
        /// true only for the bottom one.
        /// </summary>
        private PoliceBossMiniCannon topMiniCannon;
        private PoliceBossMiniCannon btmMiniCannon;
        private Vector2 topMiniCannonPos;
        private Vector2 btmMiniCannonPos;
        #endregion

        #region Deputy
        /// <summary>
        /// Deputy object, updated and drawn while isMissile is false and anchored at deputyPos from
        /// position.
        /// </summary>
        private PoliceBossDeputy deputy;
        private Vector2 deputyPos;
        #endregion

        #region MissilePad

        /// <summary>
        /// Missile pad object, updated and drawn while isMissile is true.
        /// </summary>
        private PoliceBossMissilePad missile;
        private Vector2 missilePos;

        /// <summary>
        /// Static, so its value is shared by every PoliceBossMain. It chooses between missile pad
        /// and deputy in the update, draw, OpenCannonGate and CloseCannonGate methods;
        /// MissileCreate and STATE4 set it true, CannonGo sets it false on entering STATE2.
        /// </summary>
        public static bool isMissile;
        #endregion

        #region Trusters

        /// <summary>
        /// Particle emitters placed at trustersPos offsets with matching sizes; the three lists
        /// share indices.
        /// </summary>
        private List<BaseEf> trusters;
        private List<Vector2> trustersPos;
        private List<float> sizes;
        /// <summary>
        /// Three flame sprites drawn additively by DrawTrusters, each with two looping faders.
        /// </summary>
        private List<ShipGears> trustersGears;
        /// <summary>
        /// Engine strength from 0 to 1: rises while the boss moves and falls while it stands still;
        /// it scales the flames, the emitters and light gear 8.
        /// </summary>
        private float trustersPower;
        /// <summary>
        /// Looping fader that pulses the second glow pass of light gear 8 in DrawLights.
        /// </summary>
        private Fader glowTrusters;
        #endregion

        #region PoliceCar
        /// <summary>
        /// Anchor of the flame sprites relative to position.
        /// </summary>
        private Vector2 enginesPos = new Vector2(525, 218) * Game1.Scaler1600;

        private Vector2 offset1 = new Vector2(100, 80);
        private Vector2 offset2 = new Vector2(100, 230);

        #endregion

        #region Damages
        /// <summary>
        /// Ten damage overlay sprites, each with its own fader; DrawDamages draws those whose fader
        /// Alpha is above 0.
        /// </summary>
        public List<ShipGears> damages;
        #endregion

        /// <summary>
        /// Builds every part relative to setposition. Order matters: Scale is scaled before gear
        /// placements use it, gears exist before the Create methods index them, and topRects and
        /// btmRects exist before the collision modules copy them.
        /// </summary>
        public PoliceBossMain(BulletManager bulletManager, Vector2 setposition)
            : base(bulletManager, Vector2.Zero, Vector2.Zero, 0, false)
        {
            texture = Level.bossTexture;
            // Done before the gear loop, since each DefaultPosition is multiplied by Scale.
            Scale *= Game1.Scaler1600;
            position = setposition;
            

            faders = new List<Fader>();           

            lightingsRectList = new List<Rectangle>();

            gears = new List<ShipGears>();
            starter = 723;
            ender = 773;
            counterElemets = ender - starter;
            // Inclusive bound, so 51 parts are created, indices 0 to 50.
            for (int i = 0; i <= counterElemets; i++)
            {
                gears.Add(new ShipGears());
                // GetHumans returns the source rectangle and records placement, origin and
                // rotation, which the next three lines read through the GetLast properties, so
                // this call must come first.
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i+starter));
                gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
                gears[i].drawLevel = 0;

            }

         

            startState = false;

            // Uses the already scaled Scale, giving a 685 by 422 footprint at Scale 1.
            Width = (int)(685 * Scale);
            Height = (int)(422 * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            // These builders index gears, add to faders and lightingsRectList, and register
            // generators with the enemy manager, so they run after those lists exist.
            CreateLights();

            CreateGates();

            CreateWings();

            CreateGenerators();

            CreateSmallCannons();

            DeputyCreate();

            CreateTrusters();

            // Sets isMissile to true, so the missile pad stays active until CannonGo clears the
            // flag.
            MissileCreate();

            CreateDamages();

            //movers

            moverX = new LogicMover();
            moverY = new LogicMover();

            #region ShipBounds
            // Modules 0 to 2 are fixed hull boxes at offsets from position; modules 3 to 8 copy
            // the top wing boxes and 9 to 14 the bottom ones. Update shifts modules 0 to 2 by the
            // frame displacement and re-copies the wing ones.
            ship = new List<ShipModule>();
            ship.Add(new ShipModule());
            // Example: with Scaler1600 at 1 and position (1000, 200), module 0 covers x 1041 to
            // 1425 and y 325 to 513.
            ship[0].position.X = ship[0].boundRect.X = (int)(position.X + 41 * Game1.Scaler1600);
            ship[0].position.Y = ship[0].boundRect.Y = (int)(position.Y + 125 * Game1.Scaler1600);
            ship[0].boundRect.Width = (int)(384 * Game1.Scaler1600);
            ship[0].boundRect.Height = (int)(188 * Game1.Scaler1600);
            ship.Add(new ShipModule());
            ship[1].position.X = ship[1].boundRect.X = (int)(position.X + 426 * Game1.Scaler1600);
            ship[1].position.Y = ship[1].boundRect.Y = (int)(position.Y + 36 * Game1.Scaler1600);
            ship[1].boundRect.Width = (int)(198 * Game1.Scaler1600);
            ship[1].boundRect.Height = (int)(374 * Game1.Scaler1600);
            ship.Add(new ShipModule());
            ship[2].position.X = ship[2].boundRect.X = (int)(position.X + 624 * Game1.Scaler1600);
            ship[2].position.Y = ship[2].boundRect.Y = (int)(position.Y + 112 * Game1.Scaler1600);
            ship[2].boundRect.Width = (int)(38 * Game1.Scaler1600);
            ship[2].boundRect.Height = (int)(209 * Game1.Scaler1600);

            for (int i = 0; i < topRects.Count; i++)
            {
                ship.Add(new ShipModule());
                ship[3 + i].boundRect = topRects[i].GetCollisonRect();
            }
            // Bottom modules follow all top ones, so their index is offset by topRects.Count.
            for (int i = 0; i < btmRects.Count; i++)
            {
                ship.Add(new ShipModule());
                ship[3 + topRects.Count + i].boundRect = btmRects[i].GetCollisonRect();
            }
            #endregion

            // Replaces the instance from the field initializer; Alpha 1 makes the boss fully
            // visible, and registering it lets the death FadeOut advance.
            DrawAllFader = new Fader();
            DrawAllFader.Alpha = 1;
            faders.Add(DrawAllFader);

            // Replaced and registered as well, so the instance in faders is the one
            // DrawElementsHit reads.
            hitFader = new Fader();
            faders.Add(hitFader);

        }


        /// <summary>
        /// Runs once per frame with dts in seconds. It first advances the state machine, which
        /// writes speed and starts or stops sub-parts, then moves the boss and its collision
        /// modules, converts dts to milliseconds and updates faders, lights, gates, wings,
        /// generators, cannons, deputy, thrusters and missile pad at the new position.
        /// </summary>
        public override void Update(float dts,Vector2 playerPosition, Vector2 playerSpeed)
        {
            //start shiping state

            statetimer += dts;

            #region State0--Go to Level
            // Entry: fly horizontally to 770 units, then switch to STATE1.
            if (State == BossState.STATE0)
            {
                // preState marks the first frame of a step: that frame starts the mover, later
                // frames read its velocity, and setting it back to true gives the next step its
                // setup frame.
                if (preState)
                {
                    moverX.StartMover(0, position.X, 770 * Game1.SCALE, 200 * Game1.SCALE, 100 * Game1.SCALE);
                    preState = false;
                    // The droid side is picked once here from a random value against 0.5.
                    if (Helper.Rand(0, 1) >= 0.5f) upDroid = true;
                    else upDroid = false;

                }
                else
                {
                    speed.X = moverX.Update(dts);

                    // The STATE1 block follows as a separate if, so its first step starts in this
                    // same frame.
                    if (moverX.isMoveEnd)
                    {
                        //middle
                        State = BossState.STATE1;
                        preState = true;

                    }
                }
            }
            #endregion

            #region State1--Decors State
            // Vertical sweep to the top target, the bottom target and the middle while PoliceCarGo
            // spawns cars.
            if (State == BossState.STATE1)
            {

                //move car
                PoliceCarGo(dts);


                #region Substate0--MoveToTopBoundry
                if (SubState == BossSubState.STATE0)
                {
                    if (preState)
                    {
                        moverY.StartMover(0.5f, position.Y, 20*Game1.SCALE, 100*Game1.SCALE,50*Game1.SCALE);
                        preState = false;

                        // Easy starts neither mini cannon; Normal and the two hard levels start
                        // both, the top one with its first argument set to half of its second.
                        if(Game1.Difficulty == Game1.GameDifficulty.Easy)
                        {
                        }
                        if (Game1.Difficulty == Game1.GameDifficulty.Normal)
                        {
                            btmMiniCannon.ShootStart(0, 1500, 2);
                            topMiniCannon.ShootStart(750, 1500, 2);
                        }
                        if (Game1.Difficulty == Game1.GameDifficulty.Hard || Game1.Difficulty == Game1.GameDifficulty.Very_Hard)
                        {
                            btmMiniCannon.ShootStart(0, 1000, 2);
                            topMiniCannon.ShootStart(500, 1000, 2);
                        }


                    }
                    else
                    {
                        speed.Y = moverY.Update(dts);

                        if (moverY.isMoveEnd)
                        {
                            //middle
                            SubState = BossSubState.STATE1;
                            preState = true;

                        }
                    }
                }
                #endregion

                #region SubState1--MoveToBtmBoundry
                if (SubState == BossSubState.STATE1)
                {
                    if (preState)
                    {
                        moverY.StartMover(2, position.Y, 420 * Game1.SCALE, 100 * Game1.SCALE,50*Game1.SCALE);
                        preState = false;
                    }
                    else
                    {
                        speed.Y = moverY.Update(dts);

                        if (moverY.isMoveEnd)
                        {
                            //middle
                            SubState = BossSubState.STATE2;
                            preState = true;

                        }
                    }
                }
                #endregion

                #region SubState2--MoveToMidlle
                if (SubState == BossSubState.STATE2)
                {
                    if (preState)
                    {
                        // The middle target uses Game1.Scaler1600 while the top and bottom targets
                        // use Game1.SCALE.
                        moverY.StartMover(2, position.Y, 270*Game1.Scaler1600, 100*Game1.SCALE,50*Game1.SCALE);

                        preState = false;
                    }
                    else
                    {
                        speed.Y = moverY.Update(dts);

                        // Reaching the middle ends the sweep: SubState returns to STATE0, the car
                        // script resets so the next STATE1 replays it, and statetimer restarts for
                        // the STATE2 wait.
                        if (moverY.isMoveEnd)
                        {
                            //middle
                            SubState = BossSubState.STATE0;
                            PoliceCarStop();
                            State = BossState.STATE2;
                            preState = true;
                            statetimer = 0;

                        }
                    }
                }
                #endregion
            }
            #endregion

            #region State2--Attack State
            // Attack: CannonGo drives the deputy every frame while sub-state 1 moves the boss.
            if (State == BossState.STATE2)
            {
                CannonGo(dts);
                
                #region Substate0
                if (SubState == BossSubState.STATE0)
                {
                    // Update already added dts at its top, so statetimer grows twice per frame
                    // here and the 5 threshold is reached after about 2.5 seconds of frame time.
                    statetimer += dts;
                    if(statetimer >= 5)
                    {
                        statetimer = 0;
                        SubState = BossSubState.STATE1;

                    }
                }
                #endregion

                #region Substate1-- MoveForAttack
                if (SubState == BossSubState.STATE1)
                {
                    if (preState)
                    {
                        // Trace: iterations 0, 1 and 2 call CannonMovePhase; iteration 3 returns
                        // to (770, 270) and bumps canIndex from 1 to 2 so CannonGo stops the
                        // shooting; the arrival after that makes iteration 4 and leaves STATE2.
                        if (iteration < 3)
                        {
                            CannonMovePhase();

                        }
                        else
                        {

                                moverX.StartMover(0, position.X, 770 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                                moverY.StartMover(0, position.Y, 270 * Game1.Scaler1600, 100 * Game1.SCALE, 500 * Game1.SCALE);
                                canIndex++;
                           

                        }
                        preState = false;
                    }
                    else
                    {
                        speed.X = moverX.Update(dts);
                        speed.Y = moverY.Update(dts);

                        // A move ends only when both axes have arrived.
                        if (moverX.isMoveEnd && moverY.isMoveEnd)
                        {
                            //middle
                            preState = true;

                            iteration++;
                            // Leaving STATE2 resets its counters so the next visit starts with its
                            // wait again, and closes the cannon gate.
                            if (iteration > 3)
                            {
                                State = BossState.STATE3;
                                SubState = BossSubState.STATE0;

                                deputy.rotation = 0;
                                statetimer = 0;
                                substatetimer = 0;
                                iteration = 0;
                                CloseCannonGate(0);
                                canIndex = 0;
                                cannonPhaseMove = 0;

                            }
                        }
                    }
                }
                #endregion

            }
            #endregion

            bool isAllGeneratorsDead;
            #region State3--Wings Stage
            if (State == BossState.STATE3)
            {
                // substatetimer times the whole wing cycle, while statetimer, still advanced at
                // the top of Update, paces the droid spawns.
                substatetimer += dts;

                #region SubState0
                if (SubState == BossSubState.STATE0)
                {
                    if (substatetimer > 2)
                    {
                        // Wings open 2 seconds into STATE3; OpenWings also starts the generators.
                        OpenWings(0);
                        SubState = BossSubState.STATE1;
                        // Starting at 1 makes the first droid appear about one second later, when
                        // statetimer passes 2.
                        statetimer = 1;

                    }
                }
                #endregion

                #region SubState1-- Droids Creator
                if (SubState == BossSubState.STATE1)
                {
                    // Trace: substatetimer is about 2 when this sub-state begins. Droids spawn
                    // near substatetimer 3, 5 and 7, each time statetimer drops back by 2; at 8
                    // statetimer is about 1, outside the spawn window, so the else branch ends the
                    // cycle after three droids.
                    if (statetimer > 2 && statetimer < 4)
                    {
                        if(upDroid) Level.StaticEnemyManager.enemies.Add(new HumanPoliceDroid(Level.StaticBulletManager, position + new Vector2(450, 40) * Game1.Scaler1600, new Vector2(0, -100), new Vector2(-40, 35), 30, 0, 3));
                        else Level.StaticEnemyManager.enemies.Add(new HumanPoliceDroid(Level.StaticBulletManager, position + new Vector2(450, 360) * Game1.Scaler1600, new Vector2(0, 100), new Vector2(-40, -35), 30, 0, 3));

                        statetimer -= 2;
                    }

                    else if (substatetimer >= 8)
                    {
                        statetimer = 0;
                        substatetimer = 0;
                        SubState = BossSubState.STATE0;
                        // The boss goes to STATE5 only when no entry in allGenerators reports
                        // IsAlive.
                        isAllGeneratorsDead = true;
                        for (int i = 0; i < allGenerators.Count;i++ )
                        {
                            if(allGenerators[i].IsAlive)
                            {
                                isAllGeneratorsDead = false;
                                break;
                            }
                        }
                        if (isAllGeneratorsDead)
                        {
                            State = BossState.STATE5;

                        }
                        else
                        {
                            #region Iteration Counter
                            // Trace from 0: the first cycle goes to STATE4 and makes it 1, the
                            // second goes to STATE2 and makes it 2, the third wraps to 0 and goes
                            // to STATE4 again, so missile and attack phases alternate.
                            if (globiteration == 2) globiteration = 0;

                            if (globiteration == 0)
                            {
                                State = BossState.STATE4;
                                // The mini cannons pause for the missile phase; STATE4 restarts
                                // them by difficulty when it ends.
                                topMiniCannon.ShootStop();
                                btmMiniCannon.ShootStop();
                            }
                            else
                            {
                                State = BossState.STATE2;
                            }
                            globiteration++;
                            #endregion
                                // Wings close after 500 and the droid side flips for the next
                                // cycle; CloseWings also stops the generators.
                                CloseWings(500);
                            upDroid = !upDroid;

                        }


                    }
                }
                #endregion
            }
            #endregion

            #region State4--Missile Pad
            if(State == BossState.STATE4)
            {
                #region Substate0
                if (SubState == BossSubState.STATE0)
                {
                    // isMissile is set before OpenCannonGate, which reads it to open the missile
                    // pad instead of the deputy.
                    isMissile = true;
                    OpenCannonGate(0);
                    SubState = BossSubState.STATE1;
                }
                #endregion

                #region Substate1
                if(SubState == BossSubState.STATE1)
                {
                    substatetimer += dts;
                    // After 20 seconds the gate closes and STATE3 starts over; its block lies
                    // above this one, so it begins next frame.
                    if (substatetimer >= 20)
                    {
                        substatetimer = 0;
                        CloseCannonGate(0);
                        State = BossState.STATE3;
                        SubState = BossSubState.STATE0;
                        if (Game1.Difficulty == Game1.GameDifficulty.Easy)
                        {
                        }
                        if (Game1.Difficulty == Game1.GameDifficulty.Normal)
                        {
                            btmMiniCannon.ShootStart(0, 1500, 2);
                            topMiniCannon.ShootStart(750, 1500, 2);
                        }
                        if (Game1.Difficulty == Game1.GameDifficulty.Hard || Game1.Difficulty == Game1.GameDifficulty.Very_Hard)
                        {
                            btmMiniCannon.ShootStart(0, 1000, 2);
                            topMiniCannon.ShootStart(500, 1000, 2);
                        }
                    }
                    
                }
                #endregion

            }
            #endregion

            #region State5--Death
            if(State == BossState.STATE5)
            {
                // CreateDeath runs while chain is null; DeathUpdate assigns chain once its timer
                // passes 2000.
                if (chain == null) CreateDeath();
                // Receives the milliseconds field computed in the previous frame.
                DeathUpdate(miliseconds);
            }
            #endregion

            // Movement is applied after the state machine, so the speed set this frame takes
            // effect at once.
            spoffset = speed * dts;
           
            position += spoffset;
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            for (int i = 0; i < 3; i++)
            {
                ship[i].position += spoffset;
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
            // Wing modules copy topRects and btmRects, which UpdateWings refreshes further down,
            // so these collision boxes follow the previous frame's wing positions. Both copies use
            // topRects.Count, relying on six top and six bottom wings.
            for (int i = 0; i < topRects.Count; i++)
            {
                ship[3 + i].boundRect = topRects[i].GetCollisonRect();
                ship[topRects.Count + 3 + i].boundRect = btmRects[i].GetCollisonRect();
            }


            miliseconds = dts * 1000;

            #region Fader Update
            // Advances every registered fader once, before the sub-part updates read their Alpha.
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            #endregion

            #region Lights Update

            UpdateLights();

            #endregion

            #region Gates Update
            UpdateGates(miliseconds);
            #endregion

            #region WingsUpdate
            UpdateWings(miliseconds);
            #endregion

            #region GeneratorsUpdate
            UpdateGenerators();
            #endregion

            #region MiniCannonUpdate
            UpdateSmallCannons(miliseconds);
            #endregion

            #region DeputyUpdate
            DeputyUpdate(miliseconds);
            #endregion

            #region TrustersUpdate
            UpdateTrusters();
            #endregion
            #region Missile
            MissileUpdate(miliseconds);
            #endregion
            // Changes by 1 per second of movement or rest: at 16 ms per frame each step is 0.016,
            // so a full swing takes one second, and Clamp keeps it within 0 to 1.
            if (speed.X == 0 && speed.Y == 0) trustersPower -= miliseconds * 0.001f;
            else trustersPower += miliseconds * 0.001f;

            trustersPower = MathHelper.Clamp(trustersPower, 0, 1);

        }

        public override void MapZombieMod()
        {
            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {
            base.MapZombieEnd();
        }


        /// <summary>
        /// Draws nothing; the boss is drawn through the public Draw methods below, each covering
        /// one layer.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        /// <summary>
        /// Draws gears for enum values start down to end, both inclusive, so start must be at least
        /// end. Example: start 773 and end 723 become indices 50 down to 0, drawing every part.
        /// Colors are multiplied by DrawAllFader.Alpha.
        /// </summary>
        public void DrawElements(int drawLevel, int start, int end)
        {
            start -= starter;
            end -= starter;

            for (int i = start; i >= end; i--)
            {
                if (gears[i].isDrawable)
                    Game1.spriteBatch.Draw(texture, gears[i].DefaultPosition + position + gears[i].position, gears[i].source, gears[i].color * DrawAllFader.Alpha, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
            }

            #region RectsDrawing

            if(SHOWRECTS)
            {
                for (int i = 0; i < topRects.Count;i++)
                {
                    Game1.spriteBatch.Draw(Game1.Effects, topRects[i].GetCollisonRect(), EffectManager.boundRectTexture, Color.White);
                    Game1.spriteBatch.Draw(Game1.Effects, btmRects[i].GetCollisonRect(), EffectManager.boundRectTexture, Color.White);
                }
            }

            #endregion
        }

        /// <summary>
        /// Draws the hit overlay: a fixed region of the boss texture placed and rotated like the
        /// gear at start, tinted white times 0.5 times DrawAllFader.Alpha times hitFader.Alpha;
        /// with alphas 1 and 0.6 the tint factor is 0.3.
        /// </summary>
        public void DrawElementsHit(int drawLevel, int start, int end)
        {
            start -= starter;
            end -= starter;

            int i = start;
            if(hitFader.Alpha>0)
            {
                Game1.spriteBatch.Draw(texture, gears[i].DefaultPosition + position + gears[i].position + new Vector2(0,0) * Game1.Scaler1600, new Rectangle( 7, 1400, 666, 381), Color.White * (0.5f * DrawAllFader.Alpha * hitFader.Alpha), gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
            }
            
        }

        /// <summary>
        /// Outlines every rectangle in lightingsRectList as stored; UpdateWings keeps the wing
        /// entries as offsets from position, and they are drawn without adding position.
        /// </summary>
        public void DrawRect()
        {
            for (int i = 0; i < lightingsRectList.Count; i++)
            {
                Game1.spriteBatch.Draw(Game1.Effects, lightingsRectList[i], EffectManager.boundRectTexture, Color.White);
            }
        }

        /// <summary>
        /// Draws gears whose drawLevel matches, from the last index to the first. Loaded gears
        /// start at level 0 and lights are moved to 999, so DrawLevel(0) skips the lights.
        /// </summary>
        public void DrawLevel(int drawLevel)
        {
            for (int i = gears.Count - 1; i >= 0; i--)
            {
                if (gears[i].isDrawable && gears[i].drawLevel == drawLevel)
                    Game1.spriteBatch.Draw(texture, gears[i].DefaultPosition + position + gears[i].position, gears[i].source, gears[i].color * DrawAllFader.Alpha, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
  
            }
  

            

        }

        private void CreateDeath()
        {

        }
        /// <summary>
        /// Empty override; this boss is disabled in DeathUpdate, which clears IsAlive once
        /// DrawAllFader reaches 0.
        /// </summary>
        public override void Die()
        {
        }

        /// <summary>
        /// Death sequence in milliseconds: the first call closes gates and wings, starts the alarm
        /// and calls Die on every managed enemy; at 2000 it creates the death chain and stops the
        /// alarm; at 2900 it spawns debris and fades the boss; at DrawAllFader 0 it disables the
        /// boss and adds follow-up ships; past 15000 it flags the level finished.
        /// </summary>
        private void DeathUpdate(float miliseconds)
        {
            if (!deathIn)
            {
                deathIn = true;

                #region Closing Gates
                CloseCannonGate(0);
                CloseWings(0);

                topMiniCannon.stop = btmMiniCannon.stop = false;

                #endregion
                #region Start Siren
                alarmLoop = AudioManager.PlayLoop("sfx_env_alarm_1");
                #endregion
                #region Close All Ship
                // This includes the generators that CreateGenerators registered with the manager.
                for (int i = 0; i < Level.StaticEnemyManager.enemies.Count; i++)
                {
                    Level.StaticEnemyManager.enemies[i].Die();
                }
                #endregion
            }

            createTimer += miliseconds;
            if (createTimer >= 2000)
            {
                // Pushing the timer far below zero keeps this block from firing again.
                createTimer = -100000000;
                chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanPoliceBossChain,
                position, Vector2.Zero);

                AudioManager.StopLoop(alarmLoop);
            }

            // statetimer was reset to 0 when STATE3 chose STATE5; it also gets dts at the top of
            // Update, so 15000 is reached slightly before 15 seconds.
            statetimer += miliseconds;

            if (statetimer > 15000)
            {
                Level.StaticEnemyManager.isLevelFinish = true;
                statetimer = -9999999;
            }
            debrisTimer += miliseconds;

            #region Offs and Creates

            // Runs once the fade started by the debris block brings DrawAllFader.Alpha to exactly
            // 0.
            if (DrawAllFader.Alpha == 0)
            {
                IsAlive = false;
                isCollisioned = false;

                Level.StaticEnemyManager.enemies.Add(new InfoSystemShip(Level.StaticEnemyManager, Vector2.Zero, Vector2.Zero, 0, 5));

                // Eight string settings handed to the DecorationShip constructor.
                string[] s = new string[8];
                s[0] = "Decor";
                s[1] = "InfoTop";
                s[2] = "0";
                s[3] = "9";
                s[4] = "999";
                s[5] = "999";
                s[6] = "999";
                s[7] = "999";

                Level.StaticEnemyManager.enemies.Add(new DecorationShip(null, null, new Vector2(-500, -300), new Vector2(0, 0), 0, false, s));

            }

            #endregion

            #region Debris

            if (debrisTimer >= 2900)
            {


                DrawAllFader.FadeOut(250);

                //Debris1

                Vector2 setposition;

                // Called only for its side effect: the GetLastPlacement it records is read on the
                // next line, scaled and added to position.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceBoss_debris1);
                setposition  = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                // Each debris piece inherits half of the boss's current speed.
                Level.StaticEnemyManager.debrisObjects.Add(new HumanPoliceBossDebris(0, Level.StaticEnemyManager, position + setposition, new Vector2(-20, -70), new Vector2(0, 0), 0, -0.065f, 1.0f, speed * 0.5f, 1f,1));

                //Debris2
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceBoss_debris2);
                setposition = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanPoliceBossDebris(1, Level.StaticEnemyManager, position + setposition, new Vector2(10, 0), new Vector2(0, 0), 0, +0.010f, 1.0f, speed * 0.5f, 1,1));


                //Debris3
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceBoss_debris3);
                setposition = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanPoliceBossDebris(2, Level.StaticEnemyManager, position + setposition, new Vector2(20, 70), new Vector2(0, 0), 0, -0.050f, 1.0f, speed * 0.5f, 1,1));

                debrisTimer = -9999999;
            }
            #endregion
        }
       
        /// <summary>
        /// Adds speed times dts to position, to every gear offset and to every ship module
        /// position; UpdateBoundShip then copies the truncated positions into the bound rectangles.
        /// </summary>
        private void MoveAll(float dts)
        {

            offset = speed * dts;
            position += offset;

            for (int i = 0; i < gears.Count; i++)
            {
                gears[i].position += offset;
            }

            for (int i = 0; i < ship.Count; i++) ship[i].position += offset;
        }
        /// <summary>
        /// Copies position and each module position into the matching rectangle, truncating to int.
        /// </summary>
        private void UpdateBoundShip()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            for (int i = 0; i < ship.Count; i++)
            {
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
        }


        #region LightMetods
        /// <summary>
        /// Marks gears 0 to 8 as lights and starts five looping faders from random Alpha, so the
        /// blinks are out of step.
        /// </summary>
        private void CreateLights()
        {
            lightFaders = new List<Fader>();

            lightsNumbers = new int[9];
            for (int i = 0; i < lightsNumbers.Length; i++)
            {
                lightsNumbers[i] = i;
                gears[lightsNumbers[i]].drawLevel = 999;
            }

            lightFaders = new List<Fader>();
            // Each fader starts looping, stores its base speed for SetAllSpeedPercent, and is
            // registered for Update.
            for (int i = 0; i < 5; i++)
            {
                lightFaders.Add(new Fader());
                lightFaders[i].Start(0.01f, true);
                lightFaders[i].SaveBaseSpeed();
                lightFaders[i].Alpha = Helper.Rand(0, 1);
                faders.Add(lightFaders[i]);
            }
            // Applies 0.35 to the first four faders after their base speed has been stored.
            SetLightInencity(0.35f);

        }

        /// <summary>
        /// Pairs gears 0 and 1, 2 and 3, 4 and 5, 6 and 7 on one fader each with complementary
        /// tints: Alpha 0.3 gives 0.3 to the first and 0.7 to the second, so each pair alternates.
        /// Gear 8 is not tinted here.
        /// </summary>
        private void UpdateLights()
        {

            gears[lightsNumbers[0]].color = Color.White * lightFaders[0].Alpha;
            gears[lightsNumbers[1]].color = Color.White * (1 - lightFaders[0].Alpha);
            gears[lightsNumbers[2]].color = Color.White * lightFaders[1].Alpha;
            gears[lightsNumbers[3]].color = Color.White * (1 - lightFaders[1].Alpha);
            gears[lightsNumbers[4]].color = Color.White * lightFaders[2].Alpha;
            gears[lightsNumbers[5]].color = Color.White * (1 - lightFaders[2].Alpha);
            gears[lightsNumbers[6]].color = Color.White * lightFaders[3].Alpha;
            gears[lightsNumbers[7]].color = Color.White * (1 - lightFaders[3].Alpha);

        }

        /// <summary>
        /// Passes the same value to SetAllSpeedPercent of faders 0 to 3; fader 4 keeps its base.
        /// </summary>
        private void SetLightInencity(float alpha)
        {
            lightFaders[0].SetAllSpeedPercent(alpha);
            lightFaders[1].SetAllSpeedPercent(alpha);
            lightFaders[2].SetAllSpeedPercent(alpha);
            lightFaders[3].SetAllSpeedPercent(alpha);
        }

        /// <summary>
        /// Draws light gears 0 up to the last lightsNumbers value, 8. Gears 0 to 7 use their blink
        /// tint; gear 8 is drawn twice, scaled by trustersPower and then by trustersPower times
        /// glowTrusters.Alpha, so its glow pulses and vanishes when the engines idle.
        /// </summary>
        public void DrawLights()
        {
            for (int i = 0; i <= lightsNumbers[lightsNumbers.Length - 1]; i++)
            {
                if (gears[i].isDrawable)
                    if(i<8)
                    Game1.spriteBatch.Draw(texture, gears[i].DefaultPosition + position + gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                    else
                    {
                        Game1.spriteBatch.Draw(texture, gears[i].DefaultPosition + position + gears[i].position, gears[i].source, gears[i].color * trustersPower, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                        Game1.spriteBatch.Draw(texture, gears[i].DefaultPosition + position + gears[i].position, gears[i].source, gears[i].color * (trustersPower * glowTrusters.Alpha), gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);


                    }

            }
        }
        #endregion 


        #region Gates Metods

        /// <summary>
        /// Sets up the gate and holder faders and gear indices, registering all three faders for
        /// Update.
        /// </summary>
        private void CreateGates()
        {

            gateFader1 = new Fader();
            gateFader2 = new Fader();
            gateFader2.slowSoft = true;
            faders.Add(gateFader1);
            faders.Add(gateFader2);

            // gateDistance1 is zero, so the gate offset in UpdateGates comes only from
            // gateDistance2 times gateFader2.Alpha, up to 45 units scaled.
            gateDistance1 = new Vector2(0, 0) * Game1.Scaler1600;
            gateDistance2 = new Vector2(0, 45) * Game1.Scaler1600;

            // Enum values 733 and 734 become gear indices 10 and 11.
            topGatesIndex = (733 - starter);
            btmGatesIndex = (734 - starter);

            holderDistance = new Vector2(0, 50) * Game1.Scaler1600;

            holdersFader = new Fader();
            faders.Add(holdersFader);
            holdersFader.slowSoft = true;

            //holder LLL Power
            holder1 = 763 - starter;
            // Holders are enum values 763 to 766, gear indices 40 to 43.
            holder2 = 764 - starter;
            holder3 = 765 - starter;
            holder4 = 766-starter;
        }
        private void UpdateGates(float miliseconds)
        {

            // The bottom gate moves toward positive Y and the top gate toward negative Y by the
            // same amount; at gateFader2.Alpha 0.5 each moves 22.5 units scaled.
            gears[btmGatesIndex].position = gateDistance1 * gateFader1.Alpha + gateDistance2 * gateFader2.Alpha;
            gears[topGatesIndex].position = -(gateDistance1 * gateFader1.Alpha + gateDistance2 * gateFader2.Alpha);


            // Holders alternate direction: 40 and 42 move toward negative Y, 41 and 43 toward
            // positive Y, by up to 50 units scaled.
            gears[holder1].position = -holderDistance * holdersFader.Alpha;
            gears[holder2].position =  holderDistance * holdersFader.Alpha;
            gears[holder3].position = -holderDistance * holdersFader.Alpha;
            gears[holder4].position =  holderDistance * holdersFader.Alpha;

        }

        /// <summary>
        /// Starts the gate opening after pause and the holders 1000 later, plays the motor sound,
        /// and opens the missile pad or the deputy depending on isMissile, which callers set first.
        /// </summary>
        public void OpenCannonGate(float pause)
        {
            gateFader2.Start(0.0015f);
            gateFader2.waitPause = pause;

            holdersFader.Start(0.0035f);
            holdersFader.waitPause = pause + 1000;
            AudioManager.PlayDelaySound(pause, "sfx_env_motor_movement_1");

            if (!isMissile)  deputy.Open(1250);
            if (isMissile) missile.Open(1250);

        }

        /// <summary>
        /// Holders wait pause + 1500 and the gate pause + 2500, so the holders retract before the
        /// gate shuts; the active deputy or missile pad is closed at once.
        /// </summary>
        public void CloseCannonGate(float pause)
        {
            AudioManager.PlayDelaySound(pause, "sfx_env_motor_movement_1");
            gateFader2.FadeOut(750);
            gateFader2.waitPause = pause - 0 + 2500;

            holdersFader.FadeOut(400);
            holdersFader.waitPause = pause + 1500;


            if (!isMissile) deputy.Close(0);
            if (isMissile) missile.Close(0);
        }

        #endregion

        #region Wings Metods

        /// <summary>
        /// Creates six top and six bottom wing segments with back pieces, faders, slide distances,
        /// collision boxes and lighting rectangles. The lighting list gets one top and one bottom
        /// entry per segment, at indices 2i and 2i + 1, followed by two hull boxes, 14 entries in
        /// all.
        /// </summary>
        private void CreateWings()
        {

            wingRectOffset = new Vector2(0, 15)*Game1.Scaler1600;

            topWingsIndex = new List<int>(6);
            btmWingsIndex = new List<int>(6);
            wingFaders = new List<Fader>(6);
            wingsDistance = new List<Vector2>(6);

            //create wings rects in constructor with gears

            topRects = new List<OnlyRectBoss>(6);
            btmRects = new List<OnlyRectBoss>(6);

            topWingsBackIndex = new List<int>(6);
            btmWingsBackIndex = new List<int>(6);


            for (int i = 0; i < 6; i++)
            {
                // Top segments are enum 735 to 740, indices 12 to 17; bottom ones are 741 to 746,
                // indices 18 to 23.
                topWingsIndex.Add(735 - starter + i);
                btmWingsIndex.Add(741 - starter + i);

                // Back pieces exist for segments 0 to 4 only: enum 749 to 753 on top and 754 to
                // 758 at the bottom.
                if (i > 0)
                {
                    topWingsBackIndex.Add(749 - starter + i - 1);
                    btmWingsBackIndex.Add(754 - starter + i - 1);
                }

                wingFaders.Add(new Fader());
                wingFaders[i].slowSoft = true;
                faders.Add(wingFaders[i]);

                // Each segment slides its bottom wing sprite width plus 5, scaled.
                wingsDistance.Add(new Vector2(gears[btmWingsIndex[i]].source.Width + 5, 0) * Game1.Scaler1600);

                // The OnlyRectBoss constructor multiplies this position by Game1.Scaler1600;
                // UpdateWings overwrites it every frame.
                topRects.Add(new OnlyRectBoss(position + gears[topWingsIndex[i]].DefaultPosition + wingRectOffset, gears[topWingsIndex[i]].source.Width, gears[topWingsIndex[i]].source.Height));
                btmRects.Add(new OnlyRectBoss(position + gears[btmWingsIndex[i]].DefaultPosition - wingRectOffset, gears[topWingsIndex[i]].source.Width, gears[btmWingsIndex[i]].source.Height));

                lightingsRectList.Add(new Rectangle((int)gears[topWingsIndex[i]].DefaultPosition.X, (int)(gears[topWingsIndex[i]].DefaultPosition.Y + 30 * Game1.Scaler1600), gears[topWingsIndex[i]].source.Width, gears[topWingsIndex[i]].source.Height));
                lightingsRectList.Add(new Rectangle((int)gears[btmWingsIndex[i]].DefaultPosition.X, (int)(gears[btmWingsIndex[i]].DefaultPosition.Y - 30 * Game1.Scaler1600), gears[btmWingsIndex[i]].source.Width, gears[btmWingsIndex[i]].source.Height));

            }

            // The first segment slides only 60 percent of that distance.
            wingsDistance[0] *= 0.6f;


            // Hull lighting boxes in the same local offsets as collision modules 0 and 1.
            lightingsRectList.Add(Helper.FixRect1600(new Rectangle(41, 125, 384, 188)));
            lightingsRectList.Add(Helper.FixRect1600(new Rectangle(426, 36, 198, 374)));

        }

        /// <summary>
        /// Places each wing segment at the sum of its own and all earlier slide distances, each
        /// times its fader Alpha. Example with distances 0.6d, d, d and all faders at 1: segment 2
        /// sits at 2.6d; with segment 0's fader at 0.5, every later segment moves back by 0.3d. Top
        /// and bottom segments of an index share one X offset.
        /// </summary>
        private void UpdateWings(float miliseconds)
        {
            for (int i = 0; i < topWingsIndex.Count; i++)
            {
                gears[topWingsIndex[i]].position = wingsDistance[i] * wingFaders[i].Alpha;
                gears[btmWingsIndex[i]].position = wingsDistance[i] * wingFaders[i].Alpha;

                for (int j = 0; j < i; j++)
                {
                    gears[topWingsIndex[i]].position += wingsDistance[j] * wingFaders[j].Alpha;
                    gears[btmWingsIndex[i]].position += wingsDistance[j] * wingFaders[j].Alpha;
                }

                // Each back piece trails its front segment by 1 unit scaled, placed once that
                // segment's offset is final.
                if (i > 0)
                {
                    gears[topWingsBackIndex[i - 1]].position = gears[topWingsIndex[i - 1]].position + new Vector2(1, 0) * Game1.Scaler1600;
                    gears[btmWingsBackIndex[i - 1]].position = gears[btmWingsIndex[i - 1]].position + new Vector2(1, 0) * Game1.Scaler1600;
                }

            }

            #region BoundWings Update
            // Collision boxes follow the segments: top ones inset toward positive Y, bottom ones
            // toward negative Y, by wingRectOffset.
            for (int i = 0; i < topWingsIndex.Count; i++)
            {
                topRects[i].position = position + gears[topWingsIndex[i]].DefaultPosition + wingRectOffset + gears[topWingsIndex[i]].position;
                btmRects[i].position = position + gears[btmWingsIndex[i]].DefaultPosition - wingRectOffset + gears[btmWingsIndex[i]].position;

                // With six segments i * 2 + 1 is at most 11, so both lighting entries are always
                // refreshed, stored relative to position.
                if (15 > i*2)
                {
                    Rectangle temp = lightingsRectList[i * 2];
                    temp.X = (int)(topRects[i].position.X-position.X);
                    temp.Y = (int)(topRects[i].position.Y - position.Y);
                    lightingsRectList[i * 2] = temp;

                }
                if (15 > i * 2+1)
                {
                    Rectangle temp = lightingsRectList[i * 2 + 1];
                    temp.X = (int)(btmRects[i].position.X - position.X);
                    temp.Y = (int)(btmRects[i].position.Y - position.Y);
                    lightingsRectList[i * 2+1] = temp;

                }

                // leftRect is false only while the segment's fader is exactly 1, that is fully
                // open.
                if (wingFaders[i].Alpha == 1)
                {
                    topRects[i].leftRect = false;
                    btmRects[i].leftRect = false;
                }
                else
                {

                    topRects[i].leftRect = true;
                    btmRects[i].leftRect = true;
                }

            }
            #endregion   
        }

        /// <summary>
        /// Opens from the outermost segment inward: segment 5 waits pause and segment 0 waits pause
        /// + 1250, in steps of 250; the generators start 750 later.
        /// </summary>
        public void OpenWings(float pause)
        {

            for (int i = 0; i < wingFaders.Count; i++)
            {
                wingFaders[wingFaders.Count - 1 - i].Start(0.001f);
                wingFaders[wingFaders.Count - 1 - i].waitPause = 250 * i + pause;
            }
            AudioManager.PlayDelaySound(pause, "sfx_env_motor_movement_4");
            StartGenerators(750);
        }
        /// <summary>
        /// Closes from segment 0 outward in steps of 250 and stops every generator at once.
        /// </summary>
        public void CloseWings(float pause)
        {
            for (int i = 0; i < wingFaders.Count; i++)
            {
                wingFaders[i].FadeOut(500);
                wingFaders[i].waitPause = 250 * i + pause;
            }
            AudioManager.PlayDelaySound(pause, "sfx_env_motor_movement_4");
            StopGenerators();
        }

        #endregion

        #region Generator Metods

        /// <summary>
        /// Lays out five top and five bottom generators, creates ten PoliceBossGenerator objects
        /// with ids 0 to 9, and adds them to allGenerators and the enemy manager.
        /// </summary>
        private void CreateGenerators()
        {
            topGenerators = new List<PoliceBossGenerator>();
            btmGenerators = new List<PoliceBossGenerator>();
            allGenerators = new List<PoliceBossGenerator>();


            topGeneratorsPositions = new List<Vector2>();
            btmGeneratorsPositions = new List<Vector2>();

            float hop = 61;

            // X grows by hop per entry because Count is read before each Add: 492, 553, 614, 675,
            // 736. Top Y steps toward negative Y and bottom Y toward positive Y.
            topGeneratorsPositions.Add(new Vector2(492 + topGeneratorsPositions.Count * hop, 235) * Game1.Scaler1600);
            topGeneratorsPositions.Add(new Vector2(492 + topGeneratorsPositions.Count * hop, 225) * Game1.Scaler1600);
            topGeneratorsPositions.Add(new Vector2(492 + topGeneratorsPositions.Count * hop, 215) * Game1.Scaler1600);
            topGeneratorsPositions.Add(new Vector2(492 + topGeneratorsPositions.Count * hop, 205) * Game1.Scaler1600);
            topGeneratorsPositions.Add(new Vector2(492 + topGeneratorsPositions.Count * hop, 195) * Game1.Scaler1600);

            btmGeneratorsPositions.Add(new Vector2(492 + btmGeneratorsPositions.Count * hop, 595) * Game1.Scaler1600);
            btmGeneratorsPositions.Add(new Vector2(492 + btmGeneratorsPositions.Count * hop, 605) * Game1.Scaler1600);
            btmGeneratorsPositions.Add(new Vector2(492 + btmGeneratorsPositions.Count * hop, 615) * Game1.Scaler1600);
            btmGeneratorsPositions.Add(new Vector2(492 + btmGeneratorsPositions.Count * hop, 625) * Game1.Scaler1600);
            btmGeneratorsPositions.Add(new Vector2(492 + btmGeneratorsPositions.Count * hop, 635) * Game1.Scaler1600);


            // Example: top generator 0 becomes (492 - 385, 235 - 148) = (107, 87) and bottom
            // generator 0 becomes (107, 595 - 95 - 148) = (107, 352), both times Scaler1600.
            for (int i = 0; i < btmGeneratorsPositions.Count; i++)
            {

                topGeneratorsPositions[i] -= fixerV;
                btmGeneratorsPositions[i] -= new Vector2(0, 95) * Game1.Scaler1600 + fixerV;
            }

            for (int i = 0; i < topGeneratorsPositions.Count; i++)
            {
                if (i != 4)
                {
                    // The vector argument is the Y distance to the fifth generator of the same
                    // row; for top generator 0 it is -(235 - 195) = -40 units scaled. Only the
                    // fifth top generator gets true as its fourth argument.
                    topGenerators.Add(new PoliceBossGenerator(topGeneratorsPositions[i] + position, 1, false, false, new Vector2(0, -(topGeneratorsPositions[i].Y - topGeneratorsPositions[4].Y)),this,i,this));
                    btmGenerators.Add(new PoliceBossGenerator(btmGeneratorsPositions[i] + position, 1, true, false, new Vector2(0, -(btmGeneratorsPositions[i].Y - btmGeneratorsPositions[4].Y)),this,i+5,this));

                }
                else
                {
                    topGenerators.Add(new PoliceBossGenerator(topGeneratorsPositions[i] + position, 1, false, true, new Vector2(0, -(topGeneratorsPositions[i].Y - topGeneratorsPositions[4].Y)), this,i,this));
                    btmGenerators.Add(new PoliceBossGenerator(btmGeneratorsPositions[i] + position, 1, true, false, new Vector2(0, -(btmGeneratorsPositions[i].Y - btmGeneratorsPositions[4].Y)), this,i+5,this));
                }
                // allGenerators interleaves top and bottom entries, ten in total.
                allGenerators.Add(topGenerators[i]);
                allGenerators.Add(btmGenerators[i]);
                Level.StaticEnemyManager.enemies.Add(topGenerators[i]);
                Level.StaticEnemyManager.enemies.Add(btmGenerators[i]);
            }
        }

        private void StopGenerators()
        {
            for (int i = 0; i < allGenerators.Count; i++)
            {
                allGenerators[i].StopGenerator();
            }
        }
        /// <summary>
        /// Each column starts 150 after the previous one; top and bottom of a column start
        /// together.
        /// </summary>
        private void StartGenerators(float pause)
        {
            for (int i = 0; i < topGenerators.Count; i++)
            {
                topGenerators[i].StartGenerator(pause + 150 * i);
                btmGenerators[i].StartGenerator(pause + 150 * i);
            }
        }

        /// <summary>
        /// Re-anchors every generator to position plus its offset and updates it with the
        /// milliseconds field and the boss speed.
        /// </summary>
        private void UpdateGenerators()
        {

            for (int i = 0; i < topGeneratorsPositions.Count; i++)
            {
                topGenerators[i].Position = position + topGeneratorsPositions[i];
                btmGenerators[i].Position = position + btmGeneratorsPositions[i];

                topGenerators[i].UpdateAllTime(miliseconds, speed);
                btmGenerators[i].UpdateAllTime(miliseconds, speed);


            }

        }

        public void DrawGenerators()
        {
            for (int i = 0; i < topGeneratorsPositions.Count; i++)
            {
                topGenerators[i].DrawBoss0();
                btmGenerators[i].DrawBoss0();
            }
        }

        public void DrawGeneratorsLights()
        {
            for (int i = 0; i < topGeneratorsPositions.Count; i++)
            {
                topGenerators[i].DrawLights();
                btmGenerators[i].DrawLights();
            }
        }

        #endregion

        #region MiniCannonMetods
        /// <summary>
        /// The top cannon at (480, 315) minus fixerV gives (95, 167) and the bottom one, 100
        /// further, gives (95, 267), both scaled.
        /// </summary>
        private void CreateSmallCannons()
        {
            topMiniCannonPos = new Vector2(480, 315) * Game1.Scaler1600;
            btmMiniCannonPos = topMiniCannonPos + new Vector2(0, 100) * Game1.Scaler1600;

            topMiniCannonPos -= fixerV;
            btmMiniCannonPos -= fixerV;

            topMiniCannon = new PoliceBossMiniCannon(topMiniCannonPos + position, false);
            btmMiniCannon = new PoliceBossMiniCannon(btmMiniCannonPos + position, true);
        }

        /// <summary>
        /// Each cannon updates before being moved to the new position.
        /// </summary>
        private void UpdateSmallCannons(float miliseconds)
        {
            topMiniCannon.Update(miliseconds);
            btmMiniCannon.Update(miliseconds);

            topMiniCannon.position = position + topMiniCannonPos;
            btmMiniCannon.position = position + btmMiniCannonPos;


        }

        public void DrawSmallCannons()
        {
            topMiniCannon.Draw();
            btmMiniCannon.Draw();
        }
        #endregion

        #region Deputy Metods

        private void DeputyCreate()
        {
            deputyPos = new Vector2(180, 223) * Game1.Scaler1600;
            deputy = new PoliceBossDeputy(deputyPos + position);
        }
        /// <summary>
        /// The deputy updates only while the missile pad is inactive but always stays at its
        /// anchor.
        /// </summary>
        private void DeputyUpdate(float miliseconds)
        {
            if(!isMissile)  deputy.Update(miliseconds);
            deputy.position = deputyPos + position;
        }

        public void DeputyDraw0()
        {
            if (!isMissile) deputy.Draw0();
        }
        public void DeputyDraw1()
        {
            if (!isMissile) deputy.Draw1();
        }
        public void DeputyDrawShadow()
        {
            if (!isMissile) deputy.DrawShadow();
        }
        #endregion

        #region Police Car Metods

        /// <summary>
        /// Resets the car script so the next STATE1 replays it from the start.
        /// </summary>
        private void PoliceCarStop()
        {
            pctimer = 0;
            pcIndex = 0;

        }
        /// <summary>
        /// Spawns police cars in pairs at fixed screen coordinates on a timeline: step 0 waits 1.5
        /// seconds, step 1 spawns at once, later pairs follow every 1.5 seconds except a 4 second
        /// gap before step 4, and step 7 ends the script. Pairs appear near 1.5, 3, 4.5, 8.5, 10
        /// and 11.5 seconds.
        /// </summary>
        private void PoliceCarGo(float dts)
        {

            pctimer += dts;
            switch (pcIndex)
            {
                case 0:
                    {
                        if (pctimer > 1.5f)
                        {
                            // Subtracting the wait instead of zeroing keeps the extra time, so the
                            // timeline does not drift with frame length.
                            pctimer -= 1.5f;
                            pcIndex++;
                        }
                    } break;
                case 1:
                    {
                        Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1300, 500), new Vector2(-500, 0), 0, 3));
                        Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1400, 600), new Vector2(-500, 0), 0, 4));
                        pcIndex++;
                    } break;
                case 2:
                    {
                        if (pctimer > 1.5f)
                        {
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1300, 450), new Vector2(-400, 0), 0, 4));
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1400, 550), new Vector2(-400, 0), 0, 3));

                            pctimer -= 1.5f;
                            pcIndex++;
                        }
                    } break;
                case 3:
                    {
                        if (pctimer > 1.5f)
                        {
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1300, 500), new Vector2(-300, 0), 0, 3));
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1400, 600), new Vector2(-300, 0), 0, 4));
                            pctimer -= 1.5f;
                            pcIndex++;
                        }
                    } break;

                case 4:
                    {
                        if (pctimer > 4)
                        {
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1300, 50), new Vector2(-400, 0), 0, 3));
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1400, 150), new Vector2(-400, 0), 0, 4));
                            pctimer -= 4;
                            pcIndex++;
                        }
                    } break;
                case 5:
                    {
                        if (pctimer > 1.5f)
                        {
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1300, 150), new Vector2(-300, 0), 0, 4));
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1400, 250), new Vector2(-300, 0), 0, 3));

                            pctimer -= 1.5f;
                            pcIndex++;
                        }
                    } break;
                case 6:
                    {
                        if (pctimer > 1.5f)
                        {
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1300, 50), new Vector2(-300, 0), 0, 3));
                            Level.StaticEnemyManager.enemies.Add(new HumanPoliceCar(Level.StaticBulletManager, new Vector2(1400, 150), new Vector2(-300, 0), 0, 4));
                            pctimer -= 1.5f;
                            pcIndex++;
                        }
                    } break;

                case 7:
                    {
                    } break;
            }
        }
        #endregion



        #region various
        /// <summary>
        /// Runs every STATE2 frame: step 0 selects the deputy, opens the cannon gate and starts
        /// shooting once, step 1 waits, and step 2, reached when STATE2 starts its return move,
        /// keeps the deputy pre-closing and not shooting.
        /// </summary>
        private void CannonGo(float dts)
        {

            switch (canIndex)
            {
                case 0:
                    {
                        isMissile = false;
                        OpenCannonGate(0);
                        deputy.isShooting = true;
                        canIndex++;
                    } break;
                case 1:
                    {

                    } break;
                case 2:
                    {
                        deputy.isPreClosing = true;
                        deputy.isShooting = false;
                    } break;
            }
        }
        #endregion

        #region MissilePad
        /// <summary>
        /// Anchors the missile pad at (170, 155) scaled from position.
        /// </summary>
        private void MissileCreate()
        {
            missilePos = new Vector2(170, 155) * Game1.Scaler1600;
            missile = new PoliceBossMissilePad(missilePos + position);
            isMissile = true;
        }
        /// <summary>
        /// While the missile pad is active it updates and the four holder sprites are hidden; its
        /// position follows the boss either way.
        /// </summary>
        private void MissileUpdate(float miliseconds)
        {
            if(isMissile)
            {
                missile.Update(miliseconds);

                gears[holder1].isDrawable = false;
                gears[holder2].isDrawable = false;
                gears[holder3].isDrawable = false;
                gears[holder4].isDrawable = false;


              
            }
            missile.position = missilePos + position;

        }

        public void MissileDraw0()
        {
            if (isMissile) missile.Draw0();
        }
        public void MissileDraw1()
        {
            if (isMissile) missile.Draw1();

        }
        public void MissileDrawShadow()
        {
            if (isMissile) missile.DrawShadow();
        }
        #endregion


        #region Trusters

        /// <summary>
        /// Builds three flame sprites from enum 771 to 773 with looping faders and nine particle
        /// emitters at fixed offsets; trustersPower starts at 1.
        /// </summary>
        private void CreateTrusters()
        {
            trustersPower = 1;
            trusters = new List<BaseEf>();
            trustersPos = new List<Vector2>();
            sizes = new List<float>();
            trustersGears = new List<ShipGears>();

            int index = 771;
            for (int i = 0; i < 3; i++)
            {
                trustersGears.Add(new ShipGears());
                // Enum 771 to 773 also lies inside the starter to ender range, so the same sources
                // are loaded among the gears.
                trustersGears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i +index));

                // Origin at the left edge and mid height, so horizontal scaling in DrawTrusters
                // stretches the flame away from that edge.
                trustersGears[i].origin.X = 0;
                trustersGears[i].origin.Y = trustersGears[i].source.Height / 2f;

                trustersGears[i].vectorScale = new Vector2(1, 1) * Game1.Scaler1600;
            }

            int ti = 0;
            trustersGears[ti].fader = new Fader();
            // The last two Start arguments are 0.95 and 1 here and Alpha is preset inside that
            // span; the first fader of flame 1 uses 0.75 instead.
            trustersGears[ti].fader.Start(0.002f, true, 0,0,0.95f,1);
            trustersGears[ti].fader.Alpha = 0.95f;

            trustersGears[ti].fader2 = new Fader();
            trustersGears[ti].fader2.Start(0.002f, true, 0, 0, 0.95f, 1);
            trustersGears[ti].fader2.Alpha = 0.95f;

            ti = 1;
            trustersGears[ti].fader = new Fader();
            trustersGears[ti].fader.Start(0.002f, true, 0, 0, 0.75f, 1);
            trustersGears[ti].fader.Alpha = 1f;

            trustersGears[ti].fader2 = new Fader();
            trustersGears[ti].fader2.Start(0.002f, true, 0, 0, 0.95f, 1);
            trustersGears[ti].fader2.Alpha = 1;

            ti = 2;
            trustersGears[ti].fader = new Fader();
            trustersGears[ti].fader.Start(0.005f, true, 0, 0, 0.95f, 1);
            trustersGears[ti].fader.Alpha = 0.975f;

            trustersGears[ti].fader2 = new Fader();
            trustersGears[ti].fader2.Start(0.005f, true, 0, 0, 0.95f, 1);
            trustersGears[ti].fader2.Alpha = 0.975f;

            for (int i = 0; i < 3; i++)
            {
                faders.Add(trustersGears[i].fader);
                faders.Add(trustersGears[i].fader2);

            }
            // Flames 1 and 2 sit 50 units right of flame 0, all relative to enginesPos.
            trustersGears[2].DefaultPosition = new Vector2(50, 0) * Game1.Scaler1600;
            trustersGears[1].DefaultPosition = new Vector2(50, 0) * Game1.Scaler1600;
            trustersGears[0].DefaultPosition = new Vector2(0, 0) * Game1.Scaler1600;


            #region PopPosition

            trustersPos.Add(new Vector2(622, 104) * Game1.Scaler1600);
            sizes.Add(35);

            trustersPos.Add(new Vector2(636, 126) * Game1.Scaler1600);
            sizes.Add(55);

            trustersPos.Add(new Vector2(639, 155) * Game1.Scaler1600);
            sizes.Add(25);

            glowTrusters = new Fader();
            faders.Add(glowTrusters);
            glowTrusters.Start(0.005f, true, 0, 0, 0.85f, 1);

            trustersPos.Add(new Vector2(641, 287) * Game1.Scaler1600);
            sizes.Add(25);

            trustersPos.Add(new Vector2(637, 317) * Game1.Scaler1600);
            sizes.Add(55);

            trustersPos.Add(new Vector2(618, 342) * Game1.Scaler1600);
            sizes.Add(35);
            
            #endregion

             #region BotomPosition

            trustersPos.Add(new Vector2(617, 219) * Game1.Scaler1600);
            sizes.Add(65);

            trustersPos.Add(new Vector2(607, 195) * Game1.Scaler1600);
            sizes.Add(55);

            trustersPos.Add(new Vector2(607, 243) * Game1.Scaler1600);
            sizes.Add(55);
            
            #endregion


            // Emitters 0 to 4 use RobotEngine and 5 to 8 RobotEngineBig; GetLastCreated must
            // directly follow CreateEffect to pick up the emitter just made.
            for (int i = 0; i < trustersPos.Count; i++)
            {
                if(i<5)                
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, position + trustersPos[i],sizes[i],Color.Gold);
                else
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineBig, position + trustersPos[i],sizes[i],Color.Gold);

                trusters.Add(Game1.effectManager.GetLastCreated());
                trusters[i].SetLayerDepth(0);

            }
        }

        /// <summary>
        /// Moves each emitter with the boss and sets its power to trustersPower.
        /// </summary>
        private void UpdateTrusters()
        {

           
                for (int i = 0; i < trusters.Count; i++)
                {
                    trusters[i].SetParticlesPosition(position + trustersPos[i]);
                    trusters[i].SetPower(trustersPower);
                }

           
        }

       
        /// <summary>
        /// Ends the caller's sprite batch, draws the three flames additively, then begins a new
        /// deferred alpha-blended batch, so it must be called between Begin and End and any earlier
        /// batch settings are replaced.
        /// </summary>
        public void DrawTrusters()
        {
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            for (int i = 0; i < 3; i++)
            {
                {
						// Flame length follows fader2 and height is fixed at 1.125 scaled.
						trustersGears[i].vectorScale.X = Game1.Scaler1600*trustersGears[i].fader2.Alpha;
						trustersGears[i].vectorScale.Y = Game1.Scaler1600*1.125f;
                    // Opacity and size both follow trustersPower: at power 0.5 a flame has half
                    // its fader opacity and 0.75 of its size; at 0 it is invisible at half size.
                    Game1.spriteBatch.Draw(texture, enginesPos + trustersGears[i].DefaultPosition + position + trustersGears[i].position, trustersGears[i].source, trustersGears[i].color * (trustersGears[i].fader.Alpha * trustersPower * DrawAllFader.Alpha), 0, trustersGears[i].origin, trustersGears[i].vectorScale * (0.5f + 0.5f*trustersPower), spriteEffect, 0);
                }
              }
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }
        #endregion
        #region Damages

        /// <summary>
        /// Loads ten damage overlays from enum 799 to 808, each with its own registered fader.
        /// </summary>
        private void CreateDamages()
        {
            int start = 799;


            damages = new List<ShipGears>();

            for (int i = 0; i < 10; i++)
            {
                damages.Add(new ShipGears());
                damages[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + start));
                damages[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                damages[i].origin = BasicLevelTexture.GetLastOrigin;
                damages[i].rotation = BasicLevelTexture.GetLastRotation;
                damages[i].drawLevel = 0;
                damages[i].fader = new Fader();
                faders.Add(damages[i].fader);
            }

        }

        /// <summary>
        /// Draws only overlays whose fader Alpha is above 0, with opacity also scaled by
        /// DrawAllFader.
        /// </summary>
        public void DrawDamages()
        {
            for (int i = 0; i < damages.Count; i++)
            {
                if (damages[i].fader.Alpha > 0)
                    Game1.spriteBatch.Draw(texture, damages[i].DefaultPosition + position, damages[i].source, Color.White * (damages[i].fader.Alpha* DrawAllFader.Alpha), 0, damages[i].origin, Scale, spriteEffect, 0);
            }
        }
        #endregion
        /// <summary>
        /// Picks the next attack corner and starts both movers. Phase 0 picks the top or bottom Y
        /// target from the player's Y against half the screen height, at X 850. Phases 3 and 4 go
        /// to the opposite Y, at X 500 when the player is at or left of 500 units, else 850; phases
        /// 1 and 2 go to the opposite Y at X 850. Example: player low at x 300 gives bottom-850,
        /// top-500, bottom-850.
        /// </summary>
        private void CannonMovePhase()
        {
            if (cannonPhaseMove == 0)
            {
                moverX.StartMover(0, position.X, 850 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);

                if(Level.playerCopy.position.Y <= Game1.Height/2f)
                {
                    moverY.StartMover(0, position.Y, 20 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    cannonPhaseMove = 3;

                }
                else
                {
                    moverY.StartMover(0, position.Y, 420 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    cannonPhaseMove = 4;
                }
            }
            else if (cannonPhaseMove == 1)
            {
                moverX.StartMover(0, position.X, 850 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                moverY.StartMover(0, position.Y, 420 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                cannonPhaseMove = 4;
            }
            else if (cannonPhaseMove == 2)
            {
                moverX.StartMover(0, position.X, 850 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                moverY.StartMover(0, position.Y, 20 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                cannonPhaseMove = 3;
            }

            else if (cannonPhaseMove == 3)
            {
                if(Level.playerCopy.position.X <= 500*Game1.SCALE)
                {
                    moverX.StartMover(0, position.X, 500 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    moverY.StartMover(0, position.Y, 420 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    cannonPhaseMove = 2;

                }
                else
                {
                    moverX.StartMover(0, position.X, 850 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    moverY.StartMover(0, position.Y, 420 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    cannonPhaseMove = 4;
                }
            }
            else if (cannonPhaseMove == 4)
            {
                if (Level.playerCopy.position.X <= 500 * Game1.SCALE)
                {
                    moverX.StartMover(0, position.X, 500 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    moverY.StartMover(0, position.Y, 20 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    
                    cannonPhaseMove = 1;

                }
                else
                {
                    moverX.StartMover(0, position.X, 850 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    moverY.StartMover(0, position.Y, 20 * Game1.SCALE, 100 * Game1.SCALE, 500 * Game1.SCALE);
                    cannonPhaseMove = 3;
                }
            }
        }


        /// <summary>
        /// Every full second fires five electro bullets toward negative Y from offsets x 100 to 300
        /// in steps of 50 at y 80; these offsets are not scaled.
        /// </summary>
        private void GeneratorFontain(float dts)
        {
            bullettimer += dts;

            if (bullettimer >= 1)
            {

                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet,
                   position + new Vector2(100, 80), new Vector2(0, -400 * Game1.SCALE), new Vector2(-30, 10),
                   Game1.Ownership.Enemy, 15 * Game1.SCALE, 10f, 1, new Color(255, 20, 20));

                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet,
                  position + new Vector2(150, 80), new Vector2(0, -400 * Game1.SCALE), new Vector2(-30, 10),
                  Game1.Ownership.Enemy, 15 * Game1.SCALE, 10f, 1, new Color(255, 20, 20));

                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet,
                   position + new Vector2(200, 80), new Vector2(0, -400 * Game1.SCALE), new Vector2(-30, 10),
                   Game1.Ownership.Enemy, 15 * Game1.SCALE, 10f, 1, new Color(255, 20, 20));

                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet,
                  position + new Vector2(250, 80), new Vector2(0, -400 * Game1.SCALE), new Vector2(-30, 10),
                  Game1.Ownership.Enemy, 15 * Game1.SCALE, 10f, 1, new Color(255, 20, 20));

                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet,
                  position + new Vector2(300, 80), new Vector2(0, -400 * Game1.SCALE), new Vector2(-30, 10),
                  Game1.Ownership.Enemy, 15 * Game1.SCALE, 10f, 1, new Color(255, 20, 20));


                // Subtracting 1 keeps the remainder so volleys stay one second apart.
                bullettimer -= 1;
            }

        }
        /// <summary>
        /// Collision box for one wing segment: stores a position and a size and builds the
        /// rectangle on request.
        /// </summary>
        private class OnlyRectBoss
        {
            public Rectangle BoundRectLeft;

            public Vector2 position;
            /// <summary>
            /// Set by UpdateWings: false only while the segment is fully open.
            /// </summary>
            public bool leftRect;

            private Rectangle r;

            public OnlyRectBoss(Vector2 position, int w, int h)
            {
                // Both the initial position and the size are multiplied by Game1.Scaler1600.
                this.position = position * Game1.Scaler1600;
                this.leftRect = true;

                BoundRectLeft.X = 0;
                BoundRectLeft.Y = 0;
                BoundRectLeft.Width = (int)(w * Game1.Scaler1600);
                BoundRectLeft.Height = (int)(h * Game1.Scaler1600);

            }

            /// <summary>
            /// Rebuilds the reused field r from the truncated position and stored size; Rectangle
            /// is a struct, so callers receive a copy.
            /// </summary>
            public Rectangle GetCollisonRect()
            {
                r.X = (int)position.X;
                r.Y = (int)position.Y;
                r.Width = BoundRectLeft.Width;
                r.Height = BoundRectLeft.Height;

                return r;
            }
        }



    }

}
