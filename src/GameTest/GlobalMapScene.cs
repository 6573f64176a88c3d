/*
 * Runs the level-select map screen. Each frame it reads the mouse, keyboard and first gamepad,
 * lets the player pick an open level by click, hover or direction keys, and moves the shared
 * PlayerVariables.MapScroll value. The map scrolls from a slider drag, a drag inside the map area,
 * a click on the slider track, trigger pressure, or an eased glide toward the chosen level. Show
 * builds the buttons with CreateAll before PlayIn, and PlayOut sets the goShop and skipShop flags
 * that outside code reads once closed turns true. Briefing mode, toggled by GoBrief, hides the map
 * and cross-fades three per-level panels chosen by stateB.
 */
using System;
using System.Collections.Generic;
using GameTest.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.LevelManager.InterfaceLevels;
using GameTest.LevelManager;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.Utlities;
using GameTest.GameObject.Player;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using GameTest.GameObject.Shop_Objects.animations.profiles.GlobalMap.Buttons;
using GameTest.BackGroundManager.HardDecorations.Robots;

namespace GameTest
{
    /// <summary>
    /// Subclasses can override PlayIn, PlayOut, Draw2, CreateAll and UpdateAddon. Code throughout
    /// indexes Buttons by position, so CreateAll's order (0 exit, 1 brief, 2 start, 3 and 4 map
    /// arrows) must hold.
    /// </summary>
    public class GlobalMapScene : GameScene
    {
        // per il movimento nella mappa
        public EkranMap ekran;
        /// <summary>
        /// Shares the list held by LevelInterfaceManager.UILevels; choosedLevel is an index into
        /// it, while PlayerVariables.currentLvl holds a level's numberLevel.
        /// </summary>
        public List<InterfaceLevel> Levels;
        /// <summary>
        /// Filled by CreateAll, so it is null until Show runs; PlayIn, PlayOut and Update all index
        /// it.
        /// </summary>
        protected List<DefaultButton> Buttons;
        /// <summary>
        /// Slider track area: a fresh click inside it jumps MapScroll straight to the cursor
        /// position.
        /// </summary>
        Rectangle longRect;
        /// <summary>
        /// Map area: holding the left button inside it drags the map at a reduced rate.
        /// </summary>
        Rectangle bigRect;
        /// <summary>
        /// Small square that follows the cursor; every hit test in this class intersects it with a
        /// target rectangle.
        /// </summary>
        protected Rectangle mouseRect = new Rectangle(0, 0, (int)(7 * Game1.Scaler1600), (int)(7 * Game1.Scaler1600));
        /// <summary>
        /// Index into Levels, not a level number.
        /// </summary>
        public int choosedLevel = 0; // serve alla mappa per sapere in che livello la mappà deve centrarsi
        public bool closed = false; // passa a true quando la mappa si è completamente chiusa (animazione)
        public bool goShop = false; // esci dalla mappa e vai al negozio
        public bool startLevel = false; // esci dalla mappa ed entra in un nuovo livello
        public bool skipShop = false; // esci dalla mappa saltando il negozio
        /// <summary>
        /// Millisecond countdown set to 350 when a level is selected; map-area dragging moves
        /// nothing until it has been clamped back to exactly 0.
        /// </summary>
        float bigScrollPause = 0;

        // Buttons
        Rectangle buttonBrif;
        /// <summary>
        /// Screen placements of the three briefing tabs, laid out at the 1600 reference size and
        /// then scaled.
        /// </summary>
        Rectangle buttonDialog;
        Rectangle buttonComplete;
        /// <summary>
        /// Source rectangles of the tab images inside the Game1.MenuDxt sheet.
        /// </summary>
        Rectangle buttonBrifS;
        Rectangle buttonDialogS;
        Rectangle buttonCompleteS;

        /// <summary>
        /// This frame's elapsed time from GameTime; several calls use Game1.ELASPEDMILISECONDS
        /// instead.
        /// </summary>
        protected float miliseconds;
        /// <summary>
        /// Set by PlayOut: dieTimer counts milliseconds while goDie is true, and at 1500 closed is
        /// raised.
        /// </summary>
        protected float dieTimer = 0;
        protected bool goDie = false;

        /// <summary>
        /// Previous-frame states, stored at the end of Update, so a press counts only on the frame
        /// it goes from up to down.
        /// </summary>
        protected MouseState mouseState, oldMouseState;
        protected KeyboardState keyboardState, oldKeyboardState;
        protected GamePadState gamePadState, oldGamePadState;

        /// <summary>
        /// Its Alpha, running from 0 to 1, is the progress of the eased glide started by
        /// SlowGoToScroll; it is created in PlayIn, not here.
        /// </summary>
        Fader faderScrollMap;
        /// <summary>
        /// Gates all selection and button input in Update; cleared while the slider is being
        /// dragged.
        /// </summary>
        protected bool buttonsActive = false;
        bool actionDone = false;
        private bool selectedAny = false;
        /// <summary>
        /// True while the slider handle is held; scrollDif is the cursor's offset from the handle's
        /// left edge at grab time.
        /// </summary>
        bool scrolling = false;
        float scrollDif;
        /// <summary>
        /// True while the left button is held inside bigRect.
        /// </summary>
        bool scrollingBig = false;
        float scrollDifBig;
        /// <summary>
        /// Total scroll distance of the current glide, from the scroll at its start to goToPoint.
        /// </summary>
        float d = 0;
        float goToPoint;
        private Fader brifFader = new Fader();
        private Fader dialogFader = new Fader();
        private Fader completedFader = new Fader();
        /// <summary>
        /// True in briefing mode, where the map is faded out and the tab panels are shown.
        /// </summary>
        public bool brif = false;
        GlobalButton briefButton;
        /// <summary>
        /// Last chosen button index and count of buttons not off, refreshed by WhoChoosed and
        /// NumberOfActiveButtons.
        /// </summary>
        int numberOfChoosed;
        int numberOfActiveButtons;
        /// <summary>
        /// stateB 0, 1 and 2 are the left, middle and right tabs; 0 fades in the dialog panel, 1
        /// the brief panel, 2 the completed panel. olDstateB is the last value applied, and a
        /// mismatch triggers the cross-fade.
        /// </summary>
        int stateB = 1;
        int olDstateB = 1;


        /// <summary>
        /// Only rectangles and the map are set up here; the buttons come later from CreateAll.
        /// </summary>
        public GlobalMapScene(Game game, SpriteFont normalFont, SpriteFont largeFont, Texture2D background)
            : base(game)
        {
            Levels = LevelInterfaceManager.UILevels;
            ekran = new EkranMap(Vector2.Zero);

            buttonBrif = Helper.FixRect1600(new Rectangle(217, 611, 285, 72));
            // Only the first tab gets offsetY added; the other two copy its Y, so all three sit on
            // one row.
            buttonBrif.Y = (int)(buttonBrif.Y + Game1.offsetY);
            buttonDialog = Helper.FixRect1600(new Rectangle(503, 611, 285, 72));
            buttonDialog.Y = buttonBrif.Y;
            buttonComplete = Helper.FixRect1600(new Rectangle(789, 611, 285, 72));
            buttonComplete.Y = buttonBrif.Y;

            buttonBrifS = new Rectangle(3, 1425, 280, 79);
            buttonDialogS = new Rectangle(290, 1425, 277, 79);
            buttonCompleteS = new Rectangle(574, 1425, 280, 79);

            // Both hit areas get the same vertical offset as the tabs.
            longRect = Helper.FixRect1600(new Rectangle(257, 731, 747, 16));
            longRect.Y += (int)Game1.offsetY;
            bigRect = Helper.FixRect1600(new Rectangle(147, 85, 978, 638));
            bigRect.Y += (int)Game1.offsetY;
        }


        /// <summary>
        /// Prepares the map each time it opens. It needs Buttons from CreateAll and the slider from
        /// the constructor, and it creates faderScrollMap, which Update reads every frame.
        /// </summary>
        public virtual void PlayIn()
        {

            // currentLvl values of 1000 and up lose one 1000, so 1003 becomes 3.
            PlayerVariables.CheckPoint = 0;
            if (PlayerVariables.currentLvl >= 1000)
                PlayerVariables.currentLvl -= 1000;
            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.globalMapScene;

            faderScrollMap = new Fader();
            faderScrollMap.slowSoft = true;

            Levels = LevelInterfaceManager.UILevels;
            // Runs before the loops below read isOpen and noGold.
            LevelInterfaceManager.CalculateEggz();
            LevelInterfaceManager.CheckLevelsOpen();

            for (int o = 0; o < Buttons.Count; o++)
            {
                Buttons[o].PlayIn();
            }

            // Every level is unchosen first, so only the level matching currentLvl ends up chosen.
            for (int o = 0; o < Levels.Count; o++)
            {
                Levels[o].UnChoose();
            }

            for (int o = 0; o < Levels.Count; o++)
            {
                // Staggered entry: level 0 starts at 1500 ms, level 4 at 1800 ms.
                Levels[o].PlayIn((75 * o) + 1500);

                // Levels are matched by number; if none matches, choosedLevel keeps its old value,
                // 0 on first use.
                if (Levels[o].numberLevel == PlayerVariables.currentLvl)
                {
                    Levels[o].Choose(false);
                    choosedLevel = o;
                    if (Levels[o].isOpen)
                    {
                        PlayerVariables.currentLvl = Levels[o].numberLevel;
                        // The start button is enabled only for an open level; the lamp is green
                        // when open, and otherwise RealRedLamp when noGold is set, else RedLamp.
                        Buttons[2].On();
                        ekran.slider.GreenLamp();
                    }
                    else
                    {
                        Buttons[2].Off();
                        if (Levels[o].noGold)
                            ekran.slider.RealRedLamp();
                        else
                            ekran.slider.RedLamp();
                    }
                }
            }
            // Started after the level loop has chosen the level and set the lamp.
            ekran.PlayIn();
            // Second pass over the same match; break stops at the first level with that number.
            for (int o = 0; o < Levels.Count; o++)
            {
                if (Levels[o].numberLevel == PlayerVariables.currentLvl)
                {
                    {
                        Levels[o].ChooseSmall();
                        break;
                    }
                }
            }


            // scrollMap fix
            SlowGoToScroll(Levels[choosedLevel].positionOnMap.X);

        }

        /// <summary>
        /// Starts the closing animations and decides where the exit leads. skipShop is set instead
        /// of goShop when level 0 is not done and currentLvl is 0 or 1000, or when the chosen level
        /// has its skipShop flag. Either case starts the allDark post effect. Update raises closed
        /// 1500 ms later.
        /// </summary>
        public virtual void PlayOut()
        {

            skipShop = false;
            brif = false;
            brifFader.FadeOut(500f);
            dialogFader.FadeOut(500f);
            completedFader.FadeOut(500f);

            // This checks level 0 through FindLevel, whatever level is chosen.
            if ((PlayerVariables.currentLvl == 0 || PlayerVariables.currentLvl == 1000) && goShop)
            {
                if (!LevelInterfaceManager.FindLevel(0).isLevelDone)
                {
                    Game1.PostEffect.allDark.Start(0.001f, false, 1000, 0);
                    skipShop = true;
                    goShop = false;
                }
            }
            // The per-level check runs only if the level 0 check did not already switch to
            // skipShop.
            if (!skipShop)
            {
                if (Levels[choosedLevel].skipShop && goShop)
                {
                    Game1.PostEffect.allDark.Start(0.001f, false, 1000, 0);
                    skipShop = true;
                    goShop = false;
                }
            }

            closed = false;
            ekran.PlayOut();
            for (int o = 0; o < Buttons.Count; o++)
            {
                // Staggered: button 0 turns off at 0 ms and plays out at 550 ms; button 4 turns
                // off at 600 ms and plays out at 1150 ms.
                Buttons[o].Off(0.15f * o * 1000);
                Buttons[o].PlayOut(150 * o + 550);
            }
            goDie = true;
            dieTimer = 0f;
        }

        /// <summary>
        /// Converts a map x position into a scroll fraction and starts a glide there. With
        /// Scaler1600 at 1, x 1350 gives (1350 - 450) / 3000 = 0.3; from a current scroll of 0.1, d
        /// is 0.2.
        /// </summary>
        private void SlowGoToScroll(float deltaX)
        {
            goToPoint = (deltaX - 450 * Game1.Scaler1600) / (3000 * Game1.Scaler1600);

            d = goToPoint - PlayerVariables.MapScroll;
            // The fader is stopped and reset to 0 so a new glide restarts from the current scroll
            // instead of mixing with the old one.
            faderScrollMap.StopOut();
            faderScrollMap.Alpha = 0f;
            faderScrollMap.Start(0.0025f);
        }


        /// <summary>
        /// Takes a level number from a neighbour link (rightKey, leftKey, upKey, downKey). A
        /// negative number, a number not in Levels, or a closed level leaves the selection
        /// unchanged.
        /// </summary>
        private void SelectLevel(int numlvll)
        {
            int newLevel = -1;
            if (numlvll >= 0)
            {
                for (int o = 0; o < Levels.Count; o++)
                {
                    if (Levels[o].numberLevel == numlvll)
                    {
                        newLevel = o;
                        break;
                    }
                }
                if (newLevel >= 0)
                {
                    if (Levels[newLevel].isOpen)
                    {
                        if (choosedLevel >= 0)
                            Levels[choosedLevel].UnChoose();
                        // Holds off map-area dragging for 350 ms so it does not fight the glide
                        // started below.
                        bigScrollPause = 350;
                        choosedLevel = newLevel;
                        Levels[choosedLevel].Choose(false);

                        // scrollMap fix
                        SlowGoToScroll(Levels[choosedLevel].positionOnMap.X);

                        // play
                        AudioManager.Play("sfx_interface_select_2");

                        if (Levels[choosedLevel].isOpen)
                        {
                            PlayerVariables.currentLvl = Levels[choosedLevel].numberLevel;
                            Buttons[2].On();
                            // The brief button is enabled only for levels without skipLog.
                            if (!Levels[choosedLevel].skipLog)
                                briefButton.On();
                            else
                            {
                                briefButton.Off();
                            }
                            ekran.slider.GreenLamp();

                        }
                        else
                        {
                            Buttons[2].Off();
                            if (Levels[choosedLevel].levelColor == Color.Red)
                                ekran.slider.RealRedLamp();
                            else if (Levels[choosedLevel].levelColor == Color.Yellow)
                                ekran.slider.RedLamp();
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Whole-frame logic for the map and briefing modes. Nothing runs, timers included, while a
        /// story scene is active.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (Game1.storyScene.storyType != StoryScene.StoryType.None)
                return;
            miliseconds = gameTime.ElapsedGameTime.Milliseconds;
            ekran.Update(Game1.ELASPEDMILISECONDS);

            // The previous Alpha * d is taken off and the new one added, so each frame moves the
            // scroll by the change in Alpha times d. With d 0.2 and Alpha going from 0.4 to 0.5,
            // the scroll moves by 0.02, and other scroll input in the same frame still adds on.
            if (faderScrollMap.Alpha != 1f)
            {
                PlayerVariables.MapScroll -= faderScrollMap.Alpha * d;
                faderScrollMap.Update(Game1.ELASPEDMILISECONDS);
                PlayerVariables.MapScroll += faderScrollMap.Alpha * d;
            }

            mouseState = Mouse.GetState();
            keyboardState = Keyboard.GetState();
            gamePadState = GamePad.GetState(PlayerIndex.One);

            // Counts down and then clamps to exactly 0, which the map-drag check below compares
            // against.
            if (bigScrollPause > 0)
                bigScrollPause -= Game1.ELASPEDMILISECONDS;
            else
                bigScrollPause = 0;

            mouseRect.X = mouseState.X;
            mouseRect.Y = mouseState.Y;

            for (int o = 0; o < Levels.Count; o++)
            {
                Levels[o].Update(Game1.ELASPEDMILISECONDS);
            }

            //////////////////////////////////////////////////
            if (goDie)
            {
                // After 1.5 s of PlayOut, closed goes true for outside code to act on.
                dieTimer += miliseconds;
                if (dieTimer > (1.5f * 1000))
                {
                    closed = true;
                    goDie = false;
                }
            }
            if (!brif)
            {
                if (mouseState.LeftButton == ButtonState.Pressed)
                {
                    // controlla se è dentro lo slider
                    if (!scrolling)
                        if (mouseRect.Intersects(ekran.slider.rectSlider))
                        {
                            scrolling = true;
                            buttonsActive = false;
                            scrollDif = mouseRect.X - ekran.slider.rectSlider.X;
                        }

                    // out
                    if (!mouseRect.Intersects(ekran.slider.rectSliderOut))
                    {
                        scrolling = false;
                        buttonsActive = true;
                    }
                    if (scrolling)
                    {
                        // Pixel movement becomes a scroll fraction by dividing by the slider's
                        // travel: moving 30 px right over a 600 px travel adds 0.05.
                        PlayerVariables.MapScroll -= (oldMouseState.X - mouseRect.X) / ekran.slider.sliderTopDistance.X;
                    }
                    if (!scrollingBig)
                        if (mouseRect.Intersects(bigRect))
                        {
                            scrollingBig = true;
                            scrollDifBig = mouseRect.X - ekran.slider.rectSlider.X;
                        }
                    if (!mouseRect.Intersects(bigRect))
                    {
                        scrollingBig = false;
                    }
                }
                // Releasing the button ends both kinds of drag.
                if (mouseState.LeftButton == ButtonState.Released)
                    if (scrolling || scrollingBig)
                    {
                        scrolling = false;
                        buttonsActive = true;
                        scrollingBig = false;
                    }
            }
            if (buttonsActive)
            {
                WhoChoosed();
                NumberOfActiveButtons();

                if (!brif)
                {
                    //////////////////////////////////////////////////
                    for (int o = 0; o < Levels.Count; o++)
                        if (Levels[o].ClickAble)
                            if (mouseRect.Intersects(Levels[o].intersectRect))
                                if (Levels[o].isOpen)
                                {

                                    Levels[o].ChooseSmall();
                                }
                                else
                                    Levels[o].UnChooseSmall();
                            else
                                Levels[o].UnChooseSmall();
                        else
                            Levels[o].UnChooseSmall();

                    actionDone = false;
                    selectedAny = false;
                    // Each direction takes a fresh key or D-pad press, passed through
                    // Game1.stickBools at index 0 up, 1 right, 2 down, 3 left, and moves to the
                    // chosen level's neighbour.
                    if (Game1.stickBools[1].Switch((keyboardState.IsKeyDown(Keys.Right) && oldKeyboardState.IsKeyUp(Keys.Right)) || (gamePadState.IsConnected && (gamePadState.DPad.Right == ButtonState.Pressed && oldGamePadState.DPad.Right == ButtonState.Released))))
                    {
                        SelectLevel(Levels[choosedLevel].rightKey);
                    }
                    if (Game1.stickBools[3].Switch((keyboardState.IsKeyDown(Keys.Left) && oldKeyboardState.IsKeyUp(Keys.Left)) || (gamePadState.IsConnected && (gamePadState.DPad.Left == ButtonState.Pressed && oldGamePadState.DPad.Left == ButtonState.Released))))
                    {
                        SelectLevel(Levels[choosedLevel].leftKey);
                    }
                    if (Game1.stickBools[0].Switch((keyboardState.IsKeyDown(Keys.Up) && oldKeyboardState.IsKeyUp(Keys.Up)) || (gamePadState.IsConnected && (gamePadState.DPad.Up == ButtonState.Pressed && oldGamePadState.DPad.Up == ButtonState.Released))))
                    {
                        SelectLevel(Levels[choosedLevel].upKey);
                    }
                    if (Game1.stickBools[2].Switch((keyboardState.IsKeyDown(Keys.Down) && oldKeyboardState.IsKeyUp(Keys.Down)) || (gamePadState.IsConnected && (gamePadState.DPad.Down == ButtonState.Pressed && oldGamePadState.DPad.Down == ButtonState.Released))))
                    {
                        SelectLevel(Levels[choosedLevel].downKey);
                    }

                    if (mouseState.LeftButton == ButtonState.Pressed)
                        if (oldMouseState.LeftButton == ButtonState.Released)
                        {

                            // Track click: with the cursor at 500, sliderTopPos.X 200, scrollDif
                            // 20 and a 600 px travel, the scroll becomes (500 - 200 - 20) / 600,
                            // about 0.47.
                            if (mouseRect.Intersects(longRect))
                            {
                                PlayerVariables.MapScroll = (mouseRect.X - ekran.slider.sliderTopPos.X - scrollDif) / ekran.slider.sliderTopDistance.X;
                            }

                            // A click on a different open level selects it and breaks before the
                            // second block. A click on the already chosen level skips the first
                            // block and plays in its big panel.
                            for (int o = 0; o < Levels.Count; o++)
                            {
                                if (Levels[o].ClickAble && choosedLevel != o)
                                    if (mouseRect.Intersects(Levels[o].intersectRect))
                                        if (Levels[o].isOpen)
                                        {
                                            selectedAny = true;
                                            // per gli altri sarebbe tipo questo
                                            if (choosedLevel >= 0)
                                                Levels[choosedLevel].UnChoose();
                                            bigScrollPause = 350;
                                            choosedLevel = o;
                                            Levels[o].Choose(true);
                                            if (Levels[o].isOpen)
                                            {
                                                PlayerVariables.currentLvl = Levels[o].numberLevel;
                                                Buttons[2].On();
                                                ekran.slider.GreenLamp();
                                                if (!Levels[choosedLevel].skipLog)
                                                    briefButton.On();
                                                else
                                                {
                                                    briefButton.Off();
                                                }
                                            }
                                            else
                                            {
                                                Buttons[2].Off();
                                                if (Levels[o].levelColor == Color.Red)
                                                    ekran.slider.RealRedLamp();
                                                else if (Levels[o].levelColor == Color.Yellow)
                                                    ekran.slider.RedLamp();
                                            }
                                            break;

                                        }

                                //come per gli altri ma per il big slider
                                if (Levels[o].ClickAble)
                                    if (mouseRect.Intersects(Levels[o].intersectRect))
                                        if (Levels[o].isOpen)
                                        {
                                            Levels[o].big.PlayIn(0f);
                                            selectedAny = true;
                                            break;
                                        }
                            }
                            // A click that hits no open level closes the chosen level's big panel.
                            if (!selectedAny)
                                Levels[choosedLevel].big.PlayOut(0f);
                        }


                    // trigger movement
                    PlayerVariables.MapScroll -= gamePadState.Triggers.Left * 0.00035f * miliseconds;
                    PlayerVariables.MapScroll += gamePadState.Triggers.Right * 0.00035f * miliseconds;

                    // big slider movement
                    if (scrollingBig)
                        if (bigScrollPause == 0)
                        {
                            // Map-area dragging runs opposite to slider dragging and is scaled
                            // down by 0.325 / EkranMap.SIZEMAP.
                            PlayerVariables.MapScroll += (oldMouseState.X - mouseRect.X) / ekran.slider.sliderTopDistance.X * 0.325f / EkranMap.SIZEMAP;
                        }


                }
                else
                {
                    if (mouseState.LeftButton == ButtonState.Pressed)
                        if (oldMouseState.LeftButton == ButtonState.Released)
                        {

                            // A tab click is taken only when the panel it would fade in is fully
                            // faded out.
                            if (mouseRect.Intersects(buttonDialog))
                                if (brifFader.Alpha == 0f)
                                {
                                    stateB = 1;
                                }
                            if (mouseRect.Intersects(buttonBrif))
                                if (dialogFader.Alpha == 0f)
                                {
                                    stateB = 0;
                                }
                            if (mouseRect.Intersects(buttonComplete))
                                if (completedFader.Alpha == 0f)
                                {
                                    stateB = 2;
                                }
                        }

                    // Left and right step between the tabs, clamped to 0..2.
                    if (Game1.stickBools[3].Switch(keyboardState.IsKeyDown(Keys.Left) && oldKeyboardState.IsKeyUp(Keys.Left) || (gamePadState.IsConnected && gamePadState.DPad.Left == ButtonState.Pressed && oldGamePadState.DPad.Left == ButtonState.Released)))
                    {
                        if (stateB > 0)
                            stateB--;
                    }
                    if (Game1.stickBools[1].Switch(keyboardState.IsKeyDown(Keys.Right) && oldKeyboardState.IsKeyUp(Keys.Right) || (gamePadState.IsConnected && gamePadState.DPad.Right == ButtonState.Pressed && oldGamePadState.DPad.Right == ButtonState.Released)))
                    {
                        if (stateB < 2)
                            stateB++;
                    }

                    if (olDstateB != stateB)
                    {
                        switch (stateB)
                        {
                            case 0:
                                dialogFader.Start(0.01f);
                                brifFader.FadeOut(500f);
                                completedFader.FadeOut(500f);
                                break;
                            case 1:
                                brifFader.Start(0.01f);
                                dialogFader.FadeOut(500f);
                                completedFader.FadeOut(500f);
                                break;
                            case 2:
                                completedFader.Start(0.01f);
                                dialogFader.FadeOut(500f);
                                brifFader.FadeOut(500f);
                                break;

                        }
                    }

                    olDstateB = stateB;
                }

                // Arrow buttons fire on every frame the button is held, for continuous scrolling;
                // the others fire only on a fresh press. Hovering chooses a button, and leaving it
                // unchooses it.
                for (int o = 0; o < Buttons.Count; o++)
                {
                    if (mouseRect.Intersects(Buttons[o].intersectRect))
                    {
                        if ((mouseState.LeftButton == ButtonState.Pressed && oldMouseState.LeftButton == ButtonState.Released)
                            || (mouseState.LeftButton == ButtonState.Pressed && (Buttons[o].type == DefaultButton.GlobalButtonType.MapRight || Buttons[o].type == DefaultButton.GlobalButtonType.MapLeft)))
                        {
                            Buttons[o].Click();
                        }
                        WhoChoosed();
                        if (!Buttons[o].choosed)
                        {
                            Buttons[o].Choose();
                        }
                    }
                    else
                        Buttons[o].Unchoose();


                }

                // exit with the circle
                if ((keyboardState.IsKeyDown(Keys.Escape) && oldKeyboardState.IsKeyUp(Keys.Escape)) || (gamePadState.IsConnected && (gamePadState.Buttons.B == ButtonState.Pressed && oldGamePadState.Buttons.B == ButtonState.Released)))
                {
                    if (Levels[choosedLevel].big.playinFader.Alpha == 0f)
                        Buttons[0].Click();
                    else if (!brif)
                        Levels[choosedLevel].big.PlayOut(0f);
                }
                // brif
                if ((gamePadState.IsConnected && (gamePadState.Buttons.X == ButtonState.Pressed && oldGamePadState.Buttons.X == ButtonState.Released)))
                {
                    briefButton.Click();
                }


                // play with x
                if ((keyboardState.IsKeyDown(Keys.Enter) && oldKeyboardState.IsKeyUp(Keys.Enter)) || (gamePadState.IsConnected && (gamePadState.Buttons.A == ButtonState.Pressed && oldGamePadState.Buttons.A == ButtonState.Released)))
                {
                    if (!brif)
                    {
                        if (Levels[choosedLevel].big.playinFader.Alpha == 1f)
                            Buttons[2].Click();
                        else
                        {
                            Levels[choosedLevel].Choose(true);
                        }
                    }
                    else
                        Buttons[2].Click();
                }
            }


            if (!brif)
            {
                // The bottom pad type is changed only once its glow is fully in, and only when it
                // differs.
                if (Game1.allSceneBack.btmPad.GlowFader.Alpha == 1f)
                {
                    if (Levels[choosedLevel].big.playinFader.Alpha == 1f)
                    {
                        if (Game1.allSceneBack.btmPad.Type != ShopXbox.btmType.globalMapSceneLevelSelected)
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.globalMapSceneLevelSelected;
                    }
                    else
                    {
                        if (Game1.allSceneBack.btmPad.Type != ShopXbox.btmType.globalMapScene)
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.globalMapScene;
                    }
                }
            }
            if (brif)
            {
                if (Game1.allSceneBack.btmPad.NewType != ShopXbox.btmType.brif)
                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.brif;
            }

            for (int o = 0; o < Buttons.Count; o++)
            {
                Buttons[o].Update(miliseconds);
            }


            // Old states are saved after base.Update and before the hooks, ready for next frame's
            // edge checks.
            base.Update(gameTime);
            oldMouseState = mouseState;
            oldKeyboardState = keyboardState;
            oldGamePadState = gamePadState;
            // Subclass hook; it does nothing here.
            UpdateAddon(miliseconds);

            // Only the brief element is updated each frame; the dialog and completed elements are
            // only drawn.
            if (Levels[choosedLevel].brifElement != null)
                Levels[choosedLevel].brifElement.Update(miliseconds);

            brifFader.Update(miliseconds);
            dialogFader.Update(miliseconds);
            completedFader.Update(miliseconds);
        }



        public virtual void UpdateAddon(float miliseconds)
        {

        }

        /// <summary>
        /// Toggles briefing mode and swaps the brief button's caption between two labels. Entering
        /// sets olDstateB to 0, unlike stateB 1, so the next Update in briefing mode also runs the
        /// case 1 cross-fade.
        /// </summary>
        public void GoBrief()
        {
            if (!brif)
            {
                if (Game1.allSceneBack.btmPad.Type != ShopXbox.btmType.brif)
                    Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.brif;
                stateB = 1;
                olDstateB = 0;
                brif = true;
                ekran.screeFader.FadeOut(500f);
                brifFader.Start(0.005f);
                briefButton.ChangeText("太空地图");
            }
            else
            {
                briefButton.ChangeText("太空日志");
                // Leaving brings the map screen back and fades out all three panels.
                ekran.screeFader.Start(0.005f);
                brif = false;
                brifFader.FadeOut(500f);
                dialogFader.FadeOut(500f);
                completedFader.FadeOut(500f);
            }
        }


        /// <summary>
        /// Draw order puts the map first, then any panel whose fader is above zero, then the
        /// buttons, then the tabs. It draws through Game1.spriteBatch without calling Begin, so the
        /// caller must have begun the batch.
        /// </summary>
        public virtual void Draw2()
        {

            ekran.Draw();
            if (brifFader.Alpha > 0f)
                if (Levels[choosedLevel].brifElement != null)
                    Levels[choosedLevel].brifElement.Draw(brifFader.Alpha);

            if (dialogFader.Alpha > 0)
                if (Levels[choosedLevel].dialogElement != null)
                    Levels[choosedLevel].dialogElement.Draw(dialogFader.Alpha);

            if (completedFader.Alpha > 0)
                if (Levels[choosedLevel].completedElement != null)
                    Levels[choosedLevel].completedElement.Draw(completedFader.Alpha);



            for (int o = 0; o < Buttons.Count; o++)
            {
                Buttons[o].Draw();
            }



            if (brif)
            {
                // Each tab starts at 0.5 and gains 0.25 when hovered and 0.25 when selected, so a
                // hovered, selected tab draws at full opacity.
                float alpha1 = 0.5f;
                float alpha2 = 0.5f;
                float alpha3 = 0.5f;

                if (mouseRect.Intersects(buttonBrif))
                    alpha1 += 0.25f;
                if (mouseRect.Intersects(buttonDialog))
                    alpha2 += 0.25f;
                if (mouseRect.Intersects(buttonComplete))
                    alpha3 += 0.25f;

                if (stateB == 0)
                    alpha1 += 0.25f;
                if (stateB == 1)
                    alpha2 += 0.25f;
                if (stateB == 2)
                    alpha3 += 0.25f;

                // The middle tab image depends on the level's BrifText; any other value draws no
                // middle tab.
                switch (Levels[choosedLevel].BrifText)
                {
                    case InterfaceLevel.LevelBrifText.Brifieng:
                        Game1.spriteBatch.Draw(Game1.MenuDxt, buttonDialog, buttonDialogS, Color.White * alpha2);
                        break;
                    case InterfaceLevel.LevelBrifText.DNA:
                        Game1.spriteBatch.Draw(Game1.MenuDxt, buttonDialog, new Rectangle(402, 1528, 277, 79), Color.White * alpha2);
                        break;
                }

                Game1.spriteBatch.Draw(Game1.MenuDxt, buttonBrif, buttonBrifS, Color.White * alpha1);
                Game1.spriteBatch.Draw(Game1.MenuDxt, buttonComplete, buttonCompleteS, Color.White * alpha3);

                // Overlay images are placed at the 1600 reference size, then scaled and shifted by
                // offsetY like the other elements.
                if (dialogFader.Alpha > 0)
                    Game1.spriteBatch.Draw(Game1.MenuDxt, new Vector2(190, 180) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY), new Rectangle(0, 1528, 212, 281), Color.White * dialogFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                if (completedFader.Alpha > 0)
                    Game1.spriteBatch.Draw(Game1.MenuDxt, new Vector2(240, 180) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY), new Rectangle(220, 1517, 139, 292), Color.White * completedFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            }


        }


        /// <summary>
        /// CreateAll must run before PlayIn, which uses Buttons[2]. goShop starts true, so by
        /// default the exit leads to the shop unless PlayOut redirects it.
        /// </summary>
        public override void Show()
        {
            CreateAll();
            goShop = true;
            PlayIn();
            Buttons[0].Choose();
            closed = false;
            if (PlayerVariables.currentLvl >= 1000)
                PlayerVariables.currentLvl -= 1000;
            buttonsActive = true;
            base.Show();
        }

        public override void Hide()
        {
            base.Hide();
        }

        /// <summary>
        /// Builds the five buttons in the index order the rest of the class relies on. yP grows by
        /// 175 per text button (0, 175, 350).
        /// </summary>
        public virtual void CreateAll()
        {
            Buttons = new List<DefaultButton>(6);
            Vector2 position;
            float yP; // y Plus
            float size = 175f; // distanza tra bottoni


            yP = 0;
            // GetLastPlacement is read right after each GetMainMenu call, so the two calls stay
            // paired in this order.
            BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.button3);
            position = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            Buttons.Add(new GlobalButton(4, DefaultButton.GlobalButtonType.exitToMenu, position, "前往主菜单", yP));
            yP += size;

            BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.button2);
            position = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            briefButton = new GlobalButton(0, DefaultButton.GlobalButtonType.briefing, position, "太空日志", yP);
            Buttons.Add(briefButton);
            yP += size;

            BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.button1);
            position = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            Buttons.Add(new GlobalButton(0, DefaultButton.GlobalButtonType.shop, position, "开始关卡", yP));
            yP += size;

            position = new Vector2(192, 190 + 500 + 15) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            // The arrow buttons share ekran.slider, so ekran must already exist, as the
            // constructor ensures.
            Buttons.Add(new MapButton(DefaultButton.GlobalButtonType.MapLeft, position, ekran.slider));
            position = new Vector2(1014, 190 + 500 + 15) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            Buttons.Add(new MapButton(DefaultButton.GlobalButtonType.MapRight, position, ekran.slider));
        }

        /// <summary>
        /// from and to are 1-based and to is exclusive: TurnOff(2, 4) turns off indices 1 and 2.
        /// </summary>
        protected void TurnOff(int from, int to)
        {
            for (int o = (from - 1); o < (to - 1); o++)
            {
                Buttons[o].Off();
            }
        }
        /// <summary>
        /// Stores the index of the last chosen button; it is 0 both when none is chosen and when
        /// only button 0 is.
        /// </summary>
        protected void WhoChoosed()
        {
            numberOfChoosed = 0;
            for (int o = 0; o < Buttons.Count; o++)
            {
                if (Buttons[o].choosed)
                    numberOfChoosed = o;
            }
        }
        protected void NumberOfActiveButtons()
        {
            numberOfActiveButtons = 0;
            for (int o = 0; o < Buttons.Count; o++)
            {
                if (!Buttons[o].off)
                    numberOfActiveButtons++;
            }
        }
        protected void UnchooseAllButtons()
        {
            for (int o = 0; o < Buttons.Count; o++)
            {
                Buttons[o].Unchoose();
            }
        }
        /// <summary>
        /// The default 999 lies past the five buttons, so every button is affected unless an index
        /// is given.
        /// </summary>
        protected void OffAllButtons(int except = 999)
        {
            for (int o = 0; o < Buttons.Count; o++)
            {
                if (o != except)
                    Buttons[o].Off();
            }
        }

        protected void OnAllButtons(int except = 999)
        {
            for (int o = 0; o < Buttons.Count; o++)
            {
                if (o != except)
                    Buttons[o].On();
            }
        }

        void UnChooseLevel()
        {

        }

    }
}
