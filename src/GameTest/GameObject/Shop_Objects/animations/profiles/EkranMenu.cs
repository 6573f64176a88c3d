/*
 * Builds and runs the main-menu screen: the resume/new-game choice, the difficulty and
 * overwrite-save prompts, the options tabs with their graphic, game, audio and controls panels,
 * key rebinding, and the backers and credits views. The constructor creates every menu object once
 * and sorts it into a navigable list, a mouse-only list and per-panel groups. Update turns mouse,
 * keyboard and gamepad edges into one-frame flags, moves the selection index, and sends
 * activations to CommandObjectMenu. CommandGlobalButton handles the global buttons and Back. Both
 * switch the current sub-window and play panel groups in or out under the shared AnimationTimer
 * lock.
 */
using System;
using System.Collections.Generic;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu;
using GameTest.AudioPlayer;
using GameTest.BackGroundManager;
using GameTest.BackGroundManager.HardDecorations.Robots;



namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    /// <summary>
    /// Menu screen driven by a small state machine. miniWindow says which sub-window is open,
    /// choosed indexes the highlighted entry of objects, and AnimationTimer blocks mouse hover and
    /// activation while a transition plays.
    /// </summary>
    public class EkranMenu : Ekran
    {
        /// <summary>
        /// Actions carried by menu objects and handled in CommandObjectMenu. Declaration order
        /// matters: Easy must stay at value 3 for the difficulty cast, and every entry from
        /// Controls_Up onward is treated as a key-binding action by the "&gt;= Controls_Up" test.
        /// </summary>
        public enum ActionType
        {
            None,
            NewGame,
            ResumeGame,
            Easy
            ,
            Medium
            , Hard
            , veryHard,
            Game,
            Graphic,
            Audio,
            Controls,
            ResolutionPlus,
            ResolutionMinus,
            GraphicPlus,
            GraphicMinus,
            FullScreenPlus,
            FullScreenMinus,
            BrightneesPlus,
            BrightneesMinus,
            VerticalSyncPlus,
            VerticalSyncMinus,
            ContrastPlus,
            ContrastMinus,
            ScreenShakePlus,
            ScreenShakeMinus,
            DistortionPlus,
            DistortionMinus,
            SunRaysPlus,
            SunRaysMinus,
            VibrationPlus,
            VibrationMinus,
            objSensPlus,
            objSensMinus,
            MusicPlus,
            MusicMinus,
            EffectsPlus,
            EffectsMinus,
            VoicePlus,
            VoiceMinus,
            IndikatorPlus,
            IndikatorMinus,
            ControlsPlus,
            ControlsMinus,
            ResetGraphic,
            ResetGame,
            ResetAudio,
            ResetControls,
            RestartOptions,
            DestroySaveYes,
            DestroySaveNo,
            VideoMinus,
            VideoPlus,
            Controls_Up,
            Controls_Down,
            Controls_Left,
            Controls_Right,
            Controls_Energy,
            Controls_Matter,
            Controls_Support,
            Controls_Turret,
            Controls_TurretMod,
            Controls_TurretEnergy,
            Controls_TurretMatter,
            Controls_Special
        }
        /// <summary>
        /// Which sub-window of the menu is showing. It decides how Back is handled, whether confirm
        /// may activate the highlighted entry, and which prompt is drawn.
        /// </summary>
        enum MiniWindow
        {
            start,
            resumenew,
            dificalt,
            options,
            options_game,
            options_graphic,
            options_audio,
            options_controls,
            optionsReset,
            destroySave,
            keyAssign,
            backers,
            credits
        }

        /// <summary>
        /// Entries reachable by keyboard, gamepad and mouse, in navigation order. Arrow movement
        /// steps by index through this list, so the order in which the constructor adds entries
        /// sets which entries are neighbours.
        /// </summary>
        List<MenuObject> objects;

        /// <summary>
        /// Plus/minus scroll arrows. Only a mouse click reaches these; keyboard and gamepad change
        /// the same settings through LeftArrow/RightArrow on the linked options entry in objects.
        /// </summary>
        List<MenuObject> onlyMouseObjects;

        /// <summary>
        /// Per-panel groups, used to play a whole panel in or out with staggered delays and to
        /// toggle IsAvaliable together. An entry can sit in a group and also in objects or
        /// onlyMouseObjects.
        /// </summary>
        List<MenuObject> GroupResume;
        List<MenuObject> GroupDificult;
        List<MenuObject> GroupOptions;
        List<MenuObject> GroupOptions_Graphics;
        List<MenuObject> GroupOptions_Game;
        List<MenuObject> GroupOptions_Audio;
        List<MenuObject> GroupOptions_Controls;
        List<MenuObject> GroupDestroyLastSave;
        /// <summary>
        /// The four direction-binding entries. The group is filled here but is not read elsewhere
        /// in this class.
        /// </summary>
        List<MenuObject> GroupNoJoy;

        /// <summary>
        /// Current sub-window. The constructor starts it at start, and it is changed only by the
        /// command handlers and ExitFromKeyAssign.
        /// </summary>
        MiniWindow miniWindow;

        MenuObject objResume, objNewGame;
        MenuObject objEasy, objMedium, objHard, objVeryHard;
        MenuObject objDestroySaveYes, objDestroySaveNo;
        MenuBasicScroll objBrightneesPlus, objBrightneesMinus;
        MenuBasicScroll objContrastPlus, objContrastMinus;
        MenuObject objRestartOptions;
        MenuBasicScroll objMusicPlus, objMusicMinus;
        MenuBasicScroll objEffectsPlus, objEffectsMinus;
        MenuBasicScroll objVoicePlus, objVoiceMinus;
        MenuBasicScroll objHitIndicatorPlus, objHitIndicatorMinus;
        MenuBasicScroll objScreenShakePlus, objScreenShakeMinus;
        MenuBasicScroll objDistortionPlus, objDistortionMinus;
        MenuBasicScroll objSunRaysPlus, objSunRaysMinus;
        MenuBasicScroll objVideoPlus, objVideoMinus;
        MenuBasicScroll objControlsPlus, objControlsMinus;
        MenuObject objOptionsGame, objOptionsGraphic, objOptionsAudio, objOptionsControl;
        MenuObject objResetGraphic, objResetGame, objResetAudio, objResetControls;
        MenuObject objKetAsigner;
        MenuObject objControls_TE, objControls_TK, objControls_TM;
        MenuObject objControls_UP, objControls_DOWN, objControls_LEFT, objControls_RIGHT;

        Backers backers;
        CreditsMenu creditsMenu;

        int numberOFSwapElement;

        /// <summary>
        /// Index into objects of the highlighted entry. Choose and the navigation code keep this in
        /// step with the Choose/UnChoose calls on the entries themselves.
        /// </summary>
        int choosed;
        /// <summary>
        /// When true, a settings panel is open, and left/right adjust the highlighted option value
        /// instead of moving the selection. BackToOptions clears it.
        /// </summary>
        bool verticalScroll;

        /// <summary>
        /// One-frame input flags. Update clears them every frame and sets at most one directional
        /// or confirm flag from fresh key, button or stick edges.
        /// </summary>
        bool FORWARD, BACKWARD, LEFT, RIGHT, UP, DOWN, INCREASE, DECRASE, MOUSECLICK;

        /// <summary>
        /// The binding action chosen before the key-assign prompt opened. AssignKey and
        /// AssignButton read it, because CommandObjectMenu folds every binding action into
        /// Controls_Up for its switch.
        /// </summary>
        ActionType lastKeyAssignAction;
        /// <summary>
        /// The entry last activated through confirm. The key-assign prompt draws its text in
        /// quotes.
        /// </summary>
        MenuObject lastClickedObj;
        /// <summary>
        /// Result of CheckGamePadButtons. Buttons.Start means no usable button was newly pressed.
        /// </summary>
        Buttons pressedButton;
        /// <summary>
        /// Fades the key-assign prompt. Update accepts a new binding only when its Alpha is exactly
        /// 1, and Back from the controls panel only when it is 0.
        /// </summary>
        GameObject.Interface.Fader keyAsignTextFader;
        /// <summary>
        /// True while objects holds the gamepad layout of the turret bindings. Update compares it
        /// with Game1.inputType so each layout swap runs once per change of input device.
        /// </summary>
        bool gamePadControls;

        /// <summary>
        /// Creates all menu entries in panel order, positions them in 1600-wide layout units scaled
        /// by Game1.Scaler1600, and fills the navigation, mouse-only and group lists. Each settings
        /// row is a minus arrow, a plus arrow that receives the minus arrow, and a MenuBasicOptions
        /// entry tied to both. Only the options entry goes into objects.
        /// </summary>
        public EkranMenu(Vector2 position)
            : base(position, false)
        {
            objects = new List<MenuObject>(50);
            GroupDificult = new List<MenuObject>(10);
            GroupResume = new List<MenuObject>(10);
            mainMenuFly = new BackGroundManager.HardDecorations.Robots.MainMenuFly(new Vector2(240, 195) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));

            GroupOptions = new List<MenuObject>(6);
            GroupOptions_Graphics = new List<MenuObject>(30);
            GroupOptions_Game = new List<MenuObject>(20);
            GroupOptions_Controls = new List<MenuObject>(3);
            onlyMouseObjects = new List<MenuObject>(30);
            GroupOptions_Audio = new List<MenuObject>(15);
            GroupDestroyLastSave = new List<MenuObject>(2);
            GroupNoJoy = new List<MenuObject>(5);
            keyAsignTextFader = new GameObject.Interface.Fader();

            #region two buttons in cycle

            // These assignments replace the field initializers (170, 215, 215) for the tab row.
            // The Graphic tab, for example, sits at x = 195 + 225·1 = 420 and y = 265, before
            // scaling.
            start = 195;
            startY = 265;
            delta = 225;

            // The four options tabs come first in objects, at indices 0 to 3, so they are next to
            // each other in navigation order.
            objOptionsGame = new MenuBasicTextBig(new Vector2(start, startY) * Game1.Scaler1600, "游戏", ActionType.Game, 0.76f, false);
            objects.Add(objOptionsGame);
            GroupOptions.Add(objOptionsGame);

            objOptionsGraphic = new MenuBasicTextBig(new Vector2(start + delta * 1, startY) * Game1.Scaler1600, "图像", ActionType.Graphic, 0.76f, false);
            objects.Add(objOptionsGraphic);
            GroupOptions.Add(objOptionsGraphic);

            objOptionsAudio = new MenuBasicTextBig(new Vector2(start + delta * 2, startY) * Game1.Scaler1600, "声音", ActionType.Audio, 0.76f, false);
            objects.Add(objOptionsAudio);
            GroupOptions.Add(objOptionsAudio);

            objOptionsControl = new MenuBasicTextBig(new Vector2(start + delta * 3, startY) * Game1.Scaler1600, "控制", ActionType.Controls, 0.76f, false);
            objects.Add(objOptionsControl);
            GroupOptions.Add(objOptionsControl);

            #endregion

            #region graphic

            // Offset added to every settings row in the graphic, game, audio and controls panels.
            // It is reassigned to the same value at the start of each panel.
            Vector2 DeltaPosForScrollSign = new Vector2(80, 35) * Game1.Scaler1600;

            counterObjs = 0;
            // Rows are 70 units apart. Row n has y = -170 + 70·n before scaling, so row 2 gives
            // -30, which is then added to the 285 or 250 base and the 35 offset.
            tmpDelta = new Vector2(0, 70) * Game1.Scaler1600;
            tmpPos = new Vector2(0, -170) * Game1.Scaler1600 + tmpDelta * counterObjs;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            // Minus arrow at x 474 and plus arrow at x 804, both on the row's y. The label text is
            // carried only by the minus arrow; the plus arrow gets an empty label and a reference
            // to its partner.
            objFullScreenMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "显示模式", ActionType.FullScreenMinus);
            onlyMouseObjects.Add(objFullScreenMinus);
            GroupOptions_Graphics.Add(objFullScreenMinus);
            objFullScreenPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.FullScreenPlus, true, objFullScreenMinus);
            onlyMouseObjects.Add(objFullScreenPlus);
            GroupOptions_Graphics.Add(objFullScreenPlus);

            // The row's value display, 35 units above the arrows at x 300. Its action is None, so
            // confirm on it does nothing in CommandObjectMenu, while left/right on it reach the
            // linked arrows through LeftArrow/RightArrow.
            objFullScreen = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objFullScreenMinus, objFullScreenPlus);
            objects.Add(objFullScreen);
            GroupOptions_Graphics.Add(objFullScreen);
            counterObjs++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            objRsolutionMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "分辨率", ActionType.ResolutionMinus);
            onlyMouseObjects.Add(objRsolutionMinus);
            GroupOptions_Graphics.Add(objRsolutionMinus);
            objRsolutionPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.ResolutionPlus, true, objRsolutionMinus);
            onlyMouseObjects.Add(objRsolutionPlus);
            GroupOptions_Graphics.Add(objRsolutionPlus);

            objResolution = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objRsolutionMinus, objRsolutionPlus);
            objects.Add(objResolution);
            GroupOptions_Graphics.Add(objResolution);

            counterObjs++; tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            objVerticalSyncMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "垂直同步", ActionType.VerticalSyncMinus);
            onlyMouseObjects.Add(objVerticalSyncMinus);
            GroupOptions_Graphics.Add(objVerticalSyncMinus);
            objVerticalSyncPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.VerticalSyncPlus, true, objVerticalSyncMinus);
            onlyMouseObjects.Add(objVerticalSyncPlus);
            GroupOptions_Graphics.Add(objVerticalSyncPlus);

            objVerticalSync = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objVerticalSyncMinus, objVerticalSyncPlus);
            objects.Add(objVerticalSync);
            GroupOptions_Graphics.Add(objVerticalSync);
            counterObjs++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;


            objGraphicMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "图像", ActionType.GraphicMinus);
            onlyMouseObjects.Add(objGraphicMinus);
            GroupOptions_Graphics.Add(objGraphicMinus);
            objGraphicPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.GraphicPlus, true, objGraphicMinus);
            onlyMouseObjects.Add(objGraphicPlus);
            GroupOptions_Graphics.Add(objGraphicPlus);

            objGraphic = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objGraphicMinus, objGraphicPlus);
            objects.Add(objGraphic);
            GroupOptions_Graphics.Add(objGraphic);
            counterObjs++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            objBrightneesMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "亮度", ActionType.BrightneesMinus);
            onlyMouseObjects.Add(objBrightneesMinus);
            GroupOptions_Graphics.Add(objBrightneesMinus);
            objBrightneesPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.BrightneesPlus, true, objBrightneesMinus);
            onlyMouseObjects.Add(objBrightneesPlus);
            GroupOptions_Graphics.Add(objBrightneesPlus);

            objBrightnees = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objBrightneesMinus, objBrightneesPlus);
            objects.Add(objBrightnees);
            GroupOptions_Graphics.Add(objBrightnees);
            counterObjs++;
            // The reset button always uses row 5 (y = -170 + 350 = 180 before the 350 and 35
            // offsets), whatever counterObjs has reached. The buttons of all four panels therefore
            // line up.
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * 5;

            // Reset entry for the graphic panel. It is added after the panel's rows, so in
            // navigation it follows the last row.
            objResetGraphic = new MenuBasicTextH(
                tmpPos + new Vector2(470, 350) * Game1.Scaler1600 + DeltaPosForScrollSign
                , "重设", ActionType.ResetGraphic, 0.55f);
            objects.Add(objResetGraphic);
            GroupOptions_Graphics.Add(objResetGraphic);
            #endregion

            #region Game

            // The game panel repeats the graphic panel layout from row 0. Its entries sit in the
            // same screen area, but later in objects.
            DeltaPosForScrollSign = new Vector2(80, 35) * Game1.Scaler1600;

            counterObjs = 0;
            tmpDelta = new Vector2(0, 70) * Game1.Scaler1600;
            tmpPos = new Vector2(0, -170) * Game1.Scaler1600 + tmpDelta * counterObjs;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;


            objScreenShakeMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "屏幕抖动", ActionType.ScreenShakeMinus);
            onlyMouseObjects.Add(objScreenShakeMinus);
            GroupOptions_Game.Add(objScreenShakeMinus);
            objScreenShakePlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.ScreenShakePlus, true, objScreenShakeMinus);
            onlyMouseObjects.Add(objScreenShakePlus);
            GroupOptions_Game.Add(objScreenShakePlus);

            objScreenShake = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objScreenShakeMinus, objScreenShakePlus);
            objects.Add(objScreenShake);
            GroupOptions_Game.Add(objScreenShake);
            counterObjs++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            objDistortionMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "扭曲", ActionType.DistortionMinus);
            onlyMouseObjects.Add(objDistortionMinus);
            GroupOptions_Game.Add(objDistortionMinus);
            objDistortionPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.DistortionPlus, true, objDistortionMinus);
            onlyMouseObjects.Add(objDistortionPlus);
            GroupOptions_Game.Add(objDistortionPlus);

            objDistortion = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objDistortionMinus, objDistortionPlus);
            objects.Add(objDistortion);
            GroupOptions_Game.Add(objDistortion);
            counterObjs++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            
            objHitIndicatorMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "显示打击", ActionType.IndikatorMinus);
            onlyMouseObjects.Add(objHitIndicatorMinus);
            GroupOptions_Game.Add(objHitIndicatorMinus);
            objHitIndicatorPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.IndikatorPlus, true, objHitIndicatorMinus);
            onlyMouseObjects.Add(objHitIndicatorPlus);
            GroupOptions_Game.Add(objHitIndicatorPlus);

            objHitIndicator = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objHitIndicatorMinus, objHitIndicatorPlus);
            objects.Add(objHitIndicator);
            GroupOptions_Game.Add(objHitIndicator);
            counterObjs++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;


            objVideoMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "视频", ActionType.VideoMinus);
            onlyMouseObjects.Add(objVideoMinus);
            GroupOptions_Game.Add(objVideoMinus);
            objVideoPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.VideoPlus, true, objVideoMinus);
            onlyMouseObjects.Add(objVideoPlus);
            GroupOptions_Game.Add(objVideoPlus);

            objVideo = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objVideoMinus, objVideoPlus);
            objects.Add(objVideo);
            GroupOptions_Game.Add(objVideo);
            counterObjs++;
            // Reset row is fixed at row 5 here as well, leaving a gap after the four game rows.
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * 5;

            objResetGame = new MenuBasicTextH(
                tmpPos + new Vector2(470, 350) * Game1.Scaler1600 + DeltaPosForScrollSign
                , "重设", ActionType.ResetGame, 0.55f);
            objects.Add(objResetGame);
            GroupOptions_Game.Add(objResetGame);
            #endregion

            #region audio
            // Audio panel: two rows (music and effects) followed by its reset button at row 5.
            DeltaPosForScrollSign = new Vector2(80, 35) * Game1.Scaler1600;

            counterObjs = 0;
            tmpDelta = new Vector2(0, 70) * Game1.Scaler1600;
            tmpPos = new Vector2(0, -170) * Game1.Scaler1600 + tmpDelta * counterObjs;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;


            objMusicMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "音乐", ActionType.MusicMinus);
            onlyMouseObjects.Add(objMusicMinus);
            GroupOptions_Audio.Add(objMusicMinus);
            objMusicPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.MusicPlus, true, objMusicMinus);
            onlyMouseObjects.Add(objMusicPlus);
            GroupOptions_Audio.Add(objMusicPlus);

            objMusic = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objMusicMinus, objMusicPlus);
            objects.Add(objMusic);
            GroupOptions_Audio.Add(objMusic);
            counterObjs++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            objEffectsMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "效果", ActionType.EffectsMinus);
            onlyMouseObjects.Add(objEffectsMinus);
            GroupOptions_Audio.Add(objEffectsMinus);
            objEffectsPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.EffectsPlus, true, objEffectsMinus);
            onlyMouseObjects.Add(objEffectsPlus);
            GroupOptions_Audio.Add(objEffectsPlus);

            objEffects = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objEffectsMinus, objEffectsPlus);
            objects.Add(objEffects);
            GroupOptions_Audio.Add(objEffects);
            counterObjs++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * 5;

            
            objResetAudio = new MenuBasicTextH(
                tmpPos + new Vector2(470, 350) * Game1.Scaler1600 + DeltaPosForScrollSign
                , "重设", ActionType.ResetAudio, 0.55f);
            objects.Add(objResetAudio); 
            GroupOptions_Audio.Add(objResetAudio);
            #endregion

            #region controls

            DeltaPosForScrollSign = new Vector2(80, 35) * Game1.Scaler1600;

            counterObjs = 0;
            tmpDelta = new Vector2(0, 70) * Game1.Scaler1600;
            tmpPos = new Vector2(0, -170) * Game1.Scaler1600 + tmpDelta * counterObjs;
            // The controls panel starts 40 units higher (y base -210 instead of -170), leaving
            // room for the two columns of key bindings under its three setting rows.
            tmpPos.Y = -210 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            objControlsMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "控制", ActionType.ControlsMinus);
            onlyMouseObjects.Add(objControlsMinus);
            GroupOptions_Controls.Add(objControlsMinus);
            objControlsPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.ControlsPlus, true, objControlsMinus);
            onlyMouseObjects.Add(objControlsPlus);
            GroupOptions_Controls.Add(objControlsPlus);

            objControls = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objControlsMinus, objControlsPlus);
            objects.Add(objControls);
            GroupOptions_Controls.Add(objControls);
            counterObjs++;
            tmpPos.Y = -210 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;
            objVibrationMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "振动", ActionType.VibrationMinus);
            onlyMouseObjects.Add(objVibrationMinus);
            GroupOptions_Controls.Add(objVibrationMinus);
            objVibrationPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.VibrationPlus, true, objVibrationMinus);
            onlyMouseObjects.Add(objVibrationPlus);
            GroupOptions_Controls.Add(objVibrationPlus);
            objVibration = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objVibrationMinus, objVibrationPlus);
            objects.Add(objVibration);
            GroupOptions_Controls.Add(objVibration);
            counterObjs++;
            tmpPos.Y = -210 * Game1.Scaler1600 + tmpDelta.Y * counterObjs;

            objSensMinus = new MenuBasicScroll(new Vector2(474, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "手柄感应", ActionType.objSensMinus);
            onlyMouseObjects.Add(objSensMinus);
            GroupOptions_Controls.Add(objSensMinus);
            objSensPlus = new MenuBasicScroll(new Vector2(804, 285) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.objSensPlus, true, objSensMinus);
            onlyMouseObjects.Add(objSensPlus);
            GroupOptions_Controls.Add(objSensPlus);

            objSens = new MenuBasicOptions(new Vector2(300, 250) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign, "", ActionType.None, objSensMinus, objSensPlus);
            objects.Add(objSens);
            GroupOptions_Controls.Add(objSens);


            
            counterObjs++;
          
            // Binding entries are laid out in two columns of rows 50 units apart. The left column
            // (x 110) uses j and the right column (x 560) uses k, both counted from the position
            // after the last settings row.
            MenuBasicControls mc;

            Vector2 Delt = new Vector2(0, 50) * Game1.Scaler1600;

            int j = 0, k = 0;

            // The four direction bindings are also kept in named fields. Update and the layout
            // swaps make them unavailable whenever the gamepad is the input type.
            objControls_UP = mc = new MenuBasicControls(new Vector2(110, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * j, "上", ActionType.Controls_Up);
            objects.Add(mc);
            GroupOptions_Controls.Add(mc);
            GroupNoJoy.Add(mc);
            j++;
            objControls_DOWN = mc = new MenuBasicControls(new Vector2(110, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * j, "下", ActionType.Controls_Down);
            objects.Add(mc);
            GroupOptions_Controls.Add(mc);
            GroupNoJoy.Add(mc);
            j++;
            objControls_LEFT = mc = new MenuBasicControls(new Vector2(110, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * j, "左", ActionType.Controls_Left);
            objects.Add(mc);
            GroupOptions_Controls.Add(mc);
            GroupNoJoy.Add(mc);
            j++;
            objControls_RIGHT = mc = new MenuBasicControls(new Vector2(110, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * j, "右", ActionType.Controls_Right);
            objects.Add(mc);
            GroupOptions_Controls.Add(mc);
            GroupNoJoy.Add(mc);
            j++;
            // Special binding ends the left column at j = 4.
            mc = new MenuBasicControls(new Vector2(110, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * j, "特别", ActionType.Controls_Special);
            objects.Add(mc);
            GroupOptions_Controls.Add(mc);

            // Right column: energy, matter and support weapons at k = 0, 1 and 2.
            mc = new MenuBasicControls(new Vector2(560, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * k, "能量武器", ActionType.Controls_Energy);
            objects.Add(mc);
            GroupOptions_Controls.Add(mc);
            k++;
            mc = new MenuBasicControls(new Vector2(560, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * k, "动能武器", ActionType.Controls_Matter);
            objects.Add(mc);
            GroupOptions_Controls.Add(mc);
            k++;
            mc = new MenuBasicControls(new Vector2(560, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * k, "支援武器", ActionType.Controls_Support);
            objects.Add(mc);
            GroupOptions_Controls.Add(mc);
            k++;
  
            

            // The turret-mode entry shares row k = 3 with the matter-turret entry and is not put
            // into objects here. GamePadControls later puts it in place of the energy-turret entry
            // and removes the matter-turret entry, so only one of the two layouts is ever in
            // objects.
            objControls_TM = mc = new MenuBasicControls(new Vector2(560, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * k, "炮塔", ActionType.Controls_TurretMod);
            
            GroupOptions_Controls.Add(mc);
            objControls_TK = mc = new MenuBasicControls(new Vector2(560, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * k, "动能炮塔", ActionType.Controls_TurretMatter);
            GroupOptions_Controls.Add(mc);
            objects.Add(mc);
            k++;
            // The energy-turret entry is the last binding in objects, at k = 4, directly after the
            // matter-turret entry. KeyBoardControls rebuilds this order when it restores the
            // keyboard layout.
            objControls_TE = mc = new MenuBasicControls(new Vector2(560, 350) * Game1.Scaler1600 + tmpPos + DeltaPosForScrollSign + Delt * k, "能量炮塔", ActionType.Controls_TurretEnergy);
            GroupOptions_Controls.Add(mc);
            objects.Add(mc); 
            numberOFSwapElement = objects.Count - 1;

            j++;
            tmpPos.Y = -170 * Game1.Scaler1600 + tmpDelta.Y * 5;

            // Reset controls at row 5, using a 370 base instead of 350 so it sits below the
            // binding columns.
            objResetControls = new MenuBasicTextH(
                tmpPos + new Vector2(470, 370) * Game1.Scaler1600 + DeltaPosForScrollSign
                , "重设", ActionType.ResetControls, 0.55f);
            objects.Add(objResetControls);
            GroupOptions_Controls.Add(objResetControls);
            #endregion


            #region  difficulty
            Vector2 startDif = new Vector2(-70, 320) * Game1.Scaler1600;
            Vector2 deltaDif = new Vector2(235, 0) * Game1.Scaler1600;

            j = 0;

            j++;
            objEasy = new MenuBasicTextBig(startDif + deltaDif * j, "简单", ActionType.Easy, 0.85f, true);
            objects.Add(objEasy);
            GroupDificult.Add(objEasy);
            j++;
            objMedium = new MenuBasicTextBig(startDif + deltaDif * j, "中", ActionType.Medium, 0.85f, true);
            objects.Add(objMedium);
            GroupDificult.Add(objMedium);
            j++;
            objHard = new MenuBasicTextBig(startDif + deltaDif * j, "困难", ActionType.Hard, 0.85f , true);
            objects.Add(objHard);
            GroupDificult.Add(objHard);
            j++;
            objVeryHard = new MenuBasicTextBig(startDif + deltaDif * j, "非常难", ActionType.veryHard, 0.85f, true);
            objects.Add(objVeryHard);
            GroupDificult.Add(objVeryHard);
            #endregion

            #region continue new

            // The new-game and resume buttons sit side by side at y 300. They follow the
            // difficulty buttons in objects.
            objNewGame = new MenuBasicTextH(
                new Vector2(250, 300) * Game1.Scaler1600, "新游戏", ActionType.NewGame, 1f);
            objects.Add(objNewGame);
            GroupResume.Add(objNewGame);

            objResume = new MenuBasicTextH(
                new Vector2(700, 300) * Game1.Scaler1600, "返回游戏", ActionType.ResumeGame, 1f);
            objects.Add(objResume);
            // Marks resume as highlighted when the menu is built, although choosed is later set to
            // 0.
            objResume.Choose();
            GroupResume.Add(objResume);

            #endregion

            #region options

            // Confirmation button shown by BackToOptions when restartOptions is set. It is grouped
            // with GroupResume and is added to objects after the resume button.
            objRestartOptions = new MenuBasicTextH(
                new Vector2(530, 550) * Game1.Scaler1600, "确认", ActionType.RestartOptions, 0.65f);
            objects.Add(objRestartOptions);
            GroupResume.Add(objRestartOptions);

            #endregion

            #region empty
            // The backers and credits views are separate objects, updated and drawn every frame.
            // They are started and stopped from CommandGlobalButton.
            backers = new BackGroundManager.HardDecorations.Robots.Backers();
            creditsMenu = new BackGroundManager.HardDecorations.Robots.CreditsMenu();
            #endregion

            #region delete save game button
            // Yes/no prompt shown by NewGame when a save file exists. These are the last two
            // entries in objects.
            objDestroySaveYes = new MenuBasicTextH(
                new Vector2(350, 400) * Game1.Scaler1600, "是", ActionType.DestroySaveYes, 0.75f);
            objects.Add(objDestroySaveYes);
            GroupDestroyLastSave.Add(objDestroySaveYes);

            objDestroySaveNo = new MenuBasicTextH(
                new Vector2(700, 400) * Game1.Scaler1600, "否", ActionType.DestroySaveNo, 0.75f);
            objects.Add(objDestroySaveNo);
            objResume.Choose();
            GroupDestroyLastSave.Add(objDestroySaveNo);
            #endregion

            // Begins on the start sub-window with choosed at index 0. On this sub-window, confirm
            // does not activate entries in Update.
            choosed = 0;
            miniWindow = MiniWindow.start;

            // Starts the noise post effect at its low constant level. Transitions later restart it
            // with 0.003 and 0.2 through NoiseSTransition and CommandGlobalButton.
            Game1.PostEffect.noiseMap.StartNoise(0.001f, 0, false, 0, 0, 0.5f);




            // Screen offsets for the background map and the saving text, pushed down by
            // Game1.offsetY like the other vertically placed elements.
            mpos = new Vector2(144, 75) * Game1.Scaler1600;
            mpos.Y += Game1.offsetY;
            // The saving fader is also added to faders, so it is advanced together with the other
            // faders there rather than directly in this class.
            savingFader = new GameObject.Interface.Fader(); faders.Add(savingFader);
            savingPos = new Vector2(200, 100) * Game1.Scaler1600;
            savingPos.Y += Game1.offsetY;



            // Screen rectangle for the credits video, converted from 1600-layout units by
            // Helper.FixRect1600 and then shifted by offsetY.
            televisionRect = Helper.FixRect1600(new Rectangle(130, 91, 999, 663));
            televisionRect.Y = televisionRect.Y + (int)Game1.offsetY;
            creditsFader = new GameObject.Interface.Fader();

            // The conflict warning and the key-assign text are placed relative to the saving text.
            // Note that the assign text uses Game1.SCALE rather than Scaler1600.
            WarningKeysPos = savingPos + new Vector2(180, 465) * Game1.Scaler1600;

            assignTextPos1 = savingPos + new Vector2(255, 200) * Game1.SCALE;
            assignTextPos2 = assignTextPos1 + new Vector2(400, 50) * Game1.SCALE;


            warningFader = new GameObject.Interface.Fader();

            warningFader.Start(0.005f, true, 0, 0, 0.5f, 1);
        }

        /// <summary>
        /// Shared input lock in milliseconds. While it is above 0, Update only counts it down and
        /// skips hover, clicks, value changes and confirm. Each transition sets it to the length of
        /// its animation.
        /// </summary>
        public static float AnimationTimer = 0;

        /// <summary>
        /// Draws in layers: the background map, then the navigable entries, the key-assign prompt
        /// and conflict warning, and then the mouse-only arrows over them. Next come the flying
        /// decoration, base drawing, the saving text, the credits video and finally the backers and
        /// credits views. Entries skip drawing when isDrawable is false.
        /// </summary>
        public override void DrawEkran()
        {
            // The background is faded by screeFader.Alpha. The credits video below multiplies the
            // same alpha, so both fade with the screen.
            Game1.spriteBatch.Draw(PostEfectSystem.Settings.MethodClass.GlobalMap,
                position + mpos + d, Color.White * screeFader.Alpha);

            for (int i = 0; i < objects.Count; i++)
            {
                if (objects[i].isDrawable)
                    objects[i].Draw();
            }

            // Prompt shown while waiting for a new key. It uses lastClickedObj, which confirm sets
            // before CommandObjectMenu opens this sub-window.
            if (miniWindow == MiniWindow.keyAssign)
            {
                // Centres only horizontally: half the measured size of the quoted name becomes the
                // origin, and Y is zeroed so the text still hangs from its top edge.
                assignTextOrigin = Game1.scoreFont22.MeasureString("'"+lastClickedObj.text+"'") / 2;

                assignTextOrigin.Y = 0;

                // Both the colour and the scale are multiplied by the fader's alpha, so the prompt
                // grows from nothing as it fades in.
                Game1.spriteBatch.DrawString(Game1.scoreFont22, "按下任何按键以",
                   assignTextPos1 + new Vector2(30,0) * Game1.Scaler1600, textColor * keyAsignTextFader.Alpha, 0,Vector2.Zero,
                   Game1.Scaler1600 * keyAsignTextFader.Alpha, SpriteEffects.None, 0);


                Game1.spriteBatch.DrawString(Game1.scoreFont22, "'" + lastClickedObj.text + "'",
                  assignTextPos1 + new Vector2(135, 60) *Game1.Scaler1600, textColor * keyAsignTextFader.Alpha, 0, assignTextOrigin,
                  Game1.Scaler1600 * keyAsignTextFader.Alpha, SpriteEffects.None, 0);

                // Frame drawn behind the prompt, taken from a fixed region of the MenuDxt sheet
                // and enlarged 1.35 times.
                Game1.spriteBatch.Draw(
                    Game1.MenuDxt,
                    assignTextPos1 + new Vector2(-40, -45) * Game1.Scaler1600,
                    new Rectangle(1022, 853, 257, 145),
                    Color.White * keyAsignTextFader.Alpha, 0, Vector2.Zero,
                    new Vector2(1.35f, 1.35f) * Game1.Scaler1600, SpriteEffects.None, 0);
            }
            // In the controls panel, a red warning pulses (through warningFader) when the Controls
            // check for duplicate bindings reports a clash for the current input type.
            if (miniWindow == MiniWindow.options_controls)
            {
                if (Game1.inputType == Game1.InputType.Keyboard && Controls.CheckSimilarKeysKeyboard()
                    || Game1.inputType == Game1.InputType.GamePad && Controls.CheckSimilarKeysGamePad())
                    Game1.spriteBatch.DrawString(Game1.scoreFont22, "该按键有功能冲突",
                WarningKeysPos, new Color(100, 0, 0) * warningFader.Alpha, 0, Vector2.Zero,
                Game1.Scaler1600 * 0.8f, SpriteEffects.None, 0);
            }

            // Arrows are drawn after the navigable entries so they appear on top of the option
            // rows they belong to.
            for (int i = 0; i < onlyMouseObjects.Count; i++)
            {
                if (onlyMouseObjects[i].isDrawable)
                    onlyMouseObjects[i].Draw();
            }

            mainMenuFly.Draw();

            

            base.DrawEkran();

          

            // Always drawn. It is visible only while savingFader has a positive alpha, which
            // BackToOptions starts after saving.
            Game1.spriteBatch.DrawString(Game1.scoreFont22, "保存中...", savingPos, textColor * savingFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // The video texture is fetched only while the credits fader is visible. creditsFader
            // is updated each frame but not started in this class.
            if (creditsFader.Alpha > 0)
            {
                videoTexture = Game1.CreditsVideoPlayer.GetTexture();
                Game1.spriteBatch.Draw(videoTexture, televisionRect, Color.White * (screeFader.Alpha * creditsFader.Alpha));
            }
            backers.Draw();
            creditsMenu.Draw();
        }
        /// <summary>
        /// Second draw pass: the effect manager's alpha and additive layers and then the noise map.
        /// </summary>
        public override void DrawEkranS()
        {
            Game1.effectManager.DrawAlpha2(Game1.spriteBatch);
            Game1.effectManager.DrawAdd2(Game1.spriteBatch);
            Game1.PostEffect.noiseMap.Draw();
        }

        #region Helpers

        private int counterObjs;
        private Vector2 tmpPos;
        private Vector2 tmpDelta;

        private GameObject.Interface.Fader savingFader;

        float start = 170;
        float startY = 215;
        float delta = 215;

        Vector2 mpos;

        Vector2 savingPos;

        Vector2 assignTextPos1, assignTextPos2, assignTextOrigin;

        GameObject.Interface.Fader warningFader;
        Vector2 WarningKeysPos;

        Texture2D videoTexture;

        GameObject.Interface.Fader creditsFader;
        Rectangle televisionRect;

        Color textColor = new Color(100, 180, 255);

        #endregion
        /// <summary>
        /// Runs one frame of menu logic in this order: update child views, build the input flags
        /// from edges, arrow navigation, per-entry updates, then (when not locked) mouse hover and
        /// clicks, value changes and confirm, the key-assign capture, and the layout swap on input
        /// change. Old input states are stored last, so the next frame sees fresh edges.
        /// </summary>
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);

            

            creditsFader.Update(miliseconds);
            backers.Update(miliseconds);
            creditsMenu.Update(miliseconds);


            // All flags are cleared first, so a flag set in one frame never carries into the next.
            FORWARD = false;
            BACKWARD = false;
            FORWARD = false;
            BACKWARD = false;
            LEFT = false;
            RIGHT = false;
            UP  = false;
            DOWN = false;
            INCREASE = false;
            DECRASE = false;
            MOUSECLICK = false;

                warningFader.Update(miliseconds);

            // Only one flag is set per frame, in this priority order: mouse click, confirm (Enter
            // or A), back (Escape or B), down, up, right, left. Each test needs the key or button
            // to be pressed now and not in the old state, or needs the matching Game1.stickBools
            // entry. Because && binds tighter than ||, the keyAssign exclusion applies only to the
            // gamepad B button, so B can be bound while Escape still sets BACKWARD.
            if (mouseState.LeftButton == ButtonState.Pressed && oldMouseState.LeftButton != ButtonState.Pressed)
                MOUSECLICK = true; 
            else
            if (keyboardState.IsKeyDown(Keys.Enter) && !oldKeyboardState.IsKeyDown(Keys.Enter) ||
                (gamePadState.Buttons.A == ButtonState.Pressed && oldGamePadState.Buttons.A != ButtonState.Pressed))
                FORWARD = true;
            else
            if (keyboardState.IsKeyDown(Keys.Escape) && !oldKeyboardState.IsKeyDown(Keys.Escape) ||
                gamePadState.Buttons.B == ButtonState.Pressed && oldGamePadState.Buttons.B != ButtonState.Pressed && miniWindow != MiniWindow.keyAssign)
                BACKWARD = true;
            else
            if (Game1.stickBools[2] || (keyboardState.IsKeyDown(Keys.Down) && !oldKeyboardState.IsKeyDown(Keys.Down) ||
                gamePadState.DPad.Down == ButtonState.Pressed && oldGamePadState.DPad.Down != ButtonState.Pressed))
                DOWN = true;
            else
            if (Game1.stickBools[0] || (keyboardState.IsKeyDown(Keys.Up) && !oldKeyboardState.IsKeyDown(Keys.Up) ||
                gamePadState.DPad.Up == ButtonState.Pressed && oldGamePadState.DPad.Up != ButtonState.Pressed))
                UP = true;
            else
            if (Game1.stickBools[1] || (keyboardState.IsKeyDown(Keys.Right) && !oldKeyboardState.IsKeyDown(Keys.Right) ||
                gamePadState.DPad.Right == ButtonState.Pressed && oldGamePadState.DPad.Right != ButtonState.Pressed))
                RIGHT = true;
            else
            if (Game1.stickBools[3] || (keyboardState.IsKeyDown(Keys.Left) && !oldKeyboardState.IsKeyDown(Keys.Left) ||
                gamePadState.DPad.Left == ButtonState.Pressed && oldGamePadState.DPad.Left != ButtonState.Pressed))
                LEFT = true;

            // In a settings panel, left/right become value decrease/increase for the highlighted
            // entry and no longer move the selection. Up/down still move it.
            if (verticalScroll)
            {
                if (LEFT) DECRASE = true;
                if (RIGHT) INCREASE = true;
                LEFT = false;
                RIGHT = false;
            }
            // Steps back through objects. Nothing happens if the previous entry is inactive. If
            // the previous entry is active but unavailable, the loop looks further back for the
            // nearest earlier entry that is both active and available. For example, with choosed =
            // 6 and entry 5 unavailable, it tries 4, then 3, and so on down to 0.
            if (LEFT || UP)
            {
                if (choosed  > 0 && objects[choosed-1].isActive)
                    if (objects[choosed-1].IsAvaliable)
                    {
                        objects[choosed].UnChoose();
                        choosed--;
                        objects[choosed].PlaySoundChoose();
                        objects[choosed].Choose();
                    }
                    else
                        for (int i = 0; i < choosed; i++)
                        {
                            // Index choosed-2-i is the candidate. i runs from 0, so the first
                            // candidate is two places back, right after the unavailable neighbour
                            // that was just tested.
                            if (choosed-2-i>=0 &&
                            objects[choosed - 2 - i].isActive &&
                            objects[choosed - 2 - i].IsAvaliable)
                            {
                                objects[choosed].UnChoose();
                                choosed = choosed - (2 + i);
                                objects[choosed].PlaySoundChoose();
                                objects[choosed].Choose();
                                break;
                            }
                        }
            }
            // Steps forward, mirroring the backward case. An inactive next entry blocks movement,
            // and an unavailable one is skipped in favour of the nearest later entry that is
            // active and available.
            if (RIGHT || DOWN)
            {
                if (choosed < objects.Count-1 && objects[choosed + 1].isActive)
                    if (objects[choosed + 1].IsAvaliable)
                    {
                        objects[choosed].UnChoose();
                        choosed++;
                        objects[choosed].PlaySoundChoose();
                        objects[choosed].Choose();
                    }
                    else
                        for (int i = 0; i < objects.Count - choosed; i++)
                        {
                            // The guard Count-1 > choosed+1+i keeps index choosed+2+i below Count.
                            // With Count = 41 and choosed = 38, only index 40 is ever tried.
                            if (objects.Count-1> choosed+1+i &&
                                objects[(choosed + 2 + i)].isActive &&
                                objects[(choosed + 2 + i)].IsAvaliable)
                            {
                                objects[choosed].UnChoose();
                                choosed = choosed + (2 + i);
                                objects[choosed].PlaySoundChoose();
                                objects[choosed].Choose();
                                break;
                            }
                        }
            }

            // Each entry is updated every frame, whether or not it is shown, so animations started
            // by PlayIn/PlayOut keep running.
            for (int i = 0; i < objects.Count; i++)
                objects[i].Update(miliseconds);

            for (int i = 0; i < onlyMouseObjects.Count; i++)
                onlyMouseObjects[i].Update(miliseconds);




            // Mouse and confirm handling runs only when the shared lock has run out. Otherwise the
            // lock counts down by the frame's elapsed milliseconds.
            if (AnimationTimer <= 0)
            {
                for (int i = 0; i < objects.Count; i++)
                {
                    // A navigable entry under the cursor is highlighted only when the mouse
                    // actually moved this frame. A still cursor therefore does not take the
                    // selection back from keyboard movement.
                    if (objects[i].isActive &&
                        objects[i].rect.Intersects(mouseRect))
                    {
                        if ((mouseState.X != oldMouseState.X || mouseState.Y != oldMouseState.Y) &&
                            choosed != i && objects[i].IsAvaliable)
                        {
                            objects[choosed].UnChoose();
                            choosed = i;
                            objects[choosed].PlaySoundChoose();
                            objects[i].Choose();
                        }
                        // Clicking an available entry is turned into FORWARD, so it passes through
                        // the same confirm path as Enter or A further below. An unavailable entry
                        // only plays the refusal sound.
                        if (MOUSECLICK && objects[i].IsAvaliable)
                        {
                            FORWARD = true;
                        }
                        else
                        if (MOUSECLICK && !objects[i].IsAvaliable)
                            objects[i].PlaySoundClickNo();
                    }
                }

                // Arrow clicks run the arrow's own Click and then send its action straight to
                // CommandObjectMenu. They do not go through the selection or the confirm path.
                for (int i = 0; i < onlyMouseObjects.Count; i++)
                {
                    if (onlyMouseObjects[i].isActive &&
                        onlyMouseObjects[i].rect.Intersects(mouseRect) &&
                        MOUSECLICK)
                    {
                        if (onlyMouseObjects[i].IsAvaliable)
                        {
                            onlyMouseObjects[i].Click();
                            CommandObjectMenu(onlyMouseObjects[i].actionType);
                        }
                        else
                            onlyMouseObjects[i].PlaySoundClickNo();
                    }
                }

                // Value changes go to the highlighted entry. For MenuBasicOptions rows, this is
                // how keyboard and gamepad adjust a setting.
                if (DECRASE)
                {

                    objects[choosed].LeftArrow();
                }
                if (INCREASE)
                {

                    objects[choosed].RightArrow();
                }

                // Confirm is ignored on the start sub-window, during credits and while a key is
                // being captured, so the Enter that might be bound is not read as confirm.
                if (miniWindow != MiniWindow.start && miniWindow != MiniWindow.credits &&
                    miniWindow != MiniWindow.keyAssign)
                    if (FORWARD)
                    {

                        if (choosed >= 0 && objects[choosed].IsAvaliable)
                        {
                            // Stored before Click and the command, so the key-assign prompt opened
                            // by the command can show this entry's text.
                            lastClickedObj = objects[choosed];



                            objects[choosed].Click();

                            CommandObjectMenu(objects[choosed].actionType);
                        }
                    }
            }
            else
                AnimationTimer -= miliseconds;



            // Waits until the prompt has fully faded in before it reads input. The confirm press
            // that opened the prompt therefore cannot itself be taken as the new binding.
            if (miniWindow == MiniWindow.keyAssign
                && keyAsignTextFader.Alpha == 1)
            {
                if (Game1.inputType == Game1.InputType.Keyboard)
                {
                    // Takes only the first key reported by GetPressedKeys. Escape, Enter, Delete
                    // and both Windows keys are never bound, so the prompt stays open while they
                    // are held.
                    pressedKeys = keyboardState.GetPressedKeys();

                    if (pressedKeys.Length > 0)
                    {
                        if (pressedKeys[0] != Keys.Escape
                            && pressedKeys[0] != Keys.Enter
                            && pressedKeys[0] != Keys.Delete
                            && pressedKeys[0] != Keys.LeftWindows
                            && pressedKeys[0] != Keys.RightWindows)
                        {
                            // The prompt is closed before the key is stored. AssignKey then saves
                            // settings, and lastKeyAssignAction is still set for it because
                            // ExitFromKeyAssign does not touch it.
                            ExitFromKeyAssign();
                            AssignKey(pressedKeys[0]);
                        }
                    }
                }
                else
                {
                    // Start doubles as "nothing pressed", so it cannot be bound, and the prompt
                    // stays open until one of the six checked buttons is newly pressed.
                    CheckGamePadButtons();
                    if (pressedButton != Buttons.Start)
                    {
                        ExitFromKeyAssign();
                        AssignButton(pressedButton);
                    }
                }
            }

            // Swaps the turret-binding layout in objects when the input device changes. The
            // gamePadControls flag keeps each swap from running more than once per change.
            if (Game1.inputType == Game1.InputType.GamePad
                && gamePadControls == false)
            {
                GamePadControls();
            }
            if (Game1.inputType == Game1.InputType.Keyboard
               && gamePadControls == true)
            {
                KeyBoardControls();
            }
            // Must come after every edge test in this frame, so the next frame compares against
            // this frame's input.
            OldStatesUpdate();
            mainMenuFly.Update(miliseconds);

            keyAsignTextFader.Update(miliseconds);

            // Runs every frame in gamepad mode, so the direction bindings stay unavailable even
            // after a panel's PlayIn has set its group available.
            if(Game1.inputType == Game1.InputType.GamePad)
            {
                objControls_UP.IsAvaliable = false;
                objControls_DOWN.IsAvaliable = false;
                objControls_LEFT.IsAvaliable = false;
                objControls_RIGHT.IsAvaliable = false;
            } 
        }

        private Keys[] pressedKeys;

        /// <summary>
        /// Checks the six bindable buttons for a new press in a fixed order. Later checks overwrite
        /// earlier ones, so if A and RightShoulder go down in the same frame, RightShoulder wins.
        /// </summary>
        void CheckGamePadButtons()
        {
            pressedButton = Buttons.Start;
            if (gamePadState.IsButtonDown(Buttons.A)
                && !oldGamePadState.IsButtonDown(Buttons.A))
               
                pressedButton = Buttons.A;
            if (gamePadState.IsButtonDown(Buttons.B)
                && !oldGamePadState.IsButtonDown(Buttons.B))
                
                pressedButton = Buttons.B;
            if (gamePadState.IsButtonDown(Buttons.X)
                && !oldGamePadState.IsButtonDown(Buttons.X))
                
                pressedButton = Buttons.X;
            if (gamePadState.IsButtonDown(Buttons.Y)
                && !oldGamePadState.IsButtonDown(Buttons.Y))

                pressedButton = Buttons.Y;
            if (gamePadState.IsButtonDown(Buttons.LeftShoulder)
                && !oldGamePadState.IsButtonDown(Buttons.LeftShoulder))

                pressedButton = Buttons.LeftShoulder;
            if (gamePadState.IsButtonDown(Buttons.RightShoulder)
                && !oldGamePadState.IsButtonDown(Buttons.RightShoulder))

                pressedButton = Buttons.RightShoulder;
        }

        /// <summary>
        /// Stores a gamepad binding for the action recorded when the prompt opened and saves
        /// settings. Only energy, matter, special, turret mode and support have gamepad bindings
        /// here. For any other action, nothing is changed, but settings are still saved.
        /// </summary>
        void AssignButton(Buttons k)
        {
           
            switch (lastKeyAssignAction)
            {
                case ActionType.Controls_Energy:
                    Controls.EWeaponGP = k;
                    break;
                case ActionType.Controls_Matter:
                    Controls.KWeaponGP = k;
                    break;
                case ActionType.Controls_Special:
                    Controls.SpecialGP = k;
                    break;
                case ActionType.Controls_TurretMod:
                    Controls.TowerModeGP = k;
                    break;
                case ActionType.Controls_Support:
                    Controls.SWeaponGP = k;
                    break;
            }
            SaveLoad.SaveSettings();
        }
        /// <summary>
        /// Stores a keyboard binding for the recorded action and then saves settings. The key is
        /// stored only when the input type is keyboard. Turret mode is not a keyboard case here,
        /// just as the two turret bindings are not gamepad cases in AssignButton.
        /// </summary>
        void AssignKey(Keys k)
        {
            if (Game1.inputType == Game1.InputType.Keyboard)
            {

                switch (lastKeyAssignAction)
                {
                    case ActionType.Controls_Up:
                        Controls.UP = k;
                        break;
                    case ActionType.Controls_Down:
                        Controls.DOWN = k;
                        break;
                    case ActionType.Controls_Right:
                        Controls.RIGHT = k;
                        break;
                    case ActionType.Controls_Left:
                        Controls.LEFT = k;
                        break;
                    case ActionType.Controls_Energy:
                        Controls.EWeapon = k;
                        break;
                    case ActionType.Controls_Matter:
                        Controls.KWeapon = k;
                        break;
                    case ActionType.Controls_Special:
                        Controls.Special = k;
                        break;
                    case ActionType.Controls_TurretEnergy:
                        Controls.ETower = k;
                        break;
                    case ActionType.Controls_TurretMatter:
                        Controls.KTower = k;
                        break;
                    case ActionType.Controls_Support:
                        Controls.SWeapon = k;
                        break;
                }
            }


            SaveLoad.SaveSettings();
        }

        void ClickObject(MenuObject.MenuActionType MenuActionType)
        {
            switch (MenuActionType)
            {
                case MenuObject.MenuActionType.Resume:
                    break;
            }
        }

        /// <summary>
        /// Leaves the key-assign prompt and returns to the controls panel. It replays the controls
        /// group with a 25 ms stagger per entry, makes it available again, restores the options
        /// bottom pad and fades the prompt text out over 250.
        /// </summary>
        void ExitFromKeyAssign()
        {
            for (int i = 0; i < GroupOptions_Controls.Count; i++)
            {
                GroupOptions_Controls[i].PlayIn( 25*  i);
                // Availability is restored for every group entry here, including the direction
                // bindings. In gamepad mode, the end of Update makes those four unavailable again
                // in the same frame.
                GroupOptions_Controls[i].IsAvaliable = true;
            }

            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.OptionScrollScene;
            miniWindow = MiniWindow.options_controls;
            keyAsignTextFader.FadeOut(250);
        }

        /// <summary>
        /// Handles global buttons after the base class. It opens the backers, options, campaign and
        /// credits views, or, for Back, leaves the current sub-window. Each branch sets the bottom
        /// pad type, the lock time and miniWindow together, so those three stay in step.
        /// </summary>
        public override void CommandGlobalButton(DefaultButton.GlobalButtonType globalButtonType)
        {
            base.CommandGlobalButton(globalButtonType); 

            Game1.PostEffect.noiseMap.StartNoise(0.003f, 0, false, 0, 0, 0.2f);

            switch (globalButtonType)
            {
                case DefaultButton.GlobalButtonType.backers:
                    AudioManager.Play("sfx_interface_menu_in_2");
                    AnimationTimer = 1000f;
                    miniWindow = MiniWindow.backers;
                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.backers;
                    mainMenuFly.PlayOut(0);
                    backers.Start();
                    break;
                case DefaultButton.GlobalButtonType.options:
                    AudioManager.Play("sfx_interface_menu_in_2");
                    // Tabs enter 100 ms apart after a 250 ms delay, and the game tab is
                    // highlighted without a sound.
                    for (int i = 0; i < GroupOptions.Count; i++)
                    {
                        GroupOptions[i].PlayIn(250 + i*100);
                        GroupOptions[i].IsAvaliable = true;
                    }
                    AnimationTimer = 1000;
                    Choose(objOptionsGame, false);
                    miniWindow = MiniWindow.options;
                    // Clears the restart request each time options is opened, so BackToOptions
                    // returns to the tabs unless something sets it again while in a panel.
                    restartOptions = false;
                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.options_Diff_NewGameResume_Scene;
                    mainMenuFly.PlayOut(0);
                    break;
                // Opens the resume/new-game choice. Resume is available and highlighted only when
                // a save file exists; otherwise new game is highlighted and resume is refused. The
                // dificalt and destroySave Back cases and DestroySaveNo also call this to return
                // here.
                case DefaultButton.GlobalButtonType.Campaing:

                    objResume.PlayIn(550);
                    objNewGame.PlayIn(550);

                    AudioManager.Play("sfx_interface_menu_in_2");
                    objNewGame.IsAvaliable = true;
                    if (SaveLoad.isSaveFileExist())
                    {
                        Choose(objResume, false);
                        objResume.IsAvaliable = true;
                    }
                    else
                    {
                        Choose(objNewGame, false);
                        objResume.IsAvaliable = false;
                    }
                    AnimationTimer = 1500;
                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.options_Diff_NewGameResume_Scene;
                    miniWindow = MiniWindow.resumenew;
                    mainMenuFly.PlayOut(0);
                    break;
                case DefaultButton.GlobalButtonType.credits:
                    AudioManager.Play("sfx_interface_menu_in_2");
                    AnimationTimer = 1500f;
                    creditsMenu.Start();
                    miniWindow = MiniWindow.credits;
                    mainMenuFly.PlayOut(0);
                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.credits;
                    break;

                // Back behaves differently for each sub-window: credits and backers return to the
                // start scene, key assign closes the prompt, settings panels save and return to
                // the tabs, the tabs and resume/new return to start, and the difficulty and
                // overwrite prompts go back to resume/new.
                case DefaultButton.GlobalButtonType.Back:

                    AudioManager.Play("sfx_interface_menu_out");

                    switch (miniWindow)
                    {
                        case MiniWindow.credits:
                           
                            AnimationTimer = 1000f;
                            Game1.startScene.BackToStart();
                            miniWindow = MiniWindow.start;

                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.startScene;
                            creditsMenu.Stop();
                            break;
                        case MiniWindow.backers:
                            AnimationTimer = 1000f;
                            Game1.startScene.BackToStart();
                            miniWindow = MiniWindow.start;

                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.startScene;
                            backers.Stop();
                            break;
                        case MiniWindow.keyAssign:
                            ExitFromKeyAssign();

                            break;
                        // Back is ignored until the key-assign prompt has faded out completely, so
                        // a quick second Back after leaving the prompt cannot also close the
                        // panel.
                        case MiniWindow.options_controls:

                            if (keyAsignTextFader.Alpha == 0)
                            {
                                for (int i = 0; i < GroupOptions_Controls.Count; i++)
                                {
                                    GroupOptions_Controls[i].PlayOut( 25 * i);
                                }

                                BackToOptions();
                                Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.options_Diff_NewGameResume_Scene;
                            }


                            break;
                        case MiniWindow.options_audio:
                            for (int i = 0; i < GroupOptions_Audio.Count; i++)
                            {
                                GroupOptions_Audio[i].PlayOut( 25 * i);
                            }

                            BackToOptions();
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.options_Diff_NewGameResume_Scene;
                            break;
                        case MiniWindow.options_game:
                            for (int i = 0; i < GroupOptions_Game.Count; i++)
                            {
                                GroupOptions_Game[i].PlayOut( 25 * i);
                            }
                            BackToOptions();
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.options_Diff_NewGameResume_Scene;
                            break;
                        // Tabs leave with a wider 75 ms stagger than panel rows, and the menu
                        // returns to the start scene.
                        case MiniWindow.options:


                            for (int i = 0; i < GroupOptions.Count; i++)
                            {
                                GroupOptions[i].PlayOut( 75 * i);
                            }
                            AnimationTimer = 1000;
                            Game1.startScene.BackToStart();
                            miniWindow = MiniWindow.start;
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.startScene;
                            break;
                        // The confirmation button is in GroupResume, so it also plays out here.
                        case MiniWindow.resumenew:
                            Game1.startScene.BackToStart();
                            miniWindow = MiniWindow.start;
                            for (int i = 0; i < GroupResume.Count; i++)
                            {
                                GroupResume[i].PlayOut(75 * i);
                            }
                            AnimationTimer = 1500;
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.startScene;
                            break;
                        case MiniWindow.options_graphic:
                            for (int i = 0; i < GroupOptions_Graphics.Count; i++)
                            {
                                GroupOptions_Graphics[i].PlayOut( 25 * i);
                            }
                            BackToOptions();
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.options_Diff_NewGameResume_Scene;
                            break;
                        // Plays the difficulty buttons out and then re-enters the campaign view
                        // through this same method. That call plays its own sound and noise and
                        // sets its own lock of 1500 ms over the 1000 set here.
                        case MiniWindow.dificalt:
                            for (int i = 0; i < GroupDificult.Count; i++)
                            {
                                GroupDificult[i].PlayOut( 75 * i);
                            }
                            AnimationTimer = 1000;
                            CommandGlobalButton(DefaultButton.GlobalButtonType.Campaing);

                            break;
                        case MiniWindow.destroySave:
                            for (int i = 0; i < GroupDestroyLastSave.Count; i++)
                            {
                                GroupDestroyLastSave[i].PlayOut(75 * i);
                            }
                            AnimationTimer = 1000;
                            CommandGlobalButton(DefaultButton.GlobalButtonType.Campaing);
                            break; ;
                        // Cancels the restart confirmation and reopens the tabs, like
                        // RestartOptions, but without the confirm sound or noise.
                        case MiniWindow.optionsReset:
                            for (int i = 0; i < GroupOptions.Count; i++)
                            {
                                GroupOptions[i].PlayIn(150 + 75 * i);
                                GroupOptions[i].IsAvaliable = true;
                            }
                            objRestartOptions.PlayOut(50);
                            miniWindow = MiniWindow.options;
                            Choose(objOptionsGame, false);
                            AnimationTimer = 250;
                            break;
                    }
                    break;
            }
        }


        /// <summary>
        /// Saves settings and shows the saving text whenever a settings panel is left. It then
        /// returns either to the tabs or, if restartOptions is set, to the confirmation button
        /// alone. The caller plays the panel's own group out before this is called.
        /// </summary>
        void BackToOptions()
        {
            verticalScroll = false;
            SaveLoad.SaveSettings();
            // The saving fader's timing is set right after it starts: MakeTimeWorkable is given
            // 1500 and 150.
            savingFader.Start(0.005f, true, 0);
            savingFader.MakeTimeWorkable(1500, 150);
            if (!restartOptions)
            {
                for (int i = 0; i < GroupOptions.Count; i++)
                {
                    GroupOptions[i].PlayIn(150 + 75 * i);
                    GroupOptions[i].IsAvaliable = true;
                }

                miniWindow = MiniWindow.options;
                Choose(objOptionsGame, false);
            }
            else
            {
                objRestartOptions.PlayIn(350);
                objRestartOptions.IsAvaliable = true;
                Choose(objRestartOptions, false);
                miniWindow = MiniWindow.optionsReset;
            }
        }
        /// <summary>
        /// Short noise burst used on every panel and prompt change.
        /// </summary>
        void NoiseSTransition()
        {
            Game1.PostEffect.noiseMap.StartNoise(0.003f, 0, false, 0, 0, 0.2f);
        }
        /// <summary>
        /// Runs the action of an activated entry or clicked arrow. Arrow actions such as
        /// GraphicPlus have no case here; their Click calls are what change the setting. Only panel
        /// switches, resets, game start and the prompts are handled in this method.
        /// </summary>
        public void CommandObjectMenu(ActionType actionType)
        {
            // Every binding action is stored in lastKeyAssignAction and then folded into
            // Controls_Up, so one case opens the prompt for all of them. This depends on all
            // binding actions being declared from Controls_Up onward.
            if (actionType >= ActionType.Controls_Up)
            {
                lastKeyAssignAction = actionType;
                actionType = ActionType.Controls_Up;
            }
            switch (actionType)
            {
                case ActionType.Controls_Up:


                    #region keys
                    // Hides the controls panel and makes it unavailable while the prompt is open.
                    // Arrow navigation still runs, but unavailable entries are skipped or refuse
                    // confirm.
                    for (int i = 0; i < GroupOptions_Controls.Count; i++)
                    {
                        GroupOptions_Controls[i].PlayOut( 25 * i);
                        GroupOptions_Controls[i].IsAvaliable = false;
                    }

                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.assignKey;
                    miniWindow = MiniWindow.keyAssign;
                    // The prompt text fades in after a 500 ms pause. Update does not accept a key
                    // until the fade reaches full alpha.
                    keyAsignTextFader.Start(0.005f);
                    keyAsignTextFader.waitPause = 500f;
                    #endregion
                    break;
                // Resets audio to music 7, effects 6 and voice 10, lets each audio entry reset its
                // display, and saves right away.
                case ActionType.ResetAudio:
                    Game1.MusicVolume = 7;
                    Game1.EffectVolume = 6;
                    Game1.VoiceVolume = 10;

                    for (int i = 0; i < GroupOptions_Audio.Count; i++)
                    {
                        GroupOptions_Audio[i].PlayEffects();
                        GroupOptions_Audio[i].Reset();
                    }

                    SaveLoad.SaveSettings();
                    AudioManager.Play("sfx_interface_menu_confirm");
                    break;
                // Resets the game panel: screen shake, hit indication, distortion and sun rays to
                // 10, distortion strength to 1, and the video setting to 1. Then it refreshes the
                // rows and saves.
                case ActionType.ResetGame:
                    AudioManager.Play("sfx_interface_menu_confirm");
                    Game1.ScreenShaking = 10;
                    Game1.screeShaking = 10;
                    Game1.HitIndication = 10;
                    Game1.Distortion = 10;
                    Game1.distortionDetencity = 1f;
                    Game1.SunRays = 10;
                    Game1.isMovieClipEnabled = 1;



                    for (int i = 0; i < GroupOptions_Game.Count; i++)
                    {
                        GroupOptions_Game[i].PlayEffects();
                        GroupOptions_Game[i].Reset();
                    }

                    SaveLoad.SaveSettings();
                    break;
                // Resets graphics to screen mode 0 at 1280×720 with VSync 1, graphics level 3 and
                // brightness 5, then refreshes the rows and saves.
                case ActionType.ResetGraphic:
                    AudioManager.Play("sfx_interface_menu_confirm");
                    Game1.ScreenMode = 0;
                    Game1.SettingsHeight = 720;
                    Game1.SettingsWidth = 1280;
                    Game1.VSync = 1;
                    Game1.Graphics = 3;
                    Game1.Brightness = 5;

                    for (int i = 0; i < GroupOptions_Graphics.Count; i++)
                    {
                        GroupOptions_Graphics[i].PlayEffects();
                        GroupOptions_Graphics[i].Reset();
                    }

                    SaveLoad.SaveSettings();

                    break;
                // Restores default keyboard and gamepad bindings through Controls, vibration 10
                // and stick sensitivity 2, then refreshes the rows and saves.
                case ActionType.ResetControls:
                    Controls.KeyboardAB();
                    Controls.GPButtons();
                    Game1.Vibration = 10f;
                    Game1.StickSens = 2;


                    for (int i = 0; i < GroupOptions_Controls.Count; i++)
                    {
                        GroupOptions_Controls[i].PlayEffects();
                        GroupOptions_Controls[i].Reset();
                    }

                    SaveLoad.SaveSettings();
                    break;
                // Each panel case follows the same pattern: play the tabs out, play the panel in
                // with a 50 ms stagger, make it available, lock input for 1000 ms, switch
                // miniWindow, turn on value scrolling and highlight the first row.
                case ActionType.Controls:

                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.OptionScrollScene;
                    #region controls
                    AudioManager.Play("sfx_interface_menu_in_1");
                    for (int i = 0; i < GroupOptions.Count; i++)
                    {
                        GroupOptions[i].PlayOut( 75 * i);
                    }
                    for (int i = 0; i < GroupOptions_Controls.Count; i++)
                    {
                        GroupOptions_Controls[i].PlayIn( 50 + 50 * i);
                        GroupOptions_Controls[i].IsAvaliable = true;
                    }
                    AnimationTimer = 1000;
                    miniWindow = MiniWindow.options_controls;
                    verticalScroll = true;
                    Choose(objControls, false);
                    NoiseSTransition();
                    #endregion
                    break;
                case ActionType.Game:

                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.OptionScrollScene;
                    #region game
                    AudioManager.Play("sfx_interface_menu_in_1");
                    for (int i = 0; i < GroupOptions.Count; i++)
                    {
                        GroupOptions[i].PlayOut(75 * i);
                    }
                    for (int i = 0; i < GroupOptions_Game.Count; i++)
                    {
                        GroupOptions_Game[i].PlayIn( 50 + 50 * i);
                        GroupOptions_Game[i].IsAvaliable = true;
                    }

                    // With screen mode 2, the whole video row (value and both arrows) is made
                    // unavailable after the group was made available just above.
                    if (Game1.ScreenMode == 2)
                    {
                        objVideo.IsAvaliable = false;
                        objVideoMinus.IsAvaliable = false;
                        objVideoPlus.IsAvaliable = false;
                    }
                    AnimationTimer = 1000;
                    miniWindow = MiniWindow.options_game;
                    verticalScroll = true;
                    Choose(objScreenShake, false);
                    NoiseSTransition();
                    #endregion
                    break;
                case ActionType.Audio:

                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.OptionScrollScene;
                    #region audio
                    AudioManager.Play("sfx_interface_menu_in_1");
                    for (int i = 0; i < GroupOptions.Count; i++)
                    {
                        GroupOptions[i].PlayOut(75 * i);
                    }
                    for (int i = 0; i < GroupOptions_Audio.Count; i++)
                    {
                        GroupOptions_Audio[i].PlayIn( 50 + 50 * i);
                        GroupOptions_Audio[i].IsAvaliable = true;
                    }
                    AnimationTimer = 1000;
                    miniWindow = MiniWindow.options_audio;
                    verticalScroll = true;
                    Choose(objMusic, false);
                    NoiseSTransition();
                    #endregion
                    break;
                case ActionType.Graphic:

                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.OptionScrollScene;
                    #region options_graphic
                    for (int i = 0; i < GroupOptions.Count; i++)
                    {
                        GroupOptions[i].PlayOut( 75 * i);
                    }
                    AudioManager.Play("sfx_interface_menu_in_1");
                    for (int i = 0; i < GroupOptions_Graphics.Count; i++)
                    {
                        GroupOptions_Graphics[i].PlayIn( 50 + 50 * i);
                        GroupOptions_Graphics[i].IsAvaliable = true;
                    }
                    AnimationTimer = 1000;
                    miniWindow = MiniWindow.options_graphic;
                    verticalScroll = true;

                    // In low-settings mode the highlight starts on the vertical sync row instead
                    // of the display mode row.
                    if(!Game1.lowSettings)
                        Choose(objFullScreen, false);
                    else
                        Choose(objVerticalSync, false);

                    NoiseSTransition();
                    #endregion
                    break;
                // Starts a new game at the chosen difficulty, saves, plays the start scene out and
                // begins the story scene under a darkening post effect.
                case ActionType.Easy:
                case ActionType.Medium:
                case ActionType.Hard:
                case ActionType.veryHard:
                    #region default
                    AudioManager.Play("sfx_interface_menu_confirm");
                    // Easy is value 3 in ActionType, so subtracting 3 gives 0 for Easy, 1 for
                    // Medium, 2 for Hard and 3 for veryHard, which is then cast to
                    // Game1.GameDifficulty.
                    Game1.Difficulty = (Game1.GameDifficulty)(actionType - 3);
                    LevelManager.LevelInterfaceManager.Init();

                    // Save runs after the level interface is initialized, so the new save is
                    // written from the reset state.
                    SaveLoad.Save();

                    Game1.startScene.PlayOut();
                    AnimationTimer = 1000;
                    for (int i = 0; i < GroupDificult.Count; i++)
                        GroupDificult[i].PlayOut( 100);

                    NoiseSTransition();
                    Game1.storyScene.BeginStart();
                    Game1.PostEffect.allDark.Start(0.005f, false, 1500);
                    #endregion
                    break;
                // Loads the save, initializes the level interface, and loads again before the
                // start scene plays out.
                case ActionType.ResumeGame:
                    #region ResumeGame
                    AudioManager.Play("sfx_interface_menu_confirm");
                    SaveLoad.Load();
                    LevelManager.LevelInterfaceManager.Init();
                    SaveLoad.Load();
             
                    objNewGame.PlayOut( 100);
                    objResume.PlayOut( 100);
                    Game1.startScene.PlayOut();
                    AnimationTimer = 1000;

                    NoiseSTransition();
                    #endregion
                    break;
                // Confirms overwriting the save by opening the difficulty choice, with Hard
                // highlighted. The save is written only once a difficulty is picked.
                case ActionType.DestroySaveYes:
                    #region destroyYes
                    AudioManager.Play("sfx_interface_menu_confirm");
                    objDestroySaveNo.PlayOut( 100);
                    objDestroySaveYes.PlayOut( 100);
                    AnimationTimer = 250;

                    for (int i = 0; i < GroupDificult.Count; i++)
                    {
                        GroupDificult[i].PlayIn( 200 + 100 * i);
                    }

                    objEasy.IsAvaliable = true;
                    objMedium.IsAvaliable = true;
                    objHard.IsAvaliable = true;
                    objVeryHard.IsAvaliable = true;

                    miniWindow = MiniWindow.dificalt;
                    Choose(objHard, false);
                    NoiseSTransition();

                    #endregion
                    break;
                // Declining the overwrite returns to the resume/new-game choice through the
                // campaign handler.
                case ActionType.DestroySaveNo:
                    for (int i = 0; i < GroupDestroyLastSave.Count; i++)
                    {
                        GroupDestroyLastSave[i].PlayOut(75 * i);
                    }
                    AnimationTimer = 1000;  
                    CommandGlobalButton(DefaultButton.GlobalButtonType.Campaing);
                    break;
                // With an existing save, the menu first asks whether to replace it, with No
                // highlighted. Without one, it goes straight to difficulty with Hard highlighted.
                case ActionType.NewGame:
                    #region Newgame
                    AudioManager.Play("sfx_interface_menu_confirm");
                    AnimationTimer = 250;

                    objNewGame.PlayOut( 100);
                    objResume.PlayOut( 100);

                    if (SaveLoad.isSaveFileExist())
                    {
                        for (int i = 0; i < GroupDestroyLastSave.Count; i++)
                        {
                            GroupDestroyLastSave[i].PlayIn( 200 + 100 * i);
                            GroupDestroyLastSave[i].IsAvaliable = true;
                        }
                        miniWindow = MiniWindow.destroySave;
                        Choose(objDestroySaveNo, false);
                        NoiseSTransition();
                    }
                    else
                    {

                        for (int i = 0; i < GroupDificult.Count; i++)
                        {
                            GroupDificult[i].PlayIn( 200 + 100 * i);
                        }

                        objEasy.IsAvaliable = true;
                        objMedium.IsAvaliable = true;
                        objHard.IsAvaliable = true;
                        objVeryHard.IsAvaliable = true;

                        miniWindow = MiniWindow.dificalt;
                        Choose(objHard, false);
                        NoiseSTransition();
                    }
                    #endregion
                    break;
                // Confirms the restart notice and returns to the options tabs.
                case ActionType.RestartOptions:
                    AudioManager.Play("sfx_interface_menu_confirm");
                    for (int i = 0; i < GroupOptions.Count; i++)
                    {
                        GroupOptions[i].PlayIn( 150 + 75 * i);
                        GroupOptions[i].IsAvaliable = true;
                    }
                    objRestartOptions.PlayOut( 0);
                    miniWindow = MiniWindow.options;
                    Choose(objOptionsGame, false);
                    AnimationTimer = 250;
                    NoiseSTransition();
                    break;
                case ActionType.VideoMinus:
                    break;
                case ActionType.VideoPlus:
                    break;
            }
        }

        /// <summary>
        /// Switches objects to the gamepad binding layout. The energy-turret slot now holds the
        /// turret-mode entry, the matter-turret entry is removed, and the direction bindings are
        /// made unavailable. The removal shortens objects by one, which shifts the indices of
        /// everything after it.
        /// </summary>
        public override void GamePadControls()
        {
            int i = 0;

            for(i = 0; i < objects.Count; i++)
            {
                if(objects[i] == objControls_TE)
                {
                    objects[i] = objControls_TM;
                    break;
                }
            }
            for (i = 0; i < objects.Count; i++)
            {
                if (objects[i] == objControls_TK)
                {
                    objects.RemoveAt(i);
                    break;
                }
            }

            // Runs 50 updates of 16 ms (800 ms in all) on the turret-mode entry straight away,
            // because it was not in objects and so was not updated while the keyboard layout was
            // active.
            for(i = 0; i <50; i++)
                objControls_TM.Update(16);

            objControls_UP.IsAvaliable = false;
            objControls_DOWN.IsAvaliable = false;
            objControls_LEFT.IsAvaliable = false;
            objControls_RIGHT.IsAvaliable = false;

            gamePadControls = true;
        }
        /// <summary>
        /// Restores the keyboard layout: the turret-mode entry is replaced by the energy-turret
        /// entry, and the matter-turret entry is reinserted just before it, giving back the
        /// original matter-then-energy order. The direction bindings become available again.
        /// </summary>
        public override void KeyBoardControls()
        {
            int i = 0;

            for (i = 0; i < objects.Count; i++)
            {
                if (objects[i] == objControls_TM)
                {
                    objects[i] = objControls_TE;
                    break;
                }
            }

            // i is the index where the swap happened, so the insert puts the matter-turret entry
            // at that index and moves the energy-turret entry one place on. If the turret-mode
            // entry was not found, i equals Count and the entry is appended at the end.
            objects.Insert(i,objControls_TK);
            gamePadControls = false;

            // Catches up both reinserted entries with 25 updates of 16 ms (400 ms), because they
            // were not in objects while the gamepad layout was active.
            for (i = 0; i < 25; i++)
            {
                objControls_TE.Update(16);
                objControls_TK.Update(16);
            }

            objControls_UP.IsAvaliable = true;
            objControls_DOWN.IsAvaliable = true;
            objControls_LEFT.IsAvaliable = true;
            objControls_RIGHT.IsAvaliable = true;
        }

        /// <summary>
        /// Highlights o and un-highlights every other navigable entry, then sets choosed to o's
        /// index. If o is not in objects, every entry ends up un-highlighted and choosed keeps its
        /// old value.
        /// </summary>
        void Choose(MenuObject o, bool playSound)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                if (o == objects[i])
                {
                    if (playSound)
                    {
                        objects[i].PlaySoundChoose();
                        objects[i].Choose();
                    }
                    else
                        objects[i].Choose();
                    choosed = i;
                }
                else
                    objects[i].UnChoose();
            }
        }
    }
}
