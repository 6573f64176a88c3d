/*
 * Runs an in-game pause overlay with three modes that share one selection index: a five-row main
 * menu, an options page of four sliders plus a back row, and a yes/no confirmation. Show must run
 * before Update or Draw2, because it creates the slider state, the faders and the options hit
 * boxes, pauses the post effects and starts a blur. Update compares this frame's keyboard, gamepad
 * and mouse state with the last frame's to detect presses, moves selectIndex and sets the public
 * result flags. GoHide and GoHideDark start fades that Update then completes. Draw2 only issues
 * sprite draws, so the caller's sprite batch must already be begun.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Player;
using GameTest.GameObject.Interface;

namespace GameTest
{
    /// <summary>
    /// selectIndex means a main-menu row (0 to 4) when options and yesNo are false, a slider row or
    /// the back row (0 to 4) when options is true, and row 3 (yes) or row 4 (no) when yesNo is
    /// true. Each handler below checks those two flags first.
    /// </summary>
    public class PauseScene : GameScene
    {
        /// <summary>
        /// Taken from the game's service container in the constructor; Draw2 draws through it
        /// without calling Begin.
        /// </summary>
        SpriteBatch spriteBatch=null;
        TextMenuComponent pausemenu;

        /// <summary>
        /// yesNo switches Update and Draw2 to the confirmation built by YesNo. isRestart is set by
        /// YesNo for row 1 and is cleared only in Show.
        /// </summary>
        public bool yesNo, isRestart;
        /// <summary>
        /// 重要切换
        /// </summary>
        public bool isShop, isMap, isExit,isResume;

        int choosed;
        /// <summary>
        /// Source region of the interface texture that is sampled to paint the full-screen dimming
        /// rectangle in Draw2.
        /// </summary>
        Rectangle white=new Rectangle(2000, 2000, 15, 15);
        /// <summary>
        /// Reads and writes the same storage as selectIndex; Update reads it in the confirm branch,
        /// so setting either one moves the highlight.
        /// </summary>
        public int SelectedPauseMenuIndex
        {
            get { return selectIndex; }
            set { selectIndex = value; }
        }

        /// <summary>
        /// Elapsed milliseconds of the most recent frame, passed to every fader and slider update.
        /// </summary>
        float miliseconds;
        public int selectIndex;
        /// <summary>
        /// Wrap bound for up and down navigation. Show and both mode switches keep it at 5, which
        /// covers the five menu rows and also the four sliders plus the back row.
        /// </summary>
        public int numberOfMenuLines;
        KeyboardState newKeyboardState, oldKeyboardState;
        GamePadState newGamepadState, oldGamepadState;
        MouseState newMouseState, oldMouseState;
        float timer;
        /// <summary>
        /// True while a fade-out started by GoHide or GoHideDark is running; Update finishes the
        /// hide once the main fader's alpha drops below 0.01.
        /// </summary>
        public bool hiddening;
        /// <summary>
        /// True while the options page is shown instead of the main menu.
        /// </summary>
        public bool options;
        Rectangle black;

        /// <summary>
        /// Ten background sprite regions with their screen positions and per-frame tints. Index 0
        /// is drawn beneath the page content, and indices 1 to 9 are drawn on top of it.
        /// </summary>
        Rectangle[] sources;
        Vector2[] offsets;
        Color[] colors;
        List<InterfaceItem> items = new List<InterfaceItem>();
        List<InterfaceItem> optionItems = new List<InterfaceItem>();
        Vector2 position;
        List<Fader> faders;
        /// <summary>
        /// red flashes on each selection change and tints sprite 2; green and blue pulse and tint
        /// sprites 3 and 4; fader drives the overall fade in and out; on fades the menu and
        /// confirmation text and sprites 6 to 9, and it finishes first when hiding.
        /// </summary>
        Fader red, green, blue, fader, on;
        Vector2 tmpY;
        Color fonColor = new Color(0x0F, 0x13, 0x1C);
        Rectangle fon;
        /// <summary>
        /// The five main-menu rows in the order resume, restart, shop, map, options; each item's
        /// list index equals the selectIndex that activates it.
        /// </summary>
        InterfaceItem resume, restart, restartShop, backToGlobal, exit, optionsI;


        /// <summary>
        /// Sprite regions for the row slabs and the selection frames: the normal set for main-menu
        /// and confirmation rows, the big set for slider rows, and the small set for the back row
        /// of the options page.
        /// </summary>
        Rectangle podlogka, bigPodlogka, smallPodlogka, select, bigSelect, smallSelect;
        Vector2 start, startBig, offsetPodlogka, offsetBigPodlogka, offsetBigSelect, smallOffssetSelect, podlogkaSmallP;
        Vector2 offsetSelect;
        /// <summary>
        /// Highlight line sprites for the main menu, two per row: row r uses indices 2r and 2r+1.
        /// </summary>
        Rectangle[] lLines;
        Vector2[] lLinesPos;
        /// <summary>
        /// Matching line sprites for the options page, laid out two per row in the same way.
        /// </summary>
        Rectangle[] oLines;
        Vector2[] oLinesPos;
        Vector2 backPos;
        /// <summary>
        /// Mouse hit boxes for the five main-menu rows; rows 3 and 4 are reused as the yes and no
        /// boxes of the confirmation.
        /// </summary>
        Rectangle[] mainInter;

        /// <summary>
        /// Motion blur alpha saved by Show and restored by GoHide, since the pause screen zeroes it
        /// while open.
        /// </summary>
        float alphaMotion;
        /// <summary>
        /// Staggered pulsing faders for the line sprites: mFaders serve the main menu and the
        /// confirmation, and oFaders serve the options page. Only the set for the current mode
        /// advances each frame.
        /// </summary>
        Fader[] mFaders;
        Fader[] oFaders;
        /// <summary>
        /// The four option sliders, which Show loads from music volume, effect volume, brightness
        /// and stick sensitivity; each holds a percent from 0 to 1.
        /// </summary>
        GameTest.GameObject.Interface.PolosaItem[] polosi;
        GameTest.GameObject.Interface.InterfaceItem back;
        /// <summary>
        /// Options hit boxes built in Show. optionsRect has one box per slider row plus the back
        /// row at index 4, and minusRect and plusRect are the decrease and increase buttons of each
        /// slider row.
        /// </summary>
        Rectangle[] optionsRect;
        Rectangle[] minusRect;
        Rectangle[] plusRect;

        /// <summary>
        /// Decides whether finishing the fade-out sets isResume: GoHide sets it true and GoHideDark
        /// sets it false.
        /// </summary>
        bool exitToScene;
        /// <summary>
        /// Lays everything out in 1600-unit coordinates, multiplied by Game1.Scaler1600 and offset
        /// from position.
        /// </summary>
        public PauseScene(Game game, SpriteFont normalFont, SpriteFont largeFont)
            : base(game)
        {
            
            sources = new Rectangle[10];
            offsets = new Vector2[10];
            colors = new Color[10];
            polosi = new PolosaItem[4];
            offsetSelect = new Vector2(-2f,-5) * Game1.Scaler1600;
            position = new Vector2(470, 200) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            // Sprites 81 to 90 of the interface enum form the frame. GetLastPlacement is read
            // right after each GetInterFace call to get that sprite's placement, and the same
            // pairing recurs for every sprite below.
            for (int i = 0; i < 10; i++)
            {
                sources[i] = GameTest.Utlities.BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(81 + i));
                offsets[i] = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
                colors[i] = Color.White;
            }
            fon=new Rectangle((int)(offsets[0].X+0*Game1.Scaler1600), (int)(offsets[0].Y + 0 * Game1.Scaler1600), (int)(552 * Game1.Scaler1600), (int)(285 * Game1.Scaler1600));
            // Sprite 1 is shifted one scaled unit to the right of its stored placement.
            offsets[1] += new Vector2(1,0) * Game1.Scaler1600;
            spriteBatch = (SpriteBatch)Game.Services.GetService(typeof(SpriteBatch));
            // Row spacing and the first row's origin in 1600 units. With tmpY adding 20, row k's
            // item sits at y = 98 + 43k + 20 before scaling, so the map row (k = 3) sits at 247.
            int offI = 43;
            int startX = 329;
            int startY = 98;
            tmpY = new Vector2(0, 20) * Game1.Scaler1600;
            resume = new InterfaceItem("返回游戏", position + new Vector2(startX, startY) * Game1.Scaler1600 + tmpY, 1* Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
            items.Add(resume);
            restart = new InterfaceItem("重新开始关卡", position + new Vector2(startX, startY + offI) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
            items.Add(restart);
            restartShop = new InterfaceItem("回到商店", position + new Vector2(startX, startY + offI*2) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
            items.Add(restartShop);
            backToGlobal = new InterfaceItem("回到地图", position + new Vector2(startX, startY + offI * 3) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
            items.Add(backToGlobal);
            optionsI = new InterfaceItem("选项", position + new Vector2(startX, startY+ offI *4) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
            items.Add(optionsI);
            // Five rows, matching items and mainInter.
            numberOfMenuLines = 5;
            // Resume starts highlighted; Draw2 resets every item's selected flag from selectIndex
            // each frame in any case.
            resume.selected = true;
            podlogka = GameTest.Utlities.BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menulPodlogka);
            start = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position + tmpY;
            select = GameTest.Utlities.BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuSelect);
            // Slab step of 43 units, the same as the item spacing, so slab i lines up with item i.
            offsetPodlogka =new Vector2(0, 43) * Game1.Scaler1600;

            bigPodlogka = GameTest.Utlities.BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOpodlogkaBig);
            startBig = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
            bigSelect = GameTest.Utlities.BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOBigSelect);
            smallSelect = GameTest.Utlities.BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOSmallSelect);
            smallPodlogka = GameTest.Utlities.BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOpodlogkaSmall);
            // Slider rows step 44 units instead of 43.
            offsetBigPodlogka = new Vector2(0,44)*Game1.Scaler1600;
            mainInter = new Rectangle[5];
            // FixRect1600 gives the scaled slab size, and each box is then moved to its row; for
            // example, row 2 sits at start.Y plus 86 scaled units.
            for (int i = 0; i < mainInter.Length; i++) 
            {
                mainInter[i] = GameTest.Utlities.Helper.FixRect1600(podlogka);
                mainInter[i].X = (int)(start.X + offsetPodlogka.X * i);
                mainInter[i].Y = (int)(start.Y + offsetPodlogka.Y * i);
            }
            lLines = new Rectangle[10];
            lLinesPos = new Vector2[10];
            // Sprites 91 to 100 of the interface enum, placed with the same tmpY shift as the
            // items.
            for (int i = 0; i < lLines.Length ; i++) 
            {
                lLines[i] = GameTest.Utlities.BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(91 + i));
                lLinesPos[i] = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position + tmpY;
            }
            // Rows 0 and 1 reuse the line art of rows 1 and 2, moved up one row step. The copies
            // must run in this order: slot 0 takes sprite 2 before slot 2 is overwritten with
            // sprite 4, and likewise for slots 1 and 3. Reversing them would give row 0 the art of
            // row 2, shifted up two steps.
            lLines[0] = lLines[2];
            lLinesPos[0] = lLinesPos[2] - offsetPodlogka;
            lLines[2] = lLines[4];
            lLinesPos[2] = lLinesPos[4] - offsetPodlogka;

            lLines[1] = lLines[3];
            lLinesPos[1] = lLinesPos[3] - offsetPodlogka;
            lLines[3] = lLines[5];
            lLinesPos[3] = lLinesPos[5] - offsetPodlogka;

            oLines = new Rectangle[10];
            oLinesPos = new Vector2[10];
            // Sprites 116 to 125 for the options page, placed without tmpY.
            for (int i = 0; i < oLines.Length; i++)
            {
                oLines[i] = GameTest.Utlities.BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(116+i));
                oLinesPos[i] = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
            }

            // Full-screen rectangle for the dimming layer.
            black = new Rectangle(0, 0, Game1.Width, Game1.Height);

            // Small scaled box that follows the cursor for hit tests against the row boxes.
            mouseRect = GameTest.Utlities.Helper.FixRect1600(new Rectangle(0, 0, 5, 5));

            // Origin of the back row's panel on the options page; the back label sits 83 by 20
            // units inside it.
            podlogkaSmallP = position + new Vector2(244, 290)*Game1.Scaler1600;
            back = new InterfaceItem("返回", podlogkaSmallP + new Vector2(83, 20) * Game1.Scaler1600, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
        }
        /// <summary>
        /// Runs each time the pause opens. It saves and zeroes the motion blur, clears all result
        /// flags and modes, recreates the sliders from the current settings, rebuilds the option
        /// hit boxes and the faders, pauses the post effects, starts a blur and stops the interface
        /// manager from updating.
        /// </summary>
        public override void Show()
        {
            alphaMotion = Game1.PostEffect.motionBlur.fader.Alpha;
            Game1.PostEffect.motionBlur.fader.Alpha = 0;
            AudioPlayer.AudioManager.Play("sfx_interface_menu_in_1");

            // Resets the delay that blocks Escape and Back for the first 100 ms.
            timer = 0;
            isRestart = isShop = isMap = isExit = yesNo =options = isResume = false;
            numberOfMenuLines = 5;

            optionsRect = new Rectangle[5];
            minusRect = new Rectangle[4];
            plusRect = new Rectangle[4];
            for (int i = 0; i < 4; i++) 
            {
                // Slider i uses sprite 105 + i and sits 44 units below the previous one.
                polosi[i] = new PolosaItem(position + new Vector2(210, 120) * Game1.Scaler1600 + offsetBigPodlogka * i, GameTest.Utlities.BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(105+i)),1.0f);
                
                // The hit box of slider row i starts 110 units right of and below position, plus
                // 44 units per row, so row 1 starts 154 units down.
                optionsRect[i].X = (int)(position.X + 110 * Game1.Scaler1600 + offsetBigPodlogka.X * i);
                optionsRect[i].Y = (int)(position.Y + 110 * Game1.Scaler1600 + offsetBigPodlogka.Y * i);
                optionsRect[i].Width = (int)(bigPodlogka.Width * Game1.Scaler1600);
                optionsRect[i].Height = (int)(bigPodlogka.Height * Game1.Scaler1600);

                // Decrease button: 25 by 25 units, at 87 and 12 inside the row.
                minusRect[i].X = (int)(optionsRect[i].X + 87 * Game1.Scaler1600);
                minusRect[i].Y = (int)(optionsRect[i].Y + 12 * Game1.Scaler1600);
                minusRect[i].Width = (int)((75 - 50) * Game1.Scaler1600);
                minusRect[i].Height = (int)((37 - 12) * Game1.Scaler1600);

                // Increase button: 25 by 25 units, at 330 and 10 inside the row.
                plusRect[i].X = (int)(optionsRect[i].X + 330 * Game1.Scaler1600);
                plusRect[i].Y = (int)(optionsRect[i].Y + 10 * Game1.Scaler1600);
                plusRect[i].Width = (int)((330 + 25 - 330) * Game1.Scaler1600);
                plusRect[i].Height = (int)((35 - 10) * Game1.Scaler1600);
            }
             // Index 4 is the back panel, so the optionsRect entries line up with selectIndex 0 to
             // 4 on the options page.
             optionsRect[4].X = (int)(podlogkaSmallP.X + 0 * Game1.Scaler1600);
             optionsRect[4].Y = (int)(podlogkaSmallP.Y + 0 * Game1.Scaler1600);
             optionsRect[4].Width = (int)(smallPodlogka.Width* Game1.Scaler1600);
             optionsRect[4].Height = (int)(smallPodlogka.Height * Game1.Scaler1600);


            // Settings on a 0 to 10 scale become a percent by dividing by 10, so a music volume of
            // 7 gives 0.7. Brightness is read directly as a fraction.
            polosi[0].percent = Game1.MusicVolume/10.0f;
            polosi[1].percent = Game1.EffectVolume / 10.0f;
            polosi[2].percent = Game1.PostEffect.GetBright();
            polosi[3].percent = Game1.StickSens/10.0f;

            faders = new List<Fader>();
            mFaders = new Fader[12];
            oFaders = new Fader[10];
            // Each line fader pulses after its own delay of 250 ms times its index, so the
            // highlight lines ripple rather than pulse together.
            for (int i = 0; i < mFaders.Length; i++) 
            {
                mFaders[i] = new Fader();
                mFaders[i].Start(0.004f, true,0.0f, 1000f, 0.5f, 1f);
                mFaders[i].waitPause = 250 * i;
                mFaders[i].Alpha = 0.5f;
            }
            for (int i = 0; i < oFaders.Length; i++)
            {
                oFaders[i] = new Fader();
                oFaders[i].Start(0.005f, true,0.0f, 1400f, 0.5f, 1f);
                oFaders[i].waitPause = 250 * i;
                oFaders[i].Alpha = 0.5f;
            }
            // red is not started here, so it holds 0.3 until the first selection change restarts
            // it.
            red = new Fader();
            red.Alpha=0.3f;
            faders.Add(red);
            green = new Fader();
            green.Start(0.002f, true,0.0f, 0, 0.4f, 0.85f);
            green.waitPause = 250;
            green.Alpha = 1f;
            faders.Add(green);
            blue = new Fader();
            blue.Start(0.001f, true, 0.0f, 0, 0.25f, 1f);
            blue.waitPause = 250;
            faders.Add(blue);
            // The main fade-in. Its alpha scales every tint in Draw2 and decides when a hide
            // finishes.
            fader = new Fader();
            fader.Start(0.006f);
            faders.Add(fader);
            on= new Fader();
            on.Start(0.006f);
            on.waitPause = 250;
            faders.Add(on);
            isDrawable = true;
            // Pausing the post effects and disabling the interface manager are undone by
            // InstantHide, or by Update when a fade-out completes.
            Game1.PostEffect.Pause();
           
            Game1.PostEffect.blur = new GameTest.PostEfectSystem.PostEffects.Blur(Game1.PostEffect);
            Game1.PostEffect.blur.FadeInFadeOut(0.2f, 8f, 9999999f, 0.1f);
            Game1.interFaceManager.isUpdatable = false;
            base.Show();
        }
        /// <summary>
        /// Closes at once without a fade: the main fader and the blur drop to zero, the noise is
        /// removed, the post effects resume, the interface manager updates again and drawing stops.
        /// It sets no result flag.
        /// </summary>
        public void InstantHide()
        {
            AudioPlayer.AudioManager.Play("sfx_interface_menu_out");
            fader.FadeOut(0);
            Game1.PostEffect.blur.FadeOut(0);
            Game1.PostEffect.pauseNoise.Out(0);
            hiddening = false;
            Game1.PostEffect.Unpause();
            Game1.interFaceManager.isUpdatable = true;
            isDrawable = false;
            base.Hide();
        }
        /// <summary>
        /// Starts the fade-out back to the game. The text fades faster than the overall fader,
        /// which also waits before fading, while the blur and the noise ease out. Update notices
        /// the finished fade, hides the scene and sets isResume because exitToScene is true.
        /// </summary>
        public void GoHide()
        {
            AudioPlayer.AudioManager.Play("sfx_interface_menu_out");
            // The motion blur is restored here, at the start of the fade rather than when it ends.
            Game1.PostEffect.motionBlur.fader.Alpha = alphaMotion;
            exitToScene = true;
            on.FadeOut(100);
            fader.FadeOut(300);
            fader.waitPause = 100;
            hiddening = true;
            Game1.PostEffect.blur.FadeOut(0.4f);
            Game1.PostEffect.pauseNoise.Out(0.44f);
        }
        /// <summary>
        /// Fade-out used when leaving for the shop or the map. The overall fade is slower than
        /// GoHide's, the full-screen darkening starts from zero, and exitToScene is false so
        /// isResume stays false. It plays no sound.
        /// </summary>
        public void GoHideDark()
        {
            exitToScene = false;
            on.FadeOut(100);
            fader.FadeOut(1000);
            fader.waitPause = 100;
            hiddening = true;
            Game1.PostEffect.blur.FadeOut(0.4f);
            Game1.PostEffect.pauseNoise.Out(0.44f);

            Game1.PostEffect.allDark.Alpha = 0;
            Game1.PostEffect.allDark.Start(0.001f, false, 200);
        }
        /// <summary>
        /// Confirmation rows: a title at row 2, yes at row 3 and no at row 4, so a list index plus
        /// 2 gives the row.
        /// </summary>
        List<InterfaceItem> yesNoItems;
        /// <summary>
        /// Main-menu row that opened the confirmation. Update reads it when yes is chosen, because
        /// selectIndex has moved to the yes or no row by then.
        /// </summary>
        int Where;
        /// <summary>
        /// Opens the confirmation for the current row. Row 1 (restart) sets isRestart at once and
        /// returns without entering confirmation mode. Rows 2, 3 and 5 get a title, a yes and a no,
        /// and then yesNo turns on.
        /// </summary>
        public void YesNo()
        {
            yesNoItems = new List<InterfaceItem>();
            int offI = 43;
            Where = selectIndex;
            switch (selectIndex) 
            {
                case 1:
                    isRestart = true;
                    break;
                case 2:
                    tempItem = new InterfaceItem("返回商店", position + new Vector2(336, 98 + offI * 2)*Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
                    yesNoItems.Add(tempItem);
                    break;
                case 3:
                    tempItem = new InterfaceItem("返回地图", position + new Vector2(336, 98 + offI * 2) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
                    yesNoItems.Add(tempItem);
                    break;
                case 5:
                    tempItem = new InterfaceItem("前往主菜单", position + new Vector2(336, 98 + offI * 2) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
                    yesNoItems.Add(tempItem);
                    break;
            }
            switch (selectIndex)
            {
                case 1: return;
                default:
                    tempItem = new InterfaceItem("是", position + new Vector2(328, 98 + offI * 3) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
                    yesNoItems.Add(tempItem);
                    tempItem = new InterfaceItem("否", position + new Vector2(328, 98 + offI * 4) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f);
                    yesNoItems.Add(tempItem);
                    break;
            }
            yesNo = true;
            // Starts on no, so a hasty confirm press cancels.
            selectIndex = 4;
        }
        Rectangle mouseRect;
        public bool selected;
        InterfaceItem tempItem;
        /// <summary>
        /// Each frame this updates the sliders, reads input, handles Escape or Back, maps the
        /// cursor to a row, reads navigation and confirm presses, applies them for the current
        /// mode, adjusts the sliders, stores this frame's input as the previous input, advances the
        /// faders and finishes a pending hide.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            for (int i = 0; i < 4; i++) 
            {
                // Sliders advance by the previous frame's elapsed time, because miliseconds is
                // refreshed just below.
                polosi[i].Update(miliseconds);
            }
           
            miliseconds = gameTime.ElapsedGameTime.Milliseconds;
            timer += miliseconds;


            newKeyboardState = Keyboard.GetState();
            newGamepadState = GamePad.GetState(PlayerIndex.One);
            newMouseState = Mouse.GetState();
            bool lButton = false, rButton = false;
            selected = false;
            // Escape and Back are ignored until 100 ms after Show, so a press within that window
            // cannot close the pause.
            if (timer > 100)
            {
                if ((newKeyboardState.IsKeyDown(Keys.Escape) && oldKeyboardState.IsKeyUp(Keys.Escape))
                    || ((newGamepadState.IsConnected && newGamepadState.Buttons.Back == ButtonState.Pressed &&
                    oldGamepadState.Buttons.Back == ButtonState.Released)))
                {
                    // Escape steps back one level. From options it returns to the main menu and
                    // saves the settings, from the confirmation it returns to the main menu, and
                    // only from the main menu does it close the pause.
                    if (options)
                    {
                        AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                        options = false;
                        selectIndex = 0;
                        GameTest.SaveLoad.SaveSettings();
                    }
                    else if (yesNo)
                    {
                        AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                        yesNo = false;
                        selectIndex = 0;
                    }
                    else if (!options && !yesNo)
                    {
                        GoHide();
                    }
                }
            }
            // find marks a new left click. find2 stays true only when the cursor has moved since
            // the last frame, so a still cursor over a row does not pull the selection back after
            // keyboard navigation.
            bool find = false, find2 = true;
            if (newMouseState.LeftButton == ButtonState.Pressed && oldMouseState.LeftButton == ButtonState.Released)
                find = true;
            if (mouseRect.X == newMouseState.X && mouseRect.Y == newMouseState.Y)
                find2 = false;
            // The box is moved after the comparison, so the next frame compares against this
            // position.
            mouseRect.X = newMouseState.X;
            mouseRect.Y = newMouseState.Y;

            if (!options && !yesNo)
            {
                for (int i = 0; i < mainInter.Length; i++)
                {
                    if (mouseRect.Intersects(mainInter[i]))
                    {
                        // Levels 0 and 1000 have no shop row, so its box is skipped; Draw2 and the
                        // up and down keys skip it in the same way.
                        if ((GameTest.GameObject.Player.PlayerVariables.currentLvl == 0 || GameTest.GameObject.Player.PlayerVariables.currentLvl == 1000)&&i==2)
                             continue;
                        // A click confirms whichever row the cursor is over, through the same
                        // branch as Enter.
                        if (find)
                            selected = true;
                        if (find2)
                        {
                            if (selectIndex != i)
                            {
                                AudioPlayer.AudioManager.Play("sfx_interface_select_2");
                            }
                            selectIndex = i;
                            // red restarts on every frame in which the cursor moves over a row,
                            // even the row that is already selected.
                            red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
                        }
                    }
                }
            }
            else if (!options)
            {
                // Confirmation mode hit-tests only rows 3 and 4, the yes and no rows.
                for (int i = 3; i < 5; i++)
                {
                    if (mouseRect.Intersects(mainInter[i]))
                    {
                        if (find)
                            selected = true;
                        if (find2)
                        {
                            if (selectIndex != i)
                            {
                                AudioPlayer.AudioManager.Play("sfx_interface_select_2");
                            }
                            red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
                            selectIndex = i;
                        }
                    }
                }
            }
            else
            {
                // Options mode hit-tests the four slider rows and the back row. Clicking a
                // slider's minus or plus box sets the same flags as the Left and Right keys.
                for (int i = 0; i < optionsRect.Length; i++) 
                {
                    if (mouseRect.Intersects(optionsRect[i]))
                    {
                        if (find)
                            selected = true;
                        if (find2)
                        {
                            if (selectIndex != i)
                            {
                                AudioPlayer.AudioManager.Play("sfx_interface_select_2");
                            }
                            selectIndex = i;
                            red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
                        }
                    }
                    if (i != 4)
                    {
                        if (mouseRect.Intersects(minusRect[i]))
                        {
                            // rButton means decrease and lButton means increase, matching the Left
                            // and Right keys below.
                            if (find)
                                rButton = true;
                        }
                        if (mouseRect.Intersects(plusRect[i]))
                        {
                            if (find)
                                lButton = true;
                        }
                    }
                }
            }


            #region
            bool up, down;
            // When stickBools 0 to 3 are set, they count as up, increase, down and decrease.
            // Otherwise a key or D-pad press counts only on the frame it goes down.
            if (Game1.stickBools[0])
                up = true;
            else
            up = newKeyboardState.IsKeyDown(Keys.Up) && oldKeyboardState.IsKeyUp(Keys.Up) ||
                (newGamepadState.IsConnected && newGamepadState.DPad.Up == ButtonState.Pressed &&
                oldGamepadState.DPad.Up == ButtonState.Released);
            if (Game1.stickBools[2])
                down = true;
            else
            down = newKeyboardState.IsKeyDown(Keys.Down) && oldKeyboardState.IsKeyUp(Keys.Down) ||
                (newGamepadState.IsConnected && newGamepadState.DPad.Down == ButtonState.Pressed &&
                oldGamepadState.DPad.Down == ButtonState.Released);

            if (Game1.stickBools[1])
                lButton = true;
            if(!lButton)
                lButton = newKeyboardState.IsKeyDown(Keys.Right) && oldKeyboardState.IsKeyUp(Keys.Right) ||
                (newGamepadState.IsConnected && newGamepadState.DPad.Right == ButtonState.Pressed &&
                oldGamepadState.DPad.Right == ButtonState.Released);
            if (Game1.stickBools[3])
                rButton = true;
            if (!rButton)
                rButton = newKeyboardState.IsKeyDown(Keys.Left) && oldKeyboardState.IsKeyUp(Keys.Left) ||
                (newGamepadState.IsConnected && newGamepadState.DPad.Left == ButtonState.Pressed &&
                oldGamepadState.DPad.Left == ButtonState.Released);
            // Confirm comes from a click on a row, or from a new Enter, Space or A press.
            if (selected || ((newKeyboardState.IsKeyDown(Keys.Enter) && oldKeyboardState.IsKeyUp(Keys.Enter))
                || (newKeyboardState.IsKeyDown(Keys.Space) && oldKeyboardState.IsKeyUp(Keys.Space)) ||
                (newGamepadState.IsConnected && newGamepadState.Buttons.A == ButtonState.Pressed &&
                oldGamepadState.Buttons.A == ButtonState.Released)))
            {
                if (options)
                {
                    // On the options page only the back row reacts, because the sliders change
                    // with left and right instead. Leaving the page saves the settings.
                    if (SelectedPauseMenuIndex == 4)
                    {
                        AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                        selectIndex = 0;
                        options = false;
                        numberOfMenuLines = 5;
                        GameTest.SaveLoad.SaveSettings();
                    }
                }
                else if (!options && !yesNo)
                {
                    if (SelectedPauseMenuIndex == 4)
                    {
                        AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                        options = true;
                        numberOfMenuLines = 5;
                        selectIndex = 0;
                    }
                    else if (SelectedPauseMenuIndex == 0)
                    {
                        GoHide();
                    }
                    else if (selectIndex == 1 || selectIndex== 2 || selectIndex== 3 || selectIndex == 5)
                    {
                            AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                            YesNo();
                        
                    }
                }
                else if (yesNo)
                {
                    // No returns to the main menu with resume selected.
                    if (selectIndex == 4)
                    {
                        selectIndex = 0;
                        yesNo = false;
                        AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                    }
                    else if (selectIndex == 3)
                    {
                        AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                        // Where decides the action. Shop and map set their flag and start the dark
                        // fade-out, while exit only sets its flag and leaves the scene showing.
                        switch (Where)
                        {
                            case 1:
                                isRestart = true;
                                break;
                            case 2:
                                isShop = true;
                                GoHideDark();
                                break;
                            case 3:
                                isMap = true;
                                GoHideDark();
                                break;
                            case 5:
                                isExit = true;
                                break;
                        }
                    }
                }
            }
            // Down wraps from the last row to 0, so on the main menu 4 goes to 0. In confirmation
            // mode the wrapped value is pulled back into 3 to 4 at the end of Update, so down from
            // no lands on yes.
            if (down == true)
            {
                AudioPlayer.AudioManager.Play("sfx_interface_select_2");
                selectIndex++;
                if (selectIndex == numberOfMenuLines)
                    selectIndex = 0;

                // Without a shop row, landing on row 2 jumps past it in the direction of travel:
                // down goes to 3 and up goes to 1.
                if (GameTest.GameObject.Player.PlayerVariables.currentLvl == 0 || GameTest.GameObject.Player.PlayerVariables.currentLvl == 1000)
                { if(!options)
                        if (selectIndex == 2)
                            selectIndex = 3;
                }
                red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
            }
            if (up == true)
            {
                AudioPlayer.AudioManager.Play("sfx_interface_select_2");
                selectIndex--;
                // Up from row 0 wraps to the last row, 4.
                if (selectIndex == -1)
                    selectIndex = numberOfMenuLines - 1;
                if (GameTest.GameObject.Player.PlayerVariables.currentLvl == 0 || GameTest.GameObject.Player.PlayerVariables.currentLvl == 1000)
                { if (!options)
                        if (selectIndex == 2)
                            selectIndex = 1;
                }
                red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
            }

            // Each adjustment moves the selected slider by 0.1 within 0 to 1. All four settings
            // are then written back every frame while options are open: the volumes and the
            // sensitivity as percent times 10, truncated, so 0.6 gives 6, and brightness as the
            // raw percent. Vibration follows the sensitivity slider.
            if (options)
            {
                float change = 0;
                if (selectIndex != 4)
                {
                    // The percent checks skip a step at either end, so no click sound plays once a
                    // limit is reached.
                    if (lButton && polosi[selectIndex].percent < 1.0f)
                    {
                        change = 0.1f;
                        polosi[selectIndex].Action1();
                        AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                    }
                    if (rButton && polosi[selectIndex].percent > 0.0f)
                    {
                        polosi[selectIndex].Action2();
                        change = -0.1f;
                        AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
                    }
                    polosi[selectIndex].percent += change;
                    polosi[selectIndex].percent = MathHelper.Clamp(polosi[selectIndex].percent, 0.0f, 1.0f);
                    Game1.MusicVolume = (int)(10 * polosi[0].percent);
                    Game1.EffectVolume = (int)(10 * polosi[1].percent);
                    AudioPlayer.AudioManager.SoundVolumeChange();
                    Game1.PostEffect.SetBrightnees(polosi[2].percent);
                    Game1.StickSens = (int)(10 * polosi[3].percent);
                    Game1.VibrationVolume = polosi[3].percent;
                }
            }
            #endregion

            // The states are saved only now, so every check above compares against the last frame.
            oldKeyboardState = newKeyboardState;
            oldGamepadState = newGamepadState;
            oldMouseState = newMouseState;
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            // The menu text fades with on, so it disappears first when hiding.
            for (int i = 0; i < items.Count; i++)
                items[i].alpha = on.Alpha;

            if (yesNo)
            {
                for (int i = 0; i < yesNoItems.Count; i++)
                {
                    yesNoItems[i].alpha = on.Alpha;
                   
                }
            }
            // Only the fader set for the visible page advances; confirmation mode uses mFaders.
            if(!options)
                for (int i = 0; i < mFaders.Length; i++) 
                {
                    mFaders[i].Update(miliseconds);
                    
                }
            else
                for (int i = 0; i < oFaders.Length; i++)
                {
                    oFaders[i].Update(miliseconds);
                }

            // Completes a hide. Once the overall fade is near zero, the scene hides, the post
            // effects resume, the interface manager restarts and drawing stops. Only the GoHide
            // path also reports isResume.
            if (hiddening && fader.Alpha < 0.01f)
            {
                hiddening = false;
                Hide();
                Game1.PostEffect.Unpause();
                Game1.interFaceManager.isUpdatable = true;
                isDrawable = false;
                if (exitToScene)
                    isResume = true;
            }
            if (yesNo)
            {
                // Keeps the confirmation selection on yes or no, whatever navigation or hover did
                // this frame.
                selectIndex = MathHelper.Clamp(selectIndex, 3, 4);
            }
            base.Update(gameTime);
        }
        bool isDrawable;
        /// <summary>
        /// If the scene is showing, draws a dim layer, the background sprite, the page for the
        /// current mode, and then sprites 1 to 9 on top. All tints are recomputed here from the
        /// faders, so the picture follows the last Update.
        /// </summary>
        public void Draw2()
        {
            if (isDrawable)
            {
                // Dim layer at 15 percent black, faded with the overall fader.
                spriteBatch.Draw(Game1.inGameInterfaceTexture, black, white, Color.Black * 0.15f * fader.Alpha);
                for (int i = 0; i < sources.Length; i++) 
                {
                    // Tints start from white scaled by the overall fade. Sprites 6 to 9 also
                    // follow on, and sprites 2 to 4 are multiplied by red, green and blue, so with
                    // fader at 1 and red at 0.3 sprite 2 draws at 0.3.
                    colors[i] = Color.White * fader.Alpha;
                }
                for (int i = 6; i < 10; i++) 
                {
                    colors[i] *= on.Alpha;
                }
                colors[2] *= red.Alpha;
                colors[3] *= green.Alpha;
                colors[4] *= blue.Alpha;
                spriteBatch.Draw(Game1.inGameInterfaceTexture, offsets[0], sources[0],
                          colors[0], 0,
                           Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                if(!options&&!yesNo)
                {
                    for (int i = 0; i < lLines.Length; i++) 
                    {
                        if(selectIndex*2 == i || (selectIndex * 2 == i-1))
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, lLinesPos[i], lLines[i],
                          colors[7]*(mFaders[i].Alpha*2), 0,
                           Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        else
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, lLinesPos[i], lLines[i],
                          colors[7] * (0.5f * mFaders[i].Alpha), 0,
                           Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    for (int i = 0; i < items.Count; i++)
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, start + offsetPodlogka * i, podlogka,
                           colors[7], 0,
                           Vector2.Zero,Game1.Scaler1600*1.01f, SpriteEffects.None, 0);
                    // Every row's selected flag is reset from selectIndex, and the shop row is not
                    // drawn on levels 0 and 1000.
                    for (int i = 0; i < items.Count; i++)
                    {
                       
                            items[i].selected = false;
                            if (selectIndex == i)
                                items[i].selected = true;
                            if(i !=2 || (GameTest.GameObject.Player.PlayerVariables.currentLvl!=0 &&  GameTest.GameObject.Player.PlayerVariables.currentLvl != 1000))
                                items[i].Draw();
                    }
                    // The selection frame moves down one row step per index.
                    spriteBatch.Draw(Game1.inGameInterfaceTexture, offsetSelect+ (offsetPodlogka * selectIndex )+ start, select,
                          colors[7], 0,
                           Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                }
                else if (!yesNo)
                {
                    for (int i = 0; i < oLines.Length; i++)
                    {
                        if (selectIndex * 2 == i || (selectIndex * 2 == i - 1))
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, oLinesPos[i], oLines[i],
                              colors[7] * (oFaders[i].Alpha * 2), 0,
                               Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        else
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, oLinesPos[i], oLines[i],
                          colors[7] * (0.3f * oFaders[i].Alpha), 0,
                           Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        // Slider slabs are drawn in plain white, so they do not follow the fade
                        // tints.
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, startBig + offsetBigPodlogka * i, bigPodlogka,
                           Color.White, 0,
                           Vector2.Zero, Game1.Scaler1600 * 1.01f, SpriteEffects.None, 0);
                    }
                    spriteBatch.Draw(Game1.inGameInterfaceTexture, podlogkaSmallP, smallPodlogka,
                           Color.White, 0,
                           Vector2.Zero, Game1.Scaler1600 * 1.01f, SpriteEffects.None, 0);
                    // On a slider row the big frame sits on that row. On the back row the small
                    // frame covers the back panel and the back label is highlighted.
                    if (selectIndex != 4)
                    {
                        back.selected = false;
                        back.Draw();
                        
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, offsetBigSelect + (offsetBigPodlogka * selectIndex) + startBig, bigSelect,
                           colors[7], 0,
                           Vector2.Zero, Game1.Scaler1600*1.01f, SpriteEffects.None, 0);
                    }
                    else
                    {
                        back.selected = true;
                        back.Draw();
                        spriteBatch.Draw(Game1.inGameInterfaceTexture,podlogkaSmallP , smallSelect,
                           colors[7], 0,
                           Vector2.Zero, Game1.Scaler1600*1f, SpriteEffects.None, 0);
                    }
                    for(int i=0; i<4;i++)
                        polosi[i].Draw();
                    
                }
                else if (yesNo)
                {
                    // The confirmation draws only the line pairs of rows 2 to 4, indices 4 to 9,
                    // dimmer than the main menu at 0.3.
                    for (int i = 4; i < oLines.Length; i++)
                    {
                        if (selectIndex * 2 == i || (selectIndex * 2 == i - 1))
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, lLinesPos[i], lLines[i],
                              colors[7] * (mFaders[i].Alpha * 2), 0,
                               Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        else
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, lLinesPos[i], lLines[i],
                          colors[7] * (0.3f * mFaders[i].Alpha), 0,
                           Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    for (int i =2; i < 5; i++)
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, start + offsetPodlogka * i, podlogka,
                           colors[7], 0,
                           Vector2.Zero, Game1.Scaler1600 * 1.01f, SpriteEffects.None, 0);
                    // The title always shows highlighted, and yes or no is highlighted by
                    // selectIndex 3 or 4. This relies on YesNo having created all three items,
                    // which holds whenever yesNo is true.
                    yesNoItems[0].selected = true;

                    if (selectIndex == 3)
                    {
                        yesNoItems[1].selected = true;
                        yesNoItems[2].selected = false;
                    }
                    else
                    {
                        yesNoItems[1].selected = false;
                        yesNoItems[2].selected = true;
                    }
                    for (int i = 0; i < yesNoItems.Count; i++)
                    {
                        yesNoItems[i].Draw();
                    }
                    spriteBatch.Draw(Game1.inGameInterfaceTexture, offsetSelect + (offsetPodlogka * selectIndex) + start, select,
                          colors[7], 0,
                           Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                }
                // Sprites 1 to 9 are drawn last, over the page content.
                for (int i = 1; i < sources.Length; i++)
                {
                    spriteBatch.Draw(Game1.inGameInterfaceTexture, offsets[i], sources[i],
                          colors[i], 0,
                           Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                }
                
            }
        }
    }
}
