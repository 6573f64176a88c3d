/*
 * Draws an animated monitor frame for menu screens and drives its entrance and exit through a set
 * of faders. PlayIn restarts the slide, flicker, light and screen faders, and Update advances
 * every fader in faders each frame and samples input. Draw turns the fader alphas into a
 * horizontal slide offset, a darkening overlay on the background and the brightness of the light
 * strips. Derived screens draw their content through DrawEkran and DrawEgsBlock, which Draw calls
 * between the background and the frame body. Update only records the current input;
 * OldStatesUpdate must be called afterwards to keep the previous states for press detection.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu;
using GameTest.BackGroundManager.HardDecorations.Robots;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class Ekran : ShopAnimation

    {
        #region Statement


        public bool restartOptions;
        public MainMenuFly mainMenuFly;
        /// <summary>
        /// The four frame body pieces and their screen positions are filled pairwise in the
        /// constructor and drawn last, shifted by the slide offset.
        /// </summary>
        List<Rectangle> korpys;
        List<Vector2> korpysPos;


        /// <summary>
        /// The four highlight pieces share podsvetkaColor and, unlike the body, are drawn without
        /// the slide offset.
        /// </summary>
        List<Rectangle> podsvetka;
        List<Vector2> podsvetkaPos;

        public Vector2 position;

        /// <summary>
        /// Menu controls kept for derived screens and callers; this class neither creates nor draws
        /// any of them.
        /// </summary>
        public MenuBasicScroll objRsolutionPlus;
        public MenuBasicScroll objRsolutionMinus;
        public MenuBasicScroll objVibrationPlus;
        public MenuBasicScroll objVibrationMinus;
        public MenuBasicScroll objSensPlus;
        public MenuBasicScroll objSensMinus;

        public MenuObject objGraphic;
        public MenuObject objResolution;
        public MenuObject objFullScreen;
        public MenuObject objVerticalSync;
        public MenuObject objBrightnees;
        public MenuObject objContrast;
        public MenuObject objScreenShake;
        public MenuObject objDistortion;
        public MenuObject objSunRays;
        public MenuObject objVibration;
        public MenuObject objVideo;
        public MenuObject objHitIndicator;

        public MenuBasicScroll objVerticalSyncPlus;
        public MenuBasicScroll objVerticalSyncMinus;

        public MenuObject objMusic;
        public MenuObject objEffects;
        public MenuObject objVoice;
        public MenuObject objControls;

        public MenuBasicScroll objFullScreenPlus;
        public MenuBasicScroll objFullScreenMinus;

        public MenuObject objSens;

        public MenuBasicScroll objGraphicPlus;
        public MenuBasicScroll objGraphicMinus;

        /// <summary>
        /// Full slide displacement; Draw scales it by 1 - distanceFader.Alpha.
        /// </summary>
        protected Vector2 distance;

        /// <summary>
        /// Faders advanced by Update. A fader left out of this list, such as lampFader, glowFader
        /// or scaleFader, is not advanced by this class.
        /// </summary>
        protected List<Fader> faders;

        Rectangle podsvetkaLeft;
        Rectangle podsvetkaRight;
        Rectangle podsvetkaBtm;
        Rectangle podsvetkaTop;

        Vector2 podsvetkaLeftPos;
        Vector2 podsvetkaTopPos;
        Vector2 podsvetkaRightPos;
        Vector2 podsvetkaBtmPos;

        Vector2 podsvetkaLeftScale;
        Vector2 podsvetkaTopScale;
        Vector2 podsvetkaRightScale;
        Vector2 podsvetkaBtmScale;

        Rectangle fon;
        Vector2 fonPos;
        Vector2 fonScale;

        /// <summary>
        /// Grid tile source, the top-left start of the grid and the scaled tile stride. setkaRight
        /// and setkaBtm are the same tile cut to half width and half height for the last column and
        /// the last row.
        /// </summary>
        Rectangle setka;
        Vector2 setkaStart;
        Vector2 setkaOffset;

        Rectangle setkaRight;
        Rectangle setkaBtm;
        Rectangle setkaBtmRight;

        public EkranSlider slider;

        public Fader podsvetkaFader;
        public Fader podsvetkaFlickFader;
        public Fader lampFader;
        public Fader glowFader;

        public Fader distanceFader;
        public Fader scaleFader;

        public Fader screeFader;

        protected MouseState mouseState;
        protected MouseState oldMouseState;



        protected KeyboardState keyboardState;
        protected KeyboardState oldKeyboardState;

        protected GamePadState gamePadState;
        protected GamePadState oldGamePadState;

        Color fonColor = Color.White;

        public Color podsvetkaColor;

        protected Rectangle mouseRect = new Rectangle(0, 0, (int)(7 * Game1.Scaler1600), (int)(7 * Game1.Scaler1600));

        /// <summary>
        /// Current slide offset, recomputed in Draw and added to the background, grid and body
        /// positions.
        /// </summary>
        protected Vector2 d;

        /// <summary>
        /// Alpha multiplier applied to every grid tile.
        /// </summary>
        public float setkaDetens = 0.15f;

        #endregion

        public Ekran(Vector2 position, bool IsSlider)
        {
            korpys = new List<Rectangle>();
            korpysPos = new List<Vector2>();

            podsvetkaPos = new List<Vector2>();
            podsvetka = new List<Rectangle>();

            faders = new List<Fader>();

            this.position = position;


            // Body pieces use MainMenu values 1 to 4 and highlight pieces use 10 to 13. Each
            // position comes from GetLastPlacement, read right after its lookup, then scaled by
            // Scaler1600 and moved down by offsetY.
            for (int i = 0; i < 4; i++)
            {
                korpys.Add(new Rectangle());
                korpysPos.Add(new Vector2());

                podsvetkaPos.Add(new Vector2());
                podsvetka.Add(new Rectangle());
               

                korpys[i] = BasicLevelTexture.GetMainMenu((BasicLevelTexture.MainMenu)(1 + i));
                korpysPos[i] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

                podsvetka[i] = BasicLevelTexture.GetMainMenu((BasicLevelTexture.MainMenu)(10 + i));
                podsvetkaPos[i] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            }

           

            // The light strips are stretched by their scale vectors, and each vector is also
            // multiplied by Scaler1600. Left and right grow vertically (33.86 and 44.65), while
            // top and bottom grow horizontally (103.77 and 82.47).
            podsvetkaLeft = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.mainLightLeft);
            podsvetkaLeftPos = new Vector2(141, 156) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            podsvetkaLeftScale = new Vector2(1, 33.86f) * Game1.Scaler1600;

            podsvetkaTop = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.mainLightTop);
            podsvetkaTopPos = new Vector2(225.002f, 80) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            podsvetkaTopScale = new Vector2(103.77f, 1) * Game1.Scaler1600;

            podsvetkaRight = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.mainLightPravo);
            podsvetkaRightPos = new Vector2(1105, 159) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            podsvetkaRightScale = new Vector2(1,44.65f) * Game1.Scaler1600;

            podsvetkaBtm = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.mainLightNis);
            podsvetkaBtmPos = new Vector2(223, 707) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            podsvetkaBtmScale = new Vector2(82.47f,1) * Game1.Scaler1600;

            setka = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.setkaMain);
            setkaStart = new Vector2(141, 80) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            setkaOffset = new Vector2(setka.Width, setka.Height) * Game1.Scaler1600;

            // Both copies start as the full tile; then one is halved in width and the other in
            // height, and integer truncation drops the half pixel on odd sizes.
            setkaBtm = setkaRight = setka;

            setkaRight.Width = (int)(setka.Width * 0.5f);
            setkaBtm.Height = (int)(setka.Height* 0.5f);

            fon = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.background);
            fonPos = new Vector2(135, 77) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            fonScale = new Vector2(62.5f, 47) * Game1.Scaler1600;

            // At distanceFader.Alpha 0 the frame sits this far to the left, so d equals distance.
            distance = new Vector2(Helper.TrueResolutionFix(-1000), 0);
            distanceFader = new Fader();
            faders.Add(distanceFader);

            podsvetkaFlickFader = new Fader();
            faders.Add(podsvetkaFlickFader);

            podsvetkaFader = new Fader();
            faders.Add(podsvetkaFader);

            screeFader = new Fader();
            faders.Add(screeFader);

            // The slider receives this frame's own distanceFader and distance, so it is built on
            // the same slide state.
            if (IsSlider) slider = new EkranSlider(Vector2.Zero, distanceFader, distance);
        }

        public virtual void DrawEkranS() { }

        public override void PlayIn()
        {
            // Each fader is stopped and then started again, so a repeated PlayIn restarts the
            // entrance. waitPause is set to 0, 500, 1000 and 1000 for the slide, flicker, light
            // and screen faders.
            distanceFader.StopOut();
            distanceFader.Start(0.00085f);
            distanceFader.waitPause = 0;

            podsvetkaFlickFader.StopOut();
            podsvetkaFlickFader.Start(0.055f, true, 50, 0, 0, 1);
            podsvetkaFlickFader.waitPause = 500;

            podsvetkaFader.StopOut();
            podsvetkaFader.Start(0.004f, true, 0, 0,0.9f,1);
            podsvetkaFader.waitPause = 1000;

            screeFader.StopOut();
            screeFader.Start(0.0025f);
            screeFader.waitPause = 1000;

            if (slider != null) slider.PlayIn();

            AudioPlayer.AudioManager.PlayDelaySound(1200, "sfx_interface_pda_noise_3");
        }

        public override void PlayOut()
        {
            // The slide fades out over 750 with waitPause 600, while the screen and light fade
            // over 300.
            distanceFader.FadeOut(750);
            distanceFader.waitPause = 600;

            screeFader.FadeOut(300);

            // Flicker is stopped and pinned at 1, so during the exit podsvetkaColor follows
            // podsvetkaFader alone, even below 0.4.
            podsvetkaFlickFader.StopOut();
            podsvetkaFlickFader.Alpha = 1;

            podsvetkaFader.FadeOut(300,0);
        }


        public void Start()
        {
        }

        public void Off()
        {
        }

        public override void Update(float miliseconds)
        {
            mouseState = Mouse.GetState();
            keyboardState = Keyboard.GetState();
            gamePadState = GamePad.GetState(PlayerIndex.One);

            mouseRect.X = mouseState.X;
            mouseRect.Y = mouseState.Y;

            // Input is sampled here, but the old states are left as they were; callers copy them
            // through OldStatesUpdate after handling input.
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }

            if (slider != null) slider.Update(miliseconds);
        }

        public void OldStatesUpdate()
        {
            oldMouseState = mouseState;
            oldKeyboardState = keyboardState;
            oldGamePadState = gamePadState;
        }




        public virtual void DrawEkran() { }

        public override void Draw()
        {
            // Alpha 0 puts the frame at the full offset and alpha 1 puts it in place; at alpha
            // 0.25, d is 0.75 times distance.
            d = distance * (1 - distanceFader.Alpha);

            Game1.spriteBatch.Draw(ShopAnimation.Shop1, fonPos + d, fon, Color.White , 0, Vector2.Zero, fonScale, SpriteEffects.None, 0);
            // A black copy darkens the background by 1 - screeFader.Alpha and is skipped once that
            // alpha reaches exactly 1.
            if(screeFader.Alpha!= 1) Game1.spriteBatch.Draw(ShopAnimation.Shop1, fonPos + d, fon, Color.Black* (1 - screeFader.Alpha), 0, Vector2.Zero, fonScale, SpriteEffects.None, 0);

            // Below 0.4, the light is also scaled by the flicker alpha, so 0.3 and 0.5 give white
            // at 0.15. From 0.4 up, the flicker no longer shows.
            if (podsvetkaFader.Alpha < 0.4f) podsvetkaColor = Color.White * (podsvetkaFader.Alpha * podsvetkaFlickFader.Alpha);
            else podsvetkaColor = Color.White * podsvetkaFader.Alpha;

            // Subclass screen content is drawn after the background and its overlay and before the
            // lights, grid and body.
            DrawEkran();

            Game1.spriteBatch.Draw(ShopAnimation.Shop1, podsvetkaBtmPos, podsvetkaBtm, podsvetkaColor, 0, Vector2.Zero, podsvetkaBtmScale, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, podsvetkaLeftPos, podsvetkaLeft, podsvetkaColor, 0, Vector2.Zero, podsvetkaLeftScale, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, podsvetkaTopPos, podsvetkaTop, podsvetkaColor, 0, Vector2.Zero, podsvetkaTopScale, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, podsvetkaRightPos, podsvetkaRight, podsvetkaColor, 0, Vector2.Zero, podsvetkaRightScale, SpriteEffects.None, 0);
            
            for (int i = 0; i < 4; i++) Game1.spriteBatch.Draw(ShopAnimation.Shop1, podsvetkaPos[i], podsvetka[i], podsvetkaColor, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);


            // The grid has fourteen columns by thirteen rows. Full tiles fill i < 13 and j < 12, a
            // half-width tile goes in column 13, a half-height tile in row 12, and setkaBtmRight
            // in the corner. Every tile steps by the full tile size and slides with d.
            for (int i = 0; i < 14; i++)
            {
                for (int j = 0; j < 13; j++)
                {
                    if(i<13 && j <12)Game1.spriteBatch.Draw(ShopAnimation.Shop1, setkaStart + d + new Vector2(setkaOffset.X * i, setkaOffset.Y * j), setka,  Color.White * setkaDetens, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    else    if (i==13 && j < 12)Game1.spriteBatch.Draw(ShopAnimation.Shop1, setkaStart + d + new Vector2(setkaOffset.X * i, setkaOffset.Y * j), setkaRight, Color.White * setkaDetens, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    else if (i < 13 && j == 12)Game1.spriteBatch.Draw(ShopAnimation.Shop1, setkaStart + d + new Vector2(setkaOffset.X * i, setkaOffset.Y * j), setkaBtm, Color.White * setkaDetens, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    else if (i == 13 && j == 12) Game1.spriteBatch.Draw(ShopAnimation.Shop1, setkaStart + d + new Vector2(setkaOffset.X * i, setkaOffset.Y * j), setkaBtmRight, Color.White * setkaDetens, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                }
            }
            
            DrawEgsBlock();

            // Body pieces are drawn after the grid and DrawEgsBlock and move with d; unlike the
            // highlights, they are not tinted by podsvetkaColor.
            for (int i = 0; i < 4; i++) Game1.spriteBatch.Draw(ShopAnimation.Shop1, korpysPos[i]+d, korpys[i], Color.White , 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            if (slider != null) slider.Draw();
        }
        
        protected virtual void DrawEgsBlock() { }

        /// <summary>
        /// Empty hooks for derived screens to react to global button commands and to handle gamepad
        /// and keyboard input.
        /// </summary>
        public virtual void CommandGlobalButton(DefaultButton.GlobalButtonType globalButtonType)
        {

        }


        public virtual void GamePadControls()
        {

        }

        public virtual void KeyBoardControls()
        {

        }

       
    }

}
