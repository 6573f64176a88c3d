/*
 * Drives one arrow button of an options-menu row; a minus (left) and plus (right) instance are
 * paired, and each frame the current index is written into the matching Game1 setting. The left
 * instance owns the index `choosed`, decrements it on Click and shows the value's label. The right
 * instance is built with a reference to the left one, copies its index at the start and end of
 * every Update and Click, and increments `left.choosed` on its own Click. Reset loads the range
 * and starting index from Game1 for the row's action type, and PlayIn and PlayOut drive the appear
 * and disappear faders. Draw renders seven gear sprites scaled by click and play-in faders, plus
 * the row label and value text.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Input;

namespace GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu
{
    /// <summary>
    /// One arrow of a settings row; the pairing rule is that a right instance must be given its
    /// left partner, since Update and Click read `left.choosed` without a null check.
    /// </summary>
    public class MenuBasicScroll : MenuObject
    {
        /// <summary>
        /// Eight sprites taken from consecutive interface textures; indices 0 to 6 are drawn, 4 and
        /// 5 hide at the range limit, and 6 is the anchor the others are placed against.
        /// </summary>
        private List<ShipGearsHard> Gears;
        private string text;
        private Vector2 originPos;
        /// <summary>
        /// Fixed resolution table; the index into it is the stored choice for the resolution row,
        /// so reordering entries changes which resolution an index means.
        /// </summary>
        private List<Vector2> Resolutions;
        private List<string> FullScreenMode;
        private List<string> Graphics;
        private List<string> Vsync;
        private List<string> ControlsListStr;
        private List<string> Video;
        /// <summary>
        /// Holds 0 to 10 and serves as the shared 11-step scale for every numeric row (brightness,
        /// volumes, shake, distortion and others), so currentMax is 10 for them.
        /// </summary>
        private List<int> Bright;
        private Vector2 textPosMid;
        /// <summary>
        /// True for the plus (increment) instance, which has no index of its own and mirrors
        /// `left.choosed`.
        /// </summary>
        private bool right;
        private Fader idleFader;
        private Fader clickFader;
        private Fader faderGlow;
        /// <summary>
        /// Whole-sprite opacity multiplier: 0.2 when the row is unavailable, otherwise 1, applied
        /// in Draw.
        /// </summary>
        private float avaliableAlpha = 1;
        /// <summary>
        /// Arrow visibility: 0 when this arrow can move no further (left at index 0, right at
        /// currentMax); also gates the click particle effect.
        /// </summary>
        private float avaliableAlpha2 = 1;
        private string helpText;
        private Vector2 helpTextPos;

        /// <summary>
        /// Set in Reset for resolution, screen mode, graphics and vsync rows; a successful click on
        /// such a row sets the menu's restartOptions flag.
        /// </summary>
        private bool Restartable = false;
        private Vector2 originPos2;
        private float scalar;
        private float scalarPos;

        /// <summary>
        /// Value label drawn centered right of the row label; only the minus instances assign it in
        /// Update, so plus instances keep the empty string from Reset.
        /// </summary>
        private string rightText;
        private Vector2 rightTextPos;

        private Rectangle controlsRect = new Rectangle(41, 841, 424, 54);

        private Vector2 startLeftPos = new Vector2(227, 289) * Game1.Scaler1600;
        private Vector2 startRightPos = new Vector2(651, 289) * Game1.Scaler1600;

        private Vector2 deltaControls = new Vector2(0, 52) * Game1.Scaler1600;
        private Vector2 startKeysControlPos = new Vector2(-320, 150) * Game1.Scaler1600;
        private Vector2 lineKeysDelta = new Vector2(0, 40) * Game1.Scaler1600; 
        /// <summary>
        /// Per-instance faders that exist only for the ControlsMinus row (12 looping ones and 24
        /// scale ones); they are advanced in UpdateUddon.
        /// </summary>
        private List<Fader> fadersControls;
        private List<Fader> fadersControlsScale;
        private Vector2 tmpPos;

        string energyKey;
        string matterKey;
        string supportKey;
        string specialKey;
        string upKey;
        string downKey;
        string leftKey;
        string rightKey;
        string turretModKey;
        string turret1Key;
        string turret2Key;
        private bool aniPlayed;
        /// <summary>
        /// Selected index into the row's list; kept within 0..currentMax by the guards in Click.
        /// </summary>
        private int choosed = 0;
        /// <summary>
        /// Highest valid index for the row's list, set in Reset; for a pair the left and right
        /// instances compute it from the same list, so the right arrow's limit check matches.
        /// </summary>
        public int currentMax;
       
        /// <summary>
        /// Partner minus instance whose index this (right) instance reads and increments.
        /// </summary>
        private MenuBasicScroll left;

        /// <summary>
        /// Builds the option lists, the gear sprites and the faders, then calls Reset; Reset must
        /// run after the lists exist because it reads their counts.
        /// </summary>
        public MenuBasicScroll(Vector2 pos, string text, EkranMenu.ActionType actionType, bool right = false, MenuBasicScroll left = null)
            : base(pos, actionType)
        {
            this.right = right;
            this.left = left;
            Resolutions = new List<Vector2>(15);
            Resolutions.Add(new Vector2(1024, 768));
            Resolutions.Add(new Vector2(1280, 720));
            Resolutions.Add(new Vector2(1280, 800));
            Resolutions.Add(new Vector2(1280, 1024));
            Resolutions.Add(new Vector2(1366, 768));
            Resolutions.Add(new Vector2(1440, 900));
            Resolutions.Add(new Vector2(1600, 900));
            Resolutions.Add(new Vector2(1680, 1050));
            Resolutions.Add(new Vector2(1920, 1080));
            Resolutions.Add(new Vector2(1920, 1200));

            // The controls list gets a second entry only when a gamepad is connected at
            // construction, so with no pad currentMax for the controls row is 0.
            ControlsListStr = new List<string>();
            ControlsListStr.Add("键盘");
            if (GamePad.GetState(PlayerIndex.One).IsConnected)
                ControlsListStr.Add("手柄");

            FullScreenMode = new List<string>();
            FullScreenMode.Add("全屏");
            FullScreenMode.Add("自定义");
            FullScreenMode.Add("窗口模式");

            Video = new List<string>();
            Video.Add("否");
            Video.Add("是");
            

            Graphics = new List<string>();
            Graphics.Add("低");
            Graphics.Add("中");
            Graphics.Add("高");
            Graphics.Add("最大");

            Vsync = new List<string>();
            Vsync.Add("关");
            Vsync.Add("开");

            Bright = new List<int>();
            // Eleven values 0..10 inclusive.
            for (int a = 0; a <= 10; a++)
                Bright.Add(a);

            this.text = text;
            // Initial label origin from character count; Draw later recomputes it from the
            // measured string.
            originPos.X = 14 * text.Length;
            originPos.Y = 20;

            Gears = new List<ShipGearsHard>();
            int interfaceStart = 175;

            // Scale is the 1600-based scaler, so every layout constant below is in 1600-wide units
            // multiplied by it.
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 8; i++)
            {
                Gears.Add(new ShipGearsHard());
                // Gear i uses interface texture 175 + i, so gears 0..7 map to textures 175..182.
                Gears[i].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(i + interfaceStart));
                if (right)
                {
                    // For the right arrow, static flags on BasicLevelTexture are set and the
                    // sprite itself is flipped horizontally before its placement, origin and
                    // rotation are read.
                    BasicLevelTexture.newSystem = true;
                    BasicLevelTexture.FlipX = true;
                    BasicLevelTexture.FlipXOrigin = true;
                    Gears[i].spriteEffects = SpriteEffects.FlipHorizontally;
                }
                // Placement, origin and rotation are read back from BasicLevelTexture's last
                // lookup, so they belong to the texture fetched just above; the position is scaled
                // by Scale.
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }

            // Gear 6 takes gear 7's origin and is shifted by it; the loop below then makes gears 0
            // to 5 relative to gear 6, and gear 6 itself becomes (0,0) when the loop reaches it.
            Gears[6].origin = Gears[7].origin;
            Gears[6].position += Gears[6].origin * Game1.Scaler1600;
            // Gear 6 is the anchor because Draw adds Gears[6].position to every drawn gear.
            for (int i = 0; i < Gears.Count; i++)
            {
                Gears[i].position -= Gears[6].position;
            }

            if (right)
            {
                // On the mirrored arrow gears 0 to 5 move 56 units left, while the last two keep
                // their place.
                for (int i = 0; i < Gears.Count - 2; i++)
                {
                    Gears[i].position -= new Vector2(56, 0) * Game1.Scaler1600;
                }
            }
            // Final nudge so the sprites sit inside the row: 12 units right for the plus arrow and
            // 14 for the minus arrow, both 12.5 down, applied to all eight gears including the
            // anchor.
            if (right)
            {
                for (int i = 0; i < Gears.Count; i++)
                {
                    Gears[i].position += new Vector2(12, 12.5f) * Game1.Scaler1600;
                }
            }
            else
            {
                for (int i = 0; i < Gears.Count; i++)
                {
                    Gears[i].position += new Vector2(14, 12.5f) * Game1.Scaler1600;
                }
            }


            // The row rectangle takes gear 6's source size in 1600 units and is placed at the
            // object's position.
            rect = GameTest.Utlities.Helper.FixRect1600(Gears[6].source);
            rect.X = (int)position.X;
            rect.Y = (int)position.Y;

            // Idle fader starts at a random alpha so paired or stacked rows do not pulse in step;
            // Update rescales its speed every frame.
            idleFader = new Fader();
            faders.Add(idleFader);
            idleFader.Alpha = Helper.Rand(0f, 1f);
            idleFader.Start(0.003f, true, 0);
            idleFader.SaveBaseSpeed();
            idleFader.SetAllSpeedPercent(0.5f);

            
            // chooseFader and playinFader are base-class fields; both are registered in the shared
            // faders list with the instance's own faders.
            chooseFader = new Fader();
            chooseFader.Alpha=0;
            faders.Add(chooseFader);

            faderGlow = new Fader();
            faders.Add(faderGlow);
            faderGlow.Start(0.001f, true);

            clickFader = new Fader();
            faders.Add(clickFader);

            playinFader = new Fader();
            faders.Add(playinFader);

            chooseFader.Alpha = 0;
            // Loads currentMax, choosed and text positions for this action type.
            Reset();

            // Per-row horizontal shift of the label origin for the minus instances.
            switch (actionType)
            {
                case EkranMenu.ActionType.ResolutionMinus: originPos.X -= 31; break;
                case EkranMenu.ActionType.VerticalSyncMinus: originPos.X -= 26; break;
                case EkranMenu.ActionType.GraphicMinus: originPos.X -= 26; break;
                case EkranMenu.ActionType.BrightneesMinus: originPos.X -= 17; break;
                case EkranMenu.ActionType.DistortionMinus: originPos.X -= 33; break;
                case EkranMenu.ActionType.SunRaysMinus: originPos.X -= 3; break;
                case EkranMenu.ActionType.MusicMinus: originPos.X -= 25; break;
                case EkranMenu.ActionType.EffectsMinus: originPos.X -= 25; break;
                case EkranMenu.ActionType.VoiceMinus: originPos.X -= 33; break;
                case EkranMenu.ActionType.VibrationMinus: originPos.X -= 14; break;
                case EkranMenu.ActionType.VideoMinus: originPos.X -= 14; break;
                case EkranMenu.ActionType.IndikatorMinus: originPos.X -= 53; break;
            }

            // For ControlsMinus, 12 faders start at random alpha with random speed (0.0005 to
            // 0.0015) and random timing values.
            fadersControls = new List<Fader>();
            if (actionType == EkranMenu.ActionType.ControlsMinus)
                for (int a = 0; a < 12; a++)
                {
                    fadersControls.Add(new Fader());
                    fadersControls[fadersControls.Count - 1].Alpha = Helper.Rand(0f, 1f);
                    fadersControls[fadersControls.Count - 1].Start(0.001f * Helper.Rand(0.5f, 1.5f), true, Helper.Rand(0f, 500f), Helper.Rand(0f, 500f));
                }
            fadersControlsScale = new List<Fader>();
            // The 24 scale faders are created idle; PlayIn starts them.
            if (actionType == EkranMenu.ActionType.ControlsMinus)
                for (int a = 0; a < 24; a++)
                {
                    fadersControlsScale.Add(new Fader());
                }
        }

        /// <summary>
        /// Reloads layout and the current setting for this row from Game1; also called from the
        /// constructor.
        /// </summary>
        public override void Reset()
        {
            rightText = "";

            // Equivalent to position + (-60, 30) scaled; e.g. position (500, 400) at scaler 1
            // gives (440, 430), the anchor for both texts in Draw.
            helpTextPos = position - new Vector2(60, -30) * Game1.Scaler1600;
            rightTextPos = new Vector2(130, 30) * Game1.Scaler1600;
            // Base reset runs after the text positions are set and before the row-specific values.
            base.Reset();
            switch (actionType)
            {
                // The plus resolution arrow only needs the range; its index is copied from the
                // left instance in Update.
                case EkranMenu.ActionType.ResolutionPlus: currentMax = Resolutions.Count - 1; Restartable = true; break;
                case EkranMenu.ActionType.ResolutionMinus:
                    // Picks the table entry matching the stored width and height; if none matches,
                    // choosed keeps its previous value (0 on first call).
                    currentMax = Resolutions.Count - 1;
                    for (int a = 0; a < Resolutions.Count; a++)
                    {
                        if (Game1.SettingsWidth == Resolutions[a].X && Game1.SettingsHeight == Resolutions[a].Y)
                        {
                            choosed = a;
                            break;
                        }
                    }
                    Restartable = true; break;

                case EkranMenu.ActionType.FullScreenPlus: 
                case EkranMenu.ActionType.FullScreenMinus: 
                    currentMax = FullScreenMode.Count - 1;
                    // Stored screen mode is used directly as the index into the three-entry list.
                    choosed = Game1.ScreenMode;
                    Restartable = true; break;

                case EkranMenu.ActionType.GraphicPlus:
                case EkranMenu.ActionType.GraphicMinus: currentMax = Graphics.Count - 1;
                    choosed = Game1.Graphics;
                    choosed = Game1.Graphics;
                    Restartable = true;
                    // Rows with short value labels move the value text 60 units right of the
                    // default 130.
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.VerticalSyncPlus:
                case EkranMenu.ActionType.VerticalSyncMinus: currentMax = Vsync.Count - 1;
                    choosed = Game1.VSync;
                    Restartable = true;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.BrightneesPlus:
                // Numeric rows share the 0..10 scale, so the stored setting is the index itself;
                // e.g. Brightness 7 means index 7.
                case EkranMenu.ActionType.BrightneesMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.Brightness;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.objSensPlus:
                case EkranMenu.ActionType.objSensMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.StickSens;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.ScreenShakePlus:
                case EkranMenu.ActionType.ScreenShakeMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.ScreenShaking;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.DistortionPlus:
                case EkranMenu.ActionType.DistortionMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.Distortion;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.IndikatorPlus:
                case EkranMenu.ActionType.IndikatorMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.HitIndication;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.SunRaysPlus:
                case EkranMenu.ActionType.SunRaysMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.SunRays;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.MusicPlus:
                case EkranMenu.ActionType.MusicMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.MusicVolume;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.EffectsPlus:
                case EkranMenu.ActionType.EffectsMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.EffectVolume;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.VoicePlus:
                case EkranMenu.ActionType.VoiceMinus: currentMax = Bright.Count - 1;
                    choosed = Game1.VoiceVolume;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.VibrationPlus:
                case EkranMenu.ActionType.VibrationMinus: currentMax = Bright.Count - 1;
                    choosed = (int)Game1.Vibration;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.ControlsPlus:
                case EkranMenu.ActionType.ControlsMinus: currentMax = ControlsListStr.Count - 1;
                    // Clamps the stored input type to the list, so with only one entry (no gamepad
                    // at construction) a stored value of 1 becomes 0.
                    choosed = System.Math.Min((int)Game1.inputType, currentMax);
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
                case EkranMenu.ActionType.VideoMinus:
                case EkranMenu.ActionType.VideoPlus: currentMax = Video.Count - 1;
                    choosed = Game1.isMovieClipEnabled;
                    rightTextPos.X += 60 * Game1.Scaler1600;
                    break;
            }
            // Row label drawn by Draw is the constructor text.
            helpText = (text);
        }

        /// <summary>
        /// Per frame: mirror the partner index, set opacity rules, toggle visibility from the
        /// play-in fader, update faders and sprite colors, then write the chosen index into the
        /// matching Game1 setting.
        /// </summary>
        public override void Update(float miliseconds)
        {
            // The right arrow has no index of its own, so it takes the left value before any check
            // below uses choosed.
            if (right)
                choosed = left.choosed;

            if (!IsAvaliable) avaliableAlpha = 0.2f;
            else
                avaliableAlpha = 1;

            // Right arrow hides at the top of the range, e.g. left.choosed 10 with currentMax 10
            // gives 0.
            if (right)
            {
                if (left.choosed == currentMax) avaliableAlpha2 = 0;
                else avaliableAlpha2 = 1;
            }

            // Left arrow hides at the bottom of the range, index 0.
            if (!right)
            {
                if (choosed == 0) avaliableAlpha2 = 0;
                else avaliableAlpha2 = 1;
            }
            
            // Fully faded out means neither drawn nor active; any play-in alpha above zero
            // re-enables both.
            if (playinFader.Alpha == 0)
            {
                isDrawable = isActive = false;
            }
            else
            {
                isDrawable = isActive = true;
            }
            base.Update(miliseconds);
            // Idle pulse speed grows with selection and click: 0.1 when idle, 0.3 when fully
            // selected, 1.0 when selected with clickFader at 1.
            idleFader.SetAllSpeedPercent(chooseFader.Alpha * 0.2f + 0.1f + 0.7f * clickFader.Alpha);
            UpdateUddon(miliseconds);
            // Each row writes its setting every frame, so the Game1 value always follows the
            // index; minus cases also set the value label and its origin.
            switch (actionType)
            {
                // choosed here is already the left index, copied at the top of Update.
                case EkranMenu.ActionType.FullScreenPlus:
                    Game1.ScreenMode = choosed;
                    break;
                case EkranMenu.ActionType.FullScreenMinus:
                    rightText = FullScreenMode[choosed];
                    Game1.ScreenMode = choosed;
                    originPos2.X = 2 * rightText.Length;
                    originPos2.Y = 25;

                    // In low-settings mode the whole screen-mode row (label and both arrows) is
                    // disabled each frame.
                    if (Game1.lowSettings)
                    {
                        Game1.startScene.ekran.objFullScreen.IsAvaliable = false;
                        Game1.startScene.ekran.objFullScreenMinus.IsAvaliable = false;
                        Game1.startScene.ekran.objFullScreenPlus.IsAvaliable = false;
                    } 
                    
                    break;
                case EkranMenu.ActionType.ResolutionPlus:
                    // Plus resolution writes the left instance's entry; both halves write the same
                    // resolution each frame.
                    Game1.SettingsWidth = (int)Resolutions[left.choosed].X;
                    Game1.SettingsHeight = (int)Resolutions[left.choosed].Y;
                    break;
                case EkranMenu.ActionType.ResolutionMinus:
                    Game1.SettingsWidth = (int)Resolutions[choosed].X;
                    Game1.SettingsHeight = (int)Resolutions[choosed].Y;

                    // Only screen modes 1 and 2 show the chosen table entry and keep the row
                    // usable; other modes show the actual window size and disable the row.
                    if (Game1.ScreenMode == 1 || Game1.ScreenMode == 2)
                    {
                        rightText = Resolutions[choosed].X + " x " + Resolutions[choosed].Y;
                        originPos2.X = 3 * rightText.Length;
                        originPos2.Y = 25;
                        Game1.startScene.ekran.objRsolutionPlus.IsAvaliable = true;
                        Game1.startScene.ekran.objResolution.IsAvaliable = true;
                        Game1.startScene.ekran.objRsolutionMinus.IsAvaliable = true;
                    }
                    else
                    {
                        rightText = Game1.windowWidth + " x " + Game1.windowHeight;
                        originPos2.X = 3 * rightText.Length;
                        originPos2.Y = 25;
                        Game1.startScene.ekran.objRsolutionPlus.IsAvaliable = false;
                        Game1.startScene.ekran.objResolution.IsAvaliable = false;
                        Game1.startScene.ekran.objRsolutionMinus.IsAvaliable = false;
                    }

                    // Low-settings mode overrides the branch above and always disables the
                    // resolution row.
                    if (Game1.lowSettings)//Hide Resolution
                    {
                        Game1.startScene.ekran.objRsolutionPlus.IsAvaliable = false;
                        Game1.startScene.ekran.objResolution.IsAvaliable = false;
                        Game1.startScene.ekran.objRsolutionMinus.IsAvaliable = false;
                    } 
                    break;
                case EkranMenu.ActionType.GraphicPlus: 
                    Game1.Graphics = choosed; 
                    break;
                case EkranMenu.ActionType.GraphicMinus:
                    rightText = Graphics[choosed];
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.Graphics = choosed;

                    if (Game1.lowSettings)
                    {
                        Game1.startScene.ekran.objGraphic.IsAvaliable = false;
                        Game1.startScene.ekran.objGraphicMinus.IsAvaliable = false;
                        Game1.startScene.ekran.objGraphicPlus.IsAvaliable = false;
                    } 
                    break;
                case EkranMenu.ActionType.VerticalSyncPlus: 
                    Game1.VSync = choosed; 
                    break;
                case EkranMenu.ActionType.VerticalSyncMinus:
                    rightText = Vsync[choosed];
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.VSync = choosed;
                    break;
                case EkranMenu.ActionType.BrightneesPlus: 
                    // Brightness is passed as a 0..1 fraction, e.g. index 7 gives 0.7.
                    Game1.PostEffect.SetBrightnees(left.choosed / 10f); 
                    break;
                case EkranMenu.ActionType.BrightneesMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.PostEffect.SetBrightnees(choosed / 10f);
                    break;
                case EkranMenu.ActionType.objSensPlus:
                    Game1.StickSens = choosed;
                    break;
                case EkranMenu.ActionType.objSensMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.StickSens = choosed;

                    // The stick sensitivity row is enabled and labeled only while the input type
                    // is GamePad; otherwise its label is blank and all three parts are disabled.
                    if (Game1.inputType == Game1.InputType.GamePad)
                    {
                        rightText = Bright[choosed].ToString();
                        originPos2.X = 10 * rightText.Length;
                        originPos2.Y = 25;
                        Game1.StickSens = choosed;
                        Game1.startScene.ekran.objSens.IsAvaliable = true;
                        Game1.startScene.ekran.objSensMinus.IsAvaliable = true;
                        Game1.startScene.ekran.objSensPlus.IsAvaliable = true;
                    }
                    else
                    {
                        rightText = "";
                        originPos2.X = 10 * rightText.Length;
                        originPos2.Y = 25;
                        Game1.StickSens = choosed;
                        Game1.startScene.ekran.objSens.IsAvaliable = false;
                        Game1.startScene.ekran.objSensMinus.IsAvaliable = false;
                        Game1.startScene.ekran.objSensPlus.IsAvaliable = false;
                    }
                    break;
                case EkranMenu.ActionType.ScreenShakePlus:
                    Game1.ScreenShaking = left.choosed;
                    // The stored integer and a 0..1 fraction are written together, e.g. 4 gives
                    // ScreenShaking 4 and screeShaking 0.4.
                    Game1.screeShaking = left.choosed / 10f;
                    break;
                case EkranMenu.ActionType.ScreenShakeMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.ScreenShaking = choosed;
                    Game1.screeShaking = choosed / 10f;
                    break;
                case EkranMenu.ActionType.DistortionPlus:
                    Game1.Distortion = left.choosed;
                    Game1.distortionDetencity = left.choosed / 10f;
                    break;
                case EkranMenu.ActionType.DistortionMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.Distortion = choosed;
                    Game1.distortionDetencity = choosed / 10f;
                    break;
                case EkranMenu.ActionType.IndikatorPlus:
                    Game1.HitIndication = left.choosed;
                    break;
                case EkranMenu.ActionType.IndikatorMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.HitIndication = choosed;
                    break;

                case EkranMenu.ActionType.SunRaysPlus:
                        Game1.SunRays = left.choosed;
                        break;
                case EkranMenu.ActionType.SunRaysMinus:
                        rightText = Bright[choosed].ToString();
                        originPos2.X = 10 * rightText.Length;
                        originPos2.Y = 25;
                        Game1.SunRays = choosed;
                        break;
                case EkranMenu.ActionType.MusicPlus: 
                    Game1.MusicVolume = left.choosed; 
                    AudioManager.SoundVolumeChange(); 
                    break;
                case EkranMenu.ActionType.MusicMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.MusicVolume = choosed;
                    AudioManager.SoundVolumeChange();
                    break;
                case EkranMenu.ActionType.EffectsPlus: 
                    Game1.EffectVolume = left.choosed;
                    AudioManager.SoundVolumeChange(); 
                    break;
                case EkranMenu.ActionType.EffectsMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.EffectVolume = choosed;
                    AudioManager.SoundVolumeChange();
                    break;
                case EkranMenu.ActionType.VoicePlus: 
                    Game1.VoiceVolume = left.choosed; 
                    AudioManager.SoundVolumeChange(); 
                    break;
                case EkranMenu.ActionType.VoiceMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.VoiceVolume = choosed;
                    AudioManager.SoundVolumeChange();
                    break;
                case EkranMenu.ActionType.VibrationPlus: 
                    Game1.Vibration = left.choosed; 
                    break;
                case EkranMenu.ActionType.VibrationMinus:
                    rightText = Bright[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.Vibration = choosed;

                    // Vibration is shown only for gamepad input; for other input types the
                    // vibration row and the stick sensitivity row are disabled.
                    if (Game1.inputType == Game1.InputType.GamePad)
                    {
                        rightText = Bright[choosed].ToString();
                        originPos2.X = 10 * rightText.Length;
                        originPos2.Y = 25;
                        Game1.Vibration = choosed;
                        Game1.startScene.ekran.objVibration.IsAvaliable = true;
                        Game1.startScene.ekran.objVibrationMinus.IsAvaliable = true;
                        Game1.startScene.ekran.objVibrationPlus.IsAvaliable = true;
                    }
                    else
                    {
                        rightText = "";
                        originPos2.X = 10 * rightText.Length;
                        originPos2.Y = 25;
                        Game1.Vibration = choosed;
                        Game1.startScene.ekran.objVibration.IsAvaliable = false;
                        Game1.startScene.ekran.objVibrationMinus.IsAvaliable = false;
                        Game1.startScene.ekran.objVibrationPlus.IsAvaliable = false;
                        Game1.startScene.ekran.objSens.IsAvaliable = false;
                        Game1.startScene.ekran.objSensMinus.IsAvaliable = false;
                        Game1.startScene.ekran.objSensPlus.IsAvaliable = false;
                    }
                    break;

                case EkranMenu.ActionType.ControlsPlus:
                    // The index is cast straight to the input type enum, so list order must follow
                    // the enum order.
                    Game1.inputType = (Game1.InputType)left.choosed;
                    break;
                case EkranMenu.ActionType.ControlsMinus:
                    rightText = ControlsListStr[choosed].ToString();
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.inputType = (Game1.InputType)choosed;
                    break;
                case EkranMenu.ActionType.VideoPlus:
                    Game1.isMovieClipEnabled = choosed;
                    break;
                case EkranMenu.ActionType.VideoMinus:
                    rightText = Video[choosed];
                    // In screen mode 2 the label is forced to the first Video entry's text, while
                    // the stored setting still follows choosed.
                    if (Game1.ScreenMode == 2) rightText = "否";
                    originPos2.X = 10 * rightText.Length;
                    originPos2.Y = 25;
                    Game1.isMovieClipEnabled = choosed;
                    break;
            }

            // Copy again so the right instance ends the frame holding the left index.
            if (right)
                choosed = left.choosed;
        }

        public override void PlayEffects()
        {
                base.PlayEffects();
        }

        /// <summary>
        /// Advances the controls faders, fires the entry effect once per play-in, and recomputes
        /// the gear colors from the faders.
        /// </summary>
        protected virtual void UpdateUddon(float miliseconds)
        {
            for (int a = 0; a < fadersControls.Count; a++)
            {
                fadersControls[a].Update(miliseconds);
            }
            for (int a = 0; a < fadersControlsScale.Count; a++)
            {
                fadersControlsScale[a].Update(miliseconds);
            }

            // aniPlayed is cleared by PlayIn and PlayOut, so PlayEffects runs once each time the
            // play-in alpha crosses 0.8.
            if (!aniPlayed && playinFader.Alpha > 0.8f)
            {
                PlayEffects();
                aniPlayed = true;
            }

            // Gears 0 and 1 crossfade on faderGlow and only show when selected; e.g. chooseFader 1
            // and faderGlow 0.25 give 0.25 and 0.75.
            Gears[0].color = Color.White * (faderGlow.Alpha * (chooseFader.Alpha) * (0.5f + 0.5f * chooseFader.Alpha));
            Gears[1].color = Color.White * ((1 - faderGlow.Alpha) * (chooseFader.Alpha) * (0.5f + 0.5f * chooseFader.Alpha));
            // Gears 2 and 3 mix click, glow and selection; e.g. chooseFader 1, faderGlow 0.5,
            // clickFader 0 gives 0.25 + 0.2 = 0.45.
            Gears[2].color = Color.White * (clickFader.Alpha * 0.3f + 0.5f * (1 - faderGlow.Alpha) + 0.2f * chooseFader.Alpha) * (0.5f + 0.5f * chooseFader.Alpha);
            Gears[3].color = Color.White * (clickFader.Alpha * 0.3f + 0.5f * faderGlow.Alpha + 0.2f * chooseFader.Alpha) * (0.5f + 0.5f * chooseFader.Alpha);
            // Gears 4 and 5 are fully hidden when this arrow is at its limit; Draw skips them
            // because their alpha is 0.
            Gears[4].color = Color.White * avaliableAlpha2;
            Gears[5].color = Color.White * avaliableAlpha2;
        }

        /// <summary>
        /// Draws gears 0 to 6 around position plus the anchor, then the value text and the row
        /// label.
        /// </summary>
        public override void Draw()
        {
            // Sprite scale shrinks by up to 5% on click and grows from zero with play-in, e.g.
            // clickFader 1 and playinFader 1 give 0.95.
            scalar = 1 - 0.05f * clickFader.Alpha;
            scalar *= playinFader.Alpha;
            // Loop stops before the last gear, so gear 7 is never drawn; gears with zero alpha are
            // skipped.
            for (int a = 0; a < Gears.Count - 1; a++)
            {
                if (Gears[a].isDrawable && Gears[a].color.A > 0)
                Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[a].position * scalar + position + Gears[6].position,
                    Gears[a].source, Gears[a].color * ((0.35f + 0.65f * chooseFader.Alpha) * avaliableAlpha), Gears[a].rotation, Gears[a].origin, Gears[a].Scale * scalar, Gears[a].spriteEffects, 0);
            }

            originPos2.X = 8 * rightText.Length;
            originPos2.Y = 20;
            // The value text origin is half its measured size, so it is centered at 250 units
            // right of helpTextPos.
            originPos2 = 0.5f * Game1.scoreFont22.MeasureString(rightText);
            Game1.spriteBatch.DrawString(Game1.scoreFont22, rightText, helpTextPos + new Vector2(250, 0) * Game1.Scaler1600,
                    (new Color(60, 159, 222)) * (playinFader.Alpha * (0.5f + 0.5f * chooseFader.Alpha)), 0, originPos2, Game1.Scaler1600, SpriteEffects.None, 0);
          
            // The label origin is its full width and half its height, so the label ends at 50
            // units right of helpTextPos and is vertically centered there.
            originPos = Game1.scoreFont22.MeasureString(text);
            originPos.Y /= 2;
            Game1.spriteBatch.DrawString(Game1.scoreFont22, text, helpTextPos + new Vector2(50, 0) * Game1.Scaler1600,
                    new Color(60, 159, 222) * playinFader.Alpha * (0.5f + 0.5f * chooseFader.Alpha), 0, originPos, Game1.Scaler1600, SpriteEffects.None, 0);

            // Recomputed each frame so the vertical offset from Game1.offsetY is applied.
            startLeftPos = new Vector2(227, 289) * Game1.Scaler1600;
            startRightPos = new Vector2(651, 289) * Game1.Scaler1600;

            startLeftPos.Y += Game1.offsetY;
            startRightPos.Y += Game1.offsetY;
        }

        /// <summary>
        /// Re-syncs the resolution index with the stored width and height; other rows keep their
        /// current index.
        /// </summary>
        private void LoadParametrs()
        {
            switch (actionType)
            {
                case EkranMenu.ActionType.ResolutionMinus:
                    for (int a = 0; a < Resolutions.Count; a++)
                    {
                        if (Resolutions[a].X == Game1.SettingsWidth && Resolutions[a].Y == Game1.SettingsHeight)
                        {
                            choosed = a;
                            break;
                        }
                    }
                    break;

            }
        }
        private void SaveParametrs()
        {
            switch (actionType)
            {

            }
        }

        /// <summary>
        /// Starts the appear animation after a delay of miliseconds and rearms the one-shot entry
        /// effect.
        /// </summary>
        public override void PlayIn(float miliseconds)
        {
            aniPlayed = false;
            // Reloads the resolution index so a value changed elsewhere shows when the menu opens.
            LoadParametrs();

            // Each controls scale fader gets a random delay up to 500 ms and a random speed
            // between 0.0025 and 0.0075.
            if (actionType == EkranMenu.ActionType.ControlsMinus)
                for (int a = 0; a < 24; a++)
                {
                    fadersControlsScale[a].waitPause = Helper.Rand(0f, 500f);
                    fadersControlsScale[a].Start(0.005f * Helper.Rand(0.5f, 1.5f));
                }
            // playinFader is started after the base call and waits miliseconds before rising.
            base.PlayIn(miliseconds);
            playinFader.Start(0.005f);
            playinFader.waitPause = miliseconds;
        }

        /// <summary>
        /// Fades the row out over 350 ms after a delay of miliseconds; for the controls row the
        /// first 12 scale faders fade out with random delays.
        /// </summary>
        public override void PlayOut(float miliseconds)
        {
            if (actionType == EkranMenu.ActionType.ControlsMinus)
                for (int a = 0; a < 12; a++)
                {
                    fadersControlsScale[a].waitPause = Helper.Rand(0f, 500f);
                    fadersControlsScale[a].FadeOut(Helper.Rand(250f, 500f));
                }

            // Rearmed so the next play-in fires PlayEffects again.
            aniPlayed = false;
            base.PlayOut(miliseconds);
            playinFader.FadeOut(350);
            playinFader.waitPause = miliseconds;
        }

        public override void Choose()
        {
            if (!isChoosed)
        {}
        }

        /// <summary>
        /// Selecting the row quickly raises chooseFader; the isChoosed guard keeps a repeated call
        /// from restarting it.
        /// </summary>
        public override void AddChoose()
        {
            if (!isChoosed)
            {
                chooseFader.Start(0.02f);
                base.AddChoose();
            }
        }

        /// <summary>
        /// Deselecting fades the highlight over 100 ms, only if the row was selected.
        /// </summary>
        public override void AddUnChoose()
        {
            if (isChoosed)
            {
                chooseFader.FadeOut(100);
                base.AddUnChoose();
            }
        }

        public override void UnChoose()
        {
            if (isChoosed)
            {}
        }

        /// <summary>
        /// One step of the value: the plus arrow raises the left index, the minus arrow lowers its
        /// own, and at a limit only the refusal sound plays.
        /// </summary>
        public override void Click(float miliseconds)
        {
            if (right)
                choosed = left.choosed;
          
            // Clicks are ignored while the previous click's fader is non-zero, which limits how
            // fast repeated clicks register.
            if(clickFader.Alpha==0)
            {
                // The particle effect shows only when this arrow is visible, i.e. not at its
                // limit.
                if (avaliableAlpha2>0.5f)
                {
                    if (right)
                    {
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.EkranElectro, position + new Vector2(-135, -50) * Game1.Scaler1600 - new Vector2(0, Game1.offsetY), 5f, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    }
                    else
                    {
                        // The left arrow uses a different anchor offset and passes an extra 180f,
                        // turning the same effect to face the other way.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.EkranElectro, position + new Vector2(-100, -50) * Game1.Scaler1600 - new Vector2(0, Game1.offsetY), 5f, 180f, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    }
                }

                if (right)
                {
                    // Bounds check uses this instance's currentMax, so both halves of a pair must
                    // share the same list size.
                    if (left.choosed < currentMax)
                    {
                        left.choosed++;
                        clickFader.Start(0.02f, false);
                        base.Click(miliseconds);
                        if (Restartable) 
                            Game1.startScene.ekran.restartOptions = true;
                    }
                    else
                        PlaySoundClickNo();
                }
                else
                {
                    // Lowering stops at 0; e.g. from 3 one click gives 2, and at 0 the click only
                    // plays the refusal sound.
                    if (choosed > 0)
                    {
                        choosed--;
                        clickFader.Start(0.02f, false);
                        if (Restartable)
                            Game1.startScene.ekran.restartOptions = true;
                        base.Click(miliseconds);
                    }
                    else
                        PlaySoundClickNo();

                }
            }
            // Mirror after the change so the right arrow holds the new index before the next
            // Update.
            if (right)
                choosed = left.choosed;
        }
    }
}
