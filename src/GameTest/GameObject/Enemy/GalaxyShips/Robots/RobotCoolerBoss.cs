/*
 * Runs a multi-part boss: a main body and two side sections, each a hit zone in ship, drawn from
 * 14 atlas sprites in gears that all move with the body. Update drives a timed cycle through
 * boolean stage flags: a wait, a main-cannon fight with two rotating lasers, the side sections
 * sliding out with armor on and rockets firing while the cooler faders drive heat and steam, then
 * a slide back that either repeats or, after maxiteration cycles, sends the boss off to the left.
 * DiePart marks a section destroyed and starts a short delay; Update ends that delay by hiding the
 * section's sprites and spawning CoolerDebris, and losing both sides forces the main body's
 * destruction. Effects created on the first Update are kept in efList so every death method can
 * stop them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Bullets;
using GameTest.GameObject.Weapons;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Enemy.ComplexEnemies;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using GameTest.GameObject.Enemy.PartEnemies;
using GameTest.AudioPlayer;
using GameTest.GameObject.Enemy.SupportEnemy;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// Hit zones are the three PartModule entries in ship: index 0 is the main body and moves with
    /// position, index 1 is the bottom side and follows gears[1], index 2 is the top side and
    /// follows gears[2].
    /// </summary>
    class RobotCoolerBoss : PartEnemy
    {
        /// Game Objects
        private SpriteEffects spriteEffect = SpriteEffects.None;
        /// <summary>
        /// Debris pieces and the end-of-level InfoSystemShip are added through this manager's
        /// lists.
        /// </summary>
        private EnemyManager manager;
        /// <summary>
        /// Holds 14 sprite pieces loaded in the constructor. The code uses them this way: 1 and 4
        /// are the bottom section, 2 and 3 the top section, 5 and 6 anchor the lasers, 9 and 11
        /// spin, 12 anchors body effects and debris, and 13 carries the light glow.
        /// </summary>
        private List<ShipGears> gears;
        private ColorHealth colorHealth;
        /// <summary>
        /// Weighted sum of starting health: 400 + 400 + 0.01 * 5000 = 850. Update divides the same
        /// weighted sum of current health by it, so full health gives 1.0 for the gears[11] health
        /// colour.
        /// </summary>
        private float maxHealth;
        /// <summary>
        /// Speed magnitude that MainGunShoot multiplies by the cosine and sine of each firing
        /// angle.
        /// </summary>
        private float maxspeed = 250f * Game1.SCALE;
        private float maxspeedmg = 200f * Game1.SCALE;
        /// <summary>
        /// World position of the main cannon, taken from the atlas placement in the constructor.
        /// After that it changes only in MoveShipC, which shifts it by the same step as position.
        /// </summary>
        private Vector2 maincannonPos;
        /// <summary>
        /// Counts seconds spent in state1. Once it passes 1, every later state1 frame calls the
        /// cannon pattern chosen by shootpattern.
        /// </summary>
        private float shoottime;
        /// <summary>
        /// 0 selects MainGunShoot, 1 selects MainGunShoot1, any other value selects MainGunShoot2.
        /// It advances modulo 3 on each state1 to state2 switch, so the patterns rotate 0, 1, 2, 0.
        /// </summary>
        private int shootpattern; 
        /// <summary>
        /// Scratch velocity shared by MainGunShoot and MachineGunWork; each of them writes the
        /// components it needs before firing.
        /// </summary>
        private Vector2 bulletspeed;

        /// <summary>
        /// Both lasers are created on the first Update, not in the constructor, and are then moved
        /// to gears[5] and gears[6] every state1 frame.
        /// </summary>
        private Weapon weapon1;
        private Weapon weapon2;
        /// <summary>
        /// Cached copies that GetMachineGunPos1 and GetMachineGunPos2 refresh from the gear
        /// positions before returning them.
        /// </summary>
        private Vector2 machineGunPos1;
        private Vector2 machineGunPos2;

        // Работа пулемётов
        private float machineguntimer;
        /// <summary>
        /// True means the next MachineGunWork call fires a rocket pair. It turns false right after
        /// firing and true again once machineguntimer passes 2.5.
        /// </summary>
        private bool machinegunready = true;
        /// <summary>
        /// Rocket muzzle offsets, set in the constructor as design numbers times Scale and added to
        /// gears[2] (top) or gears[1] (bottom).
        /// </summary>
        private Vector2 topgunPosoffset;
        private Vector2 btmgunPosoffset;

        // Шестернё
        private Vector2 controlPos1;
        private Vector2 controlPos2;
        private Vector2 controlPos3;
        private Vector2 controlPos4;
        //Оффсет зон
        private int offsetmainX;
        private int offsetmainY;
        private int offsetbtmX;
        private int offsetbtmY;
        private int offsettopX;
        private int offsettopY;

        // Этапы боя
        private bool state0;                                                 //Ожидание на экране
        private bool state1;                                                 //Основной бой
        private bool state2;                                                 //Перезарядка одной из сторон
        private bool state3;                                                 //Воостановление брони
        private bool state4;                                                 //Фейзавт, ухлестывай задь
        /// <summary>
        /// Set by DiePart once both sides are destroyed. It makes state3 always return to state1,
        /// and Update then destroys the main body 3 timestate units into state1, or 2 units into
        /// state4.
        /// </summary>
        private bool statewithoutradiator;                                   // Если уничтожен второй радиатор
        /// <summary>
        /// Set when the matching side is destroyed. After that MachineGunWork stops firing from
        /// that side and Draw leaves it out of the flash list.
        /// </summary>
        private bool topradiator;
        private bool btmradiator;
        // Работа таймера
        private float timestate;       
        /// <summary>
        /// Counts finished state3 cycles. With maxiteration 2, the second cycle raises it to 2,
        /// which is not below 2, so the boss moves to state4 instead of state1.
        /// </summary>
        private int iteration;                                              //Кол-во повторения цикла (Без вывода второго состояния)
        private int maxiteration;

        //куча всякого FX
        private Fader lightsGlowFader;
        /// <summary>
        /// Its alpha is passed to both hot-air effects as power; state2 starts it and the end of
        /// state3 stops it.
        /// </summary>
        private FaderS faderDis;
        /// <summary>
        /// Cooling level of the bottom side (1) and top side (2): alpha 1 means cool. Update treats
        /// 1 - alpha as that side's heat.
        /// </summary>
        private FaderS coolingFader1;
        private FaderS coolingFader2;
        /// <summary>
        /// Looping fader whose alpha scales gears[8] in Draw; its fadeSpeed grows with nagretost.
        /// </summary>
        private FaderS sliderCircle;
        /// <summary>
        /// Heat from 0 to 1, with each side giving up to 0.5 and a destroyed side always giving
        /// 0.5. Example: both sides alive, coolingFader1 at 0.2 and coolingFader2 at 1 gives 0.8 *
        /// 0.5 + 0 = 0.4.
        /// </summary>
        private float nagretost;
        bool Start = true;

        //Scoare
        Game1.EnemyScore radiatorScore;

        //Частицы
        //пар от соплов
        private ParticleSystem.ParticleSys.BaseEf hotAirTop;
        private ParticleSystem.ParticleSys.BaseEf hotAirBtm;
        // Пар от труб
        private BaseEf steam1Btm;
        private BaseEf steam2Btm;
        private BaseEf steam1Top;
        private BaseEf steam2Top;
        //дым
        private BaseEf smokeTop;
        private BaseEf smokeBtm;
        //дымок сзади
        private BaseEf engineTop;
        private BaseEf engineBtm;
        // Также
        private bool endLevel;
        /// <summary>
        /// Timers and phase counter shared by all three cannon pattern methods. The state1 to
        /// state2 switch resets them, so the next pattern starts at phase 0 with an empty timer.
        /// </summary>
        private float shootTime = 0f;
        private float pauseTime = 0f;
        private int phase = 0;
        /// <summary>
        /// Passed unchanged to every cannon bullet the pattern methods create.
        /// </summary>
        private int bd = 4;
        /// <summary>
        /// Every effect this boss creates and keeps a handle to is added here, so the three death
        /// methods can stop it and call Die(500) on it.
        /// </summary>
        private List<ParticleSystem.ParticleSys.BaseEf> efList = new List<BaseEf>();
        private Color bulletColor = new Color(75, 181, 255);

        /// <summary>
        /// Latch that starts the cooling faders only once per state2; it is cleared when state2
        /// ends.
        /// </summary>
        bool cooling = false;
        /// <summary>
        /// Latch for entering state1: the first state1 frame resets both cooling faders, and the
        /// latch is cleared again when state1 ends.
        /// </summary>
        bool shooting = false;
        /// <summary>
        /// Updated every frame; whenever its alpha is above zero, Draw adds an additive highlight
        /// of gears[1].
        /// </summary>
        private Fader btmFader;
        /// <summary>
        /// Set by DiePart when a section is destroyed. During the delay that follows, the section
        /// keeps drawing while its chain effect runs; when the delay ends, Update hides it and
        /// spawns debris.
        /// </summary>
        bool zombieTop = false;
        bool zombieBtm = false;
        bool zombieMain = false;
        float zombieTopTimer = 0f;
        float zombieBtmTimer = 0f;
        float zombieMainTimer = 0f;
        /// <summary>
        /// Offsets and velocities in 1600-wide design units, converted to the current resolution by
        /// Scaler1600.
        /// </summary>
        private Vector2 rocketShootTop = new Vector2(49, 10) * Game1.Scaler1600;
        private Vector2 rocketShootBtm = new Vector2(42, 170) * Game1.Scaler1600;
        /// <summary>
        /// Acceleration passed to every RobotRocketLong rocket.
        /// </summary>
        private Vector2 bulletAccel = new Vector2(-250, 0) * Game1.Scaler1600;
        private Vector2 smokeSpeedTop = new Vector2(66, 0) * Game1.Scaler1600;
        private Vector2 smokeSpeedBtm = new Vector2(66, 0) * Game1.Scaler1600;
        private Vector2 topLight1 = new Vector2(31, 9) * Game1.Scaler1600;
        private Vector2 btmLight1 = new Vector2(31, 172) * Game1.Scaler1600;
        /// <summary>
        /// In screen coordinates y grows downward, so accelUp (positive y) pulls bullets toward the
        /// bottom of the screen and accelDown pulls them toward the top. The patterns pair
        /// upward-moving bullets with accelUp and downward-moving ones with accelDown, so both
        /// curve back toward the centre line.
        /// </summary>
        Vector2 accelZero = new Vector2(0f, 0f);
        Vector2 accelUp = new Vector2(0f, 200f * Game1.SCALE);
        /// <summary>
        /// Left unset here; the constructor derives it as the negation of accelUp.
        /// </summary>
        Vector2 accelDown;
        /// <summary>
        /// Smaller vertical acceleration used by the MainGunShoot1 phase 1 fans.
        /// </summary>
        Vector2 accelTwo = new Vector2(0f, 60f * Game1.SCALE);

        // пар из кулера
        private Vector2 steam1BtmOffset;
        private Vector2 HotAirBtmOffset;
        private Vector2 steamPshikTopOffset;
        private Vector2 smokeBtmOffset;
        private Vector2 steam1TopOffset;
        private Vector2 HotAirTopOffset;
        private Vector2 steamPshikBtmOffset;
        private Vector2 smokeTopOffset;
        // Мотор сзади
        private Vector2 engineTopPos;
        private Vector2 engineBtmPos;

        //Chains
        BasicChain chainBtm;
        BasicChain chainTop;
        BasicChain chainMain;

        // Description

        /*ОсновноеОружие - FirstLaserRotated*/

        public RobotCoolerBoss(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, int setiteration, bool EndLevel)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            // Kept so that Die knows whether to spawn the InfoSystemShip.
            endLevel = EndLevel;
            lightsGlowFader = new Fader();
            manager = enemyManager;
            maxiteration = setiteration;
            // Every piece draws from this one atlas texture, using source rectangles that
            // GetRobots returns.
            this.texture = Level.levelShips;
            // Rescales by window width over 1600, so atlas placements made for a 1600-wide screen
            // land in proportion at any width.
            Scale = Scale * Game1.windowWidth / 1600;
            // The spawn point is given in design units relative to the playfield's left and top
            // edges.
            position.X = Game1.Left + setposition.X * Game1.SCALE;                                                 //Начальная позиция
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            gears = new List<ShipGears>();
            // Loads 14 consecutive Robots enum entries starting at c. Each GetRobots call also
            // sets the GetLastPlacement, GetLastOrigin and GetLastRotation values read right after
            // it, so those reads must follow their own call.
            int c = 806;
            for (int i = 0; i < 14; i++)
            {
                gears.Add(new ShipGears());
                gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + c));
                // Piece position is the body position plus the atlas placement scaled to the
                // current window.
                gears[i].position = position + GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = GameTest.Utlities.BasicLevelTexture.GetLastRotation;
            }

            lightingsRectList = new List<Rectangle>();
            lightingsRectList.Add(new Rectangle((int)(20 * Game1.Scaler1600), (int)(66 * Game1.Scaler1600), (int)(17 * Game1.Scaler1600), (int)(64 * Game1.Scaler1600)));
            lightingsRectPosList = new List<Vector2>();
            lightingsRectPosList.Add(new Vector2(0, 0) * Game1.Scaler1600);
            lightingsRectList = new List<Rectangle>();
            lightingsRectList.Add(new Rectangle((int)(38 * Game1.Scaler1600), (int)(32 * Game1.Scaler1600), (int)(17 * Game1.Scaler1600), (int)(128 * Game1.Scaler1600)));
            lightingsRectPosList = new List<Vector2>();
            lightingsRectPosList.Add(new Vector2(0, 0) * Game1.Scaler1600);
            lightingsRectList = new List<Rectangle>();
            lightingsRectList.Add(new Rectangle((int)(56 * Game1.Scaler1600), (int)(14 * Game1.Scaler1600), (int)(49 * Game1.Scaler1600), (int)(170 * Game1.Scaler1600)));
            lightingsRectPosList = new List<Vector2>();
            lightingsRectPosList.Add(new Vector2(0, 0) * Game1.Scaler1600);

            // Tilts the two laser anchor pieces by 0.78 rad, about 45 degrees, in opposite
            // directions.
            gears[5].rotation -= 0.78f;
            gears[6].rotation += 0.78f;

            // Captured before any movement, so each offset is the piece's rest spot relative to
            // the body.
            controlPos1 = gears[1].position - position;
            controlPos2 = gears[2].position - position;
            controlPos3 = gears[3].position - position;
            controlPos4 = gears[4].position - position;

            // Three hit zones: main body, bottom side, top side.
            ship.Add(new PartModule());
            ship.Add(new PartModule());
            ship.Add(new PartModule());
            ship[0].boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesBoundRect);
            // Scales the atlas rectangle's offset, then places it at the body's world position;
            // Width and Height are scaled in place.
            offsetmainX = (int)(ship[0].boundRect.X * Scale); offsetmainY = (int)(ship[0].boundRect.Y * Scale);
            ship[0].boundRect.X = (int)(position.X + offsetmainX);
            ship[0].boundRect.Y = (int)(position.Y + offsetmainY);
            ship[0].boundRect.Width = (int)(ship[0].boundRect.Width * Scale);
            ship[0].boundRect.Height = (int)(ship[0].boundRect.Height * Scale);
            // The base boundRect starts as the main zone.
            boundRect = ship[0].boundRect;
            ship[1].boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesBoundRectBtm);
            offsetbtmX = (int)(ship[1].boundRect.X * Scale); offsetbtmY = (int)(ship[1].boundRect.Y * Scale);
            // The bottom zone is anchored to gears[1] rather than position, so it follows that
            // piece when it slides in state2 and state3.
            ship[1].boundRect.X = (int)(gears[1].position.X + offsetbtmX);
            ship[1].boundRect.Y = (int)(gears[1].position.Y + offsetbtmY);
            ship[1].boundRect.Width = (int)(ship[1].boundRect.Width * Scale);
            ship[1].boundRect.Height = (int)(ship[1].boundRect.Height * Scale);
            ship[2].boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesBoundRectTop);
            offsettopX = (int)(ship[2].boundRect.X * Scale); offsettopY = (int)(ship[2].boundRect.Y * Scale);
            ship[2].boundRect.X = (int)(gears[2].position.X + offsettopX);
            ship[2].boundRect.Y = (int)(gears[2].position.Y + offsettopY);
            ship[2].boundRect.Width = (int)(ship[2].boundRect.Width * Scale);
            ship[2].boundRect.Height = (int)(ship[2].boundRect.Height * Scale);
            // Design offsets of the rocket muzzles on each side piece.
            topgunPosoffset.X = 25 * Scale;
            topgunPosoffset.Y = 5 * Scale;
            btmgunPosoffset.Y = 165 * Scale;
            btmgunPosoffset.X = 25 * Scale;
            // All three zones work, but only the main zone starts active; Update turns the side
            // zones on at the start of state2 and off at the end of state3.
            ship[0].isWork = true;
            ship[1].isWork = true;
            ship[2].isWork = true;
            ship[0].isActive = true;
            // The GetRobots call sets the placement that the same statement reads for the cannon
            // position.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesMainCanonPoint); maincannonPos = position + GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            colorHealth = new ColorHealth();

            // With these values maxHealth = 400 + 400 + 50 = 850.
            ship[0].Health = 5000; 
            ship[1].Health = 400; ship[1].isScore = true;
            ship[2].Health = 400; ship[2].isScore = true;
            maxHealth = ship[1].Health + ship[2].Health + 0.01f * ship[0].Health;
            ship[0].isScore = true;
            
            // Main-body score until both sides are gone; DiePart then switches enemyScore to
            // radiatorScore.
            enemyScore = Game1.EnemyScore.s100;
            radiatorScore = Game1.EnemyScore.s1000;
            spellPower = 0.3f;
            drawLevel = 1;

            // Looping fader that starts at alpha 0.
            sliderCircle = new FaderS();
            sliderCircle.Start(0.5f, true, 0f, 0f);
            btmFader = new Fader();

            // The fields get their final values here; accelDown becomes (0, -200 * SCALE),
            // pointing up the screen.
            bulletColor = new Color(75, 181, 255);
            accelZero = new Vector2(0f, 0f);
            accelUp = new Vector2(0f, 200f * Game1.SCALE);
            accelDown = accelUp * -1f;
            accelTwo = new Vector2(0f, 60f * Game1.SCALE);
        }

        /// <summary>
        /// Called every frame. The first call creates the weapons and effects; after that each call
        /// moves the effects, runs the stage machine while on screen, moves the boss and its hit
        /// zones, and plays out any pending section destruction.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)        
        {
            if (Start)
            {
                Start = false;
            }
            // Fader takes milliseconds here, while the FaderS instances below take seconds.
            btmFader.Update(dts * 1000f);
            // One-time setup that runs here rather than in the constructor; it also moves the boss
            // into state0.
            if (startState)
            {
                // Starts the looping glow fader that tints gears[13].
                lightsGlowFader.Start(0.001f * 5f, true, 250f, 0f, 0f, 1f);
                // Both lasers start at the gears[5] position; weapon2 is moved to gears[6] on its
                // first Update call.
                weapon1 = new GameTest.GameObject.Weapons.EnemyWeapons.FirstLaserRotated(bulletManager, GetMachineGunPos1(), 1, Game1.Ownership.Enemy, 210, new Color(5, 134, 255), false, 2f );
                weapon2 = new GameTest.GameObject.Weapons.EnemyWeapons.FirstLaserRotated(bulletManager, GetMachineGunPos1(), 1, Game1.Ownership.Enemy, 150, new Color(5, 134, 255), false, 2f);
                startState = false; state0 = true;

                // Bottom-side effect offsets, relative to the side pieces or to gears[12]
                // depending on where they are used.
                steam1BtmOffset = new Vector2(65, 70) * Scale;
                smokeBtmOffset = new Vector2(190, 155) * Scale;
                steamPshikBtmOffset = new Vector2(190, 145) * Game1.Scaler1600;
                HotAirBtmOffset = new Vector2(65, 150) * Scale;

                steam1TopOffset = new Vector2(60, 100) * Scale;
                smokeTopOffset = new Vector2(170, 61) * Scale; 
                steamPshikTopOffset = new Vector2(190, 43) * Game1.Scaler1600;
                HotAirTopOffset = new Vector2(65, 70) * Scale;

                // Each CreateEffect is followed at once by GetLastCreated to capture its handle,
                // so nothing may create another effect between the two calls.
                Game1.effectManager.CreateEffect(EffectManager.Effects.SteamMadnees, gears[1].position, 46f, Color.White * 0.75f);
                steam1Btm = Game1.effectManager.GetLastCreated();
                efList.Add(steam1Btm);
                Game1.effectManager.CreateEffect(EffectManager.Effects.SteamMadnees, gears[1].position, 40f, Color.White * 0.35f);
                steam2Btm = Game1.effectManager.GetLastCreated();
                efList.Add(steam2Btm);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirMadnees, gears[1].position, 40f, Color.White);
                hotAirBtm = Game1.effectManager.GetLastCreated();
                efList.Add(hotAirBtm);
                Game1.effectManager.CreateEffect(EffectManager.Effects.SteamMadnees, gears[2].position, 46f, Color.White * 0.75f);
                steam1Top = Game1.effectManager.GetLastCreated();
                efList.Add(steam1Top);
                Game1.effectManager.CreateEffect(EffectManager.Effects.SteamMadnees, gears[2].position, 40f, Color.White * 0.35f);
                steam2Top = Game1.effectManager.GetLastCreated();
                efList.Add(steam2Top);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirMadnees, gears[2].position, 40f, Color.White);
                hotAirTop = Game1.effectManager.GetLastCreated();
                efList.Add(hotAirTop);

                //EngineEffects
                BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesEngineTop); engineTopPos = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngineBig, gears[12].position + engineTopPos, 70f, Color.White);
                engineTop = Game1.effectManager.GetLastCreated(); engineTop.SetLayerDepth(1);
                efList.Add(engineTop);
                BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesEngineBtm); engineBtmPos = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngineBig, gears[12].position + engineBtmPos, 70f, Color.White);
                engineBtm = Game1.effectManager.GetLastCreated(); engineBtm.SetLayerDepth(1);
                efList.Add(engineBtm);
                // The cooling faders start at alpha 1, so nagretost is 0 until they fade.
                faderDis = new FaderS();
                coolingFader1 = new FaderS();
                coolingFader1.Alpha = 1f;
                coolingFader2 = new FaderS();
                coolingFader2.Alpha = 1f;
            }
            // cb grows every frame, on or off screen; state0 waits on it.
            cb += dts;
            // Steam and hot air follow the bottom section only while it is neither in its
            // destruction delay nor hidden.
            if(!zombieBtm && gears[1].isDrawable)
            {
                if (steam1Btm != null) steam1Btm.SetParticlesPosition(gears[1].position + steam1BtmOffset);
                if (steam2Btm != null) steam2Btm.SetParticlesPosition(gears[1].position + steam1BtmOffset);
                // Hot-air strength follows faderDis, which is on only from state2 through state3.
                if (hotAirBtm != null) { hotAirBtm.SetParticlesPosition(gears[0].position + HotAirBtmOffset); hotAirBtm.SetPower(faderDis.Alpha); }
            }
            // Smoke and engine effects are anchored to gears[12], so they keep following the body
            // after the sides are gone.
            if (smokeBtm != null) smokeBtm.SetParticlesPosition(gears[12].position + smokeBtmOffset);
            if (engineTop != null) engineTop.SetParticlesPosition(engineTopPos + gears[12].position);
            if (engineBtm != null) engineBtm.SetParticlesPosition(engineBtmPos + gears[12].position);
            if (!zombieTop && gears[2].isDrawable)
            {
                if (steam1Top != null) steam1Top.SetParticlesPosition(gears[2].position + steam1TopOffset);
                if (steam2Top != null) steam2Top.SetParticlesPosition(gears[2].position + steam1TopOffset);
                if (hotAirTop != null) { hotAirTop.SetParticlesPosition(gears[2].position + HotAirTopOffset); hotAirTop.SetPower(faderDis.Alpha); }
            }
            if (smokeTop != null) smokeTop.SetParticlesPosition(gears[12].position + smokeTopOffset);
            // Faders and the stage machine advance only while the boss is on screen; movement and
            // destruction handling below run regardless.
            if (IsOnScreen)
            {
                lightsGlowFader.Update(dts * 1000f);
                gears[13].color = Color.White * lightsGlowFader.Alpha;
                sliderCircle.Update(dts);
                faderDis.Update(dts);
                coolingFader1.Update(dts);
                coolingFader2.Update(dts);
                // Rebuilt every frame from both sides; a hidden side counts as fully hot.
                nagretost = 0f;
                if (gears[1].isDrawable)
                    nagretost += (1 - coolingFader1.Alpha) * 0.5f;
                else nagretost += 0.5f;
                if (gears[2].isDrawable)
                    nagretost += (1 - coolingFader2.Alpha) * 0.5f;
                else nagretost += 0.5f;
                // gears[9] turns at 0.4 rad/s plus 3 rad/s times nagretost: at nagretost 0.5 it
                // turns 1.9 rad/s.
                gears[9].rotation -= 0.4f * dts;
                gears[9].rotation -= 3f * dts * nagretost;
                // Speed ranges from 0.35 when cool to 0.7 when nagretost is 1.
                sliderCircle.fadeSpeed = 0.35f + (0.35f * nagretost);

                // First of two increments per frame in states 1 to 4; see timestate.
                timestate += dts;
                gears[11].rotation += 5.0f * dts;
                // Weighted health ratio: with the main body at 2500 and both sides at 400, (25 +
                // 800) / 850 is about 0.97; with both sides at 0 and the main body at 5000 it is
                // 50 / 850, about 0.06.
                gears[11].color = colorHealth.CalcColor(((0.01f * ship[0].Health) + ship[1].Health + ship[2].Health) / maxHealth);
                // gears 4 and 3 grow brighter as their side heats up.
                gears[4].color = Color.White * (1f - coolingFader1.Alpha);
                gears[3].color = Color.White * (1f - coolingFader2.Alpha);
                if (state0)                                                                                             //Ожидание на экране
                {
                    // Leaves state0 when cb passes 10: stops movement and raises both engines to
                    // 0.65 power.
                    if (cb > 10.0f)
                    {
                        speed.X = speed.Y = 0;
                        state0 = false; state1 = true; timestate = 0; engineTop.SetPower(0.65f, 1000f); engineBtm.SetPower(0.65f, 1000f);

                    }
                }
                if (state1)                                                                                             //Основной бой
                {
                    // First frame of each state1: both cooling faders reset to 1 and fade out over
                    // 5, so the sides heat up during the fight.
                    if (!shooting)
                    {
                        shooting = true;
                        coolingFader1.StopOut();
                        coolingFader1.Alpha = 1f;
                        coolingFader1.FadeOut(5f);
                        coolingFader2.StopOut();
                        coolingFader2.Alpha = 1f;
                        coolingFader2.FadeOut(5f);
                    }
                    // The lasers follow gears[5] and gears[6] and receive the player position
                    // every state1 frame.
                    weapon1.Update(dts, GetMachineGunPos1(), speed, playerPosition, true);
                    weapon2.Update(dts, GetMachineGunPos2(), speed, playerPosition, true);
                    timestate += dts;
                    shoottime += dts;
                    // The state change is checked only inside this branch, so state1 cannot end
                    // before shoottime passes 1.
                    if (shoottime > 1f)
                    {
                        if (shootpattern == 0) 
                            MainGunShoot(dts);                                                                          //главная пушка
                        else
                        if (shootpattern == 1)
                            MainGunShoot1(dts);
                        else MainGunShoot2(dts);
                        // 12 timestate units, about 6 seconds because of the double increment.
                        if (timestate > 12.0f)
                        {
                            state1 = false; state2 = true;
                            // Resets the shared pattern counters and selects the next pattern for
                            // the following state1.
                            pauseTime = 0f; shootTime = 0f; phase = 0; shootpattern = (shootpattern + 1) % 3; //Переход ко второму состоянию
                            timestate = 0f; shooting = false;
                            // Turns on the side hit zones for the slide-out stages.
                            ship[1].isActive = true;//Вкл брони
                            ship[2].isActive = true;
                            // Steam burst only for sides that are still drawn.
                            if (gears[1].isDrawable)                                                                                             //Вспышка системы стадии 2-3
                                Game1.effectManager.CreateEffect(EffectManager.Effects.TreshinaSteam, gears[12].position + steamPshikBtmOffset, 50f, Color.White * 1f);
                            if (gears[2].isDrawable)
                                Game1.effectManager.CreateEffect(EffectManager.Effects.TreshinaSteam, gears[12].position + steamPshikTopOffset, 50f, Color.White * 1f);

                        }
                    }
                }                                                                                                       
                // State2: sides slide out, then fire rockets and cool.
                if (state2)                                                                                             //Перезарядка одной из сторон
                {
                    timestate += dts;

                    // Steam opacity follows each side's heat (1 - cooling alpha). These calls have
                    // no null check, so they rely on the effects made on the first Update.
                    if(gears[1].isDrawable)
                    {
                        steam1Btm.SetAlphasPercent(1f - coolingFader1.Alpha);
                        steam2Btm.SetAlphasPercent(1f - coolingFader1.Alpha);
                        hotAirBtm.SetAlphasPercent(1f - coolingFader1.Alpha);
                    }
                    if (gears[2].isDrawable)
                    {
                        steam1Top.SetAlphasPercent(1f - coolingFader2.Alpha);
                        steam2Top.SetAlphasPercent(1f - coolingFader2.Alpha);
                        hotAirTop.SetAlphasPercent(1f - coolingFader2.Alpha);
                    }

                    // For the first 2.5 units (about 1.25 s) the bottom pieces 1 and 4 move down
                    // and the top pieces 2 and 3 move up at 60 px/s; the side hit zones follow
                    // through UpdateBoundShipC. faderDis.Start is called again every frame of this
                    // window.
                    if (timestate < 2.5f)
                    {
                        gears[1].position.Y += 60f * dts; gears[2].position.Y -= 60f * dts;
                        gears[3].position.Y -= 60f * dts; gears[4].position.Y += 60f * dts;
                        faderDis.Start(1f);
                        if (gears[1].isDrawable)
                        {
                            if (steam1Btm != null) steam1Btm.StartActivity();
                            if (steam2Btm != null) steam2Btm.StartActivity();
                            if (hotAirBtm != null) hotAirBtm.StartActivity();
                        }
                        if(gears[2].isDrawable)
                        {
                            if (steam1Top != null) steam1Top.StartActivity();
                            if (steam2Top != null) steam2Top.StartActivity();
                            if (hotAirTop != null) hotAirTop.StartActivity();
                        }
                    }
                    else
                    {
                        // After the slide: rocket fire and a single start of both cooling faders.
                        MachineGunWork(dts);
                        if(!cooling)
                        {
                            cooling = true;
                            if (gears[1].isDrawable) coolingFader1.Start(0.22222222f);
                            if (gears[2].isDrawable) coolingFader2.Start(0.22222222f);
                        }
                    }
                    // After 14 units the stage ends: cooling is re-armed and all six steam and
                    // hot-air effects stop.
                    if (timestate > 14f)
                    {
                        cooling = false;
                        state2 = false; timestate = 0f; state3 = true;
                        if (steam1Btm != null) steam1Btm.StopActivity();
                        if (steam2Btm != null) steam2Btm.StopActivity();
                        if (hotAirBtm != null) hotAirBtm.StopActivity();
                        if (steam1Top != null) steam1Top.StopActivity();
                        if (steam2Top != null) steam2Top.StopActivity();
                        if (hotAirTop != null) hotAirTop.StopActivity();
                    }
                }
                // State3: slides the sides back and restores the armor.
                if (state3)                                                                                             //Восстановление брони
                {
                    timestate += dts;
                    if (timestate < 2.5f)
                    {
                        // Sections still in their destruction delay do not slide back; once a
                        // section is hidden its pieces move again, unseen.
                        if(!zombieBtm) { gears[1].position.Y -= 60f * dts; gears[4].position.Y -= 60f * dts; }
                        if(!zombieTop) { gears[2].position.Y += 60f * dts; gears[3].position.Y += 60f * dts; }
                    }
                    else
                    {
                        // Snaps the four pieces to their rest offsets instead of trusting the
                        // per-frame sums to come out exact.
                        gears[1].position = position + controlPos1;
                        gears[2].position = position + controlPos2;
                        gears[3].position = position + controlPos3;
                        gears[4].position = position + controlPos4;
                        ship[1].isActive = false;//Выкл брони
                        ship[2].isActive = false;
                        timestate = 0; state3 = false;
                        // Restores full steam opacity so the next state2 starts from a known
                        // value.
                        steam1Btm.SetAlphasPercent(1f);
                        steam2Btm.SetAlphasPercent(1f);
                        steam1Top.SetAlphasPercent(1f);
                        steam2Top.SetAlphasPercent(1f);
                        faderDis.StopOut();
                        iteration++;
                        // Without radiators the loop always returns to state1, where the main body
                        // is destroyed soon after.
                        if (iteration < maxiteration || statewithoutradiator) state1 = true;
                        else { timestate = 0f; engineTop.SetPower(1f, 1000f); engineBtm.SetPower(1f, 1000f); state4 = true; }
                    }
                }
                // State4: after 2 units (about 1 s) the boss drifts left at 100 * Scale.
                if (state4)                                                                                             //Ухлестывай лев, вставай епта
                {
                    timestate += dts;
                    if (timestate > 2f) speed.X = -100 * Scale;
                    if (statewithoutradiator && timestate > 2.0f)
                    {
                        DiePart(0);
                    }
                }
            }
            // Movement and hit zones update every frame, even off screen.
            MoveShipC(dts); UpdateBoundShipC();

            // With both sides gone, the main body is destroyed 3 timestate units (about 1.5 s)
            // into state1.
            if (statewithoutradiator)
            {
                if (state1 && timestate > 3f)
                {
                    DiePart(0);
                }
            }

            if (chainBtm != null) chainBtm.Update(dts);
            // 0.35 s after DiePart(1): disables the bottom zone, hides pieces 1 and 4, and spawns
            // debris that drifts downward and inherits half the boss speed.
            if(zombieBtm)
            {
                zombieBtmTimer += dts;
                if(zombieBtmTimer > 0.35f)
                {
                    ship[1].isActive = false;
                    ship[1].isWork = false;

                    gears[1].isDrawable = false;
                    gears[4].isDrawable = false;

                    zombieBtm = false;
                    Vector2 offset;
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebrisBtmSide); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    manager.debrisObjects.Add(new CoolerDebris(1, manager, offset + gears[1].position, new Vector2(Helper.Rand(-50f, 50f), Helper.Rand(90f, 105f)), new Vector2(0f, 5f), 0f, Helper.Rand(-0.8f, 0.8f), 1f, speed * 0.5f, 1f, 1f));
                    // The second piece sits 35 design units higher and is skipped while the main
                    // body is itself being destroyed.
                    offset.Y -= 35f * Game1.Scaler1600;
                    if(!zombieMain) manager.debrisObjects.Add(new CoolerDebris(2, manager, offset + gears[1].position, new Vector2(Helper.Rand(-25f, 25f), Helper.Rand(10f, 20f)), new Vector2(1f, 5f), 0f, Helper.Rand(-0.4f, 0.4f), 1f, speed * 0.5f, 1f, 1f));

                }
            }
            if (chainTop != null) chainTop.Update(dts);            
            // Top side counterpart: debris drifts upward, with the second piece at a fixed offset.
            if(zombieTop)
            {
                zombieTopTimer += dts;
                if(zombieTopTimer > 0.35f)
                {
                    zombieTop = false;

                    ship[2].isActive = false;
                    ship[2].isWork = false;                    
                    gears[2].isDrawable = false;
                    gears[3].isDrawable = false;

                    Vector2 offset;
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebrisTopSide); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    manager.debrisObjects.Add(new CoolerDebris(3, manager, gears[2].position + offset, new Vector2(Helper.Rand(-50f, 50f), Helper.Rand(-90f, -105f)), new Vector2(0f, 5f), 0f, Helper.Rand(-0.8f, 0.8f), 1f, speed * 0.5f, 1f, 1f));
                    offset = new Vector2(62, 94) * Game1.Scaler1600;
                    if(!zombieMain) manager.debrisObjects.Add(new CoolerDebris(2, manager, offset + gears[2].position, new Vector2(Helper.Rand(-25f, 25f), Helper.Rand(-10f, -20f)), new Vector2(1f, 5f), 0f, Helper.Rand(-0.4f, 0.4f), 1f, speed * 0.5f, 1f, 1f));
                }
            }
            // The main chain is moved to gears[12] every frame, since the boss keeps moving.
            if(chainMain != null)
            {
                chainMain.Update(dts);
                chainMain.SetChainPosition(gears[12].position);
            }
            // Main destruction sequence: at 0.05 s the top side is destroyed if still present, and
            // at 0.15 s the bottom side. Each then spawns its debris 0.35 s later (at 0.40 and
            // 0.50), both before the body breaks apart and Die is called at 0.8 s.
            if (zombieMain)
            {
                zombieMainTimer += dts;
                if(zombieMainTimer > 0.05f && !zombieTop && gears[2].isDrawable) DiePart(2);
                if(zombieMainTimer > 0.15f && !zombieBtm && gears[1].isDrawable) DiePart(1);
                if (zombieMainTimer > 0.8f)
                {
                    zombieMain = false;

                    Vector2 offset;
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris1); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    manager.debrisObjects.Add(new CoolerDebris(11, manager, gears[12].position + offset, new Vector2(Helper.Rand(-95f, -110f), Helper.Rand(-10f, 10f)), new Vector2(0f, 0f), 0f, Helper.Rand(0.1f, 0.2f), 1f, speed * 0.5f, 2f, 1.2f));

                    // Chooses which optional body fragments to add; when both calls return true,
                    // fragments 12 and 15 are spawned.
                    if (Helper.TrueOrFalse() && Helper.TrueOrFalse())
                    {
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris2); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(12, manager, gears[12].position + offset, new Vector2(Helper.Rand(-30f, -35f), Helper.Rand(-25f, -25f)), new Vector2(0f, 0f), 0f, Helper.Rand(-0.2f, -0.1f), 1f, speed * 0.5f, 1f, 1f));
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris3); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris5); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(15, manager, gears[12].position + offset, new Vector2(Helper.Rand(-20f, -25f), Helper.Rand(10f, 20f)), new Vector2(0f, 0f), 0f, Helper.Rand(0.1f, 0.2f), 1f, speed * 0.5f, 1f, 1f));
                    }
                    else if(Helper.TrueOrFalse())
                    {
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris2); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(12, manager, gears[12].position + offset, new Vector2(Helper.Rand(-30f, -35f), Helper.Rand(-25f, -25f)), new Vector2(0f, 0f), 0f, Helper.Rand(-0.2f, -0.1f), 1f, speed * 0.5f, 1f, 1f));
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris3); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

                    }
                    else
                    {
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris5); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(15, manager, gears[12].position + offset, new Vector2(Helper.Rand(-20f, -25f), Helper.Rand(10f, 20f)), new Vector2(0f, 0f), 0f, Helper.Rand(0.1f, 0.2f), 1f, speed * 0.5f, 1f, 1f));

                    }

                    // Fragments 11, 13 and 14 are spawned in every branch.
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris3); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    manager.debrisObjects.Add(new CoolerDebris(13, manager, gears[12].position + offset, new Vector2(Helper.Rand(30f, 90f), Helper.Rand(-60f, -20f)), new Vector2(0f, 0f), 0f, Helper.Rand(0.15f, 0.25f), 1f, speed * 0.5f, 1f, 1f));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris4); offset = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    manager.debrisObjects.Add(new CoolerDebris(14, manager, gears[12].position + offset, new Vector2(Helper.Rand(10f, 100f), Helper.Rand(15f, 30f)), new Vector2(0f, 0f), 0f, Helper.Rand(0.05f, 0.075f), 1f, speed * 0.5f, 1f, 1f));
                    // Called after all the debris has been added.
                    Die();
                }
            }
        }

        /// <summary>
        /// Draws pieces in index order, so a higher index is drawn on top. Steam effects are placed
        /// between pieces: steam1 after piece 0, smoke and steam2 after piece 5, even when that
        /// piece itself is hidden.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Отрисовка корабля
            for (int i = 0; i < gears.Count; i++)
            {
                if (gears[i].isDrawable)
                {
                    switch (i)
                    {
                        // Pieces 7 and 9 get a second red copy whose opacity is nagretost, so they
                        // redden as the sides heat.
                        case 7: case 9:
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, Color.Red * nagretost, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                            break;
                        // Piece 8 is drawn at a size scaled by sliderCircle's alpha, so it pulses.
                        case 8:
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale * sliderCircle.Alpha, spriteEffect, 0);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, Color.Red * nagretost, gears[i].rotation, gears[i].origin, Scale * sliderCircle.Alpha, spriteEffect, 0);
                            break;
                        default:
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                            break;
                    }
                    // After piece 4, the global batch is ended and restarted with additive
                    // blending for the gears[1] highlight, then restarted with Deferred
                    // AlphaBlend; any other settings the caller began the batch with are not
                    // restored.
                    if (btmFader.Alpha > 0 && i == 4)
                    {
                        Game1.spriteBatch.End();
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                        spriteBatch.Draw(texture, gears[1].position, gears[1].source, Color.White * btmFader.Alpha, gears[1].rotation, gears[1].origin, Scale, SpriteEffects.None, 0);
                        Game1.spriteBatch.End();
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                        	
                    }

                }
                if(i == 5) 
                {
                    if (smokeTop != null) smokeTop.DrawNoCheck(spriteBatch);
                    if (smokeBtm != null) smokeBtm.DrawNoCheck(spriteBatch);
                    if (steam2Btm != null) steam2Btm.DrawNoCheck(spriteBatch);
                    if (steam2Top != null) steam2Top.DrawNoCheck(spriteBatch);
                }
                else if (i == 0)
                {
                    if (steam1Btm != null) steam1Btm.DrawNoCheck(spriteBatch);
                    if (steam1Top != null) steam1Top.DrawNoCheck(spriteBatch);

                }
            }

            //Flashes
            int xknow = 0;
            xknow++;
            Enemy.listOfDrawFlash[0].Init(texture, gears[12].position, gears[12].source, 0, Scale, gears[12].origin, SpriteEffects.None);
            if (!topradiator)
            {
                xknow++;
                Enemy.listOfDrawFlash[1].Init(texture, gears[2].position, gears[2].source, 0, Scale, gears[2].origin, SpriteEffects.None);
            }
            if (!btmradiator)
            {
                xknow++;
                Enemy.listOfDrawFlash[xknow - 1].Init(texture, gears[1].position, gears[1].source, 0, Scale, gears[1].origin, SpriteEffects.None);
            }
            // Only the first xknow entries are passed to DrawFlash.
            DrawFlash(xknow, 1f);
        }
        /// <summary>
        /// Final death: stops the weapons, optionally adds the InfoSystemShip at (1300, 0), and
        /// stops every tracked effect with Die(500).
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
            weapon1.WeaponDestroy();
            weapon2.WeaponDestroy();
            if (endLevel) manager.enemies.Add(new InfoSystemShip(manager, new Vector2(1300f, 0f), Vector2.Zero, 0, 5));
            for (int i = 0; i < efList.Count; i++)
            {
                efList[i].StopActivity();
                efList[i].Die(500);
            }
        }
        /// <summary>
        /// Same cleanup as Die, but without the InfoSystemShip.
        /// </summary>
        public override void DieByCrash()
        {
            IsAlive = false;
            weapon1.WeaponDestroy();
            weapon2.WeaponDestroy();
            for (int i = 0; i < efList.Count; i++)
            {
                efList[i].StopActivity();
                efList[i].Die(500);
            }
        }
        /// <summary>
        /// Same cleanup as DieByCrash.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
            weapon1.WeaponDestroy();
            weapon2.WeaponDestroy();
            for (int i = 0; i < efList.Count; i++)
            {
                efList[i].StopActivity();
                efList[i].Die(500);
            }
        }
        /// <summary>
        /// Destroys section i (0 main, 1 bottom, 2 top) once each: each branch is guarded by that
        /// section's zombie flag. It starts the chain effect and, for a side, dark smoke; Update
        /// later turns the zombie flag into debris.
        /// </summary>
        public override void DiePart(int i)
        {
            if (i == 0 && !zombieMain)
            {
                ship[0].isActive = false;
                zombieMain = true;
                chainMain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotMadneesMain, gears[12].position, speed);
                // Points are awarded from enemyScore as it stands now: s100, or s1000 if both
                // sides were destroyed earlier.
                GameTest.GameObjectManager.ScoreSpellManager.AddPoints(enemyScore, Game1.EnemyScoreMult.X1, GameTest.GameObjectManager.ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                // Seven explosion sounds spread over 0 to 500 of delay.
                AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(50, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(150, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(200, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(300, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(400, "sfx_explosion_generic_regular_1");
                AudioManager.PlayDelaySound(500, "sfx_explosion_generic_regular_1");
            }
            if (i == 1 && !zombieBtm)
            {
                ship[1].isActive = false;
                btmradiator = true;
                zombieBtm = true;
                // Dark smoke at the body-relative vent offset; it keeps following gears[12] after
                // the side is gone.
                Game1.effectManager.CreateEffect(EffectManager.Effects.DarkSmokeMadnees, gears[12].position + steamPshikBtmOffset, 180f, new Color(75, 75, 75) * 1f, new Vector2(40f, 40f), 0f);
                smokeBtm = Game1.effectManager.GetLastCreated();
                smokeBtm.StartActivity();
                efList.Add(smokeBtm);
                // The hot air is faded and stopped, and the bottom chain starts at gears[1].
                hotAirBtm.FadeIn(500f);
                hotAirBtm.StopActivity();
                chainBtm = Game1.effectManager.CreateChain(EffectManager.Chain.RobotMadneesBtm, gears[1].position, speed);
                steam1Btm.StopActivity();
                steam2Btm.StopActivity();
                AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");
            }
            // Top side counterpart of the bottom branch.
            if (i == 2 && !zombieTop)
            {
                ship[2].isActive = false;
                topradiator = true;
                Game1.effectManager.CreateEffect(EffectManager.Effects.DarkSmokeMadnees, gears[12].position + steamPshikTopOffset, 0f, new Color(75, 75, 75) * 1f, new Vector2(40f, 40f), 0f);
                smokeTop = Game1.effectManager.GetLastCreated();
                smokeTop.StartActivity();
                efList.Add(smokeTop);
                zombieTop = true;
                hotAirTop.FadeIn(500f);
                hotAirTop.StopActivity();
                AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");
                chainTop = Game1.effectManager.CreateChain(EffectManager.Chain.RobotMadneesTop, gears[2].position, speed);
                steam1Top.StopActivity();
                steam2Top.StopActivity();
            }
            // Checked after every call, so destroying the second side in either order switches the
            // boss to the no-radiator path.
            if (btmradiator && topradiator)
            {
                statewithoutradiator = true;
                enemyScore = radiatorScore;
            }
        }
        /// <summary>
        /// Shifts the body, cannon and all 14 pieces by the same step, which keeps their layout;
        /// the state2 and state3 slides are applied on top.
        /// </summary>
        private void MoveShipC(float dts)
        {
            Vector2 vec = speed * dts;
            position += vec;
            maincannonPos += vec;
            for (int i = 0; i < gears.Count; i++)
                gears[i].position += vec;
        }

        /// <summary>
        /// Base UpdateBoundRect runs first; then the three zones are rebuilt from their anchors
        /// plus the stored offsets.
        /// </summary>
        protected void UpdateBoundShipC()
        {
            UpdateBoundRect();
            ship[0].boundRect.X = (int)(position.X + offsetmainX);
            ship[0].boundRect.Y = (int)(position.Y + offsetmainY);
            ship[1].boundRect.X = (int)(gears[1].position.X + offsetbtmX);
            ship[1].boundRect.Y = (int)(gears[1].position.Y + offsetbtmY);
            ship[2].boundRect.X = (int)(gears[2].position.X + offsettopX);
            ship[2].boundRect.Y = (int)(gears[2].position.Y + offsettopY);
        }
        /// <summary>
        /// Returns the gears[5] position through the cached field.
        /// </summary>
        private Vector2 GetMachineGunPos1()
        {
            machineGunPos1.X = gears[5].position.X;
            machineGunPos1.Y = gears[5].position.Y;
            return machineGunPos1;
        }
        private Vector2 GetMachineGunPos2()
        {
            machineGunPos2.X = gears[6].position.X;
            machineGunPos2.Y = gears[6].position.Y;
            return machineGunPos2;
        }
        /// <summary>
        /// Only hits on the side zones trigger the hit fader here; zone 0 hits do nothing in this
        /// method.
        /// </summary>
        public override void DamageCheck(int i)
        {
            if (i == 1)
            {
                ComplexEnemyHitFader();
            }
            if (i == 2)
            {
                ComplexEnemyHitFader();
            }
        }

        /// <summary>
        /// Fires one rocket pair, then waits until machineguntimer passes 2.5, resets it, and fires
        /// on the following call. Neither the timer nor the ready flag is reset when state2 ends,
        /// so the next state2 continues the same countdown.
        /// </summary>
        private void MachineGunWork(float dts)
        {
            machineguntimer += dts;
            if (machinegunready)
            {
                // Rockets leave at -55 * Scale horizontally.
                bulletspeed.X = - 55 * Scale;
                // A destroyed side stops firing.
                if (!btmradiator)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, gears[1].position + btmgunPosoffset, speed + smokeSpeedTop, 15f, new Color(140, 140, 140) * 0.5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, gears[1].position + btmgunPosoffset, speed + smokeSpeedTop, 20f, new Color(120, 120, 120) * 0.7f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, gears[1].position + btmLight1, new Vector2(15f, 15f), new Color(255, 196, 46) * 0.9f, 0.2f, 0.25f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    bulletspeed.Y = 0f;
                    // The last-but-two argument grows with the body's x: 1 when gears[12] is at x
                    // 0, and 2.5 when it is at TrueResolutionFix(1100).
                    bulletManager.RobotRocketLong(gears[1].position + btmgunPosoffset, bulletspeed, bulletAccel, 0.7f, Game1.Ownership.Enemy, 10, 1, 1f + 1.5f * (gears[12].position.X / GameTest.Utlities.Helper.TrueResolutionFix(1100)), 0.5f, true);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.RocketShoot, gears[1].position + rocketShootBtm, 20f, Color.White, 0.2f, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    bulletspeed.Y = -30f * Scale;
                    bulletspeed.Y = 30f * Scale;
                }
                if (!topradiator)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, gears[2].position + topgunPosoffset, speed + smokeSpeedTop, 15f, new Color(140, 140, 140) * 0.5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, gears[2].position + topgunPosoffset, speed + smokeSpeedTop, 20f, new Color(120, 120, 120) * 0.7f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, gears[2].position + topLight1, new Vector2(15f, 15f), new Color(255, 196, 46) * 0.9f, 0.2f, 0.25f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    bulletspeed.Y = 0f;
                    bulletManager.RobotRocketLong(gears[2].position + topgunPosoffset, bulletspeed, bulletAccel, 0.7f, Game1.Ownership.Enemy, 10, 1, 1f + 1.5f * (gears[12].position.X / GameTest.Utlities.Helper.TrueResolutionFix(1100)), 0.5f, true);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.RocketShoot, gears[2].position + rocketShootTop, 20f, Color.White, 0.2f, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    bulletspeed.Y = -30f * Scale;
                    bulletspeed.Y = 30f * Scale;
                }
                machinegunready = false;
            }
            else if (machineguntimer > 2.5f)                                                                //Приезоляция пушек на кулере
            {
                machineguntimer = 0.0f; machinegunready = true;
            }
        }

        //Карманы пирокластического газа
        private void MainGunShoot2(float dts)
        {
            pauseTime += dts;
            if(pauseTime < 0.5f)
            {
                shootTime += dts;
                if(shootTime > 0.1f)
                {
                    AudioManager.Play("sfx_enemy_eshot_powerful_2");
                    if(phase == 0)
                    {
                        // Phase 0: 22 straight bullets in symmetric lanes at ±5, 15, 60, 70, 80
                        // and 130 to 180.
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 5f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -5f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 15f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -15f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 60f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -60f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 70f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -70f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 80f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -80f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 130f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -130f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 140f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -140f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 150f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -150f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 160f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -160f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 170f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -170f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 180f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -180f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                    }
                    if (phase == 1)
                    {
                        // Phase 1: 18 straight bullets, mostly in the lanes phase 0 leaves open
                        // (±20 to 40 and ±90 to 120).
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 20f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 30f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 40f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -20f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -30f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -40f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 90f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 100f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 110f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -90f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -100f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -110f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 120f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 130f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 140f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -120f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -130f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -140f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                    }
                    if (phase == 2)
                    {
                        // Phase 2: 12 outer bullets that bend back toward the centre. Example:
                        // with vy 200 and accelDown at SCALE 1, the vertical speed reaches zero
                        // after 1 second.
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 200f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 210f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 220f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -200f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -210f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -220f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 300f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 310f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 320f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -300f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -310f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -320f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                    }
                    if(phase == 3)
                    {
                        // Phase 3 repeats the phase 0 volley.
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 5f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -5f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 15f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -15f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 60f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -60f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 70f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -70f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 80f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -80f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 130f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -130f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 140f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -140f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 150f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -150f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 160f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -160f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 170f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -170f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 180f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -180f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                    }
                    if(phase == 4)
                    {
                        // Phase 4: 9 bullets on the lower side only, all bending upward.
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 120f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 130f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 140f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 220f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 230f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 240f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 320f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 330f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 340f), accelDown, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                    }
                    if (phase == 5)
                    {
                        // Phase 5: the mirror of phase 4 on the upper side.
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -220f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -230f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -240f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -320f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -330f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -340f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -120f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -130f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -140f), accelUp, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                    }

                    // Subtracting instead of zeroing keeps the overshoot, so the volley rate does
                    // not drift with frame time.
                    shootTime -= 0.1f;
                }

            }
            else if(pauseTime > 1.4f)
            {
                // Subtracting 1.4 keeps any overshoot in the next cycle.
                pauseTime -= 1.4f;
                phase++;

                // Only when arriving at phase 4 does the coin flip skip it; arriving at 5 from 4
                // is never re-rolled.
                if(phase == 4)
                {
                    float tunaSwag = Helper.Rand(0f, 1f);
                    if(tunaSwag <= 0.5f)
                    {
                        phase = 5;
                    }
                }
                phase %= 6; 

            }
        }
        /// <summary>
        /// Fires every 0.2 s during the first 0.7 s of a 1.5 s cycle, alternating phase 0 and phase
        /// 1.
        /// </summary>
        private void MainGunShoot1(float dts)
        {
            pauseTime += dts;
            if (pauseTime < 0.7f)
            {
                shootTime += dts;
                if (shootTime > 0.2f)
                {
                    AudioManager.Play("sfx_enemy_eshot_powerful_1");
                    if (phase == 0)
                    {
                        // Phase 0: 23 straight bullets, a central fan from -50 to 50 plus outer
                        // bands at ±110 to 160.
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 0f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 10f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 20f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 30f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 40f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 50f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -10f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -20f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -30f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -40f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -50f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 110f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 120f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 130f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 140f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 150f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 160f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -110f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -120f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -130f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -140f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -150f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -160f), accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                    }
                    if (phase == 1)
                    {
                        // Phase 1: two fans of 11 bullets each (±100 to 200) that curve toward the
                        // centre. Example: vy -200 with accelTwo at SCALE 1 reaches zero vertical
                        // speed after about 3.3 s.
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -100f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -110f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -120f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -130f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -140f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -150f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -160f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -170f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -180f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -190f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, -200f), accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));

                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 100f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 110f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 120f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 130f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 140f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 150f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 160f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 170f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 180f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 190f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, new Vector2(-250f, 200f), -accelTwo, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                    }
                    // Keeps the overshoot, as in the other patterns.
                    shootTime -= 0.2f;
                }

            }
            else if (pauseTime > 1.5f)
            {


                pauseTime -= 1.5f;
                phase++;
                
                // Alternates 0 and 1.
                phase %= 2;



            }
        }

        /// <summary>
        /// Fires a 0.3 s window every 0.8 s cycle. shootTime carries its remainder between windows,
        /// so a window fires one or two volleys; phase alternates each cycle.
        /// </summary>
        private void MainGunShoot(float dts)
        {
            pauseTime += dts;
            if(pauseTime < 0.3f)                                                //Кулдаун стрельбы
            {
                shootTime += dts;
                if(shootTime > 0.2f)
                {
                    AudioManager.Play("sfx_enemy_eshot_powerful_1");
                    if (phase == 0)
                    {
                        // Angles are in radians, and about 3.14 points straight left. Example: at
                        // 3.315, cos is about -0.985 and sin about -0.173, giving roughly (-246,
                        // -43) * SCALE, which is slightly up the screen.
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.14));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.14));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.315));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.315));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(2.965));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(2.965));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.49));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.49));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(2.79));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(2.79));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.66));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.66));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(2.62));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(2.62));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(2.73));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(2.73));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.55));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.55));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                    }
                    if (phase == 1)
                    {
                        // Phase 1: 10 bullets at angles offset from the phase 0 spread, covering
                        // 2.53 to 3.75.
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.24));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.24));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.04));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.04));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.4));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.4));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(2.88));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(2.88));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.66));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.66));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(2.62));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(2.62));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.75));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.75));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(2.53));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(2.53));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(3.58));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(3.58));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                        bulletspeed.X = (float)(maxspeed * Math.Cos(2.7));
                        bulletspeed.Y = (float)(maxspeed * Math.Sin(2.7));
                        bulletManager.CBullets.Add(new GameTest.GameObject.Bullets.MediumCircleBulletLow(maincannonPos, bulletspeed, accelZero, 1f, Game1.Ownership.Enemy, bd, 0, bulletColor));
                    }
                    shootTime -= 0.2f;
                }

            }
            else if(pauseTime > 0.8f)
            {
                // Subtracting 0.8 keeps the overshoot for the next cycle.
                pauseTime -= 0.8f;
                phase++;

                phase %= 2;
            }
        }
    }
}
