/*
 * Runs one game level from load to finish. The constructor turns the saved player state into a
 * level number and loads that level's textures into static fields through a per-level
 * ContentManager. It then builds the bullet, enemy, background and helper managers, parses the
 * level's text scripts into them and hooks the end-of-enemies and end-of-lives events. Each frame
 * Update advances the scroll-speed ramp and timers, updates every manager with the scaled frame
 * time and resolves all contacts in CheckCollisions; it returns 0 while playing, 1 when the level
 * ended with the player alive, or 2 when lives ran out. Rendering is split into pass methods
 * (shadow maps, light and sun masks, distortion, the main colour pass) that an outer renderer
 * calls with Game1.spriteBatch already begun. Many fields are static so other classes reach the
 * current managers, boss, player and textures without a Level reference, and Dispose unloads the
 * content and clears the boss flag, which the constructor does not reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.BackGroundManager;
using GameTest.GameObjectManager;
using GameTest.Core;
using System.IO;

using GameTest.LevelManager;

using ParticleSystem.ParticleSys;

using GameTest.Utlities;


using GameTest.AudioPlayer;
using GameTest.BackGroundManager.HardDecorations;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.GameObject.Bosses;
using GameTest.GameObject.Bosses.SawBoss;
using GameTest.GameObject.Bullets;
using GameTest.GameObject.Enemy.GalaxyShips;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObject.Enemy.RefObjects;
using GameTest.GameObject.Enemy.SupportEnemy;
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Player;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Weapons.PlayerWeapons;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy.PartEnemies;
using GameTest.GameObject.Objects.RandomObjects;

namespace GameTest.Core
{
    /// <summary>
    /// One instance drives one loaded level. Construction rewrites many static fields and global
    /// objects (post effects, audio, interface, player variables), so two live instances would
    /// share and overwrite that state. lastLevel and the Static* fields point at the most recently
    /// constructed instance.
    /// </summary>
    class Level : IDisposable
    {
        /// <summary>
        /// Level number that selects the asset set, ending scenario and boss. It is 1 when the
        /// constructor gets levelIndex 1. Otherwise it is PlayerVariables.currentLvl with the
        /// checkpoint thousands removed: currentLvl 1007 with CheckPoint 1 gives 1007 - 1000 = 7.
        /// </summary>
        private int Currentlevel;
		/// <summary>
		/// Static tutorial flags that outlive a single Level. help1 and help2 are set when the
		/// level 2 or level 7 help panel is created, or up front when either level is resumed from
		/// a checkpoint, so each panel appears once per run. Level 0 reads help3 to decide whether
		/// to create its help panel.
		/// </summary>
		public static bool help1;
        public static bool help2;
        public static bool help3;
        public static bool help4;

        /// <summary>
        /// Shop-only timer for the penguin UFO. It accumulates real milliseconds until timePingvi
        /// (10000 ms, i.e. 10 s) and then spawns one UFOPinguin. isPingviReady then stays false, so
        /// at most one spawns per Level instance.
        /// </summary>
        private float timerPingvi;
        private float timePingvi = 10000f;
        private bool isPingviReady = true;

        /// <summary>
        /// Set only by asset case 1. When true, Update runs the weapon preview logic and the player
        /// is parked in the shop layout without ship control. Game1.EnableShop is not switched on
        /// for this level.
        /// </summary>
        public bool isShopLevel;
        /// <summary>
        /// Weapon currently shown firing in the shop preview. Update destroys it whenever the
        /// selected item changes and builds a new one after the pause. It stays null for item types
        /// that have no weapon, such as Armor or Storage.
        /// </summary>
        public PlayerWeapon weapon;
        /// <summary>
        /// Shop preview state. isChanged is raised when a new item is selected and cleared once the
        /// replacement has been built. isPaused covers the gap in between, during which the preview
        /// area is cleared and no weapon exists.
        /// </summary>
        private bool isPaused;
        private bool isChanged;
        /// <summary>
        /// Milliseconds since the last shop selection change. It is reset to 0 on each change and
        /// compared with timeFadeIn and timePause.
        /// </summary>
        private float timershop;
        /// <summary>
        /// Shop layout positions, given in 1600-wide design units and multiplied by Game1.SCALE in
        /// the constructor.
        /// </summary>
        private Vector2 enemyPosition;
        private Vector2 enemyPositionCenter;
        private Vector2 enemyPositionOffset;
        private Vector2 playerDummyPosition;
        private Vector2 enemyPositionUp;
        private Vector2 enemyPositionDown;
        private Vector2 weaponPosition;
        private Vector2 weaponPositionLeft;
        private Vector2 weaponPositionRight;
        private Vector2 playerPositionLeft;
        private Vector2 playerPositionCenter;

        private Vector2 enemySpeed;
        private Vector2 enemySpeedZero;
        private Vector2 enemySpeedMin;
        private Vector2 enemySpeedHor;
        /// <summary>
        /// Item and level the current preview was built for. Update compares them every frame with
        /// CurentListType and CurentListLvl, which outside code sets from the shop list, and
        /// rebuilds the preview on any difference.
        /// </summary>
        public Game1.ItemType itemTypeUpdate;
        public int weaponLevelUpdate;

        /// <summary>
        /// Exposes the ContentManager created by the constructor; everything loaded through it is
        /// released by Dispose.
        /// </summary>
        public ContentManager Content { get { return content; } }
        /// <summary>
        /// Input freeze in milliseconds. While this is not negative, Update skips player.Update and
        /// counts it down by EnemyManager.elapsedMiliseconds. Because the test is "below zero",
        /// even the starting value 0 freezes the player for one frame before the value drops below
        /// zero.
        /// </summary>
        public float stopInputTimer = 0;
        /// <summary>
        /// Shop transition timings in milliseconds. After timeFadeIn the preview area is cleared
        /// every frame; after timePause the new weapon is built. Update sets 500/250 for a first
        /// change and 300/150 when a change arrives while another is still pending.
        /// </summary>
        private int timePause = 500;
        private int timeFadeIn = 150;

		/// <summary>
		/// Per-level ContentManager rooted at "Content". Unloading it in Dispose disposes every
		/// texture loaded through it, including those stored in the static texture fields below.
		/// Those fields keep pointing at the disposed objects until a later level reassigns them.
		/// </summary>
		ContentManager content;

        /// <summary>
        /// Static textures loaded per level by the constructor's asset switch and read directly by
        /// decoration, enemy and interface classes. A field that a level does not assign keeps the
        /// previous level's value, which after that level's Dispose is a disposed texture.
        /// </summary>
        public static Texture2D bigSaturn5;
        public static Texture2D bigSaturn4;
        public static Texture2D bigSaturn3;

		public static Texture2D AllRobotsKolonna;

		public static Texture2D decotationTexture1;
        public static Texture2D decotationTexture2;
		public static Texture2D decotationTexture3;
		public static Texture2D decotationTexture4;
		public static Texture2D decotationTexture5;
        public static Texture2D decotationTexture6;
        public static Texture2D decotationTexture7;
		public static Texture2D decotationTexture8;
		public static Texture2D decotationTexture9;
		public static Texture2D decotationTexture10;

		public static Texture2D meriloTexture;

        public static Texture2D moon;

        public static Texture2D coreBossDec1;
        public static Texture2D coreBossDec2;
        public static Texture2D scenario201_1;
        public static Texture2D theend;
        public static Texture2D signq;
        public static Texture2D endo;
        public static Texture2D cupolTexture;

        public static Texture2D earthTexture;
		public static Texture2D boss_industrial1_2;

        public static Texture2D warningTexture;
        public static Texture2D scanningTexture;
        public static Texture2D hackingTexture;
        public static Texture2D roboPlanetTexture;
        public static Texture2D mine1;
        public static Texture2D mine2;

		public static Texture2D CityTexture;
        public static Texture2D CityTexture2;

        public static Texture2D Gradient;

        public static Texture2D CitySkyTexture;
		public static Texture2D helpTexture;
		public static Texture2D helpImages;
		/// <summary>
		/// Rebuilt at the end of the constructor from decotationTexture1..10, skipping null and
		/// disposed entries. DrawObjectsBeforeShadows draws each entry once at near-zero alpha.
		/// </summary>
		public static List<Texture2D> listOfDecorationTextures = new List<Texture2D>( );
		/// <summary>
		/// Latch so the near-invisible draw of listOfDecorationTextures happens only on the first
		/// call of DrawObjectsBeforeShadows for this Level instance.
		/// </summary>
		private bool drawTextures = false;


		public static Texture2D dec2_2;
		public static Texture2D dec6_1;
		public static Texture2D dec5_2;
		public static Texture2D dec5_1;
        public static Texture2D dec9_1;
        public static Texture2D dec9_2;
		public static Texture2D dec8_1;
		public static Texture2D dec10_1;
		public static Texture2D dec10_2;
		
		public static Texture2D dec12_1;
		public static Texture2D dec12_2;

		public static Texture2D boss_industrial2Hot;
		public static Texture2D generatorP;

		public static Texture2D levelShips;
        public static Texture2D levelShips2;
		public static Texture2D levelGeometryTexture;
        public static Texture2D levelBackGeometryTexture;
		public static Texture2D bossTexture;
		public static Texture2D bossTexture2;
		public static Texture2D bossTexture3;
		public static Texture2D lightingTexture;

        /// <summary>
        /// Background manager built from Content/Levels/Decorations/&lt;levelIndex&gt;.txt.
        /// copyBackGroundManager is the static alias other classes use; the core boss decoration is
        /// added through it. Dispose disposes the manager and nulls the alias.
        /// </summary>
        BackGroundManagers backGroundManager;
        public static BackGroundManagers copyBackGroundManager;
        EnemyManager enemyManager;
        BulletManager bulletManager;
        GalaxyLaserManager galaxyLaserManager;
        /// <summary>
        /// Static so spawned objects can reach them. Both are recreated per level around the
        /// current enemy manager and updated from Update.
        /// </summary>
        public static TrafficManager trafficManager;
        public static RandomFieldManager randomFieldManager;

        /// <summary>
        /// Static aliases of the managers this level uses, republished each time the constructor
        /// creates a manager.
        /// </summary>
        public static EnemyManager StaticEnemyManager;
        public static BulletManager StaticBulletManager;

        /// <summary>
        /// Static alias of the player, assigned together with the private player field.
        /// </summary>
        public static GameTest.GameObject.Player.Player playerCopy;
        /// <summary>
        /// Static geometry texture manager. It is created with the Robots pack regardless of
        /// galaxy, and recreated by AntiLag and again after it, which drops whatever the warm-up
        /// created.
        /// </summary>
        public static GeometryTexturesManager GtextureManager;

        /// <summary>
        /// Global switch. While false, Update returns the last state code without reading input or
        /// advancing anything.
        /// </summary>
        public static bool IsUpdatable = true;
        

        /// <summary>
        /// Static flag assigned by each asset case and read by code outside this class.
        /// </summary>
        public static bool SHADOWPARTICLE = false;
		/// <summary>
		/// Asset family of the level, set by each asset case together with the matching ship and
		/// geometry sheets.
		/// </summary>
		public enum GalaxyType { Robots, Humans, };
		public static GalaxyType galaxyType;

        /// <summary>
        /// True when PlayerVariables.currentLvl is above 999, meaning the level number carries a
        /// checkpoint in its thousands. Level 0 uses it to choose its help panel's second argument.
        /// </summary>
        public static bool CheckPointLevel = false;

		/// <summary>
		/// Boss of the level, created only by the constructor's second switch for levels 100–104.
		/// isLevelWithBoss guards boss updates and all boss draw calls. CopyBoss is its static
		/// alias and is null on other levels.
		/// </summary>
		public GameTest.GameObject.Bosses.Boss boss;
        public static GameTest.GameObject.Bosses.Boss CopyBoss;

        /// <summary>
        /// Set true when a boss is created and cleared only in Dispose, not by the constructor. A
        /// non-boss level therefore relies on the previous level having been disposed before it
        /// runs.
        /// </summary>
        public static bool isLevelWithBoss = false;

		#region Fields


        /// <summary>
        /// Scroll speed per second, recomputed as additionalSpeed × 1000 by the constructor and by
        /// each AdditionalSpeedUpdate.
        /// </summary>
        public static Vector2 levelSpeed;


        private GameTest.GameObject.Player.Player player;

        /// <summary>
        /// Static night flag, set only by level 2217. At night the ambient light drops to 0.65 and
        /// DrawObjectsBeforeShadows skips DrawBeforeGamePlay. DrawLight255 also adds the player's
        /// lighter.
        /// </summary>
        public static bool night=false;

        /// <summary>
        /// Current and previous frame input, used for edge detection: a key counts as pressed this
        /// frame when it is down now and was up last frame. The old state is stored at the end of
        /// Update.
        /// </summary>
        private KeyboardState newKeyboardState;
        private KeyboardState oldKeyboardState;

        private GamePadState newGamepadState;
        private GamePadState oldGamepadState;


        private int TotalTime;
        /// <summary>
        /// returnState is the value Update hands back: 0 while playing, 1 after the end sequence
        /// completes with the player alive, and 2 after lives run out. It is never reset, so once
        /// non-zero it stays so for this instance.
        /// </summary>
        private int time = 50000, returnState;

        /// <summary>
        /// Scaled frame time in milliseconds (koefAnimation × ELASPEDMILISECONDS), set once per
        /// Update and passed to every manager. The shop preview reads it before it is refreshed, so
        /// the preview sees the previous frame's value.
        /// </summary>
        private float dts;

        private int spellTimer;
        private int spellTime1 = 3500;
        private bool spellInUse;
		/// <summary>
		/// Raised by the enemy manager's EndOfEnemies event or by the debug J key. Update then
		/// starts the fade-out. After timeOfEnd (1500 ms of scaled time) it returns state 1 if the
		/// player is still alive.
		/// </summary>
		public bool endOfLevel;
        private float timeOfEnd = 1500f;
        private float timerOfEnd;

        /// <summary>
        /// Raised by the player's EndOfLives event. timeOfEndLives is not assigned anywhere in this
        /// class and stays 0, so Update returns state 2 on the first frame after the event whose
        /// scaled time is positive.
        /// </summary>
        private bool endOfLives;
        private float timeOfEndLives;
        private float timerOfEndLives;
		ScoreBoardScene scoreBoard;

        /// <summary>
        /// Item type and level selected in the shop list by outside code; the shop preview follows
        /// them.
        /// </summary>
        public Game1.ItemType CurentListType;
        public int CurentListLvl;

        /// <summary>
        /// Most recently constructed Level, set early in the constructor.
        /// </summary>
        public static Level lastLevel;

        /// <summary>
        /// Static counter advanced by a fixed 16 per Update call, independent of the real frame
        /// time, and reset to 0 by the constructor.
        /// </summary>
        public static float LevelTimer;

        /// <summary>
        /// Distance the world scrolled this frame, computed as milliseconds × additionalSpeed using
        /// the speed from before the ramp step. Example: 16 ms at -0.05 gives -0.8.
        /// </summary>
        public static float additionalOffset;

        /// <summary>
        /// Current horizontal scroll speed in units per millisecond; negative moves left. The
        /// constructor sets -0.05 × Game1.FRX, and GoAdditionalSpeed and AdditionalSpeedUpdate
        /// change it afterwards.
        /// </summary>
        public static float additionalSpeed = -0.1f;

        /// <summary>
        /// Baseline scroll speed, changed only by the constructor and by GoAdditionalSpeed's
        /// zero-time mode.
        /// </summary>
        public static float defaultAddSpeed;

        /// <summary>
        /// Vector form of additionalSpeed with only X set. Geometry collisions use it to give
        /// stopped bullets the world's motion.
        /// </summary>
        public static Vector2 additionalSpeedVect;

        /// <summary>
        /// Free-running timers advanced in Update by scaled frame time. timer parks at -999999
        /// after passing 2000, so it needs about a million more milliseconds to fire again. timer3
        /// starts at -1e10, so it does not wrap until timer2 first passes 1000 and resets it.
        /// </summary>
        private float timer = 0f;
        private float timer2 = 0f;
        private float timer3 = -1e+10f;
        private float timer4 = 0f;

        private string[] s = new string[3];
        private Vector2 pos = new Vector2(200f, 300f);
        private float percent = 0f;
        private Vector2[] posi = new Vector2[16];
        private List<int> explosions = new List<int>(16);

        /// <summary>
        /// Scroll ramp state shared by the static GoAdditionalSpeed and the per-frame
        /// AdditionalSpeedUpdate. It holds the target speed, the change per millisecond, the
        /// remaining ramp time, and whether the enemy manager is paused once the ramp is done.
        /// </summary>
        private static float targetSpeed;
        private static float growingSpeed;
        private static float growingMiliseconds;
        private static bool pauseAll;

        /// <summary>
        /// Enables the mid-layer shadow pass; only asset cases 0 and 4 set it true.
        /// </summary>
        public static bool isShadowsMid;
        private static float score;

		#endregion

		private int i;

        /// <summary>
        /// Set for boss levels 100–104 and read outside this class; every constructor resets it to
        /// false.
        /// </summary>
        public static bool isNoAddPoints;

        /// <summary>
        /// Faders created only for the police levels (15–17 and 103) and the night level 2217, and
        /// null otherwise. Update advances each non-null one by the scaled frame time.
        /// </summary>
        public static Fader WantedFader;
        public static Fader WantedFader2;
        public static Fader WantedFader3;

        public PlayerDeco playerDeco200;
        public PlayerDeco2 playerDeco202;

        BaseEf lights1;

        /// <summary>
        /// Static debug flag toggled by the U key and read outside this class.
        /// </summary>
        public static bool invul;

        private int x;
        private int y;
        private int ccc;

        /// <summary>
        /// Latch so the end-of-level fade and music fade start once, on the first frame after
        /// endOfLevel is raised.
        /// </summary>
        private bool goDark;

		#region Methods
        /// <summary>
        /// Builds the level in a fixed order: resolve checkpoint flags, reset global effects and
        /// counters, create managers, pick Currentlevel and load its textures, and warm up through
        /// AntiLag. It then resets scrolling, recreates the managers and player, reads the
        /// decoration, geometry, level and dialog scripts, and hooks the end events. Last come
        /// level-specific decoys, bosses, shop layout and checkpoint state. fileStream is read to
        /// its end and disposed here.
        /// </summary>
        public Level(IServiceProvider serviceProvider, Stream fileStream, int levelIndex)
        {
            // Static, so it is cleared before being recomputed for this level.
            CheckPointLevel = false;

            // Level numbers above 999 carry a checkpoint. For example, 1002 means level 2 resumed;
            // Currentlevel later strips 1000 × CheckPoint to get back to 2.
            if (PlayerVariables.currentLvl > 999)
            {
                CheckPointLevel = true;
            }
            // Drops any checkpoint trigger object of a previous level so DrawAfterShadows does not
            // draw it.
            CheckPointTrigerRect.ObjectReal = null;
            // Debug builds may force a checkpoint number; release builds skip this.
            if(!Program.RELEASE)
                if (PlayerVariables.ForceCheckPoint != 0)
                    PlayerVariables.CheckPoint = PlayerVariables.ForceCheckPoint;

            // A checkpoint resume on level 2 or 7, plain or offset by 1000, marks that level's
            // help as seen. A fresh start instead resets the score and spell state.
            if (PlayerVariables.CheckPoint != 0)
            {
                if (PlayerVariables.currentLvl == 2 || PlayerVariables.currentLvl == 1002) Level.help1 = true;
                if (PlayerVariables.currentLvl == 7 || PlayerVariables.currentLvl == 1007) Level.help2 = true;
            }
            else
            {
                ScoreSpellManager.Reset();
            }
            
            if (CheckPointLevel)
            {
            }

            // Alpha is forced to 1 on both sides of StopOut so the level starts fully black, then
            // fades in over 1000 ms.
            Game1.PostEffect.BlackFader.Alpha = 1f;
            Game1.PostEffect.BlackFader.StopOut();
            Game1.PostEffect.BlackFader.Alpha = 1f;
            Game1.PostEffect.BlackFader.FadeOut(1000);

            // Global lighting and effect state is reset to daylight defaults; the asset switch
            // below overrides parts of it for particular levels.
            night = false;
            Game1.PostEffect.help = null;
            Game1.PostEffect.sunCounter = 9999;
            Game1.PostEffect.lights.ambientLevel1 = 1f;
            Game1.PostEffect.lights.ambientLevel2 = 1f;
            Game1.PostEffect.lights.ambientLevel3 = 1f;

            // Train scroll offset is zeroed so train decorations start without leftover speed.
            HumanGeomTrain.additionalSpeedTrain.X = 0f;
            HumanGeomTrain.additionalSpeedTrain.Y = 0f;

            WantedFader = null;
            WantedFader2 = null;

            AudioManager.SmallInit();
            Game1.HelpActive = false;

            // Position of the current level number in the level list, stored in PlayerVariables
            // for other code.
            PlayerVariables.currentLvlIndex = LevelManager.LevelInterfaceManager.FindLevelIndex(PlayerVariables.currentLvl);
            
            GameTest.GameObject.Enemy.SupportEnemy.DecorationShip.Reset();
            isNoAddPoints = false;
            Game1.GlobalVideoPlayer.Stop();
            HumanGeomBackRailFront.AddSpeedKoef = 1;

            Game1.PostEffect.sun = false;
            isShadowsMid = false;
            Game1.beginAntiSlowSystemCounter = 0f;
            LevelTimer = 0;
			// Published before any manager exists, so code reached from the constructor can
			// already find this level.
			lastLevel = this;
            Game1.skippedFrames = 0;

            // First geometry texture manager; AntiLag and the later rebuild each replace it.
            GtextureManager = new GeometryTexturesManager(GeometryTexturesManager.GeometryTexturePack.Robots);

            //Weapons.
            BonusManager.Init();
            // These first managers give AntiLag, which updates enemyManager, something to work on;
            // fresh ones replace them after the warm-up.
            bulletManager = new BulletManager(Content);
            StaticBulletManager = bulletManager;
			galaxyLaserManager = new GalaxyLaserManager( );

            //Enemies.
            enemyManager = new EnemyManager(Content, bulletManager);
            StaticEnemyManager = enemyManager;

			SHADOWPARTICLE = false;
			pauseAll = false;
			// All level textures below load through this manager, which Dispose unloads.
			content = new ContentManager( serviceProvider, "Content" );
            Game1.effectManager.LoadTexture(EffectManager.Effects.Explosion);
			InterFaceManager.Restart( );

            // levelIndex 1 always selects asset case 1, the shop. Any other index takes the level
            // number from PlayerVariables.
            if (levelIndex == 1)
            {
                Currentlevel = 1;
            }
            else
            {
                Currentlevel = PlayerVariables.currentLvl;
                // Checkpoint numbers hold the checkpoint in the thousands: currentLvl 2005 with
                // CheckPoint 2 gives 2005 - 2000 = 5. With CheckPoint 0 the number is left as it
                // is.
                if (PlayerVariables.currentLvl >= 1000)
                {
                    Currentlevel -= PlayerVariables.CheckPoint * 1000;
                }
            }

            {
            // Loaded for every level, before the per-level assets.
            meriloTexture = content.Load<Texture2D>("merilo");

            // Each case loads the sheets its enemies and decorations draw from into static fields,
            // and sets galaxyType, the shadow flags and the interface layer. A number with no case
            // loads nothing more, leaving earlier levels' static fields in place.
            switch (Currentlevel)
            {
				#region Robots!
                    // Level 0 loads the robot sheets, nine decoration textures and the warning,
                    // scanning and hacking overlays. Its help panel gets a different second
                    // argument when resumed from a checkpoint.
                    case 0:
                        {
                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;


						decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-1");
						decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-2");
						decotationTexture3 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-3");
						decotationTexture4 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-4");
						decotationTexture5 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-5");
						decotationTexture6 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-6");
						decotationTexture7 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-7");
						decotationTexture8 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-8");
						decotationTexture9 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-9");

                        
                        warningTexture = content.Load<Texture2D>("Sprites/Objects/warning");
                        scanningTexture = content.Load<Texture2D>("Sprites/Objects/scanning");
                        hackingTexture = content.Load<Texture2D>("Sprites/Objects/hacking");

						// Unlike levels 2 and 7, this branch does not set help3 itself.
						if (!Level.help3)
						{
                            helpTexture = content.Load<Texture2D>("Sprites/Interface/help3");
                            if (CheckPointLevel)
                                Game1.PostEffect.help = new GameTest.BackGroundManager.HardDecorations.Robots.Help(2, 64000);
                            else
                                Game1.PostEffect.help = new GameTest.BackGroundManager.HardDecorations.Robots.Help(2, 131000);
							
						}

						SHADOWPARTICLE = true;
						Game1.PostEffect.isShadows = true;
                        // Cases 0 and 4 are the only ones that switch on the mid-layer shadow
                        // pass.
                        isShadowsMid = true;
                        // Layer 5 makes DrawAfterShadows draw the bottom interface after the
                        // drawLevel 0 enemies.
                        InterFaceManager.LayerBtmInterface = 5;
                        break;
                    }
				// Level 1 is the shop. It loads only the robot ship sheet and sets isShopLevel,
				// which drives the preview logic in Update.
				case 1:
					{
                        isShopLevel = true;
						levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

						galaxyType = GalaxyType.Robots;

						SHADOWPARTICLE = false;

						Game1.PostEffect.isShadows = true;

						InterFaceManager.LayerBtmInterface = 5;
						break;
					}

				// Level 2 shows the first help panel once per run.
				case 2:
                    {
                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");
                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;


						AllRobotsKolonna = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/robotAll1" );

                        decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration2-1"); ;
                        dec2_2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration2-2");

						
						bigSaturn4 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-4");
                        bigSaturn5 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-5");
                        


						SHADOWPARTICLE = true;
						Game1.PostEffect.isShadows = true;
                        InterFaceManager.LayerBtmInterface = 5;

						// The flag is set before the panel is created, so re-entering level 2 in
						// the same run skips the panel.
						if (!Level.help1)
						{
							help1 = true;
							helpTexture = content.Load<Texture2D>("Sprites/Interface/help1");
							Game1.PostEffect.help = new GameTest.BackGroundManager.HardDecorations.Robots.Help(0, 6500);
						}
                        warningTexture = content.Load<Texture2D>("Sprites/Objects/warning");

						break;
                    }
				
                // Level 3 reuses the level 4 planet textures and stores robotAll1 in
                // decotationTexture1.
                case 3:
                    {
                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;

						decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/robotAll1");

						
						bigSaturn4 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-4");
                        bigSaturn5 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-5");
                       
						AllRobotsKolonna = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/robotAll2" );

                        SHADOWPARTICLE = true;
						Game1.PostEffect.isShadows = true;
                        InterFaceManager.LayerBtmInterface = 5;
						break;
                    }
				// Level 4 loads three decoration textures plus the planet textures; together with
				// case 0 it enables mid-layer shadows.
				case 4:
                    {
                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");
                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;




                        Level.decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-1");
                        Level.decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-2");
						Level.decotationTexture3 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-3" );
           
						bigSaturn4 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-4");
                        bigSaturn5 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration4-5");

						SHADOWPARTICLE = true;
						Game1.PostEffect.isShadows = true;
						isShadowsMid = true;
                        InterFaceManager.LayerBtmInterface = 5;
						break;
				    }
				// Level 7 reports an achievement, loads two decorations and shows the second help
				// panel once per run.
				case 7:
                    {
                        Achievements.Achive(Achievements.AchType.ACH_004_AchiveEmp, false);

                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;

						generatorP = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/generatorP" );


						decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration7-1");
						decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration7-2");

						SHADOWPARTICLE = true;
						Game1.PostEffect.isShadows = true;
                        InterFaceManager.LayerBtmInterface = 5;
						if (!Level.help2)
						{
							help2 = true;
							helpTexture = content.Load<Texture2D>("Sprites/Interface/help2");
							Game1.PostEffect.help = new GameTest.BackGroundManager.HardDecorations.Robots.Help(1, 1500);
						}
						break;
				    }
				// Levels 11, 6, 13, 5, 12, 8, 9, 10 and 14 differ mainly in the decoration, planet
				// and generator textures they load. All of them turn particle shadows off and keep
				// post-effect shadows on.
				case 11:
					{
						
					generatorP = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/generatorP" );

                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;

						SHADOWPARTICLE = false;

						Game1.PostEffect.isShadows = true;


						InterFaceManager.LayerBtmInterface = 5;

						AllRobotsKolonna = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/robotAll1" );

						moon = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/moon" );
						break;
					}
                case 6:
                    {
                        decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-1");
                        decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-2");
                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
                        dec6_1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration6-1");
                        AllRobotsKolonna = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/robotAll1" );

						galaxyType = GalaxyType.Robots;

						SHADOWPARTICLE = false;


						Game1.PostEffect.isShadows = true;
                        InterFaceManager.LayerBtmInterface = 5;
						

						break;
                    }
				case 13:
                    {

                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");
                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;


						SHADOWPARTICLE = false;

						Game1.PostEffect.isShadows = true;

                        InterFaceManager.LayerBtmInterface = 5;
						

						break;
                    }
				case 5:
                    {
                        dec5_1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration5-1");
                        dec5_2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration5-2");
                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;

						SHADOWPARTICLE = false;

						Game1.PostEffect.isShadows = true;
                        InterFaceManager.LayerBtmInterface = 5;

						generatorP = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/generatorP" );
						break;
                    }
				// Levels 12, 8, 9 and 10 share the robot planet texture.
				case 12:
                    {
					roboPlanetTexture = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/roboplanet" );

                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						dec12_1 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration12-1" );
						dec12_2 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration12-2" );
						galaxyType = GalaxyType.Robots;

						SHADOWPARTICLE = false;


						Game1.PostEffect.isShadows = true;
                        InterFaceManager.LayerBtmInterface = 5;


						AllRobotsKolonna = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/robotAll1" );
						
						break;
                    }
				case 8:
                    {
						roboPlanetTexture = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/roboplanet" );

						dec8_1 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration8-1" );

                        levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                        levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;

						SHADOWPARTICLE = false;


						Game1.PostEffect.isShadows = true;
                        InterFaceManager.LayerBtmInterface = 5;

						break;
                    }
				case 9:
                    {
					roboPlanetTexture = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/roboplanet" );

						dec9_1 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration9-1" );
						dec9_2 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration9-2" );

						levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

						levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;

						SHADOWPARTICLE = false;


						Game1.PostEffect.isShadows = true;

						InterFaceManager.LayerBtmInterface = 5;

						break;
                    }
				case 10:
                    {
					roboPlanetTexture = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/roboplanet" );

						AllRobotsKolonna = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/robotAll1" );

						dec10_1 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration10-1" );
						dec10_2 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration10-2" );
						
						levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

						levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;

						SHADOWPARTICLE = false;


						Game1.PostEffect.isShadows = true;

						
						InterFaceManager.LayerBtmInterface = 5;

						break;
                    }
				// Level 14 combines the Earth and generator textures with decorations also used by
				// levels 9 and 10.
				case 14:
                    {
					generatorP = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/generatorP" ); 
						
					earthTexture = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/Earth" );


						dec9_1 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration9-1" );
						dec10_2 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/RobotDecoration10-2" );


						levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

						levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
						galaxyType = GalaxyType.Robots;
						
						SHADOWPARTICLE = false;

						Game1.PostEffect.isShadows = true;

						
						InterFaceManager.LayerBtmInterface = 5;


						AllRobotsKolonna = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/robotAll2" );
						break;
                    }
				#endregion
				#region Humans!
				// Levels 18–20 share the human sheets, the mine textures and the Mars decoration.
				// SHADOWPARTICLE is assigned twice in this branch and ends up false.
				case 18:
                case 19:
                case 20:
					SHADOWPARTICLE = true;

					mine1 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/Mine" );
					mine2 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/Mine2" );

                    
                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");
                    levelBackGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/humanBack-Saw");
                    decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/HumanDecorationMars");
					galaxyType = GalaxyType.Humans;

					

					SHADOWPARTICLE = false;


					Game1.PostEffect.isShadows = true;

					InterFaceManager.LayerBtmInterface = 5;

					// Human levels (18–22 and 999) prepare the train decoration lists before the
					// background script is read.
					TrainDec.InitLists();
                    decotationTexture10 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration1-9");
					break;
                // Levels 21–22 use the Earth, generator and moon textures and assign no
                // decotationTexture fields.
                case 21:
                case 22:
                    earthTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/Earth");

                    SHADOWPARTICLE = true;
                    generatorP = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/generatorP");

                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");
                    levelBackGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/humanBack-Saw");
                    galaxyType = GalaxyType.Humans;


                    SHADOWPARTICLE = false;


                    Game1.PostEffect.isShadows = true;

                    InterFaceManager.LayerBtmInterface = 5;

                    TrainDec.InitLists();

                    moon = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/moon");
                    break;

                // Level 999 combines the level 6 decoration textures with the human sheets.
                case 999:
                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");
                    levelBackGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/humanBack-Saw");

                    decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-1");
                    decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-2");
                    decotationTexture3 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/HumanDecorationStolbi");

                    galaxyType = GalaxyType.Humans;

                    SHADOWPARTICLE = false;

                    Game1.PostEffect.isShadows = true;

                    InterFaceManager.LayerBtmInterface = 5;

                    TrainDec.InitLists();
                    break;
				#endregion
				#region Police!
				// Police levels 15–17 load the city sky, skyline and gradient textures plus three
				// faders. The first fader waits 40500 ms on a fresh start and 0 when resumed from
				// a checkpoint (currentLvl 1000 or above).
				case 15:
                case 16:
                case 17:

                    WantedFader = new Fader();
                    WantedFader.Start(0.005f);
                    if (PlayerVariables.currentLvl < 1000)
                        WantedFader.waitPause = 40500;
                    else
                        WantedFader.waitPause = 0;

                    WantedFader2 = new Fader();
                    WantedFader2.Start(0.005f, true, 1500, 1500);

                    WantedFader3 = new Fader();
                    WantedFader3.Start(0.005f, true, 0, 0, 0.8f, 1);

                    CitySkyTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/CitySky");
                    Gradient = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/gradient");

                    CityTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/Megapolice");
                    CityTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/Megapolice2");

                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans15");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");
                    levelBackGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/humanBack-Saw");

                    decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-1");
                    decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-2b");

                    galaxyType = GalaxyType.Humans;

                    SHADOWPARTICLE = false;


                    Game1.PostEffect.isShadows = true;
                    isShadowsMid = false;
                    InterFaceManager.LayerBtmInterface = 5;

                    break;

                // Level 2217 is the night variant of the police setup. It uses the N textures,
                // sets all three ambient levels to 0.65, and starts its first fader faster with no
                // wait.
                case 2217:
                    night = true;
                    Game1.PostEffect.lights.ambientLevel1 = 0.65f;
                    Game1.PostEffect.lights.ambientLevel2 = 0.65f;
                    Game1.PostEffect.lights.ambientLevel3 = 0.65f;

                    WantedFader = new Fader();
                    WantedFader.Start(0.1f);
                    WantedFader.waitPause = 0;

                    WantedFader2 = new Fader();
                    WantedFader2.Start(0.005f, true, 1500, 1500);

                    WantedFader3 = new Fader();
                    WantedFader3.Start(0.005f, true, 0, 0, 0.8f, 1);

                    CitySkyTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/CitySkyN");
                    Gradient = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/gradient");

                    CityTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/MegapoliceN");
                    CityTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/Megapolice2N");

                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans15");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");
                    levelBackGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/humanBack-Saw");

                    decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-1N");
                    decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-2bN");

                    galaxyType = GalaxyType.Humans;

                    SHADOWPARTICLE = false;


                    Game1.PostEffect.isShadows = true;
                    isShadowsMid = false;
                    InterFaceManager.LayerBtmInterface = 5;

                    break;
				#endregion
				#region Bosses!
				// Boss levels 100 and 101 share the industrial boss textures. isNoAddPoints is
				// set, and interface layer 3 makes DrawAfterShadows draw the bottom interface
				// before decor objects and bullets.
				case 100:
                case 101:
					isNoAddPoints = true;
					Game1.PostEffect.isShadows = true;
                    SHADOWPARTICLE = true;

                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");
                    
                    bossTexture = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/boss_industrial" );
					galaxyType = GalaxyType.Humans;


					InterFaceManager.LayerBtmInterface = 3;


					mine1 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/Mine" );
					mine2 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/Levels/Mine2" );

					boss_industrial1_2 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/boss_industrial1-2" );
					break;
                // Level 102 uses a chained assignment that stores the same boss texture in
                // decotationTexture8, so it also ends up in listOfDecorationTextures.
                case 102:
					isNoAddPoints = true;
					Game1.PostEffect.isShadows = true;

                    SHADOWPARTICLE = true;

                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");
					decotationTexture8 =
					bossTexture = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/boss_industrial2" );
                    bossTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/boss_industrial2-1");
                    bossTexture3 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/boss_industrial2-2");

					boss_industrial2Hot = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/boss_industrial2Hot" );

					galaxyType = GalaxyType.Humans;

					InterFaceManager.LayerBtmInterface = 5;
					break;

                // Level 103 loads the police boss and the police city assets. levelShips is
                // assigned twice and ends as Humans15, and its first fader always waits 40500 ms.
                case 103:
					
					isNoAddPoints = true;
					Game1.PostEffect.isShadows = true;
                    SHADOWPARTICLE = true;

                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");

                    bossTexture = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/boss Police" );
                    galaxyType = GalaxyType.Humans;



                    InterFaceManager.LayerBtmInterface = 5;

                    WantedFader = new Fader();
                    WantedFader.Start(0.005f);
                    WantedFader.waitPause = 40500;

                    WantedFader2 = new Fader();
                    WantedFader2.Start(0.005f, true, 1500, 1500);

                    WantedFader3 = new Fader();
                    WantedFader3.Start(0.005f, true, 0, 0, 0.8f, 1);

                    CitySkyTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/CitySky");
                    Gradient = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/gradient");

                    CityTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/Megapolice");
                    CityTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/Megapolice2");

                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Humans15");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/humansGeometry");
                    levelBackGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/humanBack-Saw");

                    decotationTexture1 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-1");
                    decotationTexture2 = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/RobotDecoration19-2b");

                    galaxyType = GalaxyType.Humans;

                    SHADOWPARTICLE = false;


                    Game1.PostEffect.isShadows = true;
                    isShadowsMid = false;
                    InterFaceManager.LayerBtmInterface = 5;

                    break;
                // Level 104 loads the core boss sprite, its two background textures and the
                // gradient.
                case 104:
                    
					
                    levelShips = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots");

                    levelGeometryTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Robots2");
					galaxyType = GalaxyType.Robots;
					coreBossDec1 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/corebossback1" );
					coreBossDec2 = content.Load<Texture2D>( "Sprites/Enemies/GalaxyShips/corebossback2" );

					SHADOWPARTICLE = true;

					Game1.PostEffect.isShadows = true;


					InterFaceManager.LayerBtmInterface = 5;
					bossTexture = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/bossCore");
                    isNoAddPoints = true;
                    Gradient = content.Load<Texture2D>("Sprites/Enemies/GalaxyShips/Levels/gradient");
                    break;
                
                #endregion
                
            }
            }
            #region last
			// Runs after this level's textures are loaded and before the scroll speed,
			// GeometryBuilder and managers are reset, so whatever it creates is discarded.
			AntiLag(Currentlevel);
			Enemy.InitDrawList( );
			Geometry.InitDrawList( );

			

			// Starting scroll speed is -0.05 × FRX per millisecond; with FRX 1 that is -0.05, and
			// levelSpeed.X is -50. targetSpeed is 0 and no ramp is pending, so unless
			// GoAdditionalSpeed runs before the first Update, the first AdditionalSpeedUpdate sets
			// the speed to 0.
			additionalSpeed = -0.05f*Game1.FRX;
			defaultAddSpeed = -0.05f*Game1.FRX;
			levelSpeed.X = additionalSpeed*1000f;
			additionalSpeedVect.X = additionalSpeed;
			targetSpeed = 0.0f;
			growingSpeed = 0.0f;
			growingMiliseconds = 0f;
			// Clears builder state left by AntiLag's warm-up objects.
			GeometryBuilder.Restart( );

            // The lightning texture is loaded only when the equipped primary weapon is the
            // LightingGun or on the shop level.
            if (PlayerVariables.weapon1 == Game1.ItemType.LightingGun || isShopLevel)
                lightingTexture = content.Load<Texture2D>("Sprites/Objects/lightingTexture");

			GtextureManager = new GeometryTexturesManager( GeometryTexturesManager.GeometryTexturePack.Robots );

			
            // Fresh managers replace the ones AntiLag used and the static aliases are republished.
            // The player is built on this bullet manager, so its shots land in the lists
            // CheckCollisions reads.
            bulletManager = new BulletManager(Content);
            StaticBulletManager = bulletManager;
			galaxyLaserManager = new GalaxyLaserManager( );

            //Enemies.
            enemyManager = new EnemyManager(Content, bulletManager);
            StaticEnemyManager = enemyManager;

            playerCopy = player = new GameTest.GameObject.Player.Player(bulletManager);

           
            // Both helper managers spawn into the new enemy manager.
            randomFieldManager = new RandomFieldManager(enemyManager);
            trafficManager = new TrafficManager(enemyManager);
            

            Game1.VibrationOn();
            ScoreSpellManager.ScoreSpellInit();
            DialogManager.DialogManagerInit();
            BonusManager.Init();
            DecoManager.Init();

            // Music is chosen by the raw currentLvl, checkpoint thousands included, not by
            // Currentlevel.
            AudioManager.PlayLevelMusic( GameTest.GameObject.Player.PlayerVariables.currentLvl );
            
            // Decoration scripts are named by levelIndex. The using block disposes the stream once
            // BackGroundManagers has read it.
            using (Stream fs2 = TitleContainer.OpenStream(string.Format("Content/Levels/Decorations/{0}.txt", levelIndex)))
			    backGroundManager  = new BackGroundManagers(serviceProvider, fs2, levelIndex,Game1.GetVideoSettings);
            copyBackGroundManager = backGroundManager;
            // Geometry lines go through the same ReadLevel parser, before enemyManager.Rst and the
            // level script itself.
            using (Stream fs = TitleContainer.OpenStream("Content/Levels/LevelGeometry/" + levelIndex.ToString() + "_geom.txt"))
			        ReadLevel(fs);


			enemyManager.Rst( );

			// This is the caller's stream. The StreamReader in ReadLevel disposes it, so the
			// caller cannot reuse it.
			ReadLevel(fileStream );
			// The shared dialog file goes through the same parser; its InfoShip lines register
			// dialog phrase numbers.
			using (Stream fs = TitleContainer.OpenStream("Content/Levels/Dialogs/Dialogs.txt"))
			    ReadLevel(fs);
            
            // The events only raise flags; Update acts on them in later frames.
            enemyManager.EndOfEnemies += () => { endOfLevel = true; };
            player.EndOfLives += () => { endOfLives = true; };
            // Global per-level counters are reset, including the hidden gold and silver egg counts
            // for this level.
            Game1.updater = "";
            Game1.interFaceManager.IsActive = true;
            Game1.leveltimes = 0.0f;
            Game1.timeKoef = 0;
            Game1.updaterCounter = 0;
            PlayerVariables.levelGoldEgz = 0;
            PlayerVariables.levelSilverEgz = 0;
            goDark = false;
          
            // Second switch on Currentlevel. Ending scenarios 201 and 202 add scripted decoys and
            // overlays, and levels 100–104 create their boss; other numbers leave boss null.
            playerDeco200 = null;
            playerDeco202 = null;
            switch (Currentlevel)
            {
				#region DecoPlayer
                // The ending-201 branch reports an achievement and adds a decoy ship starting at
                // (150, 475) in 1600-wide units, moving right at 15. Scenario201 runs on the post
                // effect.
                case 201:
                        Achievements.Achive(Achievements.AchType.ACH_020_EndGameBad, false);
                        playerDeco200 = new PlayerDeco(new Vector2(150, 475) * Game1.Scaler1600, new Vector2(15, 0) * Game1.Scaler1600);

                        enemyManager.enemies.Add(playerDeco200);
                        warningTexture = content.Load<Texture2D>("Sprites/Objects/signallost");
                        

                        Game1.PostEffect.scenario = new Scenario201();

                        scenario201_1 = content.Load<Texture2D>("Sprites/interface/scenario201_1");
                        theend = content.Load<Texture2D>("Sprites/interface/theend");
                        signq = content.Load<Texture2D>("Sprites/interface/signq");
                        endo = content.Load<Texture2D>("Sprites/interface/endo");
                        InterFaceManager.LayerBtmInterface = 5;
                        break;
                // The ending-202 branch uses the same start point at speed 11, with Scenario202.
                case 202:

                        Achievements.Achive(Achievements.AchType.ACH_021_EndGameGood, false);

                        playerDeco202 = new PlayerDeco2(new Vector2(150, 475) * Game1.Scaler1600, new Vector2(11, 0) * Game1.Scaler1600);
                        
                        enemyManager.enemies.Add(playerDeco202);
                        warningTexture = content.Load<Texture2D>("Sprites/Objects/signallost");

                        scenario201_1 = content.Load<Texture2D>("Sprites/interface/scenario201_1");
                        Game1.PostEffect.scenario = new Scenario202();

                        theend = content.Load<Texture2D>("Sprites/interface/theend");
                        signq = content.Load<Texture2D>("Sprites/interface/signq");
                        endo = content.Load<Texture2D>("Sprites/interface/endo");
                        InterFaceManager.LayerBtmInterface = 5;
                        break;
				#endregion
				#region Boss
                // Creating a boss sets isLevelWithBoss, which enables boss updates and boss draw
                // calls.
                case 100:
                case 101:

                    boss = new IndustrialBoss();
                    isLevelWithBoss = true;

                    break;

                case 102:

                    boss = new SawBoss();
                    isLevelWithBoss = true;

                    // Seven van pairs line the top (y 60) and bottom (y 885) at x = 50 + 201·i,
                    // that is 50, 251 … 1256 in 1600-wide units. The last constructor flag differs
                    // between the top and bottom rows.
                    for (int i = 0; i < 7; i++)
                    {
						enemyManager.geometries.Add(new HumanMirrorVan(new Vector2(50 + i * 201, 60) * Game1.Scaler1600, Vector2.Zero, 0, true,null,true));
						enemyManager.geometries.Add(new HumanMirrorVan(new Vector2(50 + i * 201, 885) * Game1.Scaler1600, Vector2.Zero, 0, true,null,false));
                    }
					float sy = -0.4f;

					float sx = Helper.Rand( 0.5f, 0.6f );
                    break;

                case 103:

                    boss = new PoliceBoss();
                    isLevelWithBoss = true;
                    break;

				case 104:
                    boss = new CoreBoss();
                    isLevelWithBoss = true;
                    // The core boss decoration is added through the static background alias.
                    copyBackGroundManager.hardDecorations.Add(new CoreBossDec(new Vector2(60, 45) * Game1.Scaler1600));
                    break;
				#endregion
            }


            CopyBoss = boss;

            // Shop layout: the player is parked at (500, 350) without ship control and the preview
            // starts with an EnergyGun at level 1. itemTypeUpdate and weaponLevelUpdate record
            // that, so Update rebuilds only when the list selection differs. PostEffect.ResetAll
            // then clears post-effect state.
            if (isShopLevel)
            {
                player.controlOfShip = false;
                player.position.X = 500 * Game1.SCALE;
                player.position.Y = 350 * Game1.SCALE;

                playerPositionLeft = new Vector2(500, 350) * Game1.SCALE;
                playerPositionCenter = new Vector2(650, 350) * Game1.SCALE;

                weaponPositionLeft = new Vector2(500, 350) * Game1.SCALE;
                weaponPositionRight = new Vector2(750, 350) * Game1.SCALE;

                enemyPositionCenter = new Vector2(750, 350) * Game1.SCALE;
                enemyPositionOffset = new Vector2(750, 200) * Game1.SCALE;
                playerDummyPosition = new Vector2(650, 350) * Game1.SCALE;
                enemyPositionUp = new Vector2(700, 275) * Game1.SCALE;
                enemyPositionDown = new Vector2(700, 425) * Game1.SCALE;

                enemySpeedZero = new Vector2(0f, 0f);
                enemySpeedMin = new Vector2(0f, 100f) * Game1.SCALE;
                enemySpeedHor = new Vector2(-100f, 0f) * Game1.SCALE;

                weaponPosition = weaponPositionLeft;
                weapon = new EnergyGunWeapon(bulletManager, weaponPosition, 1);
                itemTypeUpdate = Game1.ItemType.EnergyGun;
                weaponLevelUpdate = 1;
                enemyPosition = enemyPositionCenter;
                Game1.PostEffect.ResetAll();
            }


            // A new list is built for each level. Null and disposed textures are skipped because
            // static decoration fields can still hold textures unloaded with an earlier level.
            listOfDecorationTextures = new List<Texture2D>();
            if (Level.decotationTexture1 != null && !Level.decotationTexture1.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture1);
            if (Level.decotationTexture2 != null && !Level.decotationTexture2.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture2);
            if (Level.decotationTexture3 != null && !Level.decotationTexture3.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture3);
            if (Level.decotationTexture4 != null && !Level.decotationTexture4.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture4);
            if (Level.decotationTexture5 != null && !Level.decotationTexture5.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture5);
            if (Level.decotationTexture6 != null && !Level.decotationTexture6.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture6);
            if (Level.decotationTexture7 != null && !Level.decotationTexture7.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture7);
            if (Level.decotationTexture8 != null && !Level.decotationTexture8.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture8);
            if (Level.decotationTexture9 != null && !Level.decotationTexture9.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture9);
            if (Level.decotationTexture10 != null && !Level.decotationTexture10.IsDisposed) Level.listOfDecorationTextures.Add(Level.decotationTexture10);
            if(Currentlevel==2)
            {
            }

            // Ending levels hide the player and take away its control; the decoy added above plays
            // instead.
            if (!isShopLevel && (PlayerVariables.currentLvl == 201 || PlayerVariables.currentLvl == 202))
            {
                player.controlOfShip = false;
                player.IsDrawable = false;
            }

			// Normal levels switch Game1.EnableShop on; the shop level leaves it unchanged.
			if (!isShopLevel)
			{
                Game1.EnableShop = true;
			}

            // Checkpoint state is restored last, so it overrides the defaults set above.
            if (PlayerVariables.CheckPoint != 0)
            {
                LoadCP();
            }
            #endregion
		}

        /// <summary>
        /// Spawns one long smoke effect at a random screen point. The grey level comes from
        /// Helper.Rand between 90 and 120, the third argument between 70 and 100, and alpha from
        /// Helper.Rand(255, 255). It also gets a small random push, with only the Y part scaled by
        /// Scaler1600, and layer depth 0. GetLastCreated must still return this effect, so nothing
        /// may create another effect between these calls.
        /// </summary>
        void Smoker()
        {
            Byte b = (Byte)Helper.Rand(90f, 120f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, new Vector2(Helper.Rand(0f, Game1.windowWidth), Helper.Rand(0f, Game1.windowHeight)), Helper.Rand(70f, 100f),
                    new Color(b, b, b, (Byte)Helper.Rand(255f, 255f)));
                     Game1.effectManager.GetLastCreated().GiveImpulse(new Vector2(Helper.Rand(-2f, 2f),Helper.Rand(-2f, 2f)*Game1.Scaler1600));

                     Game1.effectManager.GetLastCreated().SetLayerDepth(0);
        }

        /// <summary>
        /// Advances the level by one frame and returns the state code. The order matters: shop
        /// preview, debug keys, time and scroll speed, faders and timers, homing targets, manager
        /// updates, collisions, then momentary-effect cleanup and end checks.
        /// </summary>
        public int Update(GameTime gameTime)
        {
            if (IsUpdatable)
            {
                
                #region isShopLevel
                if (isShopLevel)
                {
                    timershop += gameTime.ElapsedGameTime.Milliseconds;
                    // Fires whenever the selected type or its level differs from what the preview
                    // was built for.
                    if (itemTypeUpdate != CurentListType || (weaponLevelUpdate != CurentListLvl && itemTypeUpdate == CurentListType))
                    {
                        // A change that arrives while the previous one is still pending uses the
                        // shorter 300/150 timings; a first change uses 500/250.
                        if (isChanged)
                        {
                            timePause = 300;
                            timeFadeIn = 150;
                        }
                        else
                        {
                            timePause = 500;
                            timeFadeIn = 250;
                        }
                        itemTypeUpdate = CurentListType;
                        weaponLevelUpdate = CurentListLvl;
                        timershop = 0;
                        isPaused = true;
                        isChanged = true;
                        // The old weapon gets one last update, with the previous frame's dts,
                        // before it is destroyed.
                        if (weapon != null)
                        {
                            weapon.Update(dts, weaponPosition, Vector2.Zero, false);
                            weapon.WeaponDestroy();
                            weapon = null;
                        }
                    }

                    // Between timeFadeIn and timePause the preview area is cleared every frame:
                    // bullets and enemies leave, effect bullets are destroyed and gamepad
                    // vibration is stopped. For a first change this window runs from just after
                    // 250 ms to 500 ms after the selection.
                    if (isPaused && timeFadeIn < timershop)
                    {
                        if (bulletManager.SpiteBullets.Count > 0)
                        {
                            for (int i = 0; i < bulletManager.SpiteBullets.Count; i++)
                            {
                                bulletManager.SpiteBullets[i].DieLeft();
                            }
                        }
                        if (bulletManager.CBullets.Count > 0)
                        {
                            for (int i = 0; i < bulletManager.CBullets.Count; i++)
                            {
                                bulletManager.CBullets[i].DieLeft();
                            }
                        }
                        if (Game1.effectManager.GetBulletList.Count > 0)
                        {
                            for (int i = 0; i < Game1.effectManager.GetBulletList.Count; i++)
                            {
                                Game1.effectManager.GetBulletList[i].Destroy();
					Microsoft.Xna.Framework.Input.GamePad.SetVibration( PlayerIndex.One , 0, 0);
                            }
                        }
                        if (enemyManager.Enemies.Count > 0)
                        {
                            for (int i = 0; i < enemyManager.Enemies.Count; i++)
                            {
                                enemyManager.Enemies[i].DieLeft();
                            }
                        }
                    }
                    // Once timePause has passed the pause ends, and the new weapon is built on
                    // this same frame.
                    if (timePause < timershop)
                    {
                        isPaused = false;
                    }
                    if (isChanged)
                    {
                        if (!isPaused)
                        {
                            isChanged = false;
                            Game1.PostEffect.shake.Reset();
                            // Each type positions the player and builds the matching weapon at the
                            // selected level. SmallBombs is built at the centre position, and
                            // Blast and Shield share SpecialWeapon with modes 1 and 2. Slower,
                            // LightGenerator, Storage and Armor only move the player and leave
                            // weapon null.
                            switch (itemTypeUpdate)
                            {
                                case Game1.ItemType.EnergyGun:
                                    {
                                        player.position = playerPositionLeft;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new EnergyGunWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.MachineGun:
                                    {
                                        player.position = playerPositionLeft;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new MachineGun(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.ShotGun:
                                    {
                                        player.position = playerPositionLeft;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new ShotGun(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.CannonGun:
                                    {
                                        player.position = playerPositionLeft;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new CannonGun(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.SmallBombs:
                                    {
                                        player.position = playerPositionCenter;
                                        weaponPosition = playerPositionCenter;
                                        weapon = new SmallBombsWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.LightingGun:
                                    {
                                        player.position = playerPositionLeft;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new LightingGun(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.Laser:
                                    {
                                        player.position = playerPositionLeft;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new LaserScrollWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.EmpGun:
                                    {
                                        player.position = playerPositionLeft;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new EMPCannon(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.PlasmaGun:
                                    {
                                        player.position = playerPositionLeft;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new PlasmaGunWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                                        break;
                                    }
                                case Game1.ItemType.Blast:
                                    {
                                        player.position = playerPositionCenter;
                                        weaponPosition = weaponPositionLeft;
                                        weapon = new SpecialWeapon(bulletManager, weaponPosition, weaponLevelUpdate, 1);
                                        break;
                                    }
                                case Game1.ItemType.Shield:
                                {
                                    player.position = playerPositionCenter;
                                    weaponPosition = weaponPositionLeft;
                                    weapon = new SpecialWeapon(bulletManager, weaponPosition, weaponLevelUpdate, 2);
                                    break;
                                }
                                case Game1.ItemType.Slower:
                                    {
                                        player.position = playerPositionCenter;
                                        break;
                                    }
                                case Game1.ItemType.LightGenerator:
                                    {
                                        player.position = playerPositionCenter;
                                        break;
                                    }
                                case Game1.ItemType.Storage:
                                    {
                                        player.position = playerPositionCenter;
                                        break;
                                    }
                                case Game1.ItemType.Armor:
                                    {
                                        player.position = playerPositionCenter;
                                        break;
                                    }
                            }
                        }
                    }
                    if (weapon != null)
                    {
                        // The preview weapon updates with dts divided by 1000, i.e. in seconds,
                        // and with the last argument true.
                        weapon.Update(dts / 1000, weaponPosition, Vector2.Zero, true);
                    }
                }
                #endregion
                #region Ufo For Gold Detail
                if (isShopLevel)
                {
                    // Runs only while the player's save has the penguin alive (isPinguinAlive ==
                    // 1). The spawn position and velocity are not scaled by Game1.SCALE.
                    if (PlayerVariables.isPinguinAlive == 1 && isPingviReady)
                    {
                        timerPingvi += gameTime.ElapsedGameTime.Milliseconds;
                        if(timerPingvi >= timePingvi)
                        { 
                            enemyManager.enemies.Add(new UFOPinguin(new Vector2(850, 50), new Vector2(-100, 35), 0));
                            timerPingvi = 0;
                            isPingviReady = false;
                        }
                    }
                }
                #endregion
				newKeyboardState = Keyboard.GetState( );
                newGamepadState = GamePad.GetState(PlayerIndex.One);
                LevelTimer += 16;
                // Debug keys work only outside release builds with Game1.DEBUG_controls on.
                // NumPad8, D9, Y and H act on every frame they are held, and the others act on the
                // press edge. T, H and G send test commands to boss, which is assigned only on
                // levels 100–104.
                if (!Program.RELEASE && Game1.DEBUG_controls)
                {
                    if (newKeyboardState.IsKeyDown(Keys.NumPad8))
                    {
                        GameTest.GameObjectManager.EnemyManager.tt = 0; GameObjectManager.EnemyManager.z = 0;
                        Game1.Debug1 = "0";
                    }
                    if (newKeyboardState.IsKeyDown(Keys.D9))
                    {
                        percent -= 0.01f;
                    }

                    if (newKeyboardState.IsKeyDown(Keys.Y))
                    {
                        Game1.GoLagCounter++;
                    }
                    if (newKeyboardState.IsKeyDown(Keys.H))
                    {
                        Game1.GoLagCounter--;
                    }
                    if (newKeyboardState.IsKeyDown(Keys.I) && oldKeyboardState.IsKeyUp(Keys.I))
                    {
                        Game1.TimeKoef2 = 25;
                        Game1.enableShake = false;
                        Game1.PostEffect.shake.Reset();
                        player.NoClip(true);
                    }
                    if (newKeyboardState.IsKeyDown(Keys.L) && oldKeyboardState.IsKeyUp(Keys.L))
                    {
                        // Spins 4,000,000 × 150 empty iterations, stalling the frame.
                        for (int i = 0; i < 4000000; i++)
                        {
                            for (int j = 0; j < 150; j++)
                            {
                                int g = 9255;
                            }
                        }
                    }
                    if (newKeyboardState.IsKeyDown(Keys.O) && oldKeyboardState.IsKeyUp(Keys.O))
                    {
                        Game1.TimeKoef2 = 0;
                        Game1.enableShake = true;
                        Game1.PostEffect.shake.Reset();
                        player.NoClip(false);
                    }
                    if (newKeyboardState.IsKeyDown(Keys.Home) && oldKeyboardState.IsKeyUp(Keys.Home))
                    {
                        Game1.takeSaveScreenShot = true;
                    }
                    if (newKeyboardState.IsKeyDown(Keys.P) && oldKeyboardState.IsKeyUp(Keys.P))
                    {
                        Game1.TimeKoef2 = 0.1f;
                        Game1.enableShake = true;
                        player.NoClip(false);
                    }
                    // K turns on the first geometry that has a trigger.
                    if (newKeyboardState.IsKeyDown(Keys.K) && oldKeyboardState.IsKeyUp(Keys.K))
                    {
                        for (int i = 0; i < enemyManager.geometries.Count; i++)
                        {
                            if (enemyManager.geometries[i].triger)
                            {
                                enemyManager.geometries[i].TurnOnTriger = true;
                                break;
                            }
                        }
                    }
                    // J ends the level as if the enemies were exhausted. It credits the level's
                    // maximum hidden gold and silver and sets the score to 9999999.
                    if (newKeyboardState.IsKeyDown(Keys.J) && oldKeyboardState.IsKeyUp(Keys.J))
                    {
						endOfLevel = true;
                        PlayerVariables.levelGoldEgz = LevelManager.LevelInterfaceManager.FindLevel(PlayerVariables.currentLvl).maxGoldHidden;
                        PlayerVariables.levelSilverEgz = LevelManager.LevelInterfaceManager.FindLevel(PlayerVariables.currentLvl).maxSilverHidden;
                        GameTest.GameObjectManager.ScoreSpellManager.levelScore = 9999999;
                        Game1.EnableShop = true;
                    }
                    if (newKeyboardState.IsKeyDown(Keys.U) && oldKeyboardState.IsKeyUp(Keys.U))
                    {
                        if (invul) invul = false;
                        else invul = true;
                    }
                    if (newKeyboardState.IsKeyDown(Keys.T) && oldKeyboardState.IsKeyUp(Keys.T))
                    {
                        boss.Test(0);
                    }
                    if (newKeyboardState.IsKeyDown(Keys.Y) && oldKeyboardState.IsKeyUp(Keys.Y))
                    {
                    }
                    if (newKeyboardState.IsKeyDown(Keys.H) && oldKeyboardState.IsKeyUp(Keys.H))
                    {
                        boss.Command(1, 0);
                    }
                    if (newKeyboardState.IsKeyDown(Keys.G) && oldKeyboardState.IsKeyUp(Keys.G))
                    {
                        boss.Command(3, 0);
                    }
					if( newKeyboardState.IsKeyDown( Keys.D1 ) && oldKeyboardState.IsKeyUp( Keys.D1 ) )
					{
						AudioManager.StartTrack( 0 , 5000 );
					}
					if( newKeyboardState.IsKeyDown( Keys.D2 ) && oldKeyboardState.IsKeyUp( Keys.D2 ) )
					{
						AudioManager.StartTrack( 1 , 5000 );
					}
					if( newKeyboardState.IsKeyDown( Keys.D3 ) && oldKeyboardState.IsKeyUp( Keys.D3 ) )
					{
						AudioManager.StartTrack( 2 , 5000 );
					}
					if( newKeyboardState.IsKeyDown( Keys.D4 ) && oldKeyboardState.IsKeyUp( Keys.D4 ) )
					{
						AudioManager.StartTrack( 3 , 5000 );
					}
                }
                // timeKoef accumulates scaled milliseconds; leveltimes accumulates unscaled
                // seconds.
                Game1.timeKoef += Game1.ELASPEDMILISECONDS * Game1.koefAnimation;
                Game1.leveltimes += Game1.ELASPEDMILISECONDS / 1000;

                // dts is the scaled frame time for everything below. The scroll speed is advanced
                // first, so managers move with this frame's speed.
                dts = Game1.koefAnimation * Game1.ELASPEDMILISECONDS;
                AdditionalSpeedUpdate(dts);

                if (WantedFader != null) WantedFader.Update(dts);
                if (WantedFader2 != null) WantedFader2.Update(dts);
                if (WantedFader3 != null) WantedFader3.Update(dts);
                

                timer += gameTime.ElapsedGameTime.Milliseconds*Game1.koefAnimation;
                timer2 += gameTime.ElapsedGameTime.Milliseconds*Game1.koefAnimation;
                timer3 += gameTime.ElapsedGameTime.Milliseconds*Game1.koefAnimation;
                timer4 += gameTime.ElapsedGameTime.Milliseconds * Game1.koefAnimation;

                if (timer > 2000)
                {
                    timer = -999999;
                    
                    ccc++;
                }
                if (timer2 > 1000)
                {
                    timer2 = 0;
                    timer3 = 0;
                }
                if (timer3 > 10)
                {
                    timer3 = 0;
                }
                if (timer4 > 40)
                {
                    timer4 = 0;
                }
				// Homing missiles pick or confirm their targets before the managers move them.
				SeekInitialize( );
				backGroundManager.Update(dts);

                // The player is frozen while stopInputTimer is not negative; the countdown uses
                // the enemy manager's elapsed time.
                if(stopInputTimer < 0)
				player.Update(dts);
                else
                    stopInputTimer -= EnemyManager.elapsedMiliseconds;
                // Update order is background, player, boss, enemies, bullets, then the helper
                // managers. The enemy and bullet managers get the player's centre and track speed
                // for aiming.
                if (Level.isLevelWithBoss) boss.Update(dts);
				enemyManager.Update(dts, player.Center,player.trackSpeed);
				bulletManager.Update(dts,player.Center,player.trackSpeed);
               
                randomFieldManager.Update(dts);
                trafficManager.Update(dts);
                ScoreSpellManager.ScoreSpellUpdate(dts);
                DialogManager.DialogUpdate(dts);
                BonusManager.Update(dts, player.Center);
				GtextureManager.Update(dts);
                DecoManager.Update(dts);
				// Collisions run after every object has moved this frame. DeleteMomental runs
				// after them, so whatever it deletes was already tested in this frame's
				// collisions.
				CheckCollisions(dts);

				Game1.effectManager.DeleteMomental( );

				// Stored last so the next frame's edge tests compare against this frame.
				oldKeyboardState = newKeyboardState;
                oldGamepadState = newGamepadState;

                if (endOfLevel)
                {
                    // On the first frame of the end sequence the screen starts darkening after a
                    // 500 ms wait. The music fades over 500 ms and the player's slow effect over
                    // 100 ms.
                    if (!goDark)
                    {
                        Game1.PostEffect.allDark.Start(0.001f, false, 500);
                        Game1.PostEffect.allDark.waitPause = 500;
                        goDark = true;
                        AudioManager.slowMusicFader.FadeOut(500);
                        player.slowFader.FadeOut(100);
                    }
					// After 1500 ms of scaled time the level returns 1, but only if the player is
					// alive. Otherwise it keeps waiting, and the end-of-lives path can still
					// return 2.
					timerOfEnd += dts;
					if (timerOfEnd > timeOfEnd)
					{
                        if (player.isAlive)
                        {
                            ResetParametrs();
                            returnState = 1;
                        }
					}
				}
				if (endOfLives)
				{
					// timeOfEndLives is 0, so the first positive dts after the event ends the
					// level with 2.
					timerOfEndLives += dts;
					if (timerOfEndLives > timeOfEndLives)
					{
						ResetParametrs();
						returnState = 2;
					}
				}
				return returnState;
			}
			else return returnState;

        }

		/// <summary>
		/// Empty. Drawing happens through the pass methods below, which the renderer calls in its
		/// own order.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch)
		{

		}
		
		/// <summary>
		/// Restores normal animation speed before a state code is returned, so a slowdown in
		/// progress does not carry into the next screen.
		/// </summary>
		public void ResetParametrs()
		{
			Game1.koefAnimation = 1.0f;
		}

		/// <summary>
		/// Clears the static boss flag and unloads every texture loaded through content; the static
		/// texture fields then hold disposed objects. It also disposes the background manager and
		/// the global effect manager, nulls the background alias and drops delayed sounds. Other
		/// static aliases such as StaticEnemyManager, playerCopy and CopyBoss keep their
		/// references.
		/// </summary>
		public void Dispose ( )
		{

            isLevelWithBoss = false;
            content.Unload( );
            backGroundManager.Dispose();
            copyBackGroundManager = null;
            Game1.effectManager.Dispose( );
            AudioManager.DeleteAllDelayedSounds();
        }
		#endregion

		#region Collision Detection and Response
        /// <summary>
        /// Checks for collisions between the player and obstacles they may have collided with.
        /// </summary>
        public void CheckCollisions(float dts)
        {
            // Contacts are resolved in a fixed order: bonuses, laser beams, random objects, the
            // player's body against enemies and geometry, towers, debris, enemy fire against the
            // player, player fire against enemies, all fire against geometry, and finally shots
            // against enemy missiles. Loops that remove the current item step the index back so
            // the next item is not skipped. dtm is the scaled frame time used for per-millisecond
            // damage.
            int i = 0;
            int j = 0;
            float dtm = dts;

            // Reused as the ref offset for ShipIntersect and zeroed before each use.
            Vector2 intersectoffset = default(Vector2);

            // Aura bonuses turn their interaction on only while the player overlaps them and
            // AuraIntercation returns false. Non-aura bonuses are picked up on overlap while still
            // active.
            for (i = 0; i < BonusManager.bonusesList.Count; i++)
            {
                if (BonusManager.bonusesList[i].isAura)
                {
                    if (BonusManager.bonusesList[i].boundRect.Intersects(player.BoundRect))
                    {
                        if (player.AuraIntercation(BonusManager.bonusesList[i].bonusType))
                            BonusManager.bonusesList[i].InteractionOff();
                        else
                            BonusManager.bonusesList[i].InteractionOn();
                    }
                    else
                        BonusManager.bonusesList[i].InteractionOff();
                }
                else if (BonusManager.bonusesList[i].isActive)
                {
                    if (BonusManager.bonusesList[i].boundRect.Intersects(player.BoundRect))
                    {
                        player.BonusPickUp(BonusManager.bonusesList[i].bonusType);
                        BonusManager.bonusesList[i].PickUpBonus();
                    }
                }
            }

            // Laser beams are resolved first, each against the nearest enemy, geometry or random
            // object along it.
            for ( i = 0; i < Game1.effectManager.GetBulletList.Count; i++ )
			{
                if (Game1.effectManager.GetBulletList[i].GetEffect == EffectManager.Effects.LaserScroll)
				{
					
					LaserAllIntersect( dtm , Game1.effectManager.GetBulletList[i] , enemyManager.Enemies,enemyManager.randomObjects);
				}
			}

			// A random object touching the player knocks it back, deals its crash damage and is
			// destroyed.
			for( i = 0; i < enemyManager.randomObjects.Count; i++ )
			{
                if (enemyManager.randomObjects[i].boundRect.Intersects(player.BoundRect))
                {
                    player.ForceStrike(enemyManager.randomObjects[i].position, enemyManager.randomObjects[i].forcestrikepower);
                    player.HitCrash(enemyManager.randomObjects[i].damageCrash);
                    enemyManager.randomObjects[i].Die(false);
                }
			}
			// Player bullets against on-screen random objects: the first object hit consumes the
			// bullet. After RemoveAt the index is stepped back and the inner loop is left, so the
			// bullet that moved into slot i is checked next.
			for ( i = 0; i < bulletManager.SpiteBullets.Count; i++ )
			{
				if (bulletManager.SpiteBullets[i].Owner == Game1.Ownership.Player)
				{
					for ( j = 0; j < enemyManager.randomObjects.Count; j++ )
					{
                        if (enemyManager.randomObjects[j].IsOnScreen)
                            if (bulletManager.SpiteBullets[i].BoundRect.Intersects(enemyManager.randomObjects[j].boundRect))
                            {
                                if (enemyManager.randomObjects[j].Hit(bulletManager.SpiteBullets[i].BulletDamage))
                                {
                                    enemyManager.randomObjects[j].Die(false);
                                }
                                bulletManager.SpiteBullets[i].Die();
                                bulletManager.SpiteBullets.RemoveAt(i);
                                i--;
                                break;
                            }
					}
				}
			}
            for (i = 0; i < bulletManager.CBullets.Count; i++)
            {
                if (bulletManager.CBullets[i].Owner == Game1.Ownership.Player)
                {
                    for (j = 0; j < enemyManager.randomObjects.Count; j++)
                    {
                        if (enemyManager.randomObjects[j].IsOnScreen)
                            if (bulletManager.CBullets[i].BoundRect.Intersects(enemyManager.randomObjects[j].boundRect))
                            {
                                if (enemyManager.randomObjects[j].Hit(bulletManager.CBullets[i].BulletDamage))
                                {
                                    enemyManager.randomObjects[j].Die(false);
                                }
                                bulletManager.CBullets[i].Die();
                                bulletManager.CBullets.RemoveAt(i);
                                i--;
                                break;
                            }
                    }
                }
            }
			// Player effect bullets against random objects, by kind. SplahTime deals damage per
			// millisecond scaled by dtm, Splash deals it at once, EMP bullets count until
			// destroyed, and Simple bullets die on their first hit.
			for (i = 0; i < Game1.effectManager.GetBulletList.Count; i++)
			{
				if (Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Player)
				{
					
					if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.SplahTime)
					{
						ExplosionRObjectsIntersectTime(dtm, Game1.effectManager.GetBulletList[i], enemyManager.randomObjects);
					}
					else if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.Splash)
					{
						ExplosionRObjectsIntersectMomental( Game1.effectManager.GetBulletList[i], enemyManager.randomObjects);
					}
					
					else if(Game1.effectManager.GetBulletList[i].GetEffect == EffectManager.Effects.EmpBullet)
					{
						if (!Game1.effectManager.GetBulletList[i].Destroyed)
						{
							SimpleEffectRObjectsIntersect( Game1.effectManager.GetBulletList[i], enemyManager.randomObjects);
						}
					}
                    else if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.Simple)
                    {
                            SimpleEffectRObjectsIntersect( Game1.effectManager.GetBulletList[i], enemyManager.randomObjects);
                    }
				}
			}

           
            // Player body against enemies. ComplexEnemy is tested by bounding box and then by
            // ShipIntersect, while PartEnemy goes straight to ShipIntersect; either pushes the
            // player and deals crash damage. Other enemies deal crash damage and take 100 crash
            // damage themselves; one that dies is removed and i is stepped back.
            for (i = 0; i < enemyManager.Enemies.Count; i++)
            {
                if (enemyManager.Enemies[i].isCollisioned)
                {
                    if (enemyManager.Enemies[i] is ComplexEnemy)
                    {
                        ComplexEnemy complex = (ComplexEnemy)enemyManager.Enemies[i];
                        if (complex.BoundRect.Intersects(player.BoundRect))
                        {
                            intersectoffset.X = intersectoffset.Y = 0;
                            if (complex.ShipIntersect(player.BoundRect, ref intersectoffset))
                            {
                                player.GeomCollision(complex.BoundRect, complex.Speed);
                                player.HitCrash(complex.crashDamage);
                            }
                        }
                    }
                    else if ( enemyManager.Enemies[ i ] is PartEnemy )
                    {
						PartEnemy complex = (PartEnemy)enemyManager.Enemies[i];
                            intersectoffset.X = intersectoffset.Y = 0;
                            if (complex.ShipIntersect(player.BoundRect, ref intersectoffset))
                            {
                                player.GeomCollision(complex.BoundRect, complex.Speed);
                                player.HitCrash(complex.crashDamage);
                            }
                    }
                    else if (enemyManager.Enemies[i].isCollisioned)
                    {
                        if (enemyManager.Enemies[i].BoundRect.Intersects(player.BoundRect))
                        {
                            player.HitCrash(enemyManager.Enemies[i].crashDamage);
                            if (enemyManager.Enemies[i].Hit(100, Game1.DamageType.Crash))
                            {
                                enemyManager.Enemies[i].DieByCrash();
                                enemyManager.Enemies.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
            }

            Rectangle intersectRect = new Rectangle();

			Vector2 intersectoffs = new Vector2( );



            // Geometry on screen against the player deals crash damage and pushes the player out
            // along the overlap that ShipIntersect reports in intersectRect and intersectoffs. It
            // also sends a PlayerHit notice to the geometry.
            for (i = 0; i < enemyManager.geometries.Count; i++)
            {
                if (enemyManager.geometries[i].IsOnScreen)
                {
                    intersectoffset.X = intersectoffset.Y = 0;
                    if (enemyManager.geometries[i].ShipIntersect(player.BoundRect, ref intersectRect, ref intersectoffs))
                    {
                        player.HitCrash(enemyManager.geometries[i].damageCrash);
                        player.GeomCollision(intersectRect, intersectoffs);
                        enemyManager.geometries[i].PlayerHit();
                    }
                }
            }

            // Deployed towers die on contact with geometry (reported with 10 crash damage) or with
            // any collisioned enemy. Plain enemies touching a tower take 50 crash damage and are
            // removed if killed.
            for (i = 0; i < player.deployedTower.Count; i++)
            {
                for (j = 0; j < enemyManager.geometries.Count; j++)
                {
                    if(enemyManager.geometries[j].GeometrySimpleIntersect( player.deployedTower[ i ].boundRect , 10 ,
                        Game1.DamageType.Crash , EffectManager.Effects.none , null))
                    {
                        player.deployedTower[ i ].Die( );
                    }
                }
            }
            for (j = 0; j < player.deployedTower.Count; j++)
            {
                for (i = 0; i < enemyManager.Enemies.Count; i++)
                {
                    if (enemyManager.Enemies[i].isCollisioned)
                    {
                        if (enemyManager.Enemies[i] is ComplexEnemy)
                        {
                            ComplexEnemy complex = (ComplexEnemy)enemyManager.Enemies[i];
                            if (complex.BoundRect.Intersects(player.deployedTower[j].boundRect))
                            {
                                intersectoffset.X = intersectoffset.Y = 0;
                                if (complex.ShipIntersect(player.deployedTower[j].boundRect, ref intersectoffset))
                                {
                                    player.deployedTower[j].Die();
                                }
                            }
                        }
                        else if (enemyManager.Enemies[i] is PartEnemy)
                        {
							PartEnemy complex = (PartEnemy)enemyManager.Enemies[i];
                            intersectoffset.X = intersectoffset.Y = 0;
                            if (complex.ShipIntersect(player.deployedTower[j].boundRect, ref intersectoffset))
                            {
                                player.deployedTower[j].Die();
                            }
                        }
                        else if (enemyManager.Enemies[i].isCollisioned)
                        {
                            if (enemyManager.Enemies[i].BoundRect.Intersects(player.deployedTower[j].boundRect))
                            {
                                player.deployedTower[j].Die();
                                if (enemyManager.Enemies[i].Hit(50, Game1.DamageType.Crash))
                                {
                                    enemyManager.Enemies[i].DieByCrash();
                                    enemyManager.Enemies.RemoveAt(i);
                                    i--;
                                }
                            }
                        }
                    }
                }
            }

            // Random objects flagged to hit enemies damage the first enemy they touch and are
            // destroyed with Die(true). ComplexEnemy and plain enemies receive the object's
            // isPointGive flag. A plain enemy that dies is removed, and the following break makes
            // leaving j unchanged harmless.
            for (i = 0; i < enemyManager.randomObjects.Count; i++)
            {
                if (enemyManager.randomObjects[i].IsEnemyCollisioned && enemyManager.randomObjects[i].IsOnScreen)
                {
                    for (j = 0; j < enemyManager.Enemies.Count; j++)
                    {
                        if (enemyManager.Enemies[j] is ComplexEnemy)
                        {
                            ComplexEnemy complex = (ComplexEnemy)enemyManager.Enemies[j];
                            if (complex.ComplexShipIntersectSprite(enemyManager.randomObjects[i].boundRect, enemyManager.randomObjects[i].damage, Game1.DamageType.Crash,1, enemyManager.randomObjects[i].isPointGive))
                            {
                                enemyManager.randomObjects[i].Die(true);
                                break;
                            }
                        }
                        else if ( enemyManager.Enemies[ j ] is PartEnemy )
                        {
                            PartEnemy complex = (PartEnemy)enemyManager.Enemies[j];
                            if (complex.ComplexShipIntersectSprite(enemyManager.randomObjects[i].boundRect, enemyManager.randomObjects[i].damage, Game1.DamageType.Crash, 1))
                            {
                                enemyManager.randomObjects[i].Die(true);
                                break;
                            }
                        }
                        else if (enemyManager.randomObjects[i].boundRect.Intersects(enemyManager.Enemies[j].BoundRect))
                        {
                            if (enemyManager.Enemies[j].Hit(enemyManager.randomObjects[i].damage, Game1.DamageType.Crash, 1, enemyManager.randomObjects[i].isPointGive))
                            {
                                enemyManager.Enemies[j].Die();
                                enemyManager.Enemies.RemoveAt(j);
                            }
                            enemyManager.randomObjects[i].Die(true);
                            break;
                        }
                    }
                }
            }
            // Random objects die against on-screen geometry that accepts them, and the geometry
            // takes 50 crash damage. The pair is skipped when the geometry is destructible and the
            // object is flagged not to collide with destructible geometry.
            for ( i = 0; i < enemyManager.geometries.Count; i++ )
			{
				if (enemyManager.geometries[i].IsOnScreen && !enemyManager.geometries[i].dontHitByDebris)
				{
					for ( j = 0; j < enemyManager.randomObjects.Count; j++ )
					{
                        if (!enemyManager.geometries[i].IsGeomDestr || !enemyManager.randomObjects[j].DontCollideWithGeomDestruct)
                            if(enemyManager.geometries[i].isCollideRandomObjects)
						     if(enemyManager.geometries[i].GeometrySimpleIntersect(enemyManager.randomObjects[j].boundRect,50,
						        Game1.DamageType.Crash,EffectManager.Effects.none,null))
						     {
						        enemyManager.randomObjects[j].Die(true);
						     }
					}
				}
			}
			// Debris follows the same destructible-geometry rule, without the dontHitByDebris and
			// isCollideRandomObjects checks.
			for ( i = 0; i < enemyManager.geometries.Count; i++ )
			{
				if (enemyManager.geometries[i].IsOnScreen)
				{
					for ( j = 0; j < enemyManager.debrisObjects.Count; j++ )
					{
                        if (!enemyManager.debrisObjects[j].DontCollideWithGeomDestruct || !enemyManager.geometries[i].IsGeomDestr)
						     if(enemyManager.geometries[i].GeometrySimpleIntersect(enemyManager.debrisObjects[j].boundRect,50,
						        Game1.DamageType.Crash,EffectManager.Effects.none,null))
						     {
						        enemyManager.debrisObjects[j].Die(true);
						     }
					}
				}
			}
            // Plain enemies that collide with geometry take 10000 damage of the geometry's damage
            // type from the first geometry they touch. ComplexEnemy and PartEnemy are skipped.
            for ( i = 0; i < enemyManager.Enemies.Count; i++ )
            {
                if (enemyManager.Enemies[i].IsOnScreen)
                {
                    if (enemyManager.Enemies[i].isGeometryCollisioned)
                    {
                        if (enemyManager.Enemies[i] is ComplexEnemy || enemyManager.Enemies[i] is PartEnemy)
                        {
                            continue;
                        }
                        else
                        {
                            for (j = 0; j < enemyManager.geometries.Count; j++)
                            {
                                if (enemyManager.geometries[j].GeometrySimpleIntersect(enemyManager.Enemies[i].BoundRect, 1,
                                       Game1.DamageType.Crash, EffectManager.Effects.none, null))
                                {
                                    if (enemyManager.Enemies[i].Hit(10000, enemyManager.geometries[j].DamageType))
                                    {
                                        enemyManager.Enemies[i].DieByCrash();
                                        enemyManager.Enemies.RemoveAt(i);
                                        i--;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Enemy sprite bullets hitting the player: force bullets also knock it back. Simple
            // bullets are removed after the hit; other types are told to Die but stay in the list
            // here.
            for (i = 0; i < bulletManager.SpiteBullets.Count; i++)
            {
                if (bulletManager.SpiteBullets[i].Owner == Game1.Ownership.Enemy)
                {
                    if (player.BoundRect.Intersects(bulletManager.SpiteBullets[i].BoundRect))
                    {
                        if (bulletManager.SpiteBullets[i].isForce) player.ForceStrike(bulletManager.SpiteBullets[i].Position, bulletManager.SpiteBullets[i].force);
                        if (bulletManager.SpiteBullets[i].bulletType == Game1.BulletType.Simple)
                        {
                            player.Hit(bulletManager.SpiteBullets[i].BulletDamage, bulletManager.SpiteBullets[i].damageType);
                            bulletManager.SpiteBullets[i].Die();
                            bulletManager.SpiteBullets.RemoveAt(i);
                            i--;
                           
                        }
                        else
                        {
                            player.Hit(bulletManager.SpiteBullets[i].BulletDamage, bulletManager.SpiteBullets[i].damageType);
                            bulletManager.SpiteBullets[i].Die();
                        }
                    }
                }
            }
            // Enemy CBullets follow the same rules.
            for (i = 0; i < bulletManager.CBullets.Count; i++)
            {
                if (bulletManager.CBullets[i].Owner == Game1.Ownership.Enemy)
                {
                    if (player.BoundRect.Intersects(bulletManager.CBullets[i].BoundRect))
                    {
                        if (bulletManager.CBullets[i].isForce) player.ForceStrike(bulletManager.CBullets[i].Position, bulletManager.CBullets[i].force);
                        if (bulletManager.CBullets[i].bulletType == Game1.BulletType.Simple)
                        {
                            player.Hit(bulletManager.CBullets[i].BulletDamage, bulletManager.CBullets[i].damageType);
                            bulletManager.CBullets[i].Die();
                            bulletManager.CBullets.RemoveAt(i);
                            i--;
                        }
                        else
                        {
                            player.Hit(bulletManager.CBullets[i].BulletDamage, bulletManager.CBullets[i].damageType);
                            bulletManager.CBullets[i].Die();
                        }
                    }
                }
            }
            // blindedt remembers that a blinding ray already hit the player this frame, so a later
            // ray that misses does not clear the blind. A ray that hits also deals 0.01 plasma
            // damage per millisecond, e.g. 0.16 in a 16 ms frame.
            bool blindedt = false;
            for (i = 0; i < Game1.effectManager.GetBulletList.Count; i++)
            {
                if (Game1.effectManager.GetBulletList[i].GetEffect == EffectManager.Effects.RayOfBlind)
                {
                    if (Game1.effectManager.GetBulletList[i].Intersect(player.BoundRect))
                    {
                        player.BlindedRay(true);
                        blindedt = true;
                        player.Hit(0.01f * dts, Game1.DamageType.Plasma);
                    }
                    else
                        if (!blindedt)
                            player.BlindedRay(false);
                }
                else
                if (Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Enemy ||
                    Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Neutral)
                {
                    // SplahTime effects use their own Intersect test and deal damage per
                    // millisecond; enemy-owned effects use GetDamage and neutral ones use
                    // playerDamage. Splash effects deal their damage on every frame of overlap,
                    // and Simple ones die after dealing it.
                    if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.SplahTime)
                    {
                        if (Game1.effectManager.GetBulletList[i].Intersect(player.BoundRect))
                        {
                            if (Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Enemy)
                                player.Hit(dtm * Game1.effectManager.GetBulletList[i].GetDamage, Game1.effectManager.GetBulletList[i].damageType);
                            else
                                player.Hit(dtm * Game1.effectManager.GetBulletList[i].playerDamage, Game1.effectManager.GetBulletList[i].damageType);
                        }
                    }
                    else if (player.BoundRect.Intersects(Game1.effectManager.GetBulletList[i].BoundRect))
                    {
                        if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.Splash)
                        {
                            if (Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Enemy)
                                player.Hit(Game1.effectManager.GetBulletList[i].GetDamage, Game1.effectManager.GetBulletList[i].damageType);
                            else
                                player.Hit(Game1.effectManager.GetBulletList[i].playerDamage, Game1.effectManager.GetBulletList[i].damageType);
                        }
                        else if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.Simple)
                        {
                            if (Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Enemy)
                                player.Hit(Game1.effectManager.GetBulletList[i].GetDamage, Game1.effectManager.GetBulletList[i].damageType);
                            else
                                player.Hit(Game1.effectManager.GetBulletList[i].playerDamage, Game1.effectManager.GetBulletList[i].damageType);

                            Game1.effectManager.GetBulletList[i].Die();
                        }
                    }
                }
            }
			// Aura shield waves call AuraInteraction on each collisioned enemy they touch. A
			// second loop pushes the player away from a wave's position with force 500 on overlap.
			for ( i = 0; i < Game1.effectManager.GetBulletList.Count; i++ )
			{
				if (Game1.effectManager.GetBulletList[i].GetEffect == EffectManager.Effects.AuraShieldWave)
				{
					for ( j = 0; j < enemyManager.Enemies.Count; j++ )
					{
						if (enemyManager.Enemies[j].isCollisioned)
						{
							if (Game1.effectManager.GetBulletList[i].BoundRect.Intersects( enemyManager.Enemies[j].BoundRect ))
							{
								enemyManager.Enemies[j].AuraInteraction( );
							}
						}
					}
				}
			}
            for (i = 0; i < Game1.effectManager.GetBulletList.Count; i++)
            {
                if (Game1.effectManager.GetBulletList[i].GetEffect == EffectManager.Effects.AuraShieldWave)
                {
                    if (Game1.effectManager.GetBulletList[i].BoundRect.Intersects(player.BoundRect))
                        player.ForceStrike(Game1.effectManager.GetBulletList[i].GetEffectPostion(), 500);
                }
            }
            // Player sprite bullets against on-screen collisioned enemies. Complex and part
            // enemies test their sprite shape and take the damage inside
            // ComplexShipIntersectSprite. Plain enemies use the box and Hit and are removed when
            // killed. killerSpeed is read from the enemy before removal, so the bullet's death
            // effect inherits its motion.
            for ( i = 0; i < bulletManager.SpiteBullets.Count; i++ )
            {
                if (bulletManager.SpiteBullets[i].Owner == Game1.Ownership.Player)
                {
                    for ( j = 0; j < enemyManager.Enemies.Count; j++ )
                    {
                        if (enemyManager.Enemies[j].isCollisioned)
                        {
                            if (enemyManager.Enemies[j].IsOnScreen)
					{
                            if (enemyManager.Enemies[j] is ComplexEnemy)
                            {
                                ComplexEnemy complex = (ComplexEnemy)enemyManager.Enemies[j];
                                if (complex.ComplexShipIntersectSprite(bulletManager.SpiteBullets[i].BoundRect, bulletManager.SpiteBullets[i].BulletDamage, bulletManager.SpiteBullets[i].damageType, bulletManager.SpiteBullets[i].weaponLvl,false))
                                {
									bulletManager.SpiteBullets[ i ].killerSpeed = enemyManager.Enemies[ j ].GetDieSpeed( );
                                    bulletManager.SpiteBullets[i].Die();
                                    bulletManager.SpiteBullets.RemoveAt(i);
                                    i--;
                                    break;
                                }
                            }
                            else if ( enemyManager.Enemies[ j ] is PartEnemy )
                            {
                                PartEnemy complex = (PartEnemy)enemyManager.Enemies[j];
                                if (complex.ComplexShipIntersectSprite(bulletManager.SpiteBullets[i].BoundRect, bulletManager.SpiteBullets[i].BulletDamage, bulletManager.SpiteBullets[i].damageType, bulletManager.SpiteBullets[i].weaponLvl))
                                {
                                    bulletManager.SpiteBullets[i].killerSpeed = enemyManager.Enemies[j].GetDieSpeed();
                                    bulletManager.SpiteBullets[i].Die();
                                    bulletManager.SpiteBullets.RemoveAt(i);
                                    i--;
                                    break;
                                }
                            }
						else
                            if (bulletManager.SpiteBullets[i].BoundRect.Intersects(enemyManager.Enemies[j].BoundRect))
                            {
								bulletManager.SpiteBullets[ i ].killerSpeed = enemyManager.Enemies[j].GetDieSpeed( );
                                if (enemyManager.Enemies[j].Hit(bulletManager.SpiteBullets[i].BulletDamage, bulletManager.SpiteBullets[i].damageType, bulletManager.SpiteBullets[i].weaponLvl))
                                {
                                    enemyManager.Enemies[j].Die();
                                    enemyManager.Enemies.RemoveAt(j);
								}
                                bulletManager.SpiteBullets[i].Die();
                                bulletManager.SpiteBullets.RemoveAt(i);
                                i--;
                                break;
                            }
					}
                        }
                    }
                }
            }
            // Player CBullets follow the same rules, without setting killerSpeed.
            for (i = 0; i < bulletManager.CBullets.Count; i++)
            {
                if (bulletManager.CBullets[i].Owner == Game1.Ownership.Player)
                {
                    for (j = 0; j < enemyManager.Enemies.Count; j++)
                    {
                        if (enemyManager.Enemies[j].isCollisioned)
                        {
                            if (enemyManager.Enemies[j].IsOnScreen)
					{
                            if (enemyManager.Enemies[j] is ComplexEnemy)
                            {
                                ComplexEnemy complex = (ComplexEnemy)enemyManager.Enemies[j];
                                if (complex.ComplexShipIntersectSprite(bulletManager.CBullets[i].BoundRect, bulletManager.CBullets[i].BulletDamage, bulletManager.CBullets[i].damageType, bulletManager.CBullets[i].weaponLvl,false))
                                {
                                    bulletManager.CBullets[i].Die();
                                    bulletManager.CBullets.RemoveAt(i);
                                    i--;
                                    break;
                                }
                            }
                            else if ( enemyManager.Enemies[ j ] is PartEnemy )
                            {
                                PartEnemy complex = (PartEnemy)enemyManager.Enemies[j];
                                if (complex.ComplexShipIntersectSprite(bulletManager.CBullets[i].BoundRect, bulletManager.CBullets[i].BulletDamage, bulletManager.CBullets[i].damageType, bulletManager.CBullets[i].weaponLvl))
                                {
                                    bulletManager.CBullets[i].Die();
                                    bulletManager.CBullets.RemoveAt(i);
                                    i--;
                                    break;
                                }
                            }
						else
							if (bulletManager.CBullets[i].BoundRect.Intersects(enemyManager.Enemies[j].BoundRect))
							{
								if (enemyManager.Enemies[j].Hit(bulletManager.CBullets[i].BulletDamage, bulletManager.CBullets[i].damageType, bulletManager.CBullets[i].weaponLvl))
								{
									enemyManager.Enemies[j].Die();
									enemyManager.Enemies.RemoveAt(j);
								}
								bulletManager.CBullets[i].Die();
								bulletManager.CBullets.RemoveAt(i);
								i--;
								break;
							}
                        }
                        }
                    }
                }
            }
            // Player and neutral effect bullets against enemies go through the helper methods by
            // kind; EMP bullets count until destroyed.
            for ( i = 0; i < Game1.effectManager.GetBulletList.Count; i++ )
			{
                if (Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Player||
                    Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Neutral)
				{
					if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.SplahTime)
					{
						ExplosionIntersectTime(dtm, Game1.effectManager.GetBulletList[i], enemyManager.Enemies);
						
					}
					else if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.Splash)
					{
						ExplosionIntersectMomental(Game1.effectManager.GetBulletList[i], enemyManager.Enemies);
					}
					else if(Game1.effectManager.GetBulletList[i].GetEffect == EffectManager.Effects.EmpBullet)
					{
						if (!Game1.effectManager.GetBulletList[i].Destroyed)
							SimpleEffectIntersect(Game1.effectManager.GetBulletList[i], enemyManager.Enemies);
					}
                    else if (Game1.effectManager.GetBulletList[i].bulletType == BaseEf.BulletType.Simple)
                    {
                            SimpleEffectIntersect(Game1.effectManager.GetBulletList[i], enemyManager.Enemies);
                    }
				}
			}
			// Every sprite bullet and CBullet, whatever its owner, is stopped by on-screen
			// geometry. killerSpeed combines world scroll and geometry speed per second: scroll
			// -0.05 with still geometry gives (-50, 0).
			for ( i = 0; i < enemyManager.geometries.Count; i++ )
			{
				if (enemyManager.geometries[i].IsOnScreen)
				{
					for ( j = 0; j < bulletManager.SpiteBullets.Count; j++ )
					{
						if (enemyManager.geometries[i].GeometrySimpleIntersect(bulletManager.SpiteBullets[j].BoundRect, bulletManager.SpiteBullets[j].BulletDamage, bulletManager.SpiteBullets[j].damageType, EffectManager.Effects.none, null))
						{
                            bulletManager.SpiteBullets[j].killerSpeed = additionalSpeedVect * 1000 + enemyManager.geometries[i].speed * 1000;
							bulletManager.SpiteBullets[j].Die( );
							bulletManager.SpiteBullets.RemoveAt( j );
							j--;
						}
					}
					for ( j = 0; j < bulletManager.CBullets.Count; j++ )
					{
						if (enemyManager.geometries[i].GeometrySimpleIntersect(bulletManager.CBullets[j].BoundRect, bulletManager.CBullets[j].BulletDamage, bulletManager.CBullets[j].damageType, EffectManager.Effects.none, null))
						{
                            bulletManager.CBullets[j].killerSpeed = additionalSpeedVect * 1000 + enemyManager.geometries[i].speed * 1000;
							bulletManager.CBullets[ j ].Die( );
							bulletManager.CBullets.RemoveAt( j );
							j--;
						}
					}
					// Effect bullets against geometry: Simple ones die, and an EMP bullet first
					// spawns an EmpExplosion sized 25 × SCALE at its position. Splash ones are
					// told they hit geometry. SplahTime ones other than FireGun deal damage scaled
					// by dtm.
					for ( j = 0; j < Game1.effectManager.GetBulletList.Count; j++ )
					{
						if (Game1.effectManager.GetBulletList[j].bulletType == BaseEf.BulletType.Simple)
						{
							if (enemyManager.geometries[i].GeometrySimpleIntersect( Game1.effectManager.GetBulletList[ j ].BoundRect , Game1.effectManager.GetBulletList[ j ].GetDamage , Game1.effectManager.GetBulletList[ j ].damageType , Game1.effectManager.GetBulletList[ j ].GetEffect , Game1.effectManager.GetBulletList[ j ] ))
							{
								if (Game1.effectManager.GetBulletList[ j ].GetEffect == EffectManager.Effects.EmpBullet)
                                    Game1.effectManager.CreateBullet(EffectManager.Effects.EmpExplosion, Game1.effectManager.GetBulletList[j].GetEffectPostion(), Game1.Ownership.Player, Game1.SCALE * 25f, 0, Game1.effectManager.GetBulletList[ j ].GetWeaponLevel);
								Game1.effectManager.GetBulletList[ j ].Die( );
							}
						}
						else if (Game1.effectManager.GetBulletList[j].bulletType == BaseEf.BulletType.Splash)
						{
							if (enemyManager.geometries[i].GeometryExplosionIntersect( Game1.effectManager.GetBulletList[ j ].BoundRect , Game1.effectManager.GetBulletList[ j ].GetDamage , Game1.effectManager.GetBulletList[ j ].damageType , Game1.effectManager.GetBulletList[ j ].GetEffect ))
								Game1.effectManager.GetBulletList[ j ].BulletIntersect( BaseEf.IntersectType.Geometry );
						}
						else if (Game1.effectManager.GetBulletList[j].bulletType == BaseEf.BulletType.SplahTime)
						{
							if ( Game1.effectManager.GetBulletList[ j ].GetEffect != EffectManager.Effects.FireGun)
								enemyManager.geometries[ i ].GeometryExplosionIntersect( Game1.effectManager.GetBulletList[ j ].BoundRect , Game1.effectManager.GetBulletList[ j ].GetDamage * dtm , Game1.effectManager.GetBulletList[ j ].damageType , Game1.effectManager.GetBulletList[ j ].GetEffect);
						}
					}
				}
			}
			// Laser beams destroy intersecting SimpleMissile and HomingMissile bullets and damage
			// EMP bullets; EmptyExplosionRectAllive effects also damage EMP bullets. The last
			// HitBullet argument differs per source.
			for ( i = 0; i < Game1.effectManager.GetBulletList.Count; i++ )
			{
				if (Game1.effectManager.GetBulletList[i].GetEffect == EffectManager.Effects.LaserScroll)
				{
					for ( j = 0; j < bulletManager.CBullets.Count; j++ )
					{
						if ((bulletManager.CBullets[j] is SimpleMissile) || (bulletManager.CBullets[j] is HomingMissile))
						{
							if (Game1.effectManager.GetBulletList[i].BoundRect.Intersects( bulletManager.CBullets[j].BoundRect ))
							{
								bulletManager.CBullets[ j ].DiebyBullet( );
								bulletManager.CBullets.RemoveAt( j );
								j--;
							}
						}
						else if (bulletManager.CBullets[j] is EmpBullet)
						{
							if (Game1.effectManager.GetBulletList[i].BoundRect.Intersects( bulletManager.CBullets[j].BoundRect ))
							{
								bulletManager.CBullets[ j ].HitBullet( Game1.effectManager.GetBulletList[ i ].GetDamage , Game1.effectManager.GetBulletList[ i ].damageType , Game1.effectManager.GetBulletList[ i ].GetWeaponLevel , 3 );
							}
						}
					}
				}
				else if (Game1.effectManager.GetBulletList[i].GetEffect == EffectManager.Effects.EmptyExplosionRectAllive)
				{
					for ( j = 0; j < bulletManager.CBullets.Count; j++ )
					{
						if (bulletManager.CBullets[j] is EmpBullet)
						{
							if (Game1.effectManager.GetBulletList[i].BoundRect.Intersects( bulletManager.CBullets[j].BoundRect ))
							{
								bulletManager.CBullets[ j ].HitBullet( Game1.effectManager.GetBulletList[ i ].GetDamage , Game1.effectManager.GetBulletList[ i ].damageType , Game1.effectManager.GetBulletList[ i ].GetWeaponLevel , 6 );
							}
						}
					}
				}
			}
            // Enemy mine spawners and long robot rockets are shot down by player laser, fire,
            // explosion and rect effects, which survive. Player effects whose bulletType is 0 also
            // shoot them down but die with the rocket. The first such effect ends the search for
            // that rocket.
            for (i = 0; i < bulletManager.CBullets.Count; i++)
            {
                if ((bulletManager.CBullets[i] is MineSpawnerBullet || bulletManager.CBullets[i] is RobotRocketLong) && bulletManager.CBullets[i].Owner == Game1.Ownership.Enemy)
                {

                    for (j = 0; j < Game1.effectManager.GetBulletList.Count; j++)
                    {
                        if ((Game1.effectManager.GetBulletList[j].GetEffect == EffectManager.Effects.LaserScroll ||
                            Game1.effectManager.GetBulletList[j].GetEffect == EffectManager.Effects.FireGun
                            || Game1.effectManager.GetBulletList[j].GetEffect == EffectManager.Effects.Explosion ||
                            Game1.effectManager.GetBulletList[j].GetEffect == EffectManager.Effects.EmptyExplosionRectAllive)
                            && Game1.effectManager.GetBulletList[j].getOwner == Game1.Ownership.Player)
                        {
                            if (Game1.effectManager.GetBulletList[j].BoundRect.Intersects(bulletManager.CBullets[i].BoundRect))
                            {
                                bulletManager.CBullets[i].DiebyBullet();
                                bulletManager.CBullets.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                        else if (Game1.effectManager.GetBulletList[j].bulletType == 0 &&
                            Game1.effectManager.GetBulletList[j].getOwner == Game1.Ownership.Player)
                        {
                            if (Game1.effectManager.GetBulletList[j].BoundRect.Intersects(bulletManager.CBullets[i].BoundRect))
                            {
                                bulletManager.CBullets[i].DiebyBullet();
                                bulletManager.CBullets.RemoveAt(i);
                                Game1.effectManager.GetBulletList[j].Die();
                                i--;
                                break;
                            }
                        }
                    }
                }
            }
            // The same rockets and a player sprite bullet destroy each other on contact. Enemy EMP
            // bullets instead absorb player sprite bullets, receiving a different last HitBullet
            // argument per bullet subtype; subtypes not listed pass through.
            for (i = 0; i < bulletManager.CBullets.Count; i++)
            {
                if ((bulletManager.CBullets[i] is MineSpawnerBullet || bulletManager.CBullets[i] is RobotRocketLong) && bulletManager.CBullets[i].Owner == Game1.Ownership.Enemy)
                {
                    for (j = 0; j < bulletManager.SpiteBullets.Count; j++)
                    {
                        if (bulletManager.SpiteBullets[j].Owner == Game1.Ownership.Player)
                        {
                            {
                                if (bulletManager.CBullets[i].BoundRect.Intersects(bulletManager.SpiteBullets[j].BoundRect))
                                {
                                    bulletManager.CBullets[i].DiebyBullet();
                                    bulletManager.SpiteBullets[j].DiebyBullet();
                                    bulletManager.CBullets.RemoveAt(i);
                                    bulletManager.SpiteBullets.RemoveAt(j);
                                    i--;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (bulletManager.CBullets[i] is EmpBullet)
                {
                    for (j = 0; j < bulletManager.SpiteBullets.Count; j++)
                    {
                        if (bulletManager.SpiteBullets[j].bulletSubType == Game1.BulletSubType.EGB &&
                            bulletManager.SpiteBullets[j].Owner == Game1.Ownership.Player)
                        {
                            if (bulletManager.CBullets[i].BoundRect.Intersects(bulletManager.SpiteBullets[j].BoundRect))
                            {
                                bulletManager.CBullets[i].HitBullet(bulletManager.SpiteBullets[j].BulletDamage, bulletManager.SpiteBullets[j].damageType, bulletManager.SpiteBullets[j].weaponLvl, 1);
                                bulletManager.SpiteBullets[j].DiebyBullet();
                                bulletManager.SpiteBullets.RemoveAt(j);
                                j--;
                            }
                        }
                        else if (bulletManager.SpiteBullets[j].bulletSubType == 0 &&
                            bulletManager.SpiteBullets[j].Owner == Game1.Ownership.Player)
                        {
                            if (bulletManager.CBullets[i].BoundRect.Intersects(bulletManager.SpiteBullets[j].BoundRect))
                            {
                                bulletManager.CBullets[i].HitBullet(bulletManager.SpiteBullets[j].BulletDamage, bulletManager.SpiteBullets[j].damageType, bulletManager.SpiteBullets[j].weaponLvl, 2);
                                bulletManager.SpiteBullets[j].DiebyBullet();
                                bulletManager.SpiteBullets.RemoveAt(j);
                                j--;
                            }
                        }
                        else if (bulletManager.SpiteBullets[j].bulletSubType == Game1.BulletSubType.CGB &&
                            bulletManager.SpiteBullets[j].Owner == Game1.Ownership.Player)
                        {
                            if (bulletManager.CBullets[i].BoundRect.Intersects(bulletManager.SpiteBullets[j].BoundRect))
                            {
                                bulletManager.CBullets[i].HitBullet(bulletManager.SpiteBullets[j].BulletDamage, bulletManager.SpiteBullets[j].damageType, bulletManager.SpiteBullets[j].weaponLvl, 4);
                                bulletManager.SpiteBullets[j].DiebyBullet();
                                bulletManager.SpiteBullets.RemoveAt(j);
                                j--;
                            }
                        }
                        else if (bulletManager.SpiteBullets[j].bulletSubType == Game1.BulletSubType.SGB &&
                            bulletManager.SpiteBullets[j].Owner == Game1.Ownership.Player)
                        {
                            if (bulletManager.CBullets[i].BoundRect.Intersects(bulletManager.SpiteBullets[j].BoundRect))
                            {
                                bulletManager.CBullets[i].HitBullet(bulletManager.SpiteBullets[j].BulletDamage, bulletManager.SpiteBullets[j].damageType, bulletManager.SpiteBullets[j].weaponLvl, 5);
                                bulletManager.SpiteBullets[j].DiebyBullet();
                                bulletManager.SpiteBullets.RemoveAt(j);
                                j--;
                            }
                        }
                    }
                }
            }
		}

		#region Player Intersect
		/// <summary>
		/// Applies a simple effect to the first on-screen random object it overlaps, then kills the
		/// effect and returns, so one call hits at most one object.
		/// </summary>
		public void SimpleEffectRObjectsIntersect(BaseEf simple,List<RandomObject> randomObjects)
		{
			for ( int i = 0; i < randomObjects.Count; i++ )
			{
                if (randomObjects[i].IsOnScreen)
                    if (simple.BoundRect.Intersects(randomObjects[i].boundRect))
                    {
                        if (randomObjects[i].Hit(simple.GetDamage))
                        {
                            randomObjects[i].Die(false);
                        }
                        simple.Die();
                        return;
                    }
			}
		}
		/// <summary>
		/// Applies a simple effect to enemies: the first on-screen collisioned enemy hit ends the
		/// search and kills the effect. The casts index enemyManager.Enemies, which is the list
		/// CheckCollisions passes in.
		/// </summary>
		public  void SimpleEffectIntersect(BaseEf simple,List<Enemy> enemies)
		{
            for (int i = 0; i < enemies.Count; i++)
            {
                if (enemies[i].isCollisioned)
                    if (enemies[i].IsOnScreen)
                    {
                        
                        if (enemies[i] is ComplexEnemy)
                        {
                            ComplexEnemy complex = (ComplexEnemy)enemyManager.Enemies[i];
                            if (complex.ComplexShipIntersectSprite(simple.BoundRect, simple.GetDamage,
                                simple.damageType, simple.GetWeaponLevel, false))
                            {
                                simple.Die();
                                return;
                            }

                        }
                        else if ( enemies[ i ] is PartEnemy )
                        {
                            PartEnemy complex = (PartEnemy)enemyManager.Enemies[i];
                            if (complex.ComplexShipIntersectSprite(simple.BoundRect, simple.GetDamage,
                                simple.damageType, simple.GetWeaponLevel))
                            {
                                simple.Die();
                                return;
                            }

                        }
                        else
                        {
                            if (simple.BoundRect.Intersects(enemies[i].BoundRect))
                            {
                                if (enemies[i].Hit(simple.GetDamage, simple.damageType, simple.GetWeaponLevel))
                                {
                                    enemies[i].Die();
                                    enemies.RemoveAt(i);
                                }
                                simple.Die();
                                return;
                            }
                        }
                    }
            }
		}
		/// <summary>
		/// Damage over time: every overlapping on-screen object takes damage × dt, and the effect
		/// stays alive.
		/// </summary>
		public void ExplosionRObjectsIntersectTime(float dt, BaseEf explosion,List<RandomObject> randomObjects)
		{
			for ( int i = 0; i < randomObjects.Count; i++ )
			{
                if (randomObjects[i].IsOnScreen)
                    if (explosion.BoundRect.Intersects(randomObjects[i].boundRect))
                    {
                        if (randomObjects[i].Hit(explosion.GetDamage * dt))
                        {
                            randomObjects[i].Die(false);
                        }
                    }
			}
		}
		/// <summary>
		/// Instant splash: each overlapping on-screen object reports the hit to the effect and then
		/// takes the full damage.
		/// </summary>
		public void ExplosionRObjectsIntersectMomental(BaseEf explosion,List<RandomObject> randomObjects)
		{
			for ( int i = 0; i < randomObjects.Count; i++ )
			{
                if (randomObjects[i].IsOnScreen)
                    if (explosion.BoundRect.Intersects(randomObjects[i].boundRect))
                    {
                        explosion.BulletIntersect(BaseEf.IntersectType.Geometry);
                        if (randomObjects[i].Hit(explosion.GetDamage))
                        {
                            randomObjects[i].Die(false);
                        }
                    }
			}
		}
		/// <summary>
		/// Damage over time against enemies: complex and part enemies apply the area damage
		/// themselves. Plain enemies take damage × dt on overlap and are removed, with i stepped
		/// back, when killed. For example, damage 0.2 per millisecond over 16 ms is 3.2 per frame.
		/// </summary>
		public  void ExplosionIntersectTime(float dt, BaseEf explosion,List<Enemy> enemies)
		{
			for (int i = 0; i < enemies.Count; i++)
			{
                if (enemies[i].isCollisioned)
				    if (enemies[i].IsOnScreen)
				    {
					    if (enemies[i] is ComplexEnemy)
					    {
						    ComplexEnemy complex = (ComplexEnemy)enemies[i];
						    complex.ComplexShipExlosionDamage( explosion.BoundRect , explosion.GetDamage * dt , explosion.damageType , explosion.GetWeaponLevel );
                        }
                        else if ( enemies[ i ] is PartEnemy )
                        {
                            PartEnemy complex = (PartEnemy)enemies[i];
                            complex.ComplexShipExlosionDamage(explosion.BoundRect, explosion.GetDamage * dt, explosion.damageType, explosion.GetWeaponLevel);
                        }
					    else
						    if (explosion.BoundRect.Intersects( enemies[i].BoundRect ))
						    {
							    if (enemies[i].Hit( explosion.GetDamage * dt , explosion.damageType , explosion.GetWeaponLevel ))
							    {
								    enemies[i].Die();
								    enemies.RemoveAt(i);
								    i--;
							    }
						    }
				    }
			}
		}
		/// <summary>
		/// Instant splash against enemies. A ComplexEnemy that reports damage triggers
		/// BulletIntersect(ComplexEnemy), and a PartEnemy's result is not used. A plain enemy
		/// triggers BulletIntersect(Enemy) before taking damage.
		/// </summary>
		public  void ExplosionIntersectMomental(BaseEf explosion,List<Enemy> enemies)
		{
			for ( int i = 0; i < enemies.Count; i++ )
			{
                if (enemies[i].isCollisioned)
				    if (enemies[i].IsOnScreen)
				    {
					    if (enemies[i] is ComplexEnemy)
					    {
						    ComplexEnemy complex = (ComplexEnemy)enemies[i];
						    if (complex.ComplexShipExlosionDamage( explosion.BoundRect , explosion.GetDamage , explosion.damageType , explosion.GetWeaponLevel ))
							    explosion.BulletIntersect( BaseEf.IntersectType.ComplexEnemy );
                        }
                        else if ( enemies[ i ] is PartEnemy )
                        {
                            PartEnemy complex = (PartEnemy)enemies[i];
                            complex.ComplexShipExlosionDamage(explosion.BoundRect, explosion.GetDamage, explosion.damageType, explosion.GetWeaponLevel);
                        }
					    else
						    if (explosion.BoundRect.Intersects( enemies[i].BoundRect ))
						    {
							    explosion.BulletIntersect( BaseEf.IntersectType.Enemy );
							    if (enemies[i].Hit( explosion.GetDamage , explosion.damageType , explosion.GetWeaponLevel ))
							    {
								    enemies[i].Die();
								    enemies.RemoveAt(i);
								    i--;
							    }
						    }
				    }
			}
		}
		#endregion

		#region LaserActions
		/// <summary>
		/// Finds where the beam stops. The left edges of the nearest overlapping random object and
		/// geometry are recorded 15 units inside each target; both start at Game1.Width, meaning no
		/// hit. An enemy closer than the chosen obstacle wins inside LaserEnemyIntersect. Otherwise
		/// the beam ends at the obstacle, which takes damage × dt, or at Game1.Width when nothing
		/// was hit.
		/// </summary>
		public  void LaserAllIntersect( float dt , BaseEf laser , List<Enemy> enemies,List<RandomObject> randomObjects )
		{
			int minX = Game1.Width , minXn = Game1.Width , minXe = Game1.Width;
			bool geomIsCloser = false;
			int ro = -1;
			int geo = -1;
			int x = 0;

			Vector2 poss = laser.GetEffectPostion( );
			for ( int i = 0; i < randomObjects.Count; i++ )
			{
                if (randomObjects[i].IsOnScreen)
                    if (laser.BoundRect.Intersects(randomObjects[i].boundRect))
                    {
                        if (randomObjects[i].boundRect.Left < minXn)
                        {
                            minXn = randomObjects[i].boundRect.Left + 15;
                            ro = i;
                        }
                    }
			}
			for ( int i = 0; i < enemyManager.geometries.Count; i++ )
			{
				if (enemyManager.geometries[i].IsOnScreen)
					if (enemyManager.geometries[i].GeometryIntersectLaser( laser.BoundRect , ref x ))
					{
						if (x < minX)
						{
							minX = x + 15;
							geo = i;
						}
					}
			}

			// Geometry wins only when strictly closer. On a tie, including the no-hit case where
			// both are Game1.Width, the random-object branch runs, and with ro < 0 the beam ends
			// at the screen width.
			if (minXn > minX)
			{
				minXe = minX;
				geomIsCloser = true;
			}
			else
			{
				minXe = minXn;
				geomIsCloser = false;
			}
			if (!LaserEnemyIntersect( laser , enemies , minXe ))
			{
				if (geomIsCloser)
				{
					if (geo < 0)
					{
						laser.Hit( new Vector2( minX , poss.Y ) );
					}
					else
					{
						laser.Hit( new Vector2( minX , poss.Y ) );
						enemyManager.geometries[ geo ].GeometryLaserDamage( laser.GetDamage * dt );
					}
				}
				else
				{
					if (ro < 0)
					{
						laser.Hit( new Vector2( minXn , poss.Y ) );
					}
					else
					{
						laser.Hit( new Vector2( minXn , poss.Y ) );
						if( randomObjects[ ro ].Hit( laser.GetDamage * dt ))
                        {
                            randomObjects[ ro ].Die( false);
						}
					}
				}
			}
		}
        /// <summary>
        /// Returns true when an on-screen collisioned enemy lies before posX and so stops the beam.
        /// Complex and part enemies report their own hit x through ref minX, and plain enemies use
        /// their box's left edge. The nearest one, again 15 units inside, ends the beam and takes
        /// the laser's damage; a plain enemy that dies is removed.
        /// </summary>
        public bool LaserEnemyIntersect(BaseEf laser, List<Enemy> enemies, int posX)
        {
            int minX = posX, minXo = posX;
            int opnumb = -1;
            bool result = false;
            Vector2 poss = laser.GetEffectPostion();

            for (int j = 0; j < enemies.Count; j++)
            {
                if (enemies[j].isCollisioned)
                    if (enemies[j].IsOnScreen)
                    {
                        if (enemies[j] is ComplexEnemy)
                        {
                            ComplexEnemy complex = (ComplexEnemy)enemies[j];
                            if (complex.ComplexShipIntersectLaser(laser.BoundRect, ref minX))
                            {
                                if (minX < minXo)
                                {
                                    minXo = minX + 15;
                                    opnumb = j;
                                }
                            }
                        }
                        else if ( enemies[ j ] is PartEnemy )
                        {
                            PartEnemy complex = (PartEnemy)enemies[j];
                            if (complex.ComplexShipIntersectLaser(laser.BoundRect, ref minX))
                            {
                                if (minX < minXo)
                                {
                                    minXo = minX + 15;
                                    opnumb = j;
                                }
                            }
                        }
                        else if (laser.BoundRect.Intersects(enemies[j].BoundRect))
                        {
                            if (enemies[j].BoundRect.Left < minXo)
                            {
                                minXo = enemies[j].BoundRect.Left + 15;
                                opnumb = j;
                            }
                        }
                    }
            }
            if (opnumb >= 0)
            {
                {
                    laser.Hit(new Vector2(minXo, poss.Y));
                    result = true;
                    if (enemies[opnumb] is ComplexEnemy)
                    {
                        ComplexEnemy complex = (ComplexEnemy)enemies[opnumb];
                        complex.CompleShipLaserDamage(laser.BoundRect, laser.GetDamage, laser.damageType, laser.GetWeaponLevel);
                    }
                    else if ( enemies[ opnumb ] is PartEnemy )
                    {
                        PartEnemy complex = (PartEnemy)enemies[opnumb];
                        complex.CompleShipLaserDamage(laser.BoundRect, laser.GetDamage, laser.damageType, laser.GetWeaponLevel);
                    }
                    else
                        if (enemies[opnumb].Hit(laser.GetDamage, laser.damageType, laser.GetWeaponLevel))
                        {
                            enemies[opnumb].Die();
                            enemies.RemoveAt(opnumb);
                        }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

		#region SeekTargets

		/// <summary>
		/// Player homing missiles without a lock search the enemy list. Those with a lock check
		/// that their target is still valid and drop the lock if it is not.
		/// </summary>
		public  void SeekInitialize()
		{
			for (int i = 0; i < bulletManager.CBullets.Count; i++)
			{
				if (bulletManager.CBullets[i].Owner == Game1.Ownership.Player)
				{
					if (bulletManager.CBullets[i] is HomingMissile)
					{
						HomingMissile rocket = (HomingMissile)bulletManager.CBullets[i];
						if (!rocket.LockOn)
						{
							rocket.FindTarget( enemyManager.Enemies );
						}
						else
						{
							if(!rocket.FindLockOnTarget( enemyManager.Enemies ))
							    rocket.LockOn = false;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Schedules a scroll-speed change, with addS multiplied by FRX. A positive time ramps
		/// linearly: with FRX 1, going from -0.05 to -0.1 over 1000 ms gives growingSpeed -0.00005
		/// per millisecond. Zero switches at once and also moves defaultAddSpeed; a negative time
		/// switches at once without touching it. Neither immediate mode clears a running ramp. With
		/// pauseC, every AdditionalSpeedUpdate after the ramp ends sets the enemy manager's
		/// TriggerPause.
		/// </summary>
		public static void GoAdditionalSpeed(float addS,float TimeMiliseconds, bool pauseC = false)
		{
			pauseAll = pauseC;
			if (TimeMiliseconds> 0)
			{
				targetSpeed = addS * Game1.FRX;
				growingMiliseconds = TimeMiliseconds;
				growingSpeed = (targetSpeed - additionalSpeed) / TimeMiliseconds;
			}
			else if(TimeMiliseconds == 0)
			{
				float adds = addS * Game1.FRX;
				additionalSpeed = adds;
				defaultAddSpeed = adds;
				targetSpeed = adds;
			}
            else if (TimeMiliseconds < 0)
            {
                targetSpeed = additionalSpeed = addS * Game1.FRX;
            }
            
		}

		/// <summary>
		/// Called once per frame with scaled milliseconds. While ramp time remains, the speed moves
		/// by growingSpeed × milliseconds. The last step can overshoot, and the next call, finding
		/// no time left, snaps the speed to targetSpeed.
		/// </summary>
		private void AdditionalSpeedUpdate(float miliseconds)
		{
            additionalOffset = miliseconds * additionalSpeed;
			if (growingMiliseconds > 0)
			{
				growingMiliseconds -= miliseconds;
				additionalSpeed += growingSpeed * miliseconds;
			}
			else
			{
				growingMiliseconds = 0;
				additionalSpeed = targetSpeed;
				if (pauseAll)
					enemyManager.TriggerPause = true;
			}
			levelSpeed.X = additionalSpeed * 1000;
			additionalSpeedVect.X =additionalSpeed;
		}

		/// <summary>
		/// Parses a script line by line, splitting on single spaces. The first token picks the
		/// enemy-manager, audio or dialog loader, and unknown tokens are ignored. Numeric fields go
		/// through Convert.ToInt32, so a missing field throws IndexOutOfRangeException and a
		/// non-numeric one throws FormatException. The StreamReader disposes the stream on exit.
		/// </summary>
		public void ReadLevel(Stream fileStream
			 )
		{
			float CopyLevelT = 0;
			float CurrentLevelT = 0;
            using (StreamReader reader = new StreamReader(fileStream))
            {
                string line = reader.ReadLine();
                char[] digits = new char[] { ' ' };
                while (line != null)
                {
                    string[] parts = line.Split(digits);
                    CurrentLevelT = 0;
                    CopyLevelT = 0;



                    //Enemies Load


                    if (parts[0] == "CheckPoint")
                        enemyManager.LoadCheckPointSheep(parts);
                    if (parts[0] == "CheckPointG")
                        enemyManager.LoadCheckPointSheepG(parts);
                    if (parts[0] == "Show")
                    {
                        
                    }
					if( parts[ 0 ] == "Audio" )
						AudioManager.AddObj( Convert.ToInt32( parts[ 1 ] ) , Convert.ToInt32( parts[ 2 ] ) , Convert.ToInt32( parts[ 3 ] ) );
                    if (parts[0] == "AddSpeed")
                    {
                        enemyManager.LoadAdditionalSpeed(parts);
                    }
                    if (parts[0] == "Enemy")
                    {
                        enemyManager.LoadEnemy(parts);
                    }
                    if (parts[0] == "Decor")
                    {
                        enemyManager.LoadDecorEnemy(parts);
                    }
                    if (parts[0] == "SpawnProfile")
                    {
                        enemyManager.LoadSpawnProfile(parts);
                    }
                    if (parts[0] == "InfoSystemShip")
                    {
                        enemyManager.LoadInfoSystemShip(parts);
                    }
                    // InfoShip lines also register their first numeric field as a phrase number
                    // with DialogManager.
                    if (parts[0] == "InfoShip")
                    {
                        DialogManager.AddNumberPhrase(Convert.ToInt32(parts[1]));
                        enemyManager.LoadInfoShip(parts);
                    }
                    if (parts[0] == "FieldCreator")
                    {
                        enemyManager.LoadFieldCreator(parts);
                    }
                    if (parts[0] == "Geometry")
                    {
                        // Geometry lines are dispatched by their second token; anything other than
                        // Tower, Props or Mine is loaded as a ship.
                        if (parts[1] == "Tower")
                            enemyManager.LoadGeometryTower(parts);
                        else if (parts[1] == "Props")
                            enemyManager.LoadGeometryProps(parts);
                        else if (parts[1] == "Mine")
                            enemyManager.LoadGeometryMines(parts);
                        else
                            enemyManager.LoadGeometryShip(parts);
                    }
                    if (parts[0] == "GeomEnemy")
                    {
                        enemyManager.LoadGeometryShipEnemyList(parts);
                    }
                    if (parts[0] == "GeometryN")
                        enemyManager.LoadGeometryNShip(parts);
                    line = reader.ReadLine();
				}
            }

            while (CopyLevelT > 0)
            {
                CopyLevelT -= 16;
                AdditionalSpeedUpdate(16);
                enemyManager.Update(16 , Vector2.Zero , Vector2.Zero);
                backGroundManager.Update(16);
                
            }
        }
		/// <summary>
		/// Exercises creation paths once with offscreen objects at (-999, -999): 75 complex
		/// geometry kinds, 70 towers, 10 empty slots, 20 bonuses, 2 rects and 10 tiles, followed by
		/// one enemy-manager update. For level 0 it also runs every draw pass of its hard
		/// decorations. Afterwards the texture manager is recreated, bonuses are killed and effects
		/// are reset.
		/// </summary>
		private void AntiLag(int curLevel)
		{
			Vector2 vVv = new Vector2(-999, -999);
			for ( int i = 0; i < 75; i++ )
			{
				GeometryBuilder.CreateComplexGeometry( (GeometryBuilder.ComplexGeometry)i , 0 , vVv , vVv , 1 , 0 , 0 );
			}
			for ( int i = 0; i < 70; i++ )
				GeometryBuilder.CreateTower( vVv , vVv , i );
            for (int i = 0; i < 10; i++)
                GeometryBuilder.CreateEmptySlot(vVv, vVv, i);
            for (int i = 0; i < 20; i++)
                GeometryBuilder.BonusCreate(vVv, vVv, i);
			for ( int i = 0; i < 2; i++ )
				GeometryBuilder.CreateRect( vVv , vVv , 100 * i , 100 * i , 0 );
			for ( int i = 0; i < 10; i++ )
				GtextureManager.tileManager.CreateTile( i , Vector2.Zero , Vector2.Zero,1000,1000,i,i,1 );
			enemyManager.Update( 1 , Vector2.Zero , Vector2.Zero );
			GtextureManager = new GeometryTexturesManager( GeometryTexturesManager.GeometryTexturePack.Robots );
			for ( int i = 0; i < enemyManager.geometries.Count; i++ )
				enemyManager.geometries[0].DieLeft( );
			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
				enemyManager.enemies[0].DieLeft( );

			List<HardDecoration> hardDecorations1 = new List<HardDecoration> (100);

			HardDecoration hardDec;
			
			// Only level 0 has hard decorations here; for other levels the list stays empty.
			switch (curLevel)
			{
                case 0:
                    {
                        hardDec = new BigCircleRobots(new Vector2(0 * Game1.Scaler1600, 0 * Game1.Scaler1600), 0);
                        hardDecorations1.Add(hardDec);
                        hardDec = new BigRobotEkran(new Vector2(0 * Game1.Scaler1600, 0 * Game1.Scaler1600), 0);
                        hardDecorations1.Add(hardDec);
                        hardDec = new RobotDecTube(new Vector2(0 * Game1.Scaler1600, 0 * Game1.Scaler1600), 0);
                        hardDec = new RobotDecTube(new Vector2(0 * Game1.Scaler1600, 0 * Game1.Scaler1600), 1);
                        hardDec = new RobotDecTube(new Vector2(0 * Game1.Scaler1600, 0 * Game1.Scaler1600), 2);
                        hardDec = new RobotDecTube(new Vector2(0 * Game1.Scaler1600, 0 * Game1.Scaler1600), 3);
                        hardDec = new RobotDecTube(new Vector2(0 * Game1.Scaler1600, 0 * Game1.Scaler1600), 4);
                        hardDecorations1.Add(hardDec);
                        break;
                    }
			}
			// The draw calls need an open sprite batch, so they are bracketed by Begin and End.
			Game1.spriteBatch.Begin( );
			for ( int i = 0; i < hardDecorations1.Count; i++ )
			{
				hardDecorations1[ i ].Update( 16 );
				hardDecorations1[ i ].DrawBtm(
						);
                hardDecorations1[i].DrawDistortionMap();

				hardDecorations1[ i ].DrawMid(
						);
                hardDecorations1[i].DrawMid0();

				hardDecorations1[ i ].DrawMidAfterGeom(
						);
                hardDecorations1[i].DrawShadowOnMid();

				hardDecorations1[ i ].DrawShadowsMask(
					);
				hardDecorations1[ i ].DrawShadowsMidMask(
					);
				hardDecorations1[ i ].DrawShadowsOnBack(
						);
				hardDecorations1[ i ].DrawSunLightMask254( );
				hardDecorations1[ i ].DrawSunLightMask255( );
				hardDecorations1[ i ].DrawSunMask( );
				hardDecorations1[ i ].DrawTop( );
                hardDecorations1[ i ].OnceDraw();
			}
			Game1.spriteBatch.End( );
			// Forces a garbage collection after the warm-up.
			GC.Collect( );
			// Bonuses created by the warm-up are killed through Die and DieLeft and marked not
			// alive.
			for ( int i = 0; i < BonusManager.bonusesList.Count; i++ )
			{
				BonusManager.bonusesList[ i ].Die( );
				BonusManager.bonusesList[ i ].DieLeft( );
                BonusManager.bonusesList[i].isAlive = false;
			}
			Game1.effectManager.Reset();
		}
		#region Level Shadows & Texts Draw & Maskes
		/// <summary>
		/// Draws the shadow-casting layers into the shadow mask: background mask, boss shadow and
		/// boss layers 0 and 1, geometry texture layer 0, back geometries and the secondary bonus
		/// layer.
		/// </summary>
		public  void DrawShadomMap()
		{
            backGroundManager.DrawShadowsMask();
            if (Level.isLevelWithBoss) boss.DrawShadow();
            if (Level.isLevelWithBoss) boss.Draw0();
            
             GtextureManager.Draw( 0 );
             for (int i = 0; i < enemyManager.backGeometries.Count; i++)
             {
                 enemyManager.backGeometries[i].Draw(Game1.spriteBatch);
             }
            if (Level.isLevelWithBoss) boss.Draw1();
			for ( int i = 0; i < enemyManager.decorObjects.Count; i++ )
			{
			}
            for (i = 0; i < enemyManager.randomObjects.Count; i++)
            {
            }
			for ( i = 0; i < enemyManager.debrisObjects.Count; i++ )
			{
			}
			BonusManager.Draw2( );
		}
		/// <summary>
		/// First pass of the main scene, skipped while Game1.noDrawAny is set. It draws the
		/// background mid layers, enemies at drawLevel 6 and 5, boss layers 0 and 1, geometry
		/// texture layer 0 and back geometries, plus the bottom interface when its layer is 1.
		/// </summary>
		public  void DrawObjectsBeforeShadows()
		{
            if (!Game1.noDrawAny)
            {

                // On the first call for this Level, each decoration texture is drawn once at alpha
                // 0.0001.
                if (!drawTextures)
                {
                    for (int i = 0; i < Level.listOfDecorationTextures.Count; i++)
                    {
                        Game1.spriteBatch.Draw(listOfDecorationTextures[i], new Rectangle(0, 0, listOfDecorationTextures[i].Width, listOfDecorationTextures[0].Height), Color.White * 0.0001f);
                    }
                    drawTextures = true;
                }
            backGroundManager.DrawMid();
            if (!Level.night) backGroundManager.DrawBeforeGamePlay();
			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[ i ].drawLevel == 6) enemyManager.enemies[ i ].Draw( Game1.spriteBatch );
			}

            if (Level.isLevelWithBoss) boss.Draw0();
			GtextureManager.Draw( 0 );
			for ( int i = 0; i < enemyManager.backGeometries.Count; i++ )
			{
				enemyManager.backGeometries[ i ].Draw( Game1.spriteBatch );
			}
            if (Level.isLevelWithBoss) boss.Draw1();
			backGroundManager.DrawMid2();

            

            // With layer 1, the bottom interface is drawn here, under everything drawn after it.
            if (Game1.IsAction() && InterFaceManager.LayerBtmInterface == 1)
                Game1.interFaceManager.DrawBtm();


			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[ i ].drawLevel == 5) enemyManager.enemies[ i ].Draw( Game1.spriteBatch );
			}
            }
		}
		/// <summary>
		/// Light masks draw the boss part before the background part.
		/// </summary>
		public  void DrawLightMask254(SpriteBatch spriteBatch)
		{
			if (isLevelWithBoss) boss.DrawLightMask254();
			backGroundManager.DrawSunLightMask254();
			
		}
		public  void DrawLightMask255(SpriteBatch spriteBatch)
		{
			if (isLevelWithBoss) boss.DrawLightMask255();
			backGroundManager.DrawSunLightMask255();
		}
		/// <summary>
		/// Shadow pass: geometry texture layers 1–5, background, effects, enemies, geometries,
		/// boss, random objects, debris, the player and towers, then decor objects.
		/// </summary>
		public  void DrawShadows(SpriteBatch spriteBatch)
		{
			GtextureManager.Draw( 1 );
			GtextureManager.Draw( 2 );
			GtextureManager.Draw( 3 );
			GtextureManager.Draw( 4 );
			GtextureManager.Draw( 5 );
			backGroundManager.DrawShadowsOnBack();

            Game1.effectManager.DrawShadowsP(spriteBatch);

			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				enemyManager.enemies[i].DrawShadow();
			}
			for ( int i = 0; i < enemyManager.geometries.Count; i++ )
			{
				enemyManager.geometries[i].DrawShadow();
			}
            if (Level.isLevelWithBoss) boss.DrawShadow();
            
			for ( int i = 0; i < enemyManager.randomObjects.Count; i++ )
			{
				enemyManager.randomObjects[i].DrawShadow(spriteBatch);
			}
			for ( int i = 0; i < enemyManager.debrisObjects.Count; i++ )
			{
				enemyManager.debrisObjects[i].DrawShadow(spriteBatch);
			}
			// zombiemod decides whether the player is drawn before or after its towers.
			if (player.zombiemod) player.Draw( spriteBatch , false );
            if ( player != null )
                player.DrawTowers( spriteBatch );
			if (!player.zombiemod) player.Draw( spriteBatch , false );
			for ( int i = 0; i < enemyManager.decorObjects.Count; i++ )
			{
				enemyManager.decorObjects[i].DrawShadow(Game1.spriteBatch);
			}
		}
		/// <summary>
		/// Main colour pass, skipped while noDrawAny is set. It expects Game1.spriteBatch to be
		/// open: it ends that batch, runs an additive batch for the glow of drawLevel 0 sprite
		/// bullets, then opens an alpha-blend batch for bullets and late layers and leaves that
		/// batch open for the caller to end.
		/// </summary>
		public  void DrawAfterShadows(SpriteBatch spriteBatch)
        {
            if (!Game1.noDrawAny)
			    {
			Game1.effectManager.DrawAlpha0 (Game1.spriteBatch );
			Game1.effectManager.DrawAdd0 ( Game1.spriteBatch);
            // InterFaceManager.LayerBtmInterface chooses where the bottom interface is drawn: 1 in
            // DrawObjectsBeforeShadows, 3 here, 5 after the drawLevel 0 enemies, and 10 at the
            // very end.
            if (Game1.IsAction() && InterFaceManager.LayerBtmInterface == 3)
                Game1.interFaceManager.DrawBtm();
			
			for ( int i = 0; i < enemyManager.decorObjects.Count; i++ )
			{
				enemyManager.decorObjects[i].Draw(Game1.spriteBatch);
			}
			for ( int i = 0; i < enemyManager.randomObjects.Count; i++ )
			{
				enemyManager.randomObjects[i].Draw(Game1.spriteBatch);
			}
			for ( int i = 0; i < enemyManager.debrisObjects.Count; i++ )
			{
				enemyManager.debrisObjects[i].Draw(Game1.spriteBatch);
			}
			BonusManager.Draw2();

			GtextureManager.Draw( 1 );


			for ( int i = 0; i < bulletManager.SpiteBullets.Count; i++ )
			{
				if (bulletManager.SpiteBullets[ i ].drawLevel == 1) bulletManager.SpiteBullets[ i ].Draw( spriteBatch );
			}
			for ( int i = 0; i < bulletManager.CBullets.Count; i++ )
			{
				if (bulletManager.CBullets[ i ].drawLevel == 1) bulletManager.CBullets[ i ].Draw( spriteBatch );
			}
			// Within this pass enemies are drawn by drawLevel in the order 3, 2, 1, 0; levels 6
			// and 5 were drawn before shadows.
			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[i].drawLevel == 3) enemyManager.enemies[ i ].Draw( spriteBatch );
			}

			for ( int i = 0; i < enemyManager.geometries.Count; i++ )
			{
				enemyManager.geometries[ i ].DrawSub( spriteBatch );
			}

			for ( int i = 0; i < enemyManager.geometries.Count; i++ )
			{
				enemyManager.geometries[ i ].Draw( spriteBatch );
			}
            for (int i = 0; i < enemyManager.geometries.Count; i++)
            {
                enemyManager.geometries[i].DrawAdd();
            }

            if (CheckPointTrigerRect.ObjectReal != null)
            {
                CheckPointTrigerRect.ObjectReal.DrawOwn(spriteBatch);
            }

			backGroundManager.DrawMidAfterGeom();

			GtextureManager.Draw( 5 );

            for (int i = 0; i < enemyManager.enemies.Count; i++)
            {
                if (enemyManager.enemies[i].drawLevel == 2) enemyManager.enemies[i].Draw(spriteBatch);

            }

            if (Level.isLevelWithBoss) boss.Draw2();
            GameTest.GameObjectManager.DecoManager.Draw();

			Game1.effectManager.DrawAlpha1( spriteBatch );

			for ( int i = 0; i < enemyManager.randomObjects.Count; i++ )
			{
				enemyManager.randomObjects[i].Draw(spriteBatch);
			}
			for ( int i = 0; i < enemyManager.debrisObjects.Count; i++ )
			{
				enemyManager.debrisObjects[i].Draw(spriteBatch);
			}

            if (player.zombiemod) player.Draw(spriteBatch, false);
			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[i].drawLevel == 1) enemyManager.enemies[ i ].Draw( spriteBatch );
			}
            if (player != null)
                player.DrawTowers(spriteBatch);

            if (Level.isLevelWithBoss)
            {
				boss.Draw3( );
            }

            // Dynamic lights are drawn only when Game1.Graphics is above 1.
            if (Game1.Graphics > 1) Game1.PostEffect.lights.DrawLights();
			Game1.effectManager.DrawAlpha2( spriteBatch );
			Game1.effectManager.DrawAdd2( spriteBatch );
            Game1.effectManager.DrawAdd100(spriteBatch);
            for (int i = 0; i < bulletManager.SpiteBullets.Count; i++)
			{
				if (bulletManager.SpiteBullets[ i ].drawLevel == 255) bulletManager.SpiteBullets[ i ].Draw( spriteBatch );
			}

			if (isLevelWithBoss) boss.Draw4();


			Game1.effectManager.DrawAlpha3( spriteBatch );

			for ( int i = 0; i < enemyManager.geometries.Count; i++ )
			{
				enemyManager.geometries[ i ].DrawAfterRandomDecs( spriteBatch );
			}

			BonusManager.Draw();


			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[ i ].drawLevel == 0) enemyManager.enemies[ i ].Draw( spriteBatch );
			}
            // Layer 5, used by most levels, draws the bottom interface above the drawLevel 0
            // enemies and before the player when zombiemod is off.
            if (Game1.IsAction() && InterFaceManager.LayerBtmInterface == 5)
                Game1.interFaceManager.DrawBtm();
			if (!player.zombiemod) player.Draw( spriteBatch , false );
            if (isLevelWithBoss) boss.Draw5();
			Game1.effectManager.DrawAlphaX( spriteBatch , 6 );
			
			Game1.effectManager.DrawAlha4Add4( spriteBatch );
			Game1.effectManager.DrawAlphaX( spriteBatch , 5 );

            
            
            if (Level.isLevelWithBoss) boss.Draw6();
            
			// Ends the caller's batch; the sections below each run in a batch of their own.
			Game1.spriteBatch.End( );
			#region +Blend ajast
			Game1.spriteBatch.Begin( SpriteSortMode.Deferred , BlendState.Additive );
			#region SpiteBullets
			for ( int i = 0; i < bulletManager.SpiteBullets.Count; i++ )
			{
				if (bulletManager.SpiteBullets[ i ].drawLevel == 0) bulletManager.SpiteBullets[ i ].DrawAddBeforeAlpha( spriteBatch );
			}
			#endregion
			Game1.spriteBatch.End( );
			#endregion
			#region Def blend
			Game1.spriteBatch.Begin( SpriteSortMode.Deferred , BlendState.AlphaBlend );
			#region SpiteBullets
			for ( int i = 0; i < bulletManager.SpiteBullets.Count; i++ )
			{
				if (bulletManager.SpiteBullets[ i ].drawLevel == 0) bulletManager.SpiteBullets[ i ].Draw( spriteBatch );
			}
			#endregion
			#region CBullets
			for ( int i = 0; i < bulletManager.CBullets.Count; i++ )
			{
				if (bulletManager.CBullets[ i ].drawLevel == 0) bulletManager.CBullets[ i ].Draw( spriteBatch );
			}
			#endregion
			#region DBullets
			for ( int i = 0; i < bulletManager.DBullets.Count; i++ )
			{
				bulletManager.DBullets[ i ].Draw( spriteBatch );
			}
			#endregion
            GameTest.GameObjectManager.DecoManager.Draw2();
            if (isLevelWithBoss) boss.Draw7();
            #endregion

            // Layer 10 draws the bottom interface last, above everything else in this pass.
            if (Game1.IsAction() && InterFaceManager.LayerBtmInterface == 10)
                Game1.interFaceManager.DrawBtm();
		}
		}
		/// <summary>
		/// Mask pass that mirrors the main pass's object order, without effects and interface, for
		/// mid-layer shadows.
		/// </summary>
		public  void DrawShadowsMidMask(SpriteBatch spriteBatch)
		{
			for ( int i = 0; i < enemyManager.decorObjects.Count; i++ )
			{
				enemyManager.decorObjects[i].Draw(Game1.spriteBatch);
			}
			for ( int i = 0; i < enemyManager.randomObjects.Count; i++ )
			{
				enemyManager.randomObjects[i].Draw(Game1.spriteBatch);
			}
			for ( int i = 0; i < enemyManager.debrisObjects.Count; i++ )
			{
				enemyManager.debrisObjects[i].Draw(Game1.spriteBatch);
			}
			BonusManager.Draw2( );
			GtextureManager.Draw( 1 );

			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[ i ].drawLevel == 3) enemyManager.enemies[ i ].Draw( spriteBatch );
			}

			for ( int i = 0; i < enemyManager.geometries.Count; i++ )
			{
				enemyManager.geometries[ i ].DrawSub( spriteBatch );
			}

			for ( int i = 0; i < enemyManager.geometries.Count; i++ )
			{
				enemyManager.geometries[ i ].Draw( spriteBatch );
			}

			GtextureManager.Draw( 5 );

			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[ i ].drawLevel == 2) enemyManager.enemies[ i ].Draw( spriteBatch );
			}

            if (isLevelWithBoss) boss.Draw2();
          
            GameTest.GameObjectManager.DecoManager.Draw();

			for ( int i = 0; i < enemyManager.randomObjects.Count; i++ )
			{
				enemyManager.randomObjects[i].Draw(spriteBatch);
			}
			for ( int i = 0; i < enemyManager.debrisObjects.Count; i++ )
			{
				enemyManager.debrisObjects[i].Draw(spriteBatch);
			}

            if (player.zombiemod) player.Draw(spriteBatch, false);
			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[i].drawLevel == 1) enemyManager.enemies[ i ].Draw( spriteBatch );
			}
            if (player != null)
                player.DrawTowers(spriteBatch);

            if (isLevelWithBoss) boss.Draw3();
            
            if (isLevelWithBoss) boss.Draw4();
            BonusManager.Draw();


			for ( int i = 0; i < enemyManager.enemies.Count; i++ )
			{
				if (enemyManager.enemies[ i ].drawLevel == 0) enemyManager.enemies[ i ].Draw( spriteBatch );
			}
			if (!player.zombiemod) player.Draw( spriteBatch , false );
            if (isLevelWithBoss) boss.Draw5();
            if (isLevelWithBoss) boss.Draw6();
            GameTest.GameObjectManager.DecoManager.Draw2();
            if (isLevelWithBoss) boss.Draw7();
		}
		/// <summary>
		/// Mid-layer shadows are drawn only on levels that set isShadowsMid.
		/// </summary>
		public  void DrawShadowsMid(SpriteBatch spriteBatch)
		{
            if(isShadowsMid)
			    backGroundManager.DrawShadowsOnMid();
		}
        public void DrawShadowOnMid(SpriteBatch spriteBatch)
        {
			if(isShadowsMid)
            backGroundManager.DrawShadowsOnMid();
        }

		/// <summary>
		/// The sun mask is drawn only while the post effect's sun is on.
		/// </summary>
		public  void DrawSunMask()
		{
			if (Game1.PostEffect.sun)
			{
                backGroundManager.DrawSunMask();
				if (isLevelWithBoss) boss.DrawSunMask();
			}
		}

		/// <summary>
		/// Light passes: every sprite bullet contributes its 254 or 255 light, then the background
		/// sun light. At night the player's lighter is added to the 255 pass.
		/// </summary>
		public  void DrawLight254()
		{
			for ( int i = 0; i < bulletManager.SpiteBullets.Count; i++ )
			{
				bulletManager.SpiteBullets[ i ].Draw254( Game1.spriteBatch );
			}
			backGroundManager.DrawSunLight254();
		}
		public  void DrawLight255()
		{
			for ( int i = 0; i < bulletManager.SpiteBullets.Count; i++ )
			{
				bulletManager.SpiteBullets[ i ].Draw255( Game1.spriteBatch );
			}
			backGroundManager.DrawSunLight255();
            if (Level.night)
            {
                player.DrawLighter();
            }
		}
		/// <summary>
		/// Uses the static CopyBoss, which the constructor sets to the same object as boss.
		/// </summary>
		public  void DrawSunLightMask254()
		{
			if (isLevelWithBoss) Level.CopyBoss.DrawLightMask254();
			backGroundManager.DrawSunLightMask254();
		}
		public  void DrawSunLightMask255()
		{
			if (isLevelWithBoss) Level.CopyBoss.DrawLightMask255();
			backGroundManager.DrawSunLightMask255();
		}
		/// <summary>
		/// Distortion map: CBullets first, then the background.
		/// </summary>
		public  void DrawDistortionMap()
        {
            for (int i = 0; i < bulletManager.CBullets.Count; i++)
            {
                bulletManager.CBullets[i].DrawDistort(Game1.spriteBatch);
            }
			backGroundManager.DrawDistortionMap();
		}
		public  void DrawDistortionMask()
		{
			if (isLevelWithBoss) boss.DrawDistortionMask();
		}
		#endregion
		
		#region Profile
		/// <summary>
		/// Restores the player before PlayerVariables; SaveCP writes in the same order.
		/// </summary>
		public  void LoadCP()
		{
            player.CheckPointLoad();

            PlayerVariables.LoadCP();
		}
		public  void SaveCP()
		{
            player.CheckPointSave();
			PlayerVariables.SaveCP();
		}
		#endregion
    }
}
