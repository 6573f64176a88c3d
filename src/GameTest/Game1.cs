/*
 * Runs the game's top-level loop and owns most shared state as public static fields that other
 * code reads through Game1. The constructor sets a 1280x720 default and variable time steps.
 * Initialize applies saved settings and derives the play-area size, the 16:9 offset, scale factors
 * and screen bounds. LoadContent then loads textures, fonts and shaders, creates the scenes as
 * components, and opens the start scene while videos load on a background thread. Each Update
 * splits elapsed time into steps of at most 16 ms, polls input, and moves activeScene between the
 * start, map, shop, loading, action, pause and death scenes. Draw renders the light and distortion
 * maps, captures the scene through PostEffect, then draws debug overlays and takes any pending
 * screenshot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Core;
using System.Diagnostics;
using GameTest.GameObjectManager;
using System.Threading;
using ParticleSystem.ParticleSys;
using System.IO;
using PerformanceUtility.GameDebugTools;
using GameTest.PostEfectSystem;
using GameTest.GameObject;
using GameTest.GameObject.Player;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using GameTest.BackGroundManager.HardDecorations;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.Utlities;
using GameTest.LevelManager;
using RotatedRectangleCollisions;

namespace GameTest
{
    /// <summary>
    /// The constructor stores this instance in the static lastGame1, and LoadContent stores it in
    /// ThisGame, so static code elsewhere can reach the running game without holding a reference.
    /// </summary>
    public class Game1 : Game
    {
        /// <summary>
        /// Фоновый растр.
        /// </summary>
        public static Texture2D red;

        /// <summary>
        /// Данные растра.
        /// </summary>
        public static GraphicsDevice graphicDevice;

        /// <summary>
        /// Менеджер растра.
        /// </summary>
        GraphicsDeviceManager graphics;

        /// <summary>
        /// Спрайтовый буфер.
        /// </summary>
        public static SpriteBatch spriteBatch;

        /// <summary>
        /// Состояния.
        /// </summary>
        KeyboardState newKeyboardState, oldKeyboardState;
        /// <summary>
        /// Each device keeps a new/old pair. A button or key counts as freshly pressed when it is
        /// down in the new state and up in the old one. The old state is overwritten with the new
        /// one at the end of every update step, so an edge is seen on exactly one step.
        /// </summary>
        GamePadState newGamepadState, oldGamepadState;

        /// <summary>
        /// Разновидность ввода.
        /// </summary>
        public enum InputType
        {
            /// <summary>
            /// Клавиатура.
            /// </summary>
            Keyboard,
            /// <summary>
            /// Геймпад.
            /// </summary>
            GamePad,
            /// <summary>
            /// Стартовая клавиатура.
            /// </summary>
            KeyboardStart,
            /// <summary>
            /// Мышь.
            /// </summary>
            Mouse
        }
        /// <summary>
        /// Разновидность ввода.
        /// </summary>
        public static InputType inputType;

        /// <summary>
        /// Ширина приложения в пикселах.
        /// </summary>
        public static Int32 Width;

        /// <summary>
        /// Высота приложения в пикселах.
        /// </summary>
        public static Int32 Height;

        /// <summary>
        /// 上一次创建的GAME实例
        /// </summary>
        public static Game1 lastGame1;

        /// <summary>
        /// Ширина приложения в пикселах. Реальная
        /// </summary>
        public static Int32 windowWidth, windowHeight;

        /// <summary>
        /// Границы. (Соотношению сторон как 16:9). шеф, короче, решил делать двойные. первые - видимая граница, когда выезжаем за которую мало что видим, а вторые - те, которые были раньше, при выезде за которые обычно происходит удаление объекта. Не привыкать же к этим красивым пустым пространствам.
        /// </summary>
        public static Single Left, Right, Top, Bottom;

        /// <summary>
        /// 切换4K
        /// </summary>
        public static bool hd;

        /// <summary>
        /// Если ли. Соотношение как 16 x 9.
        /// </summary>
        public static Boolean StandartProportion;

        /// <summary>
        /// Расстояние от верхнего и нижнего края.
        /// </summary>
        public static Single offsetY = 0;

        /// <summary>
        /// Положение мышки.
        /// </summary>
        public static MouseState mouse;

        #region Video and sound Settings
        /// <summary>
        /// These integer settings are filled by SaveLoad.LoadSettings at the start of Initialize.
        /// Several are used as tenths: LoadContent turns Brightness, ScreenShaking, Distortion and
        /// SunRays into factors, so a stored 7 becomes 0.7.
        /// </summary>
        public static int isMovieClipEnabled;           // Заставочно видео на начале и в финале игры.
        public static int VSync;                        // Вертикальная синхронизация.
        public static int Distortion;                   // Искажение
        public static int Brightness;                   // Яркость
        public static int StickSens;                    // Геймпад
        public static int Contrast;                     // Контраст
        public static int ScreenShaking;                // 场景抖动
        public static int SunRays;                      //光晕效果

        /// <summary>
        /// Initialize reads this value. 0 makes the game fullscreen at the desktop display mode. 1
        /// makes it fullscreen at SettingsWidth x SettingsHeight. Any other value keeps it windowed
        /// at the saved size.
        /// </summary>
        public static int ScreenMode;                   // Режим экрана.

        public static int MusicVolume;                  // Громкость музыки.
        public static int EffectVolume;                 // Громкость эффектов.
        public static int VoiceVolume;                  // Volume speach.

        /// <summary>
        /// VibrationVolume is the factor derived from Vibration: VibrationOn sets it to Vibration /
        /// 10 (Vibration 5 gives 0.5), and VibrationOff sets it to 0.
        /// </summary>
        public static Single VibrationVolume;
        public static Single Vibration;

        /// <summary>
        /// The saved resolution. Initialize uses it as the back buffer size unless ScreenMode is 0,
        /// in which case the desktop resolution replaces it.
        /// </summary>
        public static int SettingsWidth, SettingsHeight;
        #endregion

        /// <summary>
        /// Поправочные коэффиценты.
        /// </summary>
        public static Single FRX, FRY;

        /// <summary>
        /// Наполовину и меньше.
        /// </summary>
        public static Single windowWidth05, windowHeight05;

        /// <summary>
        /// Границы осей.
        /// </summary>
        public static Single LeftOut, RightOut, TopOut, BtmOut;

        /// <summary>
        /// LoadContent fills both sets after Initialize, so Width and Height already include the
        /// 11/10 margin. The near set lies 75 scaled pixels outside the left, right and top edges
        /// and 25 below the bottom. This wider set lies 375 outside the sides and top and 325 below
        /// the bottom, each multiplied by Scaler1600.
        /// </summary>
        public static Single LeftOutB, RightOutB, TopOutB, BtmOutB;           // Границы осей чоч, видимазо, прям зонишь при которой объект удаляется.

        public static bool HelpActive = false;

        public static float leveltimes;

        /// <summary>
        /// LoadContent sets this to SunRays / 10, so a stored 6 gives 0.6.
        /// </summary>
        public Single SunRaysPostEffectManager;

        /// <summary>
        /// Растры фона
        /// </summary>
        Texture2D background, text;

        /// <summary>
        /// Растр заднего фона
        /// </summary>
        Texture2D start_back, scoreBoardText; public static Texture2D shop1, shop2, inGameInterfaceTexture, blackDot, whiteDot, objectsTexture;

        /// <summary>
        /// Размеры окна.
        /// </summary>
        public Int32 GlobalWindowWidth, GlobalWindowHeight;


        /// <summary>
        /// Шрифты 
        /// </summary>
        SpriteFont smFont;
        public static SpriteFont bigFont, scoreFont, xScale21, xscale35;

        // Создаем курсор
        public static BackGroundManager.HardDecorations.Robots.Cursor cursor;

        // Свои Сценарий
        HelpScene helpScene; public static StartScene startScene; OptionScene optionScene; static ActionScene actionScene; public static GlobalMapScene globalMapScene;
        // Свои Сценарий2
        public static GameObject.Shop_Objects.animations.profiles.AllScenesBackGround allSceneBack; public static StoryScene storyScene; public static ShopScene shopScene; public static PauseScene pauseScene; public static DeathScene deathScene; LoadingScene loadingScene; ScoreBoardScene scoreBoardScene;

        /// <summary>
        /// Текущая сценарий.
        /// </summary>
        public static GameScene activeScene;

        /// <summary>
        /// Holds the scene that was active when the pause or death scene took over. SceneOffPause
        /// and DeathSceneOff make it active again.
        /// </summary>
        public static GameScene sceneOnPause;

        /// <summary>
        /// These drive the loading scene in Update. load marks that LoadLevel has already been
        /// called for this visit. loadtime adds the tick's elapsed milliseconds, and the action
        /// scene is shown once loadtime exceeds loadtimeMax. loadtimeMax stays 0 in this class, so
        /// the switch comes on the first step with a positive elapsed time.
        /// </summary>
        int loadtime = 0, loadtimeMax = 0, load = 0;

        // For game rendering
        #region Shaders
        public static Effect bloomEffect;
        public static Effect radialBlur;
        public static Effect bloomCombineEffect;
        public static Effect gaussianBlurEffect;
        public static Effect gaussianBlurEffect2;
        public static Effect blowEffect;
        public static Effect distortEffect;
        #endregion

        /// <summary>
        /// LoadContent creates distortTexture and lightTexture at half of Width and Height. With a
        /// 1920x1080 back buffer those are 2112x1188, so the textures are 1056x594.
        /// </summary>
        public static Texture2D distortTexture, distortTexture0, distortTexture1, lightTexture, lightTexture2, lightTexture3, gradientTexture;
        public static Texture2D Lights254Mask, Lights255Mask;
        RenderTarget2D menusTarget;

        /// <summary>
        /// Global State Managers
        /// 全局状态管理器
        /// </summary>
        public static EffectManager effectManager;

        /// <summary>
        /// Created in LoadContent. Draw wraps all scene drawing between its StartCapture and Draw
        /// calls. The pause, death and help transitions pause and unpause it alongside the effect
        /// manager.
        /// </summary>
        public static PostEffectManager PostEffect;

        public static InterFaceManager interFaceManager;

        public static ScoreManager scoreManager;

        /// <summary>
        /// Managers and Resource Storage
        /// 管理器和资源储存器
        /// </summary>

        public static DebugSystem debugSystem;

        Boolean isLog = Program.isLog;
        public static string DefaultMusicName;
        public static Texture2D pixel, efs, Effects, player, map, map2, ShopText, MenuDxt, MenuColor, CursorTexture, StartUpLogo, redDamage;
        public static SpriteFont MsgFont, TextFont, DebugFont, TargetFont, xScale27, xScale24, xScale14, scoreFont22, Briz27, Briz21;

        public static Effect Lights, ShadowShader;

        /// <summary>
        /// LoadContent allocates three slots but loads only indices 1 and 2, from colorMap1 and
        /// colorMap2. Slot 0 stays null.
        /// </summary>
        public static  Texture2D[] colorMaps;
        public static Effect ColorCurves;

        public static Effect BrightPass, LightSourceMask, LigthRays,SceneBlend, AlphaBlandBlack, AlphaSwap, ShadowMidShader, MaskTexture;

        /// <summary>
        /// Indexed by video number, with 254 holding the menu video. CreatePlayer fills it on a
        /// background thread started from LoadContent, so slots can still be null while the menu is
        /// already updating.
        /// </summary>
        public static Video[] videos;
        public static VideoPlayer GlobalVideoPlayer;
        public static Video creditsVideo;
        public static VideoPlayer CreditsVideoPlayer;
        public static string version = " 1.1";


        /// <summary>
        /// Handle to the current menu music. Update first creates it once timerMusic reaches 1500.
        /// PlayDefaultMusic and the scene transitions replace it with a newly created sound.
        /// </summary>
        public static AudioPlayer.AudioManager.AudioRPCElement music1;

        /// <summary>
        /// Update resets this to false on every step. The start, map, help and shop branches set it
        /// back to true, and allSceneBack is updated only when it is true.
        /// </summary>
        public static bool ShowAllSceneBack;


        /// <summary>
        /// Variables for FPS control
        /// FPS控制的变量
        /// </summary>
        

        Vector2 debugPos = new Vector2(100, 100);

        Stopwatch stopwatch = new Stopwatch();
        /// <summary>
        /// Draw counts frames here and adds each frame's elapsed time to elapsedTime. Once more
        /// than one second has built up, the count is published to frameRate and one second is
        /// subtracted, so the leftover time carries into the next second.
        /// </summary>
        int frameCounter = 0;
        TimeSpan elapsedTime = TimeSpan.Zero;

        public static int frameRate = 0;

        /// <summary>
        /// Incremented once per update step. When it passes 10 it wraps to 0 and Logger.Reset runs,
        /// which is every 11th step.
        /// </summary>
        int logResetCounter = 0;

        /// <summary>
        /// In release builds Update forces movieMod to true, interfaceOff to false and
        /// DEBUG_controls to false on every active tick. While movieMod is true, Draw skips the
        /// debug text overlay.
        /// </summary>
        public static bool movieMod = false;
        public static bool DEBUG_controls = true;
        public static bool interfaceOff = false;
        public static bool EnableShop = true;
        public static bool DrawCollisionEffects = false;
        public static bool DrawCollisionGeometry =false;
        /// <summary>
        /// Only has an effect outside release builds. There Initialize calls Particle.CreateList,
        /// each Draw clears that list, and the first ten entries of Particle.diagListSorted are
        /// printed in the debug overlay.
        /// </summary>
        public static bool EffectDiag = false;
        public static bool OPENLEVELS = true;
        /// <summary>
        /// Used by the debug Enter shortcut on the start scene: when this is set, the shortcut also
        /// turns EnableShop off before jumping to the shop.
        /// </summary>
        public static bool skipShop = true;
        public static bool noDrawAny = false;
        public static bool lowSettings = false;
        /// <summary>
        /// While demo1 is set, Update caps PlayerVariables.goldEggs at 73 every tick. With either
        /// demo flag set, CreatePlayer loads only the credits, menu and videos 0, 2, 4 and 15.
        /// </summary>
        public static bool demo1 = false;
        public static bool demo2 = false;

        /// <summary>
        /// Defaults to Ultra. LoadContent reads it through GetVideoSettings when it constructs the
        /// effect manager and the post-effect manager.
        /// </summary>
        private static GameTest.Game1.VideoSettings videoSettings = VideoSettings.Ultra;

        public static VideoSettings GetVideoSettings
        {
            get { return videoSettings; }
            set { videoSettings = value; }
        }

        bool nonFirst = false;


        public static bool ALLLAG;

        public static int skippedFrames;

        public bool skipLastFrame;

        /// <summary>
        /// Advanced by ELASPEDMILISECONDS once per active Update tick, after that field has been
        /// reset to 16. The menu music therefore starts on the 94th active tick (1500 / 16 =
        /// 93.75), whatever the real frame time is. musicOnStart stops it from being created again.
        /// </summary>
        float timerMusic = 0;
        bool musicOnStart = false;

        ShipExplosion shipExplosion = null;

        int cFrames = 0;

        public static string fps;
        public static string updater;
        public static int updaterCounter = 0;

        /// <summary>
        /// Non-release debug toggles read in Update and Draw. The tilde key flips drawDbg. N flips
        /// draw. A flips drawSetka and resets tSize to 1. D, F and G set setkaColor to red, green
        /// or blue.
        /// </summary>
        bool drawDbg = true, drawSetka = false, draw = false, aditionalInfo = false;
        Color setkaColor = Color.Green;
        float tSize = 1;

        /// <summary>
        /// Scratch values reused by DrawSetka on every call, kept as fields rather than locals.
        /// </summary>
        Rectangle pos;
        Vector2 posT;
        float lineOffset;

        /// <summary>
        /// When this is set, the next Draw calls PostEffect.DrawSkipFrame instead of rendering the
        /// scene. Draw clears it again after either path.
        /// </summary>
        public static bool SkipNextDrawFrame = false;

        /// <summary>
        /// Draw compares this with VideoSettings.Medium (1). The default of 3, and also 2, make
        /// Draw render the light and distortion maps; 0 and 1 skip them.
        /// </summary>
        public static int Graphics = 3;
        public static int HitIndication = 10;

        public static GameTest.Game1.GameDifficulty Difficulty = GameDifficulty.Easy;

        string lastdebugtext;

        public static string Debug1;
        public static string Debug2;

        public static Game1 ThisGame;

        /// <summary>
        /// Reset to 1 when a level is restarted or left from the pause or death scene.
        /// </summary>
        public static float koefAnimation = 1.0f;

        /// <summary>
        /// LoadContent sets both factors from the stored settings divided by 10, so ScreenShaking 5
        /// gives screeShaking 0.5.
        /// </summary>
        public static float distortionDetencity = 1.0f;
        public static float screeShaking = 1.0f;

        /// <summary>
        /// Initialize multiplies this by FRX, windowWidth / 1280. Starting from 1 it becomes 1.5 at
        /// 1920 pixels wide.
        /// </summary>
        public static float SCALE = 1f;
        /// <summary>
        /// windowWidth / 1600, for example 1.2 at 1920 wide. LoadContent uses it to scale the
        /// off-screen bounds, and the debug text positions use it too.
        /// </summary>
        public static float Scaler1600 = 1f;

        public static bool countParticlePixels = true;
        public static bool test1 = false;
        public static bool test2 = false;

        public static float TimeKoef2 = 0f;
        public static float timeKoef = 0f;

        public static bool enableShake = true;

        public static bool error;

        public static RenderTarget2D picture;

        public static System.Diagnostics.Stopwatch s = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// The step length, in milliseconds, that the per-step updates receive. Update resets it to
        /// 16 each tick and then sets it per step. Because of the clamping there, every step runs
        /// with a value from 7 to 16.
        /// </summary>
        public static int ELASPEDMILISECONDS = 16;

        public static int GoLagCounter = 0;

        /// <summary>
        /// Update lowers this by 0.5 per active tick while it is positive.
        /// </summary>
        public static float lagsCounter = 0;

        /// <summary>
        /// Update subtracts 0.1 from beginAntiSlowSystemCounter every active tick and adds 1 for
        /// each tick whose real frame time exceeds 64 ms.
        /// </summary>
        public static float beginAntiSlowSystemCounter = 0, beginAntiSlowSystemReset = 0;

        /// <summary>
        /// One slot per stick direction: 0 up, 1 right, 2 down, 3 left. A bool is true only on the
        /// step its pulse fires. Firing sets the timer to 350, and each step subtracts 8 + step/2,
        /// which is 16 for a full 16 ms step. A held stick therefore fires again every 22 steps,
        /// since 350 needs 22 decrements of 16 to reach 0.
        /// </summary>
        public static int[] stickTimers = new int[4];
        public static bool[] stickBools = new bool[4];

        // Game states
        public enum GameDifficulty
        {
            Easy,
            Normal,
            Hard,
            Very_Hard
        }

        public enum VideoSettings
        {
            VeryLow,
            Medium,
            High,
            Ultra
        }

        // Rendering Types
        public enum OrbType
        {
            Energy, Disable, Bio, Kinetic, Complex, Empty
        }

        public enum BulletType
        {
            Simple, Complex
        }

        public enum BulletSubType
        {
            MGB, EGB, CGB, SGB, None
        }

        public enum AmmoEatType
        {
            Matter, // EGB...
            Energy, // MGB...
            Both,
            HP,
            All
        }

        public enum BonusType
        {
            None, MedKit, AmmoKit, ScoreEggGold, EnergyBonusSmall, HealthBonusSmall, AmmoBonusSmall, ScoreEggMetal, SpecialSmall, EnergyKit
        }

        public enum Ownership
        {
            None, Player, Enemy, Neutral, Allied
        }

        public enum SpecialAbility
        {
            Star
        }

        // Item types
        public enum ItemType
        {
            Laser, PlasmaGun, EmpGun, EnergyGun, Missile, HommingMissile, MachineGun, SmallBombs, BigBombsCannonGun, CannonGun, LightingGun, ShotGun, PlasmaThrower, Shield, MediumShield, HeavyShield, LightGenerator, EnergyArmor, Armor, HeavyArmor, NormalStorage, Storage, HeavyStorage, None, Slower, MediumSlower, HeavySlower, Blast
        }

        public enum EnemyScore
        {
            /// <summary>
            /// The underlying values are consecutive indexes from 0, not the scores in the names:
            /// s100 is 3 and s0 is 11.
            /// </summary>
            s10 = 0,
            s25 = 1,
            s50 = 2,
            s100 = 3,
            s250 = 4,
            s500 = 5,
            s750 = 6,
            s1000 = 7,
            s2000 = 8,
            s5000 = 9,
            s10000 = 10,
            s0 = 11
        }

        public enum EnemyScoreMult
        {
            X1 = 0,
            X2 = 1,
            X3 = 2
        }

        public enum DamageType
        {
            Kinetic, Energy, Disable, Plasma, EMP, Crash, KineticCombine, EnergyCombine, PlasmaCombine, DisableCombine, Slower, CrashSaw
        }

        public enum CrashDamagePower
        {
            /// <summary>
            /// The explicit values order the levels from None 0 to Death 6, so they can be compared
            /// as integers.
            /// </summary>
            None = 0, Mini = 1, Small = 2, Medium = 3, Big = 4, Gigant = 5, Death = 6
        }

        /// <summary>
        /// Stays true until the first Draw that actually renders. That Draw makes one-pixel draws
        /// from Effects and objectsTexture, then draws Effects 20 more times over a 4096x2048
        /// destination with source rectangles growing by 400x200 each time, and finally clears this
        /// flag.
        /// </summary>
        public static bool fixBigTexture = true;

        /// <summary>
        /// True for the action, pause, death and shop scenes. The shop counts here, unlike in
        /// IsActionScenePauseOrDeath, which includes the loading scene instead.
        /// </summary>
        public static bool IsAction()
        {
            if (activeScene == actionScene || activeScene == pauseScene || activeScene == deathScene || activeScene == shopScene)
                return true;
            else
                return false;
        }

        public static bool IsActionScene()
        {
            if (activeScene == actionScene)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The loading scene is matched by a type test, so any LoadingScene instance counts. The
        /// other scenes are matched by reference.
        /// </summary>
        public static bool IsActionScenePauseOrDeath()
        {
            if (activeScene == actionScene || activeScene == deathScene || activeScene == pauseScene || activeScene is LoadingScene)
                return true;
            else
                return false;
        }

        public bool IsActionShop()
        {
            if (activeScene == shopScene)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Turns the stored setting into a factor: Vibration 7 gives 0.7. A zero or negative
        /// setting gives 0.
        /// </summary>
        public static void VibrationOn()
        {
            if (Game1.Vibration > 0f)
                Game1.VibrationVolume = Game1.Vibration / 10f;
            else
                Game1.VibrationVolume = 0f;
        }

        public static void VibrationOff()
        {
            Game1.VibrationVolume = 0f;
        }

        /// <summary>
        /// 1. Приложение
        /// </summary>
        public Game1()
        {
            Game1.lastGame1 = this;
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            // These 1280x720 values only hold until Initialize replaces them with the saved or
            // desktop resolution.
            graphics.PreferredBackBufferWidth = windowWidth = 1280;
            graphics.PreferredBackBufferHeight = windowHeight = 720;
            base.IsMouseVisible = false;


            // With no inactive sleep, the framework keeps ticking at full rate when the window
            // loses focus. Update and Draw still skip their main work while IsActive is false.
            base.InactiveSleepTime = TimeSpan.Zero; 

            // LowLatency mode keeps the runtime from running blocking full collections except
            // under memory pressure, which keeps garbage-collection pauses short during play.
            System.Runtime.GCSettings.LatencyMode = System.Runtime.GCLatencyMode.LowLatency;

            graphics.IsFullScreen = false;
            // With a variable time step, Update runs once per tick with the real elapsed time and
            // does its own slicing into steps of at most 16 ms. Initialize switches to a fixed
            // step when VSync is off.
            base.IsFixedTimeStep = false;

        }

        /// <summary>
        /// 2. Начало
        /// Debug Effect
        /// </summary>
        protected override void Initialize()
        {
            if(!Program.RELEASE && EffectDiag)
            {
                Particle.CreateList();
            }

            // Every line below reads fields filled here, so this call must come first.
            SaveLoad.LoadSettings();

            if (Game1.ScreenMode == 0 || Game1.ScreenMode == 1)
                graphics.IsFullScreen = true;
            else graphics.IsFullScreen = false;

            graphics.PreferredBackBufferWidth = windowWidth = Game1.SettingsWidth;
            graphics.PreferredBackBufferHeight = windowHeight = Game1.SettingsHeight;
            graphics.PreferMultiSampling = false;

            // With VSync off the frame is not tied to the monitor refresh. Turning on the fixed
            // time step then has the framework pace Update at its target elapsed time instead,
            // which is 60 ticks a second by default.
            if (Game1.VSync == 0)
            {
                graphics.SynchronizeWithVerticalRetrace = false; 
                base.IsFixedTimeStep = true;
            }
            else graphics.SynchronizeWithVerticalRetrace = true;

            // In this mode the desktop resolution overrides the saved SettingsWidth and
            // SettingsHeight.
            if (Game1.ScreenMode == 0)//全屏
            {
                graphics.PreferredBackBufferWidth = windowWidth = Game1.Width = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
                graphics.PreferredBackBufferHeight = windowHeight = Game1.Height = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
            }
            else
            {
                windowWidth = Game1.Width = graphics.PreferredBackBufferWidth;
                windowHeight = Game1.Height = graphics.PreferredBackBufferHeight;
            }

            Game1.StandartProportion = true;

            // The aspect test uses integer division. 1920x1080 gives 120 and 120, so it counts as
            // 16:9. 1280x1024 gives 80 and 113, so it does not. 1366x768 gives 85 and 85, so it is
            // also accepted as 16:9.
            if (!(graphics.PreferredBackBufferWidth / 16 == graphics.PreferredBackBufferHeight / 9))
            {
                // Делаем адекватные границы, иначе т.е. если разрешения соотношением не совпадают, то игра полгается на высоту, а над/под - мертвые зоны, что наваливает лаги сильно (хз, не понял внутреннего механизма, но подтверждаю красоту и скорость решения). Вложились в 4 часа уж..
                Game1.StandartProportion = false;
                // For a non-16:9 screen, the play area keeps the full width and takes a 16:9
                // height, and offsetY centres that band vertically. For 1280x1024: Height 720,
                // offsetY (1024 - 720) / 2 = 152, and after the 11/10 growth Width and Height
                // become 1408 and 792.
                Game1.Width = graphics.PreferredBackBufferWidth;
                Game1.Height = 9 * Game1.Width / 16;
                Game1.offsetY = (graphics.PreferredBackBufferHeight - Game1.Height) / 2;
                Game1.Width = Game1.Width * 11 / 10;
                Game1.Height = Game1.Height * 11 / 10;

                
            }
            else
            {
                // For a 16:9 screen, both sizes just get the 11/10 margin: 1920x1080 becomes
                // 2112x1188.
                Game1.Width = (graphics.PreferredBackBufferWidth * 11 / 10);
                Game1.Height = (graphics.PreferredBackBufferHeight * 11 / 10);
            }

            if (windowWidth > 1280)
                hd = true;
            else
                hd = false;

            // Worked for 1920 pixels wide: Scaler1600 is 1.2, windowWidth05 is 96 (one twentieth),
            // and FRX and FRY are 1.5.
            Game1.Scaler1600 = Game1.windowWidth / 1600f;

            Game1.windowWidth05 = Game1.windowWidth / 20f;
            Game1.windowHeight05 = Game1.windowHeight / 20f;

            Game1.FRX = Game1.FRY = Game1.windowWidth / 1280f;
            Game1.SCALE *= Game1.FRX;

            // The bounds are shifted by one twentieth of the window. Bottom subtracts both dead
            // bands so it follows the 16:9 area. For 1280x1024 with offsetY 152: Left 64, Right
            // 1344, Top 51.2, Bottom 1024 + 51.2 - 304 = 771.2.
            Game1.Left = Game1.windowWidth05;
            Game1.Right = Game1.windowWidth + Game1.Left;
            Game1.Top = Game1.windowHeight05;
            Game1.Bottom = Game1.windowHeight + Game1.Top - 2f * Game1.offsetY;

            
            // Applies the size, fullscreen and sync choices. The log lines after it read back the
            // values that were committed.
            graphics.ApplyChanges();
            Logger.LineSpace(true);
            Logger.log(Logger.Log_Type.INFO, "Initializing graphic settings", true);
            Logger.log(Logger.Log_Type.INFO, "windowWidth = " + graphics.PreferredBackBufferWidth, true);
            Logger.log(Logger.Log_Type.INFO, "windowHeight = " + graphics.PreferredBackBufferHeight, true);
            Logger.log(Logger.Log_Type.INFO, "offsetY = " + offsetY.ToString(), true);
            Logger.log(Logger.Log_Type.INFO, "SynchronizeWithVerticalRetrace = " + graphics.SynchronizeWithVerticalRetrace.ToString(), true);
            Logger.log(Logger.Log_Type.INFO, "FixedTimeStep = " + IsFixedTimeStep, true);

            // Draw reads debugSystem.TimeRuler without a null check, so this must be created
            // before the first frame is drawn.
            debugSystem = DebugSystem.Initialize(this, "SpriteFont1");

            cursor = new BackGroundManager.HardDecorations.Robots.Cursor();
            Logger.LineSpace(true);
            // base.Initialize is where the framework calls LoadContent. The sizes, scales and
            // bounds worked out above are therefore ready when textures and scenes are created.
            base.Initialize();
        }

        /// <summary>
        /// Runs on a background thread started at the end of LoadContent. It loads the credits
        /// video and the numbered videos into fixed slots of videos and creates both video players,
        /// so those fields stay null until the thread reaches them.
        /// </summary>
        private void CreatePlayer()
        {
#region Full Videos List
            CreditsVideoPlayer = new VideoPlayer();
            creditsVideo = this.Content.Load<Video>("Video/Credits");

            // 255 slots, indexed by video number. Slot 254 holds the menu video and slots 101–104
            // hold the higher-numbered clips. Unused slots stay null.
            videos = new Video[255];
            GlobalVideoPlayer = new VideoPlayer();
            videos[254] = this.Content.Load<Video>("Video/menuvideo");
            videos[0] = this.Content.Load<Video>("Video/0");
            videos[2] = this.Content.Load<Video>("Video/2");
            videos[4] = this.Content.Load<Video>("Video/4");
            videos[15] = this.Content.Load<Video>("Video/15");
          

            if (!demo1 && !demo2)
            {
                videos[16] = this.Content.Load<Video>("Video/16");
                videos[17] = this.Content.Load<Video>("Video/17");
                videos[5] = this.Content.Load<Video>("Video/5");
                videos[6] = this.Content.Load<Video>("Video/6");
                videos[7] = this.Content.Load<Video>("Video/7");
                videos[8] = this.Content.Load<Video>("Video/8");
                videos[103] = this.Content.Load<Video>("Video/103");
                videos[9] = this.Content.Load<Video>("Video/9");
                videos[10] = this.Content.Load<Video>("Video/10");
                videos[11] = this.Content.Load<Video>("Video/11");
                videos[12] = this.Content.Load<Video>("Video/12");
                videos[14] = this.Content.Load<Video>("Video/14");
                videos[21] = this.Content.Load<Video>("Video/21");
                videos[22] = this.Content.Load<Video>("Video/22");
                videos[18] = this.Content.Load<Video>("Video/18");
                videos[19] = this.Content.Load<Video>("Video/19");
                videos[20] = this.Content.Load<Video>("Video/20");
                videos[19] = this.Content.Load<Video>("Video/19");
                videos[101] = this.Content.Load<Video>("Video/101");
                videos[102] = this.Content.Load<Video>("Video/102");
                videos[104] = this.Content.Load<Video>("Video/104");
            }
            // Looping is set on the shared player only after all its videos have loaded.
            GlobalVideoPlayer.IsLooped = true;
#endregion
        }

        /// <summary>
        /// LoadingContent used to load textures.
        /// </summary>
        protected override void LoadContent()
        {
            // Set before any music exists. Update creates the first menu music from this name once
            // timerMusic reaches 1500.
            DefaultMusicName = "Music_Menu_1";


            Logger.LineSpace(true);
            Logger.log(Logger.Log_Type.INFO, "LoadingContent", true);

            Logger.log(Logger.Log_Type.INFO, "CreatingScenes", true);
            ThisGame = this;
            helpScene = new HelpScene(this, background, text);
                Components.Add(helpScene);
            optionScene = new OptionScene(this, background);
                Components.Add(optionScene);

            // Create a new SpriteBatch, which can be used to draw textures.
            graphicDevice = base.GraphicsDevice;

            spriteBatch = new SpriteBatch(GraphicsDevice);

            Logger.log(Logger.Log_Type.INFO, "LoadingTextures", true);

            blackDot = Content.Load<Texture2D>("Sprites/blackDot");
            whiteDot = Content.Load<Texture2D>("Sprites/whitedot");

            shop1 = Content.Load<Texture2D>("Sprites/interface/Shop");
            shop2 = Content.Load<Texture2D>("Sprites/interface/Shop2");

            ShopText = Content.Load<Texture2D>("Sprites/interface/shopText");

            MenuDxt = Content.Load<Texture2D>("Sprites/interface/MenuDxt");
            MenuColor = Content.Load<Texture2D>("Sprites/interface/MenuColor");

            StartUpLogo = Content.Load<Texture2D>("Sprites/startUp Logo");

            gradientTexture = Content.Load<Texture2D>("Sprites/gradient");

            // ShopAnimation receives the two shop textures through static fields as soon as they
            // are loaded.
            ShopAnimation.Shop1 = shop1;
            ShopAnimation.Shop2 = shop2;

            pixel = Content.Load<Texture2D>("Sprites/pixel");

            CursorTexture = Content.Load<Texture2D>("Sprites/cursor");
            Effects = Content.Load<Texture2D>("Sprites/Effects/Effects1");

            background = Content.Load<Texture2D>("Sprites/background_menu");

            inGameInterfaceTexture = Content.Load<Texture2D>("Sprites/interface/points");
            objectsTexture = (Content.Load<Texture2D>("Sprites/objects/objects"));

            map = (Content.Load<Texture2D>("Sprites/interface/map"));
            map2 = (Content.Load<Texture2D>("Sprites/interface/map2"));

            // The loop starts at 1, so it loads colorMap1 and colorMap2 into slots 1 and 2.
            colorMaps = new Texture2D[3];
            for (int i = 1; i < colorMaps.Length; i++)
            {
                colorMaps[i] = Content.Load<Texture2D>("Sprites/ColorMap/colorMap" + i);
            }

            redDamage = Content.Load<Texture2D>("Sprites/redColor");

            start_back = Content.Load<Texture2D>("Sprites/background_menu");

            Logger.log(Logger.Log_Type.INFO, "LoadingFonts", true);
            smFont = Content.Load<SpriteFont>("Fonts/X-Scale");

            
            Briz27 = Content.Load<SpriteFont>("Fonts/Briz27");

            Briz21 = Content.Load<SpriteFont>("Fonts/Briz21");

            TargetFont = Content.Load<SpriteFont>("Fonts/TargetFont");
            DebugFont = Content.Load<SpriteFont>("Fonts/SpriteFont1");

            // bigFont and xScale27 share the same loaded font object.
            bigFont = xScale27 = Content.Load<SpriteFont>("Fonts/Xscale27");
            scoreFont = Content.Load<SpriteFont>("Fonts/ScoreFont");
            xScale14 = Content.Load<SpriteFont>("Fonts/Xscale14");
            xScale21 = Content.Load<SpriteFont>("Fonts/Xscale20");
            xScale24 = Content.Load<SpriteFont>("Fonts/Xscale24");
            scoreFont22 = Content.Load<SpriteFont>("Fonts/ScoreFont22");
            xscale35 = Content.Load<SpriteFont>("Fonts/Xscale35");
            TextFont = Content.Load<SpriteFont>("Fonts/TextFont");
            MsgFont = Content.Load<SpriteFont>("Fonts/MsgFont");

            // Services
            base.Services.AddService(typeof(SpriteBatch), spriteBatch);
            // Scenes
            startScene = new StartScene(this, smFont, bigFont, start_back);
                // The scenes from here on are created after the SpriteBatch service is registered,
                // so they can look it up. Adding each scene to Components lets base.Update and
                // base.Draw drive it.
                Components.Add(startScene);

            globalMapScene = new GlobalMapScene(this, smFont, bigFont, start_back);
            Components.Add(globalMapScene);

            pauseScene = new PauseScene(this, smFont, bigFont);
                Components.Add(pauseScene);

            deathScene = new DeathScene(this, smFont, bigFont);
                Components.Add(deathScene);

            loadingScene = new LoadingScene(this, Content.Load<Texture2D>("Sprites/loading"));
                Components.Add(loadingScene);

            actionScene = new ActionScene(this);
                Components.Add(actionScene);

            shopScene = new ShopScene(this, shop1, shop2);
                Components.Add(shopScene);

            // The shop's score board starts hidden. ExitFromAction turns it on, and
            // ExitFromActionPause and DeathSceneOff turn it off.
            ShopScene.showScoreBoard = false;

            // This background is not a game component. Update calls its Update directly, and only
            // on steps where ShowAllSceneBack is true.
            allSceneBack = new AllScenesBackGround();

            Logger.log(Logger.Log_Type.INFO, "LoadingVideo", true);


            allSceneBack.btmPad.PlayInPause(2500);
            allSceneBack.btmPad.Type = ShopXbox.btmType.startScene;

            Logger.log(Logger.Log_Type.INFO, "LoadingShaders", false);
            
            bloomEffect = Content.Load<Effect>("Shaders/BloomExtract");
            bloomCombineEffect = Content.Load<Effect>("Shaders/BloomCombine");
            radialBlur = Content.Load<Effect>("Shaders/RadialBlur");
            gaussianBlurEffect = Content.Load<Effect>("Shaders/GaussianBlur");
            gaussianBlurEffect2 = Content.Load<Effect>("Shaders/GaussianBlur2");
            blowEffect = Content.Load<Effect>("Shaders/Blow");
            distortEffect = Content.Load<Effect>("Shaders/Distort");
            Lights = Content.Load<Effect>("Shaders/Lights");
            ColorCurves = Content.Load<Effect>("Shaders/post_color_curve");
            ShadowShader = Content.Load<Effect>("Shaders/Shadows");
            BrightPass = Content.Load<Effect>("Shaders/PostProcessing/BrightPass");
            LightSourceMask = Content.Load<Effect>("Shaders/PostProcessing/LightSourceMask");
            LigthRays = Content.Load<Effect>("Shaders/PostProcessing/LigthRays");
            SceneBlend = Content.Load<Effect>("Shaders/PostProcessing/SceneBlend");
            AlphaBlandBlack = Content.Load<Effect>("Shaders/PostProcessing/AlphaBlandBlack");
            AlphaSwap = Content.Load<Effect>("Shaders/AlphaSwap");
            ShadowMidShader = Content.Load<Effect>("Shaders/ShadowsMid");
            MaskTexture = Content.Load<Effect>("Shaders/MaskTexture");
            distortTexture = new Texture2D(base.GraphicsDevice, Width / 2, Height / 2);
            lightTexture = new Texture2D(base.GraphicsDevice, Width / 2, Height / 2);

            Logger.log(Logger.Log_Type.INFO, "LoadingGlobalManagers", true);


            // The managers are built only after the textures they take, and after Width and Height
            // have their final values.
            scoreManager = new ScoreManager(inGameInterfaceTexture);
            interFaceManager = new InterFaceManager(inGameInterfaceTexture);
            effectManager = new EffectManager(Services, Width, Height, GetVideoSettings);
            effectManager.LoadTexture(EffectManager.Effects.Explosion);
            PostEffect = new PostEffectManager(graphicDevice, spriteBatch, GetVideoSettings, inGameInterfaceTexture);
            // The screen starts fully covered by allDark, and FadeOut(3000) brings the picture in
            // from black.
            PostEffect.allDark.Alpha = 1;
            PostEffect.allDark.FadeOut(3000);

            AudioManager.Init();           

            Logger.LineSpace(true);
            
            // Worked for Scaler1600 1.2: LeftOut and TopOut are -90, RightOut is Width + 90,
            // BtmOut is Height + 30. The B set gives -450, Width + 450 and Height + 390.
            LeftOut = -75 * Scaler1600;
            RightOut = Width + 75 * Scaler1600;
            BtmOut = Height + 25 * Scaler1600;
            TopOut = -75 * Scaler1600;

            LeftOutB = -375 * Scaler1600;
            RightOutB = Width + 375 * Scaler1600;
            BtmOutB = Height + 325 * Scaler1600;
            TopOutB = -375 * Scaler1600;

            // activeScene is still null here, so ShowScene only shows the start scene and has
            // nothing to hide.
            ShowScene(startScene);

            allSceneBack.Show();

            // CREATING PLAYER

            new Thread(CreatePlayer) { IsBackground = true }.Start();

            // The stored settings become tenths: Brightness 8 sets PostEffect brightness to 0.8.
            // The video-loading thread started just before runs in the background while this
            // continues.
            PostEffect.SetBrightnees((float)Brightness / 10);
            screeShaking = (float)ScreenShaking / 10;
            distortionDetencity = (float)Distortion / 10;
            SunRaysPostEffectManager = (float)SunRays / 10;

            // The story scene is not added to Components. Update calls its Update with the step
            // length on every step.
            storyScene = new StoryScene(Services);

            LevelInterfaceManager.Init();
        }
       
        /// <summary>
        /// Fades the current music1 over 1000 and replaces it with a new sound under the new name.
        /// music1 must already exist, so this only works once Update has created the first menu
        /// music.
        /// </summary>
        public static void PlayDefaultMusic(string name)
        {
            music1.VolumeFader.FadeOut(1000);

            DefaultMusicName = name;

            music1 = AudioManager.CreateRPCsound(DefaultMusicName, 0.005f, 250);
        }

        protected override void UnloadContent()
        {

        }

        /// <summary>
        /// Показ сценарии.
        /// </summary>
        /// <param name="scene"></param>
        protected void ShowScene(GameScene scene)
        {
            if (activeScene != null)
                Logger.log(Logger.Log_Type.INFO, "ShowScene from : " + activeScene.ToString() + " to: " + scene.ToString(), false);
            else Logger.log(Logger.Log_Type.INFO, "ShowScene :" + scene.ToString(), false);

            if (activeScene != null)
                activeScene.Hide();
            activeScene = scene;
            scene.Show();
        }

        /// <summary>
        /// Freezes the level under the death scene. It pauses the current scene, the effects and
        /// the sounds, stops gamepad vibration, and remembers the scene in sceneOnPause. The death
        /// scene is drawn with DrawOrder 1 and post effects are paused. Unlike SceneOnPause, it
        /// leaves the menu selection as it is.
        /// </summary>
        protected void DeathSceneOn()
        {
            Logger.log(Logger.Log_Type.INFO, "DeathSceneOn()", false);
            if (activeScene != null)
                activeScene.Pause();

            effectManager.PauseAll();
            
            AudioManager.PauseAllSound();

            GamePad.SetVibration(PlayerIndex.One, 0, 0);
            sceneOnPause = activeScene;
            activeScene = deathScene;
            deathScene.DrawOrder = 1;
            deathScene.Show();
            PostEffect.Pause();
        }

        /// <summary>
        /// Undoes DeathSceneOn. It hides the death scene, unpauses the effects and post effects,
        /// and shows sceneOnPause again. It also clears the level's egg counters and hides the
        /// score board.
        /// </summary>
        protected void DeathSceneOff()
        {
            Logger.log(Logger.Log_Type.INFO, "DeathSceneOff()", false);
            ShopScene.showScoreBoard = false;
            activeScene.Hide();

            effectManager.UnpauseAll();

            activeScene = sceneOnPause;
            AudioManager.PauseAllSound();
            activeScene.Show();
            PostEffect.Unpause();
            PlayerVariables.levelGoldEgz = 0;
            PlayerVariables.levelSilverEgz = 0;
        }

        /// <summary>
        /// ExitFromAction ends by showing the shop, so the start scene shown right after replaces
        /// it. A new menu music handle is then created from DefaultMusicName.
        /// </summary>
        public void GoStart()
        {
            ExitFromAction(); ShowScene(startScene); music1 = AudioPlayer.AudioManager.CreateRPCsound(DefaultMusicName, 0.001f, 1000);
        }

        /// <summary>
        /// Same freeze as DeathSceneOn but for the pause menu. It also resets
        /// SelectedPauseMenuIndex to 0, so the menu always opens on its first entry.
        /// </summary>
        protected void SceneOnPause()
        {
            Logger.log(Logger.Log_Type.INFO, "SceneOnPause()", false);
            if (activeScene != null)
                activeScene.Pause();

            effectManager.PauseAll();
            
            AudioManager.PauseAllSound();

            GamePad.SetVibration(PlayerIndex.One, 0, 0);
            sceneOnPause = activeScene;
            activeScene = pauseScene;
            pauseScene.DrawOrder = 1;
            pauseScene.SelectedPauseMenuIndex = 0;
            pauseScene.Show();
            PostEffect.Pause();
        }

        /// <summary>
        /// Restores sceneOnPause as the active scene. The restart and leave paths call this first
        /// and then switch again, so the action scene is active only until the next ShowScene in
        /// the same step.
        /// </summary>
        protected void SceneOffPause()
        {
            Logger.log(Logger.Log_Type.INFO, "SceneOffPause()", false);
            activeScene.Hide();

            effectManager.UnpauseAll();

            activeScene = sceneOnPause;
            AudioManager.PauseAllSound();
            activeScene.Show();
            PostEffect.Unpause();
        }

        /// <summary>
        /// The path taken when a level is completed (LevelState 1). It resets post effects, sound,
        /// dialogs, bonuses, the interface and decorations, leaves the level, and opens the shop
        /// with its score board visible. Finally it clears all effects and vibration.
        /// </summary>
        protected void ExitFromAction()
        {
            Logger.log(Logger.Log_Type.INFO, "ExitFromAction()", false);

            shopScene.DoFade = true;

            PostEffect.ResetAll();

            AudioManager.StopAllSound();
            DialogManager.DialogManagerReset();

            BonusManager.Reset();
            GamePad.SetVibration(PlayerIndex.One, 0.0f, 0.0f);
            interFaceManager.Reset();

            actionScene.ExitLevel();

            DecoManager.Reset();
            allSceneBack.Show2();

            ShopScene.showScoreBoard = true;

            ShowScene(shopScene);
            shopScene.LoadShopLevel();

            allSceneBack.btmPad.PlayInPause(1000);
            allSceneBack.btmPad.Type = ShopXbox.btmType.scoreBoardScene;

            effectManager.DeleteAll();
            VibrationOff();
        }

        /// <summary>
        /// Tears the level down like the exit paths, then shows the loading scene. The loading
        /// branch in Update calls LoadLevel(currentLvl) again on its next step. With level 5 and
        /// CheckPoint 2, currentLvl becomes 2005, and the &lt; 1000 guard stops a second restart
        /// from adding the offset again.
        /// </summary>
        protected void RestartLevelFromPause()
        {
            Logger.log(Logger.Log_Type.INFO, "RestartLevelFromPause()", false);
            PostEffect.ResetAll();
            AudioManager.StopAllSound();
            DialogManager.DialogManagerReset();
            BonusManager.Reset();

            GamePad.SetVibration(PlayerIndex.One, 0.0f, 0.0f);
            Game1.koefAnimation = 1;
            interFaceManager.Reset();

            actionScene.ExitLevel();
            DecoManager.Reset();

            PlayerVariables.levelSilverEgz = PlayerVariables.levelGoldEgz = 0;
            // после контрольной точки уровень начинается с неё: её вариант уровня n + 1000 (Level вычитает CheckPoint * 1000)
            if (PlayerVariables.CheckPoint != 0 && PlayerVariables.currentLvl < 1000)
                PlayerVariables.currentLvl += PlayerVariables.CheckPoint * 1000;
            ShowScene(loadingScene);

            effectManager.DeleteAll();
            VibrationOff();
        }

        /// <summary>
        /// Leaves the level from the pause or death menu for the shop. It differs from
        /// ExitFromAction in three ways: the score board stays hidden, koefAnimation and the level
        /// egg counters are reset, and the bottom pad is set to the shop type.
        /// </summary>
        protected void ExitFromActionPause()
        {
            Logger.log(Logger.Log_Type.INFO, "ExitFromActionPause()", false);
            shopScene.DoFade = true;
            allSceneBack.Show2();
            ShopScene.showScoreBoard = false;
            PostEffect.ResetAll();
            AudioManager.StopAllSound();
            DialogManager.DialogManagerReset();
            BonusManager.Reset();

            DecoManager.Reset();
            GamePad.SetVibration(PlayerIndex.One, 0.0f, 0.0f);
            Game1.koefAnimation = 1.0f;

            interFaceManager.Reset();

            actionScene.ExitLevel();

            PlayerVariables.levelSilverEgz = PlayerVariables.levelGoldEgz = 0;
            ShowScene(shopScene);
            shopScene.LoadShopLevel();
            allSceneBack.btmPad.Type = ShopXbox.btmType.shopScene;
            allSceneBack.btmPad.PlayInPause(1500);

            effectManager.DeleteAll();
            VibrationOff();
        }

        /// <summary>
        /// Обновление.
        /// </summary>
        /// <param name="gameTime">Данные о времени.</param>
        protected override void Update(GameTime gameTime)
        {

            // The Steam object is updated on every tick, even while the window is inactive.
            if (Program.STEAM && Program.SteamObj != null)
            {
                Program.SteamObj.Update();
            }

            if (demo1 && PlayerVariables.goldEggs >= 73)
                PlayerVariables.goldEggs = 73;

            // Everything below runs only while the window is active, so an inactive window freezes
            // scenes, input and managers.
            if (IsActive)
            {
                if (Program.RELEASE)
                {
                    #region RELEASE
                    Game1.movieMod = true;
                    Game1.interfaceOff = false;
                    Game1.DEBUG_controls = false;
                    #endregion
                }
                else
                {
                    #region DEBBUG
                    // A negative force value means no override. Zero or above overwrites the
                    // player's value on every tick in non-release builds.
                    if (!(PlayerVariables.forceLevel < 0))
                        PlayerVariables.currentLvl = PlayerVariables.forceLevel;

                    if (!(PlayerVariables.forceGoldEggs < 0))
                        PlayerVariables.goldEggs = PlayerVariables.forceGoldEggs;

                    if (!(PlayerVariables.forceMoney < 0))
                        PlayerVariables.money = PlayerVariables.forceMoney;
                    #endregion
                }

                // Reset once per tick, not once per step.
                RotatedRectangle.counter = 0;

                // The effect manager's CreateAll gets the real tick length, while its Update later
                // gets the clamped step length.
                effectManager.CreateAll(gameTime.ElapsedGameTime.Milliseconds);

                if (lagsCounter > 0)
                    lagsCounter -= 0.5f;

                if (nonFirst)
                {
                }
                else nonFirst = true;


                // Reset to 16 before timerMusic is advanced, so the music timer always grows by 16
                // per tick.
                Game1.ELASPEDMILISECONDS = 16;
                int time = gameTime.ElapsedGameTime.Milliseconds;
                timerMusic += ELASPEDMILISECONDS;

                if (timerMusic >= 1500 && ! musicOnStart)
                {
                    musicOnStart = true;
                   music1 =  AudioManager.CreateRPCsound(DefaultMusicName, 0.001f, 500);
                }
                beginAntiSlowSystemCounter -= 0.1f;

                // The frame time is clamped before it is sliced. 18 ms becomes 16. 100 ms adds 1
                // to beginAntiSlowSystemCounter and is cut to 64. Outside the action scene, or
                // below 16, it becomes 16. Only the action scene can run more than one step per
                // tick.
                if (time <= 20 && time >= 17) // Обычный кадрейт.
                    time = 16;
                else if (time > 64) // Еканный квадрейт.
                {
                    
                    beginAntiSlowSystemCounter++;
                }
                

                if (time > 64) // Чоч больно?
                    time = 64;
                if (activeScene != actionScene) // Ну и еще ограничения.
                    time = 16;
                if (time < 16) // Когда кодер пиздил...
                    time = 16;

                // Slices the clamped time into steps of 16, with one shorter final step if more
                // than 6 ms is left. 40 gives steps of 16, 16 and 8. 64 gives four steps of 16. 21
                // gives one step of 16, and the last 5 ms are dropped.
                while (time > 6)
                {
                    if (time < 16)
                        ELASPEDMILISECONDS = time;
                    else
                        ELASPEDMILISECONDS = 16;

                    time -= 16;

                    storyScene.Update(ELASPEDMILISECONDS);
                    cursor.Update(ELASPEDMILISECONDS);

                    logResetCounter++;
                    if (logResetCounter > 10)
                    {
                        logResetCounter = 0;
                        Logger.Reset();
                            
                    }

                    Logger.log(Logger.Log_Type.UPDATE, "升级开始！", false);
                    Logger.log(Logger.Log_Type.UPDATE, "LastUpdate was: " + gameTime.ElapsedGameTime.Milliseconds + "ms", false);
                    Logger.log(Logger.Log_Type.UPDATE, "", false);
                    Logger.log(Logger.Log_Type.UPDATE, "ACTIVE SCENE :" + activeScene.ToString(), false);

                    // Input is read again on every step, and the old state is saved at the end of
                    // each step. A press seen as an edge on one step is therefore not an edge on
                    // the next step of the same tick.
                    mouse = Mouse.GetState();

                    newKeyboardState = Keyboard.GetState();
                    newGamepadState = GamePad.GetState(PlayerIndex.One);

                    // Each timer loses 8 + step/2 per step, so 16 for a 16 ms step and 12 for an 8
                    // ms step, and never goes below 0. The pulse bools last only one step.
                    for (int i = 0; i < 4; i++)
                    {
                        Game1.stickBools[i] = false;
                        Game1.stickTimers[i] -= 8 + Game1.ELASPEDMILISECONDS / 2;
                        if (Game1.stickTimers[i] < 0)
                            Game1.stickTimers[i] = 0;
                    }

                    int threshold = 350;

                    // When both sticks are inside ±0.4 on both axes, all timers are cleared, so
                    // the next push past 0.75 fires at once. Between 0.4 and 0.75 nothing fires
                    // and nothing is reset.
                    if (newGamepadState.ThumbSticks.Left.Y <= 0.4f && newGamepadState.ThumbSticks.Left.Y >= -0.4f
                        && newGamepadState.ThumbSticks.Left.X <= 0.4f && newGamepadState.ThumbSticks.Left.X >= -0.4f
                        && newGamepadState.ThumbSticks.Right.Y <= 0.4f && newGamepadState.ThumbSticks.Right.Y >= -0.4f
                        && newGamepadState.ThumbSticks.Right.X <= 0.4f && newGamepadState.ThumbSticks.Right.X >= -0.4f)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            Game1.stickTimers[i] = 0;
                        }
                    }

                    if ((newGamepadState.ThumbSticks.Left.Y >= 0.75f || newGamepadState.ThumbSticks.Right.Y >= 0.75f))
                        if (Game1.stickTimers[0] == 0)
                        {
                            Game1.stickBools[0] = true;
                            Game1.stickTimers[0] = threshold;
                        }
                    if (newGamepadState.ThumbSticks.Left.Y <= -0.75f || newGamepadState.ThumbSticks.Right.Y <= -0.75f)
                        if (Game1.stickTimers[2] == 0)
                        {
                            Game1.stickBools[2] = true;
                            Game1.stickTimers[2] = threshold;
                        }
                    if (newGamepadState.ThumbSticks.Left.X <= -0.75f || newGamepadState.ThumbSticks.Right.X <= -0.75f)
                        if (Game1.stickTimers[3] == 0)
                        {
                            Game1.stickBools[3] = true;
                            Game1.stickTimers[3] = threshold;

                        }
                    if (newGamepadState.ThumbSticks.Left.X >= 0.75f || newGamepadState.ThumbSticks.Right.X >= 0.75f)
                        if (Game1.stickTimers[1] == 0)
                        {
                            Game1.stickBools[1] = true;
                            Game1.stickTimers[1] = threshold;
                        }

                    #region sceneSpecification
                    ShowAllSceneBack = false;
                    // The loading scene starts LoadLevel only once per visit, because load is set
                    // after the call. Both load and loadtime go back to 0 when the action scene
                    // takes over.
                    if (activeScene == loadingScene)
                    {
                        if (load == 0)
                        {
                            actionScene.LoadLevel(PlayerVariables.currentLvl);
                            load = 1;
                        }
                        loadtime += gameTime.ElapsedGameTime.Milliseconds;
                        if (loadtime > loadtimeMax)
                        {
                            ShowScene(actionScene);
                            load = 0; loadtime = 0;
                        }
                    }

                    // Once the map scene reports closed, goShop takes priority. Otherwise skipShop
                    // goes straight to loading while all music fades over 1500. Any other case
                    // returns to the start scene.
                    if (activeScene == globalMapScene)
                    {
                        if (newKeyboardState.IsKeyDown(Keys.Enter) && oldKeyboardState.IsKeyUp(Keys.Enter) || (newGamepadState.IsConnected && (newGamepadState.Buttons.A == ButtonState.Pressed && oldGamepadState.Buttons.A == ButtonState.Released)))
                        {
                        }
                        ShowAllSceneBack = true;
                        if (globalMapScene.closed)
                        {
                            if(globalMapScene.goShop)
                            {
                                
                                ShowScene(shopScene);

                                shopScene.LoadShopLevel();
                                allSceneBack.btmPad.Type = ShopXbox.btmType.shopScene;
                            }
                            else
                                if(globalMapScene.skipShop)
                                {
                                    ShowScene(loadingScene);
                                    AudioManager.FadeAllRPC(1500, 0f, true);
                                    allSceneBack.btmPad.PlayOut();
                                }
                                else
                                {
                                    allSceneBack.btmPad.Type = ShopXbox.btmType.startScene;
                                    ShowScene(startScene);
                                }                            
                        }

                    }

                    if (activeScene == startScene)
                    {

                        // This Enter shortcut only acts in non-release builds with DEBUG_controls
                        // on. It jumps from the start scene straight into the shop.
                        if ((newKeyboardState.IsKeyDown(Keys.Enter) && oldKeyboardState.IsKeyUp(Keys.Enter)
                            ))
                        {
                            if (!Program.RELEASE && DEBUG_controls)
                            {
                                if (skipShop)
                                    EnableShop = false;
                                ShowScene(shopScene);
                                shopScene.LoadShopLevel();
                            }
                        }

                        if (startScene.closed)
                        {
                            ShowScene(globalMapScene);
                            allSceneBack.btmPad.Type = ShopXbox.btmType.globalMapScene;
                        }

                        ShowAllSceneBack = true;
                    }

                    // The help and option scenes both return to the start scene on a fresh Escape
                    // press or B press. Only the help scene keeps the shared background updating.
                    if (activeScene == helpScene)
                    {
                        if ((newKeyboardState.IsKeyDown(Keys.Escape) && oldKeyboardState.IsKeyUp(Keys.Escape) || (newGamepadState.IsConnected && (newGamepadState.Buttons.B == ButtonState.Pressed && oldGamepadState.Buttons.B == ButtonState.Released))))
                            ShowScene(startScene);

                        ShowAllSceneBack = true;
                    }

                    if (activeScene == optionScene)
                    {
                        if ((newKeyboardState.IsKeyDown(Keys.Escape) && oldKeyboardState.IsKeyUp(Keys.Escape) || (newGamepadState.IsConnected && (newGamepadState.Buttons.B == ButtonState.Pressed && oldGamepadState.Buttons.B == ButtonState.Released))))
                            ShowScene(startScene);
                    }

                    // The three shop exits are checked one after another in the same step. If more
                    // than one is true, the last ShowScene reached decides the scene that stays
                    // active.
                    if (activeScene == shopScene)
                    {
                        ShowAllSceneBack = true;
                        if (ShopScene.isExit)
                        {
                            shopScene.ExitShopLevel();
                            allSceneBack.monitor.playInPause = 100;
                            allSceneBack.monitor.PlayIn();
                            ShowScene(globalMapScene);

                            allSceneBack.btmPad.Type = ShopXbox.btmType.globalMapScene;
                        }

                        if (shopScene.rdyForMap)
                        {
                            shopScene.ExitShopLevel();

                            allSceneBack.monitor.playInPause = 100;
                            allSceneBack.monitor.PlayIn();
                            ShowScene(globalMapScene);

                            allSceneBack.btmPad.Type = ShopXbox.btmType.globalMapScene;
                        }

                        if (ShopScene.isStart())
                        {
                            shopScene.ExitShopLevel();

                            ShowScene(loadingScene);
                            allSceneBack.lights.MakeLight(0, 5500);
                            allSceneBack.ShowAllLights = true;
                            allSceneBack.btmPad.PlayOut();
                        }
                    }

                    if (activeScene == actionScene)
                    {
                        // The help overlay pauses the game once it exists and its start animation
                        // has not begun. It pauses effects, sounds, vibration, post effects and
                        // level updates.
                        if(PostEffect.help != null)
                        {
                            if (PostEffect.help.Birth && !PostEffect.help.StartAnimation)
                            {
                                Logger.log(Logger.Log_Type.INFO, "SceneOnPauseHelp()", false);
                                effectManager.PauseAll();
                                AudioManager.PauseAllSound();
                                GamePad.SetVibration(PlayerIndex.One, 0, 0);
                                PostEffect.Pause();
                                PostEffect.help.PlayIn(0);
                                Level.IsUpdatable = false;
                            }

                            // Dismissing checks held keys and buttons, not fresh presses, and only
                            // after StopClickTimer drops below 0. stopInputTimer 200 then holds
                            // back level input, so the dismissing key does not also act in the
                            // level.
                            if (PostEffect.help.Birth && PostEffect.help.StopClickTimer < 0)
                            {
                                if (newKeyboardState.IsKeyDown(Keys.Space) || newKeyboardState.IsKeyDown(Keys.Escape) || newKeyboardState.IsKeyDown(Keys.Enter) || newKeyboardState.IsKeyDown(Controls.EWeapon)
                                    || (newGamepadState.IsConnected
                                        && (newGamepadState.Buttons.Back == ButtonState.Pressed || newGamepadState.Buttons.A == ButtonState.Pressed || newGamepadState.Buttons.Start == ButtonState.Pressed || newGamepadState.Buttons.B == ButtonState.Pressed)))
                                        {
                                            Logger.log(Logger.Log_Type.INFO, "SceneOffPauseHelp()", false);
                                            Level.lastLevel.stopInputTimer = 200f;
                                            PostEffect.help.PlayOut(0);
                                            effectManager.UnpauseAll();
                                            AudioManager.PauseAllSound();
                                            PostEffect.Unpause();
                                            Level.IsUpdatable = true;
                                        }
                            }
                        }

                        // Pausing and level-end handling run only while no help overlay is
                        // showing. A fresh Escape, Back or Start press pauses, unless allDark is
                        // in a hit state.
                        if (PostEffect.help == null || !PostEffect.help.Birth)
                        { 
                            
                        // If pause button is pressed. If game end is detected
                        if ((newKeyboardState.IsKeyDown(Keys.Escape) && oldKeyboardState.IsKeyUp(Keys.Escape) || (newGamepadState.IsConnected && (newGamepadState.Buttons.Back == ButtonState.Pressed && oldGamepadState.Buttons.Back == ButtonState.Released) || (newGamepadState.IsConnected && (newGamepadState.Buttons.Start == ButtonState.Pressed && oldGamepadState.Buttons.Start == ButtonState.Released))))
                            && (!PostEffect.allDark.inHit) && (!PostEffect.allDark.waitHit))
                        {
                            SceneOnPause();                    
                        }
                        // LevelState 1 leads to the shop through ExitFromAction and starts menu
                        // music plus the score board sound delayed by 750. LevelState 2 opens the
                        // death scene. Both set LevelState back to 0 so each end is handled once.
                        if (actionScene.LevelState == 1)
                        {
                            ExitFromAction();
                            actionScene.LevelState = 0;

                            music1 = AudioManager.CreateRPCsound(DefaultMusicName, 0.001f, 500);

                            AudioManager.PlayDelaySound(750, "sfx_interface_scoreboard_scoreboard_in");
                        }
                        else if (actionScene.LevelState == 2)
                        {
                            DeathSceneOn();
                            actionScene.LevelState = 0;
                        }
                        }

                    }
                    else if (activeScene == pauseScene)
                    {
                        // A restart first restores the action scene, then RestartLevelFromPause
                        // switches to loading. The pause scene is hidden immediately instead of
                        // playing its hide transition. Level music 1 is started and level input is
                        // held for 200.
                        if (pauseScene.isRestart)
                        {
                            SceneOffPause();
                            RestartLevelFromPause();
                            pauseScene.InstantHide();
                            AudioManager.StopAllSound();
                            AudioManager.SmallInit();
                            AudioManager.PlayLevelMusic(1);

                            Level.lastLevel.stopInputTimer = 200f;

                            effectManager.DeleteAll();
                        }
                        else if (pauseScene.isShop && !pauseScene.hiddening && PlayerVariables.currentLvl != 0 && PlayerVariables.currentLvl != 1000)
                        {
                            AudioManager.StopAllSound();
                            SceneOffPause();
                            ExitFromActionPause();
                            effectManager.DeleteAll();

                            music1 = AudioManager.CreateRPCsound(DefaultMusicName, 0.001f, 500);

                            allSceneBack.btmPad.Type = ShopXbox.btmType.shopScene;
                            allSceneBack.btmPad.PlayInPause(1500);
                        }
                        else if ((pauseScene.isMap || (pauseScene.isShop && PlayerVariables.currentLvl == 0)) && !pauseScene.hiddening)
                        {
                            AudioManager.StopAllSound();
                            SceneOffPause();

                            ShowScene(globalMapScene);
                            allSceneBack.btmPad.PlayInPause(1000);

                            allSceneBack.monitor.playInPause = 0;
                            allSceneBack.lights.MakeLight(0.6f, 1);
                            allSceneBack.monitor.PlayIn();
                            effectManager.DeleteAll();
                            music1 = AudioManager.CreateRPCsound(DefaultMusicName, 0.001f, 500);
                        }
                        else if (pauseScene.isExit)
                        {
                        }
                        else if (pauseScene.isResume)
                        {
                            SceneOffPause();
                        }
                    }

                    if (activeScene == deathScene)
                    {
                        // The death menu follows the same restart, shop and map rules as the pause
                        // menu, except that its scene is not hidden instantly on restart.
                        if (deathScene.isRestart)
                        {
                            SceneOffPause();
                            RestartLevelFromPause();
                            AudioManager.StopAllSound();
                            AudioManager.SmallInit();
                            AudioManager.PlayLevelMusic(1);
                            effectManager.DeleteAll();
                            Level.lastLevel.stopInputTimer = 200f;
                        }
                        else if (deathScene.isShop && !deathScene.hiddening && PlayerVariables.currentLvl != 0 && PlayerVariables.currentLvl != 1000)
                        {

                            AudioManager.StopAllSound();
                            music1 = AudioManager.CreateRPCsound(DefaultMusicName, 0.001f, 500);
                            SceneOffPause();
                            ExitFromActionPause();
                            effectManager.DeleteAll();
                        }
                        else if ((deathScene.isMap || (deathScene.isShop && PlayerVariables.currentLvl == 0)) && !deathScene.hiddening)
                        {
                            effectManager.DeleteAll();
                            AudioManager.StopAllSound();

                            SceneOffPause();
                            ShowScene(globalMapScene);
                            allSceneBack.monitor.playInPause = 0;
                            allSceneBack.lights.MakeLight(0.6f, 1);
                            allSceneBack.monitor.PlayIn();
                            allSceneBack.btmPad.PlayInPause(1000);
                            music1 = AudioManager.CreateRPCsound(DefaultMusicName, 0.001f, 500);
                        }
                        else if (deathScene.isExit)
                        {
                        }
                    }
                    #endregion

                    // !!!!!!!!!!!!!!!!!!back scene update!!!!!!!!!!!!!!!!!!!
                    if (ShowAllSceneBack)
                    {
                        // The shared background receives the tick's real elapsed milliseconds, not
                        // the step length.
                        allSceneBack.Update(gameTime.ElapsedGameTime.Milliseconds);
                    }

                    #region baseUpdate
                    Logger.log(Logger.Log_Type.INFO, "Base Update ", false);
                    // Game components update once per step, so the action scene can update up to
                    // four times in a slow tick.
                    base.Update(gameTime);

                    // The managers advance by the step length, keeping their timing in step with
                    // the scenes.
                    effectManager.Update(ELASPEDMILISECONDS);

                    AudioManager.Update(ELASPEDMILISECONDS);

                    PostEffect.update(gameTime);

                    interFaceManager.Update(ELASPEDMILISECONDS);

                    scoreManager.Update(ELASPEDMILISECONDS);

                    // Debug keys are checked only when the keyboard state changed since the last
                    // step. Tilde and N test held keys, not fresh presses, so they can flip again
                    // whenever another key changes while they are down.
                    if (oldKeyboardState != newKeyboardState && !Program.RELEASE)
                    {
                        if (newKeyboardState.IsKeyDown(Keys.OemTilde))
                            drawDbg = !drawDbg;

                        if (newKeyboardState.IsKeyDown(Keys.F7) && oldKeyboardState.IsKeyUp(Keys.F7))
                        {
                            effectManager.WhoIsActive();
                        }

                        if(debugSystem != null)
                        {
                            if (newKeyboardState.IsKeyDown(Keys.F9) && oldKeyboardState.IsKeyUp(Keys.F9))
                            {
                                debugSystem.TimeRuler.Visible = !debugSystem.TimeRuler.Visible;
                                debugSystem.TimeRuler.ShowLog = !debugSystem.TimeRuler.ShowLog;

                            }
                            if (newKeyboardState.IsKeyDown(Keys.F8) && oldKeyboardState.IsKeyUp(Keys.F8))
                            {


                            }
                        }

                        if (newKeyboardState.IsKeyDown(Keys.D))
                            setkaColor = Color.Red;

                        if (newKeyboardState.IsKeyDown(Keys.F))
                            setkaColor = Color.Green;

                        if (newKeyboardState.IsKeyDown(Keys.G))
                            setkaColor = Color.Blue;

                        if (newKeyboardState.IsKeyDown(Keys.N))
                            draw = !draw;

                        if (newKeyboardState.IsKeyDown(Keys.A) && !drawSetka)
                        {
                            tSize = 1;
                            drawSetka = true;
                        }
                        else if (newKeyboardState.IsKeyDown(Keys.A) && drawSetka)
                        {
                            tSize = 1;
                            drawSetka = false;
                        }
                    }
                    #endregion

                    // Любим.
                    oldKeyboardState = newKeyboardState;
                    // Saving the states at the end of every step is what makes the new/old edge
                    // tests work per step.
                    oldGamepadState = newGamepadState;
                    Logger.log(Logger.Log_Type.UPDATE, "Update End!", false);
                    Logger.log(Logger.Log_Type.UPDATE, "", false);
                }
            }
        }


        /// <summary>
        /// Rendering delegate
        /// </summary>
        /// <param name="gameTime">Time elapsed for last tick.</param>
        protected override void Draw(GameTime gameTime)
        {
            if (!Program.RELEASE && EffectDiag)
            {
                
                Particle.ClearList();
            }
                

            Logger.log(Logger.Log_Type.DRAW, "Draw Start", false);
            Logger.log(Logger.Log_Type.DRAW, "", false);

            // Example: if frames take 16 ms, about 63 frames pass before elapsedTime exceeds one
            // second. That count becomes frameRate, and the leftover ms carry into the next
            // second.
            elapsedTime += gameTime.ElapsedGameTime;

            Particle.pixelsToDraw = 0;

            if (elapsedTime > TimeSpan.FromSeconds(1))
            {
                elapsedTime -= TimeSpan.FromSeconds(1);
                frameRate = frameCounter;
                frameCounter = 0;
            }
            frameCounter++;

            fps = string.Format("fps: {0}", frameRate);

            Logger.log(Logger.Log_Type.INFO, "FPS: " + frameRate, false);

            // When the window is inactive or a skip was requested, the scene is not rendered and
            // PostEffect draws its skip frame instead.
            if (!SkipNextDrawFrame && IsActive)
            {
                // Шейдера
                if(Graphics > (int)Game1.VideoSettings.Medium)
                {
                    effectManager.DrawLightMap(spriteBatch);
                    effectManager.DrawDistortMap(spriteBatch);
                }

                // The special textures are drawn before capture begins. Everything from
                // StartCapture up to PostEffect.Draw is captured for post-processing.
                PostEffect.DrawSpecialTextures();
                // Вписываешь гдето сюды рисование!

                PostEffect.StartCapture();
                effectManager.Draw(spriteBatch);
                // Color.Black * 0 is fully transparent black, so the target is cleared to zero
                // alpha.
                GraphicsDevice.Clear(Color.Black * 0);

                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                       
                if (fixBigTexture)
                {
                    Logger.log(Logger.Log_Type.INFO, "FixBigTexture", false);
                    fixBigTexture = false;

                    spriteBatch.Draw(Effects, new Rectangle(0, 0, 1, 1), new Rectangle(1, 1, 1, 1), Color.White);
                    spriteBatch.Draw(objectsTexture, new Rectangle(0, 0, 1, 1), new Rectangle(1, 1, 1, 1), Color.White);
                    for (int i = 0; i < 20; i++)
                    {
                        spriteBatch.Draw(Effects, new Rectangle(0, 0, 4096,2048), new Rectangle(0, 0, 400 * i,200*i), Color.White);
                    }                   
                }

                Logger.log(Logger.Log_Type.INFO, "Base_Draw", false);

                // Scene components draw between this Begin and End, while the batch is still open.
                base.Draw(gameTime);

                spriteBatch.End(); 
                // Composes the captured scene with the post effects. The screenshot taken after
                // this therefore includes them, but not the shield or the debug text drawn in the
                // second batch below.
                PostEffect.Draw();
            }
            else
            {
                PostEffect.DrawSkipFrame();
                
            }

           // Cleared after both paths, so a requested skip affects only one frame.
           SkipNextDrawFrame = false;

            ScreenShot();

            cFrames++;


            // A second batch draws straight over the finished frame, after post-processing and
            // after any screenshot.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            if (PlayerDecorations.postShield != null)
                PlayerDecorations.postShield.Draw();

            if (!Program.RELEASE && !movieMod)
            {                
                Logger.log(Logger.Log_Type.INFO, "GAMEDEBUG_DRAW", false);
                spriteBatch.DrawString(DebugFont, fps, new Vector2(820, 30), Color.White);

                if (!EffectManager.criticalCount)
                    spriteBatch.DrawString(DebugFont, effectManager.InfoParticles(), new Vector2(820, 50), Color.White);
                else
                    spriteBatch.DrawString(DebugFont, effectManager.InfoParticles(), new Vector2(820, 50), Color.Red);

                if (Debug1 != null)
                    spriteBatch.DrawString(DebugFont, Debug1, new Vector2(200, windowHeight - 100), Color.Red);
                if (Debug2 != null)
                    spriteBatch.DrawString(DebugFont, Debug2, new Vector2(200, windowHeight - 50), Color.Red);
                spriteBatch.DrawString(DebugFont, "Time*K : " + (timeKoef / 1000).ToString(), new Vector2(820, 70), Color.White, 0, new Vector2(0,0), 1, SpriteEffects.None, 1);

                // Formats the pixel count: 9999 shows as "9999", 25300 as "25K", and 3456789 as
                // "3M 456K". The count turns red above one million.
                long no = (long)Particle.pixelsToDraw;
                string add;
                if (no < 10000)
                    add = no.ToString();
                else if (no >= 10000 && no < 1000000)
                    add = (no / 1000).ToString() + "K";
                else add = (no / 1000000).ToString() + "M " + ((no - (1000000 * (no / 1000000))) / 1000).ToString() + "K";

                if (no > 1000000)
                    spriteBatch.DrawString(DebugFont, "PS " + add, new Vector2(820, 90), Color.Red, 0, new Vector2(0,0), 1, SpriteEffects.None, 1);
                else spriteBatch.DrawString(DebugFont, "PS " + add, new Vector2(820, 90), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 1);

                if(EffectDiag)
                {
                    for(int i = 0; i < 10; i++)
                    {
                        // Prints the first ten diagnostic entries in the same format, 15 pixels
                        // apart from y 290. The red threshold here is ten million.
                        no = (long)Particle.diagListSorted[i].ps;
                        if (no < 10000)
                            add = no.ToString();
                        else if (no >= 10000 && no < 1000000)
                            add = (no / 1000).ToString() + "K";
                        else add = (no / 1000000).ToString() + "M " + ((no - (1000000 * (no / 1000000))) / 1000).ToString() + "K";

                        if (no > 10000000)
                            spriteBatch.DrawString(DebugFont, "Effect: " + Particle.diagListSorted[i].effect + "  " + add, new Vector2(820, 290 + i * 15), Color.Red, 0, new Vector2(0, 0), 1, SpriteEffects.None, 1);
                        else spriteBatch.DrawString(DebugFont, "Effect: " + Particle.diagListSorted[i].effect + "  " + add, new Vector2(820, 290 + i * 15), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 1);
                    }
                }

                // Converts the mouse position to units of a 1280-wide layout. At 1920 wide, X 960
                // shows as 640. Y first has offsetY removed, so it is measured from the top of the
                // 16:9 band.
                spriteBatch.DrawString(DebugFont, "X= " + Convert.ToString((mouse.X * 1280 / windowWidth)) + " Y= " + Convert.ToString(((mouse.Y - offsetY) * 1280 / windowWidth)), new Vector2(820, 110), Color.White);

                spriteBatch.DrawString(DebugFont, "GoLagCounter : " + GoLagCounter.ToString(), new Vector2(820, 130), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 1);

                DrawSetka();
            }

            if (!movieMod)
            if (!Program.RELEASE)
            {
                // Positions and scale follow Scaler1600, and offsetY keeps the text inside the
                // 16:9 band. At 1920 wide the text sits at x 480 and draws at scale 2.4.
                spriteBatch.DrawString(xScale21, "DEBUG MODE", new Vector2(400 * Scaler1600, 850 * Scaler1600 + offsetY), Color.Red, 0, Vector2.Zero, Scaler1600 * 2, SpriteEffects.None, 0);
                spriteBatch.DrawString(xScale21, "闯关速度：" + (Level.additionalSpeed * -1000).ToString(), new Vector2(400 * Scaler1600, 800 * Scaler1600 + offsetY), Color.Red, 0, Vector2.Zero, Scaler1600 * 2, SpriteEffects.None, 0);
            }
            spriteBatch.End();

            Logger.log(Logger.Log_Type.DRAW, "Draw End", false);
            Logger.log(Logger.Log_Type.DRAW, "", false);

            // The time ruler is drawn after the batch ends. This needs debugSystem, which
            // Initialize creates.
            if(debugSystem.TimeRuler.Visible)
            debugSystem.TimeRuler.Draw2(gameTime);
        }

        /// <summary>
        /// Writes the exception to the log, lets Logger.Finish run, and raises the static error
        /// flag.
        /// </summary>
        private void Error(Exception e)
        {
            Logger.log(Logger.Log_Type.ERROR, e.ToString(), false);
            Logger.Finish();
            error = true;
        }

        /// <summary>
        /// Steam resources are released before the framework's own exit handling runs.
        /// </summary>
        protected override void OnExiting(Object sender, ExitingEventArgs args)
        {
            if (Program.STEAM && Program.SteamObj != null)
                Program.SteamObj.ReleaseManagedResources();
            base.OnExiting(sender, args);
        }

        /// <summary>
        /// Draws a debug overlay only when drawSetka is on. Lines are spaced windowWidth / 12.8,
        /// that is 100 units of a 1280-wide layout, or 150 pixels at 1920 wide. It draws eight
        /// horizontal lines labelled 0–700 from the top of the band, then thirteen vertical lines
        /// labelled 0–1200.
        /// </summary>
        private void DrawSetka()
        {
            if (drawSetka)
            {
                pos = new Rectangle(0, (int)(offsetY), Game1.Width, (int)(Utlities.Helper.TrueResolutionFix(2)));
                lineOffset = (Game1.windowWidth / 12.8f);

                posT.X = pos.X;
                posT.Y = pos.Y;

                for (int i = 0; i <= 7; i++)
                {
                    spriteBatch.Draw(pixel, pos, setkaColor);
                    spriteBatch.DrawString(bigFont, System.Convert.ToString(100 * i), posT, Color.White, 0, Vector2.Zero, tSize, SpriteEffects.None, 0);
                    pos.Y += (int)lineOffset;
                    posT.Y += lineOffset;
                }

                // The vertical lines span only the 16:9 band: they start at offsetY and are the
                // window height minus both dead bands tall.
                pos = new Rectangle(0, (int)(offsetY), (int)(Utlities.Helper.TrueResolutionFix(2)), (int)(Game1.windowHeight - 2 * offsetY));
                posT.Y = pos.Y;

                for (int i = 0; i <= 12; i++)
                {
                    spriteBatch.Draw(pixel, pos, setkaColor);

                    spriteBatch.DrawString(bigFont, System.Convert.ToString(100 * i), posT, Color.White, 0, Vector2.Zero, tSize, SpriteEffects.None, 0);
                    
                    pos.X += (int)lineOffset;
                    posT.X += lineOffset;
                }

            }
        }

        /// <summary>
        /// Consumed by the next Draw: ScreenShot clears it before saving, so each request yields
        /// one file.
        /// </summary>
        public static bool takeSaveScreenShot = false;

        /// <summary>
        /// Copies the back buffer into a texture of the same size and format and writes it as PNG.
        /// The file goes to the current directory and is named from the hour, minute and second. At
        /// 14:05:09 the name is "14 5 9_.png", without zero padding. Two shots in the same second
        /// use the same name.
        /// </summary>
        public void ScreenShot()
        {
            if(takeSaveScreenShot)
            {
                Logger.log(Logger.Log_Type.INFO, "ScreenShot", false);
                takeSaveScreenShot = false;

                int w = GraphicsDevice.PresentationParameters.BackBufferWidth;
                int h = GraphicsDevice.PresentationParameters.BackBufferHeight;

                int[] backBuffer = new int[w * h];

                // Reads every pixel as one int, so the array holds width × height entries. At
                // 1920x1080 that is 2,073,600 ints.
                GraphicsDevice.GetBackBufferData<int>(backBuffer);
                Texture2D texture = new Texture2D(GraphicsDevice, w, h, false, GraphicsDevice.PresentationParameters.BackBufferFormat);

                texture.SetData<int>(backBuffer);
                DateTime myDateTime = DateTime.Now;

                Stream stream = File.OpenWrite( ((int)myDateTime.TimeOfDay.TotalHours).ToString() + " " + myDateTime.Minute.ToString() + " " + myDateTime.Second.ToString() + "_" + ".png");

                texture.SaveAsPng(stream, w, h);

                stream.Close();
            }
        }
    }
}
