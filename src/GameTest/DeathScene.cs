/*
 * Shows a game-over menu over the paused game, offering restart level, back to shop and back to
 * map, with a Yes/No confirmation step and a panel of four settings sliders. Show resets the
 * outcome flags, builds slider hit areas and faders, and pauses and blurs the scene. Update reads
 * keyboard, gamepad and mouse each frame, moves selectIndex and sets the public flags isRestart,
 * isShop, isMap, isExit or isResume for other code to read. Draw2 renders whichever mode is
 * active. All three modes share selectIndex: 0–2 in the main list, 3 or 4 for Yes or No while
 * yesNo is set, and 0–4 in options, where 4 is Back. Hide or GoHideDark starts a fade, and Update
 * finishes the hide once the main fader drops below 0.01.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest;
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.GameObject.Player;
using GameTest.AudioPlayer;

namespace GameTest
{
    /// <summary>
    /// Calls base.Show at the end of Show, but base.Hide only from Update once the fade-out has
    /// finished, so the menu keeps drawing while it fades.
    /// </summary>
    public class DeathScene : GameScene
    {
        #region GameCode

        /// <summary>
        /// Taken from the game services in the constructor. Draw2 only calls Draw on it, so the
        /// caller must already have begun the batch.
        /// </summary>
        SpriteBatch spriteBatch = null;

        TextMenuComponent pausemenu;

        int choosed = 0; //Индекс активного пункта меню (среди доступных)

        Rectangle[] sources;
        Vector2[] offsets;
        Color[] colors;

        Vector2 position;

        /// <summary>
        /// Source region in the interface texture that Draw2 stretches over the whole screen for
        /// the dark overlay.
        /// </summary>
        Rectangle white = new Rectangle(2000, 2000, 15, 15);

        /// <summary>
        /// Every fader in this list advances once per Update. fader drives the overall fade, on
        /// drives item text and colors 6–9, and red is restarted whenever the selection moves.
        /// </summary>
        List<Fader> faders;
        Fader red, green, blue, fader, on;

        Rectangle fon;

        InterfaceItem resume;
        InterfaceItem restart;
        InterfaceItem restartShop;
        InterfaceItem backToGlobal;
        InterfaceItem exit;
        InterfaceItem optionsI;

        /// <summary>
        /// Backing plates and selection frames. The main and confirmation rows use podlogka and
        /// select, stepped by offsetPodlogka. Options rows use bigPodlogka and bigSelect, stepped
        /// by offsetBigPodlogka, and the Back row uses smallPodlogka and smallSelect.
        /// </summary>
        Rectangle podlogka;
        Rectangle bigPodlogka;
        Rectangle smallPodlogka;
        Rectangle select;
        Rectangle bigSelect;
        Rectangle smallSelect;
        Vector2 start;
        Vector2 startBig;
        Vector2 offsetPodlogka;
        Vector2 offsetBigPodlogka;
        Vector2 offsetBigSelect;
        Vector2 smallOffssetSelect;
        Vector2 podlogkaSmallP;
        Vector2 offsetSelect;

        /// <summary>
        /// Decorative lines, drawn two per row. lLines belong to the main and confirmation views,
        /// and oLines belong to the options view.
        /// </summary>
        Rectangle[] lLines;
        Vector2[] lLinesPos;

        Rectangle[] oLines;
        Vector2[] oLinesPos;

        /// <summary>
        /// Holds restart, shop and map in that order, so a list index equals the selectIndex of the
        /// row it draws on.
        /// </summary>
        List<InterfaceItem> items = new List<InterfaceItem>(); //Массив пунктов меню
        List<InterfaceItem> optionItems = new List<InterfaceItem>(); //Массив пунктов меню
        Vector2 backPos;

        /// <summary>
        /// Mouse hit rectangles for the main and confirmation rows, one podlogka tall each, stacked
        /// from start.
        /// </summary>
        Rectangle[] mainInter;

        /// <summary>
        /// mFaders animate lLines and oFaders animate oLines. Update advances only the set that
        /// belongs to the current mode.
        /// </summary>
        Fader[] mFaders, oFaders;

        /// <summary>
        /// Four sliders in row order: music volume, effect volume, brightness and stick
        /// sensitivity. Each percent runs from 0 to 1.
        /// </summary>
        PolosaItem[] polosi;

        InterfaceItem back;

        /// <summary>
        /// Hit areas for the options view. Indexes 0–3 are slider rows and index 4 is the Back
        /// plate. minusRect and plusRect are the small buttons on the slider rows.
        /// </summary>
        Rectangle[] optionsRect;
        Rectangle[] minusRect;//4
        Rectangle[] plusRect;//4

        /// <summary>
        /// Same storage as selectIndex, exposed under a second name.
        /// </summary>
        public int SelectedPauseMenuIndex
        {
            get { return selectIndex; }
            set { selectIndex = value; }
        }

        /// <summary>
        /// True while the Yes/No confirmation is shown. While it is set, Update clamps selectIndex
        /// to 3 (Yes) or 4 (No).
        /// </summary>
        public bool yesNo = false; //Сокрытие паузы

        Rectangle fonRect;
        Vector2 fonPos;
        Vector2 fonScale;
        Vector2 fonPos2;
        Vector2 fonScale2;

        Color fonColor = new Color(15, 19, 28);

        /// <summary>
        /// Outcome flags. Show clears them, Update sets them, and other code reads them to decide
        /// what happens after the menu.
        /// </summary>
        public bool isRestart = false;
        public bool isShop = false;
        public bool isMap = false;
        public bool isExit = false;
        public bool isResume = false;

        /// <summary>
        /// Moves the main rows 130 reference pixels below the title block.
        /// </summary>
        Vector2 tmpY;

        /// <summary>
        /// Captured from the motion-blur fader in Show before that alpha is zeroed.
        /// </summary>
        float alphaMotion;

        bool exitToScene;

        /// <summary>
        /// Every offset is a reference-pixel value multiplied by Game1.Scaler1600 and added to
        /// position, so the whole panel scales as one block. It is then shifted down by
        /// Game1.offsetY.
        /// </summary>
        public DeathScene(Game game, SpriteFont normalFont, SpriteFont largeFont)
            : base(game)
        {
            sources = new Rectangle[10];
            offsets = new Vector2[10];
            colors = new Color[10];

            polosi = new PolosaItem[4];

            // Nudges the selection frame up and left of its plate so the frame surrounds it.
            offsetSelect = new Vector2(-2, -5) * Game1.Scaler1600;

            position = new Vector2(470, 200) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            // Each placement is read straight after its GetInterFace call and combined with
            // position. This gives screen positions for the two header pieces.
            for (int i = 0; i < 2; i++)
            {
                sources[i] = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(81 + i));
                offsets[i] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
                colors[i] = Color.White;
            }
            // Replaces the region fetched for slot 0 but keeps the placement computed for it,
            // shifted right by 21 reference pixels.
            sources[0] = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.gameOverMenu);
            offsets[0] += new Vector2(21, 0) * Game1.Scaler1600;

            fonRect = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.fonEkran);

            // Two stretched background rectangles behind the title. Each starts from the title
            // position, and Draw2 scales them by fonScale and fonScale2.
            fonPos = offsets[0] + new Vector2(19.3f, 105) * Game1.Scaler1600;
            fonScale = new Vector2(11.3f, 5) * Game1.Scaler1600;
            fonPos2 = offsets[0] + new Vector2(20, 60) * Game1.Scaler1600;
            fonScale2 = new Vector2(10.8f, 0.9f) * Game1.Scaler1600;

            fon = new Rectangle((int)(offsets[0].X + 0 * Game1.Scaler1600), (int)(offsets[0].Y + 0 * Game1.Scaler1600), (int)(552 * Game1.Scaler1600), (int)(285 * Game1.Scaler1600));

            offsets[1] += new Vector2(1, 0) * Game1.Scaler1600;

            // Cast directly, so construction requires a SpriteBatch to be registered in the game
            // services.
            spriteBatch = (SpriteBatch)base.Game.Services.GetService(typeof(SpriteBatch));

            // sY is the y of the first row and sX the 43-pixel row step, so the rows sit at 98,
            // 141 and 184. sX2 is the x of the text column.
            int sX = 43,
                sX2 = 329,
                sY = 98;

            tmpY = new Vector2(0, 130) * Game1.Scaler1600;

            restart = new InterfaceItem("Restart Level", position + new Vector2(sX2, sY) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1);
            items.Add(restart);
            restartShop = new InterfaceItem("Back to Shop", position + new Vector2(sX2, sY + sX) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1);
            items.Add(restartShop);
            backToGlobal = new InterfaceItem("Back to Map", position + new Vector2(sX2, sY + (sX * 2)) * Game1.Scaler1600 + tmpY, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1);
            items.Add(backToGlobal);

            // Three rows are navigable, and restart starts highlighted.
            numberOfMenuLines = 3;
            restart.selected = true;

            podlogka = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menulPodlogka);
            // Top-left of the first main row. Row i is drawn at start + offsetPodlogka * i, e.g.
            // row 2 is 86 reference pixels lower.
            start = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position + tmpY;
            select = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuSelect);
            offsetPodlogka = new Vector2(0, 43) * Game1.Scaler1600;

            bigPodlogka = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOpodlogkaBig);
            startBig = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
            bigSelect = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOBigSelect);
            smallSelect = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOSmallSelect);
            smallPodlogka = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOpodlogkaSmall);
            offsetBigPodlogka = new Vector2(0, 44) * Game1.Scaler1600;

            // Five hit rectangles are built, but Update only tests the first three.
            mainInter = new Rectangle[5];
            for (int i = 0; i < mainInter.Length; i++)
            {
                mainInter[i] = Helper.FixRect1600(podlogka);
                mainInter[i].X = (int)(start.X + offsetPodlogka.X * i);
                mainInter[i].Y = (int)(start.Y + offsetPodlogka.Y * i);
            }

            lLines = new Rectangle[10];
            lLinesPos = new Vector2[10];
            for (int i = 0; i < lLines.Length; i++)
            {
                lLines[i] = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(91 + i));
                lLinesPos[i] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position + tmpY;
            }

            // The order of these swaps matters. Slots 2 and 3 are copied into 0 and 1 before they
            // are overwritten by slots 4 and 5. The result is four lines each moved up one row,
            // taken from the original slots 2–5.
            lLines[0] = lLines[2];
            lLinesPos[0] = lLinesPos[2] - offsetPodlogka;

            lLines[2] = lLines[4];
            lLinesPos[2] = lLinesPos[4] - offsetPodlogka;

            lLines[1] = lLines[3];
            lLinesPos[1] = lLinesPos[3] - offsetPodlogka;

            lLines[3] = lLines[5];
            lLinesPos[3] = lLinesPos[5] - offsetPodlogka;

            // Slots 4 and 5 get their own pair of lines, moved up three rows.
            lLines[4] = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuL11);
            lLinesPos[4] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position + tmpY - offsetPodlogka*3;

            lLines[5] = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuL12);
            lLinesPos[5] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position + tmpY - offsetPodlogka*3;

            oLines = new Rectangle[10];
            oLinesPos = new Vector2[10];
            // Ten option lines, two per row across five rows. Unlike the main lines, they are not
            // shifted by tmpY.
            for (int i = 0; i < oLines.Length; i++)
            {
                oLines[i] = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(116 + i));
                oLinesPos[i] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
            }

            // Full-screen rectangle for the dark overlay, offset vertically by Game1.offsetY.
            black = new Rectangle(0, (int)Game1.offsetY, Game1.Width, Game1.Height);
            // Small cursor rectangle. Its X and Y are overwritten each frame with the mouse
            // position and tested against the row hit areas.
            mouseRect = Helper.FixRect1600(new Rectangle(0, 0, 5, 5));

            // Top-left of the Back plate in the options view. The back label sits 83,20 reference
            // pixels inside it.
            podlogkaSmallP = position + new Vector2(244, 290) * Game1.Scaler1600;
            back = new InterfaceItem("Back", podlogkaSmallP + new Vector2(83, 20) * Game1.Scaler1600, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1);
        }

        #endregion

        #region custom
        public override void Show()
        {
            // Saves the motion-blur alpha and then zeroes it while the menu is open.
            alphaMotion = Game1.PostEffect.motionBlur.fader.Alpha;
            Game1.PostEffect.motionBlur.fader.Alpha = 0;

            AudioManager.Play("sfx_interface_menu_in_1");
            // timer restarts here, so Escape and Back are ignored for the first 100 ms after each
            // Show.
            timer = 0f;
            isRestart = false;
            isMap=false;
            isExit = false;
            isShop=false;
            yesNo = false;
            options = false;
            isResume = false;
            numberOfMenuLines = 3;
            // Every Show starts in the main list with restart selected, whatever state the last
            // visit left behind.
            selectIndex = 0;

            // Rebuilt on every Show. Option rows are 44 reference pixels apart, starting 110,110
            // from position.
            optionsRect = new Rectangle[5];
            minusRect = new Rectangle[4];
            plusRect = new Rectangle[4];

            for (int i = 0; i < 4; i++)
            {
                // Each slider takes its region from consecutive interface ids 105–108, and the
                // sliders sit 210,120 from position, one row apart.
                polosi[i] = new PolosaItem(position + new Vector2(210, 120) * Game1.Scaler1600 + (offsetBigPodlogka * i), BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(105 + i)),1f);
                optionsRect[i].X = (int)(position.X + 110 * Game1.Scaler1600 + offsetBigPodlogka.X * i);
                optionsRect[i].Y = (int)(position.Y + 110 * Game1.Scaler1600 + offsetBigPodlogka.Y * i);
                optionsRect[i].Width = (int)(bigPodlogka.Width * Game1.Scaler1600);
                optionsRect[i].Height = (int)(bigPodlogka.Height * Game1.Scaler1600);

                // Minus button 87 pixels into the row and plus button 330 pixels in, both 25×25
                // reference pixels.
                minusRect[i].X = (int)(optionsRect[i].X + 87 * Game1.Scaler1600);
                minusRect[i].Y = (int)(optionsRect[i].Y + 12 * Game1.Scaler1600);
                minusRect[i].Width = (int)(25 * Game1.Scaler1600);
                minusRect[i].Height = (int)(25 * Game1.Scaler1600);

                plusRect[i].X = (int)(optionsRect[i].X + 330 * Game1.Scaler1600);
                plusRect[i].Y = (int)(optionsRect[i].Y + 10 * Game1.Scaler1600);
                plusRect[i].Width = (int)(25 * Game1.Scaler1600);
                plusRect[i].Height = (int)(25 * Game1.Scaler1600);
            }
            // Index 4 covers the small Back plate.
            optionsRect[4].X = (int)(podlogkaSmallP.X + 0 * Game1.Scaler1600);
            optionsRect[4].Y = (int)(podlogkaSmallP.Y + 0 * Game1.Scaler1600);
            optionsRect[4].Width = (int)(smallPodlogka.Width * Game1.Scaler1600);
            optionsRect[4].Height = (int)(smallPodlogka.Height * Game1.Scaler1600);

            // Stored settings run from 0 to 10 and become slider percents, e.g. MusicVolume 7
            // gives 0.7. Brightness is taken as a fraction directly.
            polosi[0].percent = Game1.MusicVolume / 10f;
            polosi[1].percent = Game1.EffectVolume / 10f;
            polosi[2].percent = Game1.PostEffect.GetBright();
            polosi[3].percent = Game1.StickSens / 10f;

            faders = new List<Fader>();

            // Twelve main-line faders and ten option-line faders. Each waitPause is 250 times its
            // index (0, 250, 500 …), so the lines start out of step.
            mFaders = new Fader[12];
            oFaders = new Fader[10];
            for (int i = 0; i < mFaders.Length; i++)
            {
                mFaders[i] = new Fader();
                mFaders[i].Start(0.004f, true, 0, 1000, 0.5f,1);
                mFaders[i].waitPause = 250*i;
                mFaders[i].Alpha = 0.5f;
            }
            for (int i = 0; i < oFaders.Length; i++)
            {
                oFaders[i] = new Fader();
                oFaders[i].Start(0.005f, true, 0, 1400, 0.5f, 1);
                oFaders[i].waitPause = 250 * i;
                oFaders[i].Alpha = 0.5f;
            }

            // red is not started here. It only starts when Update restarts it on a selection
            // change, and it begins at alpha 0.3.
            red = new Fader();
            red.Alpha = 0.3f;
            faders.Add(red);

            green = new Fader();
            green.Start(0.002f, true, 0f, 0f, 0.4f, 0.85f);
            green.waitPause = 250;
            green.Alpha = 1f;
            faders.Add(green);

            blue = new Fader();
            blue.Start(0.001f, true, 0f, 0f, 0.25f, 1f);
            blue.waitPause = 250;
            faders.Add(blue);

            // fader controls the overall visibility of the menu. on follows after a 250 delay and
            // sets the alpha of the text items.
            fader = new Fader();
            fader.Start(0.006f);
            faders.Add(fader);
            
            on = new Fader();
            on.Start(0.006f);
            on.waitPause = 250f;

            faders.Add(on);

            isDrawable = true;

            // Pauses the post effects, creates a fresh blur and starts it.
            Game1.PostEffect.Pause();

            Game1.PostEffect.blur = new PostEfectSystem.PostEffects.Blur(Game1.PostEffect);

            Game1.PostEffect.blur.FadeInFadeOut(0.2f, 8.0f, 9999999f, 0.1f);

            // Stops the in-game interface from updating while the menu is shown. Update turns it
            // back on only when the hide completes.
            Game1.interFaceManager.isUpdatable = false;
            base.Show();
        }

        /// <summary>
        /// Only starts the fade. base.Hide, unpausing and re-enabling the interface happen in
        /// Update once fader.Alpha falls below 0.01.
        /// </summary>
        public override void Hide()
        {
            AudioManager.Play("sfx_interface_menu_out");
            on.FadeOut(100);
            fader.FadeOut(300);
            fader.waitPause = 100;
            // Set before the fade finishes so that Update keeps checking for the end of the fade.
            hiddening = true;
            Game1.PostEffect.blur.FadeOut(0.4f);
            Game1.PostEffect.pauseNoise.Out(0.4f);
        }

        /// <summary>
        /// Same as Hide but with a slower 1000 fade and a screen-wide darkening through allDark.
        /// Used when leaving for the shop or the map.
        /// </summary>
        public void GoHideDark()
        {
            AudioManager.Play("sfx_interface_menu_out");
            exitToScene = false;
            on.FadeOut(100);
            fader.FadeOut(1000);
            fader.waitPause = 100;
            hiddening = true;
            Game1.PostEffect.blur.FadeOut(0.4f);
            Game1.PostEffect.pauseNoise.Out(0.44f);
            Game1.PostEffect.allDark.Alpha = 0f;
            Game1.PostEffect.allDark.Start(0.001f,false,200);
        }




        float miliseconds;

        public int selectIndex;
        public int numberOfMenuLines;

        KeyboardState newKeyboardState, oldKeyboardState;
        GamePadState newGamepadState, oldGamepadState;
        MouseState newMouseState, oldMouseState;
        Rectangle mouseRect;
        public bool selected = false;

        InterfaceItem tempItem;
        List<InterfaceItem> yesNoItems;
        int Where = 0;
        Vector2 yesNoTmp;

        /// <summary>
        /// Turns the current main selection into a confirmation. Where is selectIndex + 1, so
        /// restart is 1, shop is 2 and map is 3.
        /// </summary>
        public void YesNo()
        {
            yesNoItems = new List<InterfaceItem>();
            int sY = 43;
            yesNoTmp = new Vector2(0, 45) * Game1.Scaler1600;
            Where = selectIndex + 1;
            switch (Where)
            {
                // Restart skips confirmation: it sets isRestart and returns before any Yes/No
                // items are made, so yesNo stays false.
                case 1:
                    isRestart = true;
                    break;
                case 2:
                    // The heading row sits two steps below the first row and is shifted by
                    // yesNoTmp. It appears as the first entry of yesNoItems.
                    tempItem = new InterfaceItem("Return to Shop ", position + new Vector2(336, sY * 2 + 98) * Game1.Scaler1600 + yesNoTmp, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1);
                    yesNoItems.Add(tempItem);
                    break;
                case 3:
                    tempItem = new InterfaceItem("Return to Map ", position + new Vector2(336, sY * 2 + 98) * Game1.Scaler1600 + yesNoTmp, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1);
                    yesNoItems.Add(tempItem);
                    break;
                case 5:
                    tempItem = new InterfaceItem("Exit to Menu", position + new Vector2(336, sY * 2 + 98) * Game1.Scaler1600 + yesNoTmp, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1);
                    yesNoItems.Add(tempItem);
                    break;
                default:
                    break;
            }
            if (Where == 1)
                return;
            // Yes and No take the third and fourth row positions, so yesNoItems ends as heading,
            // Yes, No.
            tempItem = new InterfaceItem("Yes", position + new Vector2(328, sY * 3 + 98) * Game1.Scaler1600 + yesNoTmp, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1);
            yesNoItems.Add(tempItem);

            tempItem = new InterfaceItem("No", position + new Vector2(328,sY*4+98) * Game1.Scaler1600 + yesNoTmp, 1 * Game1.Scaler1600, new Color(16, 56, 114), new Color(6, 106, 236), 1.1f, null, 1f);
            yesNoItems.Add(tempItem);

            yesNo = true;
            // Starts on No (index 4), so an accidental second confirm press cancels instead of
            // acting.
            selectIndex = 4;
        }

        float timer;
        public override void Update(GameTime gameTime)
        {
            // Sliders are advanced with the miliseconds stored in the previous frame, because the
            // value is refreshed only after this loop. On the very first frame it is 0.
            for (int i = 0; i < 4; i++)
                polosi[i].Update(miliseconds);

            miliseconds = gameTime.ElapsedGameTime.Milliseconds;
            timer += miliseconds;
            newKeyboardState = Keyboard.GetState();
            newGamepadState = GamePad.GetState(PlayerIndex.One);
            newMouseState = Mouse.GetState();



            bool left = false, right = false, plus = false, minus = false;

            selected = false;

            // Escape or gamepad Back closes one layer at a time. Options closes and saves
            // settings, a confirmation is cancelled, and from the main list isResume is raised.
            if (timer > 100f)
            {
                if ((newKeyboardState.IsKeyDown(Keys.Escape) && oldKeyboardState.IsKeyUp(Keys.Escape)) ||
                   (newGamepadState.IsConnected && newGamepadState.Buttons.Back == ButtonState.Pressed && oldGamepadState.Buttons.Back == ButtonState.Released))
                {

                    if (options)
                    {
                        AudioManager.Play("sfx_interface_simple_click_1");
                        options = false;
                        selectIndex = 0; 
                        SaveLoad.SaveSettings();
                    }
                    else if (yesNo)
                    {
                        AudioManager.Play("sfx_interface_simple_click_1");
                        yesNo = false;
                        selectIndex = 0;
                    }
                    else if(!options && !yesNo)
                    isResume = true;
                }
            }

            // locPress is a fresh left-button click. move stays true only if the cursor changed
            // position since the last frame, so a resting cursor cannot override keyboard
            // selection.
            bool locPress = false, move = true;
            if (newMouseState.LeftButton == ButtonState.Pressed && oldMouseState.LeftButton == ButtonState.Released)
                locPress = true;
            if (mouseRect.X == newMouseState.X && mouseRect.Y == newMouseState.Y)
                move = false;

            mouseRect.X = newMouseState.X;
            mouseRect.Y = newMouseState.Y;



            if (!options)
            {
                if (!yesNo)
                {
                    // Main list hover. Row 1 (shop) is skipped when currentLvl is 0 or 1000, so
                    // hovering where it would be does nothing.
                    for (int i = 0; i < 3; i++)
                    {
                        if (mouseRect.Intersects(mainInter[i]))
                        if (!((GameTest.GameObject.Player.PlayerVariables.currentLvl == 0 || GameTest.GameObject.Player.PlayerVariables.currentLvl == 1000) && i == 1))
                        {
                            if (locPress)
                            {
                                selected = true;
                            }
                            if (move)
                            {
                                if (selectIndex != i) AudioManager.Play("sfx_interface_select_2");
                                selectIndex = i;
                                red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
                            }
                        }
                    }
                }
                else
                {
                    // Confirmation hover maps row i to selectIndex i+2. Row 0 gives 2, which the
                    // clamp at the end of Update turns into 3, so rows 0 and 1 both choose Yes and
                    // row 2 chooses No.
                    for (int i = 0; i < 3; i++)
                    {
                        if (mouseRect.Intersects(mainInter[i]))
                        {
                            if (locPress)
                            {
                                selected = true;
                            }
                            if (move)
                            {
                                if (selectIndex != i + 2 && i != 0) AudioManager.Play("sfx_interface_select_2");
                                red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
                                selectIndex = i + 2;
                            }
                        }
                    }
                }
            }
            else
            {
                // Options hover checks only the first three slider rows. A click on a minus or
                // plus button is applied below to whichever slider selectIndex points at.
                for (int i = 0; i < 3; i++)
                {
                    if (mouseRect.Intersects(optionsRect[i]))
                    {
                        if (locPress)
                        {
                            selected = true;
                        }
                        if (move)
                        {
                            if (selectIndex != i) AudioManager.Play("sfx_interface_select_2");
                            selectIndex = i;
                            red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
                        }
                    }
                    if (i != 4)
                    {
                        if (mouseRect.Intersects(minusRect[i]))
                        {
                            if (locPress)
                            {
                                minus = true;
                            }
                        }
                        if (mouseRect.Intersects(plusRect[i]))
                        {
                            if (locPress)
                            {
                                plus = true;
                            }
                        }
                    }
                }
            }


            // left is stick index 2, Down or DPad Down, and moves the selection one row down.
            // right is stick index 0, Up or DPad Up, and moves it one row up. Each key counts only
            // on the frame it goes from up to down.
            left = Game1.stickBools[2] || (newKeyboardState.IsKeyDown(Keys.Down) && oldKeyboardState.IsKeyUp(Keys.Down)) ||
                (newGamepadState.IsConnected && newGamepadState.DPad.Down == ButtonState.Pressed && oldGamepadState.DPad.Down == ButtonState.Released);
            right = Game1.stickBools[0] || (newKeyboardState.IsKeyDown(Keys.Up) && oldKeyboardState.IsKeyUp(Keys.Up)) ||
                (newGamepadState.IsConnected && newGamepadState.DPad.Up == ButtonState.Pressed && oldGamepadState.DPad.Up == ButtonState.Released);
            // A mouse click on a plus or minus button already set these flags. Otherwise Right and
            // Left are read from the stick, keyboard or DPad.
            if (!plus)
                plus = Game1.stickBools[1] || (newKeyboardState.IsKeyDown(Keys.Right) && oldKeyboardState.IsKeyUp(Keys.Right)) ||
                    (newGamepadState.IsConnected && newGamepadState.DPad.Right == ButtonState.Pressed && oldGamepadState.DPad.Right == ButtonState.Released);
            if (!minus)
                minus = Game1.stickBools[3] || (newKeyboardState.IsKeyDown(Keys.Left) && oldKeyboardState.IsKeyUp(Keys.Left)) ||
                    (newGamepadState.IsConnected && newGamepadState.DPad.Left == ButtonState.Pressed && oldGamepadState.DPad.Left == ButtonState.Released);


            // Enter, Space or gamepad A confirm only if the mouse has not already done so this
            // frame.
            if (!selected)
                if (((newKeyboardState.IsKeyDown(Keys.Enter) && oldKeyboardState.IsKeyUp(Keys.Enter)) ||
                   (newKeyboardState.IsKeyDown(Keys.Space) && oldKeyboardState.IsKeyUp(Keys.Space)) ||
                   (newGamepadState.IsConnected && newGamepadState.Buttons.A == ButtonState.Pressed && oldGamepadState.Buttons.A == ButtonState.Released)))
                    selected = true;
            // Confirm does different things by mode. In options it acts only on Back (index 4). In
            // the main list it opens the confirmation, and in the confirmation it acts on index 3
            // or 4.
            if (selected)
            {
                if (options)
                {
                    // Leaving options saves the settings and returns to the first main row.
                    if (SelectedPauseMenuIndex == 4)
                    {
                        AudioManager.Play("sfx_interface_simple_click_1");
                        SaveLoad.SaveSettings();
                        selectIndex = 0;
                        options = false;
                        numberOfMenuLines = 3;
                    }
                }
                else if (!yesNo)
                {
                    AudioManager.Play("sfx_interface_simple_click_1");
                    YesNo();
                }
                else
                {
                    // 4 is No, which closes the confirmation and returns to the first row. 3 is
                    // Yes, which acts on the Where recorded when the confirmation opened.
                    if (selectIndex == 4)
                    {
                        AudioManager.Play("sfx_interface_simple_click_1");
                        selectIndex = 0;
                        yesNo = false;
                    }
                    else if (selectIndex == 3)
                    {
                        AudioManager.Play("sfx_interface_simple_click_1");
                        switch (Where)
                        {
                            case 1:
                                isRestart = true;
                                break;
                            // Shop and map fade out through GoHideDark. Exit only sets its flag
                            // and starts no fade here.
                            case 2:
                                isShop = true;
                                GoHideDark();
                                break;
                            case 3:
                                isMap = true;
                                GoHideDark();
                                break;
                            case 4:
                                break;
                            case 5:
                                isExit = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // Moves down and wraps past the last row back to 0, e.g. 2 becomes 3, which equals
            // numberOfMenuLines and wraps to 0. In the main list with the shop hidden, landing on
            // 1 jumps on to 2.
            if (left)
            {
                AudioManager.Play("sfx_interface_select_2");
                selectIndex = selectIndex + 1;
                if (selectIndex == numberOfMenuLines)
                {
                    selectIndex = 0;
                }
                if ((GameTest.GameObject.Player.PlayerVariables.currentLvl == 0 || GameTest.GameObject.Player.PlayerVariables.currentLvl == 1000) && !options)
                    if (selectIndex == 1) 
                    { 
                        selectIndex = 2; 
                    }
                red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
            }
            // Moves up and wraps from -1 to the last row. With the shop hidden it jumps from 1 to
            // 0. In the confirmation numberOfMenuLines is 3, so 4 only steps to 3, and 3 steps to
            // 2, which is clamped back to 3 later.
            if (right)
            {
                AudioManager.Play("sfx_interface_select_2");
                selectIndex = selectIndex - 1;
                if (selectIndex == -1)
                {
                    selectIndex = numberOfMenuLines - 1;
                }
                if ((GameTest.GameObject.Player.PlayerVariables.currentLvl == 0 || GameTest.GameObject.Player.PlayerVariables.currentLvl == 1000) && !options)
                    if (selectIndex == 1) { selectIndex = 0; }
                red.Start(0.02f, false, 0, 0, 0.4f, 0.95f);
            }

            // Slider changes are applied only in options and never to the Back row.
            if (options)
            {
                float f = 0;
                if (selectIndex != 4)
                {
                    // Plus adds 0.1 and minus subtracts 0.1. If both fire in one frame, the minus
                    // value replaces the plus value in f. Each press also calls the slider's
                    // Action1 or Action2.
                    if (plus && polosi[selectIndex].percent < 1f)
                    {
                        f = 0.1f;
                        polosi[selectIndex].Action1();
                        AudioManager.Play("sfx_interface_simple_click_1");
                    }

                    if (minus && polosi[selectIndex].percent > 0f)
                    {
                        polosi[selectIndex].Action2();
                        f = -0.1f;
                        AudioManager.Play("sfx_interface_simple_click_1");
                    }

                    // Clamping keeps percent within 0–1 even when repeated 0.1 steps drift
                    // slightly past the ends.
                    polosi[selectIndex].percent += f;
                    polosi[selectIndex].percent = MathHelper.Clamp(polosi[selectIndex].percent, 0f, 1f);

                    // These settings are written back every frame while options is open, not only
                    // on a change. Percents are scaled to 0–10 and truncated, e.g. 0.5 becomes 5.
                    Game1.MusicVolume = (int)(10f * polosi[0].percent);
                    Game1.EffectVolume = (int)(10f * polosi[1].percent);

                   AudioManager.SoundVolumeChange();

                    Game1.PostEffect.SetBrightnees(polosi[2].percent);

                    Game1.StickSens = (int)(10f * polosi[3].percent);

                    // Vibration uses the sensitivity slider's raw 0–1 percent rather than a 0–10
                    // value.
                    Game1.VibrationVolume = polosi[3].percent;
                }
            }

            // The current states become the previous ones only after all edge checks, so each
            // press is seen on exactly one frame.
            oldKeyboardState = newKeyboardState;
            oldGamepadState = newGamepadState;
            oldMouseState = newMouseState;

            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }

            // Item text fades in and out with the on fader.
            for (int i = 0; i < items.Count; i++)
            {
                items[i].alpha = on.Alpha;
            }

            if (yesNo)
            {
                for (int i = 0; i < yesNoItems.Count; i++)
                {
                    yesNoItems[i].alpha = on.Alpha;
                }
            }

            // Only the line faders of the visible view advance, so the other view's lines pause
            // where they are.
            if (!options)
            {
                for (int i = 0; i < mFaders.Length; i++)
                {
                    mFaders[i].Update(miliseconds);
                }
            }
            else
            {
                for (int i = 0; i < oFaders.Length; i++)
                {
                    oFaders[i].Update(miliseconds);
                }
            }

            // Finishes a Hide or GoHideDark once the main fader is nearly transparent. It calls
            // base.Hide, resumes post effects, re-enables the interface manager and stops drawing.
            if (hiddening)
            {
                if (fader.Alpha < 0.01f)
                {
                    hiddening = false;
                    base.Hide();
                    Game1.PostEffect.Unpause();
                    Game1.interFaceManager.isUpdatable = true;
                    isDrawable = false;
                }
            }
            // Keeps the confirmation selection on Yes (3) or No (4) after all mouse and key
            // movement this frame.
            if (yesNo)
            {
                selectIndex = MathHelper.Clamp(selectIndex, 3, 4);
            }

            base.Update(gameTime);
        }

        bool isDrawable;

        public bool hiddening;

        public bool options = false;

        Rectangle black;

        /// <summary>
        /// Draws nothing until Show sets isDrawable. Once the hide completes in Update, drawing
        /// stops again.
        /// </summary>
        public void Draw2()
        {
            if (isDrawable)
            {
                // Screen dimming peaks at 75% black and scales with the main fader.
                spriteBatch.Draw(Game1.inGameInterfaceTexture, black, white, Color.Black * 0.75f * fader.Alpha);

                spriteBatch.Draw(Game1.inGameInterfaceTexture, fonPos2, fonRect, colors[0], 0f, Vector2.Zero, fonScale2, SpriteEffects.None, 0f);
                spriteBatch.Draw(Game1.inGameInterfaceTexture, fonPos, fonRect, colors[0], 0f, Vector2.Zero, fonScale, SpriteEffects.None, 0f);

                // The colours are rebuilt each call from white times the main fader. Colors 6–9
                // are also multiplied by on, so colors[7], used for most pieces, is white × fader
                // × on.
                for (int i = 0; i < sources.Length; i++)
                    colors[i] = Color.White * fader.Alpha;
                for (int i = 6; i < 10; i++)
                    colors[i] *= on.Alpha; 
                colors[2] *= red.Alpha;
                colors[3] *= green.Alpha;
                colors[4] *= blue.Alpha;

                // Main list view: lines, row plates, text items and the selection frame.
                if (!options && !yesNo)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (selectIndex * 2 == i || selectIndex * 2 == i - 1)
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, lLinesPos[i], lLines[i], colors[7] * (mFaders[i].Alpha * 2f), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                        else
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, lLinesPos[i], lLines[i], colors[7] * (0.5f * mFaders[i].Alpha), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                    }

                    for (int i = 0; i < items.Count; i++)
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, start + offsetPodlogka * i, podlogka, colors[7], 0f, Vector2.Zero, Game1.Scaler1600 * 1.01f, SpriteEffects.None, 0f);
                    for (int i = 0; i < items.Count; i++)
                    {
                        items[i].selected = false;
                        if (selectIndex == i)
                            items[i].selected = true;

                        // The shop row's text is not drawn when currentLvl is 0 or 1000, matching
                        // the navigation that skips index 1.
                        if ((GameTest.GameObject.Player.PlayerVariables.currentLvl == 0 || GameTest.GameObject.Player.PlayerVariables.currentLvl == 1000) && i == 1)
                        { }
                        else
                        {
                            items[i].Draw();
                        }
                    }
                    // The frame is placed on row selectIndex using the same row step as the
                    // plates.
                    spriteBatch.Draw(Game1.inGameInterfaceTexture, offsetSelect + offsetPodlogka * selectIndex + start, select, colors[7], 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

                }
                else if (!yesNo)
                {
                    // Options view. Line pairs follow the same 2×selectIndex rule, and unselected
                    // lines drop to 0.3 of their fader.
                    for (int i = 0; i < oLines.Length; i++)
                    {
                        if (selectIndex * 2 == i || selectIndex * 2 == i - 1)
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, oLinesPos[i], oLines[i], colors[7] * (oFaders[i].Alpha * 2f), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                        else
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, oLinesPos[i], oLines[i], colors[7] * (0.3f * oFaders[i].Alpha), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                    }

                    for (int i = 0; i < 4; i++)
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, startBig + offsetBigPodlogka * i, bigPodlogka, Color.White, 0f, Vector2.Zero, Game1.Scaler1600 * 1.01f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(Game1.inGameInterfaceTexture, podlogkaSmallP, smallPodlogka, Color.White, 0f, Vector2.Zero, Game1.Scaler1600 * 1.01f, SpriteEffects.None, 0f);

                    // Index 4 highlights the Back plate with smallSelect. Any other index puts
                    // bigSelect on that slider row.
                    if (!(selectIndex == 4))
                    {
                        back.selected = false;
                        back.Draw();
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, offsetBigSelect + offsetBigPodlogka * selectIndex + startBig, bigSelect, colors[7], 0f, Vector2.Zero, Game1.Scaler1600 * 1.01f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        back.selected = true;
                        back.Draw();
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, podlogkaSmallP, smallSelect, colors[7], 0f, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0f);
                    }
                    for (int i = 0; i < 4; i++)
                        polosi[i].Draw();
                }
                else if (yesNo)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (selectIndex * 2 == i || selectIndex * 2 == i - 1)
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, lLinesPos[i], lLines[i], colors[7] * (mFaders[i].Alpha * 2f), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                        else
                            spriteBatch.Draw(Game1.inGameInterfaceTexture, lLinesPos[i], lLines[i], colors[7] * (0.3f * mFaders[i].Alpha), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                    }

                    for (int i = 0; i < 4; i++)
                        spriteBatch.Draw(Game1.inGameInterfaceTexture, start + offsetPodlogka * i, podlogka, colors[7], 0f, Vector2.Zero, Game1.Scaler1600 * 1.01f, SpriteEffects.None, 0f);

                    // The heading is always drawn in its selected colour. Yes or No is highlighted
                    // to match selectIndex 3 or 4.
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
                    // selectIndex minus 2 puts the frame on row 1 for Yes and row 2 for No.
                    spriteBatch.Draw(Game1.inGameInterfaceTexture, offsetSelect + offsetPodlogka * (selectIndex - 2) + start, select, colors[7], 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

                }

                // The header pieces are drawn last so they sit on top of everything else in the
                // menu.
                spriteBatch.Draw(Game1.inGameInterfaceTexture, offsets[1], sources[1], colors[1], 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

                spriteBatch.Draw(Game1.inGameInterfaceTexture, offsets[0], sources[0], colors[0], 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            }
        }

        #endregion
    }
}
