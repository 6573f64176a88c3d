/*
 * Draws and animates a scrolling screen panel with left and right arrows, three indicator lamps
 * and a slider whose position follows PlayerVariables.MapScroll. The constructor loads every
 * sprite rectangle and its placement from BasicLevelTexture and builds a list of faders. Update
 * advances those faders, clamps MapScroll to 0–1 and toggles the arrow permission faders at the
 * ends. Draw turns the fader alphas into colors, scales and offsets. The push and choose methods
 * act only while screenfader.Alpha is above 0.85, so PlayIn must have raised the screen first. The
 * whole panel is shifted by d, which is derived from an external distanceFader.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Player;
using static GameTest.Core.Level;
using GameTest.Utlities;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class EkranSlider : ShopAnimation
    {
        Rectangle main;
        Vector2 mainPos;

        Vector2 position;

        Vector2 distance;

        /// <summary>
        /// Every fader in this list is advanced once per Update, in the order it was added.
        /// distanceFader is never added, so this class only reads its alpha.
        /// </summary>
        List<Fader> faders = new List<Fader>();

        Rectangle redLight;

        Rectangle orangeLight;

        Rectangle greenLight;

        Vector2 redLightPos;

        Vector2 orangeLightPos;
        Vector2 greenLightPos;

        Rectangle blik;

        Vector2 blik1Pos;

        Vector2 blik2Pos;

        Vector2 blik3Pos;

        Rectangle leftSetka;

        Rectangle rightSetka;

        Vector2 leftSetkaPos;

        Vector2 rightSetkaPos;

        Rectangle leftLight;

        Rectangle rightLight;

        Vector2 leftLightPos;

        Vector2 rightLightPos;

        Rectangle leftArrow;

        Rectangle rightArrow;

        Vector2 leftArrowPos;

        Vector2 rightArrowPos;

        Vector2 leftArrowOrigin;

        Vector2 rightArrowOrigin;

        Rectangle fon;

        Vector2 fonPos;

        Rectangle sliderLight;

        Vector2 sliderLightPos;

        Rectangle sliderTop;
        public Vector2 sliderTopPos;

        /// <summary>
        /// Per-direction acceleration of a held scroll. PushLeft and PushRight reset these to 0
        /// once their click fader has fallen back to 0.
        /// </summary>
        float multiLeft = 1;
        float multiRight = 1;

        Rectangle podsvetkaLeft;

        Rectangle podsvetkaRight;

        Vector2 podsvetkaLeftPos;

        Vector2 podsvetkaRightPos;

        Fader podsvetkaFader;

        Fader podsvetkaFlickFader;

        Fader lampFader;

        Fader glowFader;

        Fader distanceFader;

        Fader scaleFader;

        Fader screenfader;

        Fader rightAllow;

        Fader leftAllow;

        Fader arrowFader;

        public Fader rightClickFader;

        public Fader leftClickFader;

        public Fader redLightsFader;

        public Fader orangeLightsFader;

        public Fader greenLightsFader;

        Fader sliderLightFader;

        Fader leftFader;

        Fader rightFader;

        Vector2 mainOrigin;

        /// <summary>
        /// The sliderLight sprite slides right by up to this vector as sliderLightFader.Alpha goes
        /// from 0 to 1, which is 300 pixels at a scaler of 1.
        /// </summary>
        Vector2 sliderDist = new Vector2(300, 0) * Game1.Scaler1600;
        public float X;

        float oldScroll = 0;

        /// <summary>
        /// Offset shared by every panel sprite. It is set in the constructor and in Draw, and
        /// Update uses whichever value was computed last.
        /// </summary>
        Vector2 d;

        /// <summary>
        /// Full travel of the slider top across MapScroll 0–1. At a scaler of 1 and a scroll of 0.5
        /// the slider sits 350 pixels right of sliderTopPos.
        /// </summary>
        public Vector2 sliderTopDistance = new Vector2(700, 0) * Game1.Scaler1600;
        float additiaonalSpeedScroll = 0;

        public Vector2 sliderDelta;

        Color podsvetkaColor;
        Color fonColor = Color.White;

        float r90 = (float)Helper.DegreeToRadians(-90);

        Color leftColor;

        Color rightColor;

        Vector2 sliderRectPos;

        /// <summary>
        /// Step between the three small left arrows drawn while clicking. For example, a scaler of
        /// 1 places them at 14 pixels apart horizontally and 5 vertically.
        /// </summary>
        Vector2 d2 = new Vector2(14, 5)*Game1.Scaler1600;

        /// <summary>
        /// Same step for the right arrows, with the vertical part negated so the chain slants the
        /// other way.
        /// </summary>
        Vector2 d3 = new Vector2(14, -5)*Game1.Scaler1600;

        /// <summary>
        /// Screen-space box of the slider top, rebuilt each Update. rectSliderOut is a larger box
        /// around it.
        /// </summary>
        public Rectangle rectSlider;

        public Rectangle rectSliderOut;

        public EkranSlider(Vector2 position,Fader distanceFader, Vector2 distance)
        {
            #region Init
            this.position = position;
            this.distance = distance;
            this.distanceFader = distanceFader;

            // Each placement is read from GetLastPlacement straight after the GetMainMenu call for
            // its rectangle, so each pair must stay together and in this order. Every position is
            // then scaled by Scaler1600 and moved down by offsetY.
            main = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollMain);
            mainPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600+ new Vector2(0, Game1.offsetY);
            // With this origin and the -90 degree rotation from r90, the main sprite turns around
            // its top-right corner when drawn.
            mainOrigin = new Vector2(main.Width, 0);

            fon = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollBack);
            fonPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600+new Vector2(0, Game1.offsetY);

            sliderLight = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollLight);
            sliderLightPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            sliderTop = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollTop);
            sliderTopPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            orangeLight = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollLight1);
            orangeLightPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            redLight = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollLight2);
            redLightPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            greenLight = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollLight3);
            greenLightPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            blik = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollBlik1);
            blik1Pos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            blik = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollBlik2);
            blik2Pos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            blik = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollBlik3);
            blik3Pos =BasicLevelTexture.GetLastPlacement* Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            leftSetka = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollSetkaLeft);
            leftSetkaPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            rightSetka = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollSetkaRight);
            rightSetkaPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            podsvetkaLeft = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollPodsvetkaLeft);
            podsvetkaLeftPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            podsvetkaRight = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollPodsvetkaRight);
            podsvetkaRightPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            leftArrow = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollArrowLeft);
            leftArrowPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            leftArrowOrigin = BasicLevelTexture.GetLastOrigin;

            rightArrow = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.scrollArrowRight);
            rightArrowPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            rightArrowOrigin = BasicLevelTexture.GetLastOrigin;

            // At a scaler of 1 this box is 40 pixels wide and one slider-top high. The outer box
            // is 320 wide and four slider tops high.
            rectSlider.Width = (int)(20*Game1.Scaler1600*2);
            rectSlider.Height = (int)(sliderTop.Height*Game1.Scaler1600);

            rectSliderOut.Width = (int)(160 * Game1.Scaler1600 * 2);
            rectSliderOut.Height = (int)(sliderTop.Height * Game1.Scaler1600*4);
            #endregion

            #region Faders
            podsvetkaFlickFader = new Fader();
            faders.Add(podsvetkaFlickFader);

            podsvetkaFader = new Fader();
            faders.Add(podsvetkaFader);

            screenfader = new Fader();
            faders.Add(screenfader);

            redLightsFader = new Fader();
            faders.Add(redLightsFader);

            greenLightsFader = new Fader();
            faders.Add(greenLightsFader);

            orangeLightsFader = new Fader();
            faders.Add(orangeLightsFader);

            leftFader = new Fader();
            faders.Add(leftFader);

            rightFader = new Fader();
            faders.Add(rightFader);

            rightClickFader = new Fader();
            faders.Add(rightClickFader);

            leftClickFader = new Fader();
            faders.Add(leftClickFader);

            rightAllow = new Fader();
            faders.Add(rightAllow);
            // Both allow faders start at 1, so scrolling in either direction is permitted until
            // Update's clamping turns one off.
            rightAllow.Alpha = 1;

            leftAllow = new Fader();
            faders.Add(leftAllow);
            glowFader= new Fader();
            glowFader.Start(0.001f, true,500,500, 0.5f, 1);
            faders.Add(glowFader);

            leftAllow.Alpha = 1;

            arrowFader = new Fader();
            arrowFader.Start(0.001f, true,0);
            arrowFader.startFrom0 = true;
            faders.Add(arrowFader);

            sliderLightFader = new Fader();
            sliderLightFader.Start(0.0001f, true,0);
            faders.Add(sliderLightFader);
            #endregion

            // An alpha of 1 gives no offset, and an alpha of 0 shifts the panel by the full
            // distance.
            d = distance * (1 - distanceFader.Alpha);
        }

        /// <summary>
        /// Starts the lamps, backlight and screen fades with staggered waitPause values. Red waits
        /// 3750, orange 3000 and green 3500, while the backlight and screen wait 2500.
        /// </summary>
        public void OffVariant()
        {
            redLightsFader.Start(0.01f, true, 400, 100, 0, 1,0.01f);
            redLightsFader.waitPause = 3750;

            podsvetkaFader.Start(0.001f,false,1500,0);
            podsvetkaFader.waitPause = 2500;
            screenfader.Start(0.001f, false, 1500, 0);
            screenfader.waitPause = 2500;
            podsvetkaFlickFader.Start(0.055f, true, 50, 0);
            podsvetkaFlickFader.waitPause = 0;

            orangeLightsFader.Start(0.01f, true, 100, 100, 0, 1,0.002f);
            orangeLightsFader.waitPause = 3000;
            orangeLightsFader.MakeTimeWorkable(3000, 500);

            greenLightsFader.Start(0.01f, true, 100, 100, 0, 1,0.002f);
            greenLightsFader.waitPause = 3500;
            greenLightsFader.MakeTimeWorkable(3000, 500);
        }
        public override void PlayIn()
        {
            // Each fader is stopped before its Start so that the intro restarts from whatever
            // state PlayOut or OffVariant left it in.
            podsvetkaFlickFader.StopOut();
            podsvetkaFlickFader.Start(0.055f, true, 50, 0, 0, 0.5f);
            podsvetkaFlickFader.waitPause = 500;

            podsvetkaFader.StopOut();
            podsvetkaFader.Start(0.002f, true, 0, 0, 0.9f, 1);
            podsvetkaFader.waitPause = 1000;

            screenfader.StopOut();
            screenfader.Start(0.0025f);
            screenfader.waitPause = 1000;
        }

        public override void PlayOut()
        {
            // Setting the flick fader to 1 means Draw's low-screen branch multiplies the backlight
            // by screenfader alone, so the backlight fades out together with the screen.
            screenfader.FadeOut(300);
            podsvetkaFlickFader.StopOut();
            podsvetkaFlickFader.Alpha = 1;
            podsvetkaFader.FadeOut(300);
        }

        public void Start()
        {
        }

        public void Off()
        {
        }

        /// <summary>
        /// Brings up greenLightsFader and fades out the other two lamp faders. RealRedLamp and
        /// GreenLamp do the same for redLightsFader and orangeLightsFader.
        /// </summary>
        public void RedLamp()
        {
            greenLightsFader.Start(0.005f, true,250);
            redLightsFader.FadeOut(500);
            orangeLightsFader.FadeOut(500);
        }

        public void RealRedLamp()
        {
            redLightsFader.Start(0.005f, true, 250);
            greenLightsFader.FadeOut(500);
            orangeLightsFader.FadeOut(500);
        }

        public void GreenLamp()
        {
            orangeLightsFader.Start(0.005f, true,250);
            redLightsFader.FadeOut(500);
            greenLightsFader.FadeOut(500);
        }

        public void PushRight()
        {
            // Acceleration builds only while the previous click fade is still above 0. For
            // example, ten calls in a row give a step of 0.0005 + 0.0001 = 0.0006 per call.
            if (rightClickFader.Alpha == 0) multiRight = 0;
            multiRight += 0.00001f;
            // No scroll happens unless the screen is nearly fully on and the right allow fader is
            // at exactly 1. While AllowRight is still fading in, the input is ignored.
            if (screenfader.Alpha > 0.85f)
            {
                if (rightAllow.Alpha == 1)
                {
                    PlayerVariables.MapScroll += 0.0005f + multiRight;
                    // The rising rightClickFader alpha is what makes Draw shrink the big arrow and
                    // show the small arrow chain.
                    rightClickFader.Start(0.01f, false, 50);
                }
            }
        }

        public void PushLeft()
        {
            // Mirror of PushRight: scroll decreases by 0.0005 plus the accumulated multiLeft.
            if (leftClickFader.Alpha == 0) multiLeft = 0;
            multiLeft += 0.00001f;
            if (screenfader.Alpha > 0.85f)
            {
                if (leftAllow.Alpha == 1)
                {
                    PlayerVariables.MapScroll -= 0.0005f + multiLeft;
                    leftClickFader.Start(0.01f, false, 50);
                }
            }
        }
        /// <summary>
        /// leftFader and rightFader feed both the arrow scale and the highlight color in Draw, so
        /// choosing enlarges and brightens that arrow.
        /// </summary>
        public void ChooseRight() 
        {
            if(screenfader.Alpha>0.85f)
            rightFader.Start(0.005f, true, 0, 0, 0.5f, 1);
        }

        public void ChooseLeft() {
            if (screenfader.Alpha > 0.85f)
            leftFader.Start(0.005f, true, 0, 0, 0.5f, 1);
        }
        public void UnChooseRight() {
            // Lowering the fader here dims the arrow and returns its scale toward the base 0.65.
            rightFader.minAlpha = 0;
            rightFader.FadeOut(350);
        }
        public void UnChooseLeft() {
            leftFader.minAlpha = 0;
            leftFader.FadeOut(350);
        }

        /// <summary>
        /// Update calls these every frame. The exact 1 and 0 checks stop FadeOut or Start from
        /// being called again on each frame while the fader is already changing.
        /// </summary>
        public void DontAllowLeft()
        {
            if(leftAllow.Alpha==1)
            leftAllow.FadeOut(350);
        }
        public void DontAllowRight()
        {
            if(rightAllow.Alpha==1)
            rightAllow.FadeOut(350);
        }
        public void AllowLeft()
        {
            if(leftAllow.Alpha==0)
            leftAllow.Start(0.003f);
        }
        public void AllowRight()
        {
            if(rightAllow.Alpha==0)
            rightAllow.Start(0.003f);
        }

        public override void Update(float miliseconds)
        {
            // Faders advance before any alpha is read below, so the values in this frame's Draw
            // already include this step.
            for (int a = 0; a < faders.Count; a++)
            {
                faders[a].Update(miliseconds);
            }

            // Adds 0.001 to the slider light speed on any frame where MapScroll changed since the
            // previous Update.
            if (oldScroll != PlayerVariables.MapScroll)
            {
                additiaonalSpeedScroll = 0.001f;
            }
            else additiaonalSpeedScroll = 0;
            oldScroll = PlayerVariables.MapScroll;
            // For example, with both click faders at 0 and the scroll moving, the speed is 0.0001
            // + 0.001 = 0.0011. A full click on one side adds another 0.001.
            sliderLightFader.dieFadeSpeed = sliderLightFader.fadeSpeed = 0.0001f+0.001f*leftClickFader.Alpha+0.001f*rightClickFader.Alpha + additiaonalSpeedScroll;
            // The slider position is computed from MapScroll before the clamp below is applied in
            // the same call.
            sliderRectPos = sliderTopPos + d + sliderTopDistance * PlayerVariables.MapScroll;
            
            // At the ends, MapScroll is pinned and that direction's allow fader fades out.
            // PushRight and PushLeft then refuse to scroll further, and Draw dims that arrow.
            if (PlayerVariables.MapScroll >= 1)
            {
                PlayerVariables.MapScroll = 1;
                DontAllowRight();
            }
            else AllowRight();
            if (PlayerVariables.MapScroll <= 0)
            {
                PlayerVariables.MapScroll = 0;
                DontAllowLeft();
            }
            else AllowLeft();

            rectSlider.X = (int)sliderRectPos.X;
            rectSlider.Y =(int)sliderRectPos.Y;
            
            // At a scaler of 1 the outer box starts 100 pixels left of the slider and 2.5
            // slider-top heights above it. It spans from Y-2.5h to Y+1.5h around the inner box's Y
            // to Y+h.
            rectSliderOut.X = (int)(sliderRectPos.X-80*Game1.Scaler1600- 20 * Game1.Scaler1600);
            rectSliderOut.Y = (int)(sliderRectPos.Y - sliderTop.Height*2.5f*Game1.Scaler1600);
        }

        public override void Draw()
        {
            // Above 0.85 the backlight is steady and adds a choose highlight. For example,
            // podsvetka 1 and leftFader 0.5 give 0.75 + 0.175 = 0.925, times leftAllow. Below 0.85
            // everything follows the flick fader times screenfader.
            if (screenfader.Alpha > 0.85f)
            {
                podsvetkaColor = Color.White * (podsvetkaFader.Alpha * screenfader.Alpha);
                leftColor = Color.White *((podsvetkaFader.Alpha*0.75f+leftFader.Alpha*0.35f)* leftAllow.Alpha);
                rightColor = Color.White * ((podsvetkaFader.Alpha*0.75f +rightFader.Alpha * 0.35f) * rightAllow.Alpha); } 
            else
            {
                podsvetkaColor = Color.White* (podsvetkaFlickFader.Alpha*screenfader.Alpha);
                leftColor = Color.White * podsvetkaFlickFader.Alpha * screenfader.Alpha;
                rightColor = Color.White * podsvetkaFlickFader.Alpha * screenfader.Alpha;
            }

            d = distance*(1-distanceFader.Alpha);

            Game1.spriteBatch.Draw(Shop1, fonPos + d,fon,Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // The black overlay darkens the background by 1 minus the screen alpha. It is skipped
            // only when the screen is fully on.
            if(screenfader.Alpha!=1)
            Game1.spriteBatch.Draw(Shop1, fonPos + d, fon, Color.Black*(1-screenfader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // The glow is pulsed by glowFader and slid by sliderLightFader, whose speed Update
            // raises while scrolling or clicking.
            Game1.spriteBatch.Draw(Shop1, sliderLightPos + d+sliderDist*sliderLightFader.Alpha, sliderLight, podsvetkaColor*glowFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(Shop1, mainPos + d,main, Color.White,r90,mainOrigin,Game1.Scaler1600,SpriteEffects.None,0);

            Game1.spriteBatch.Draw(Shop1, orangeLightPos + d, redLight, Color.White*orangeLightsFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop1, redLightPos + d, orangeLight, Color.White*redLightsFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop1, greenLightPos + d, greenLight,Color.White*greenLightsFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(Shop1, blik1Pos + d, blik, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop1, blik2Pos + d, blik, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop1, blik3Pos + d, blik, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(Shop1, podsvetkaLeftPos + d, podsvetkaLeft, rightColor * 0.65f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(Shop1, podsvetkaRightPos + d, podsvetkaRight, leftColor * 0.65f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // Scale is Scaler times (0.65 + 0.1 × choose − 0.25 × click). For example, a full
            // choose with no click gives 0.75, and a full click with no choose gives 0.4. The
            // color also fades by 1 minus the click alpha.
            Game1.spriteBatch.Draw(Shop1, rightArrowPos + d, rightArrow, rightColor*(1-rightClickFader.Alpha),0,rightArrowOrigin, Game1.Scaler1600*0.1f*rightFader.Alpha+Game1.Scaler1600*0.65f-0.25f* Game1.Scaler1600 *rightClickFader.Alpha,SpriteEffects.None,0);
            Game1.spriteBatch.Draw(Shop1, leftArrowPos + d, leftArrow, leftColor*(1-leftClickFader.Alpha), 0,leftArrowOrigin, Game1.Scaler1600 * 0.1f*leftFader.Alpha +Game1.Scaler1600 * 0.65f - 0.25f * Game1.Scaler1600* leftClickFader.Alpha, SpriteEffects.None, 0);

            
            // While a click fade runs, three small arrows at scale 0.6 are drawn along d2. Each
            // takes a different third of the arrowFader cycle via Helper.GradientWithStart, on top
            // of a 0.25 base. The left side uses 1 minus arrowFader, so its sequence runs in the
            // opposite order to the right side.
            if (leftClickFader.Alpha > 0)
            {
                for (int a = 0; a < 2; a++)
                {
                    Game1.spriteBatch.Draw(Shop1, leftArrowPos + d - d2, leftArrow, leftColor * (leftClickFader.Alpha * (0.25f + 0.75f * Helper.GradientWithStart(1 - arrowFader.Alpha, 0, 0.33f))), 0, leftArrowOrigin, Game1.Scaler1600 * 0.6f, SpriteEffects.None, 0);

                    Game1.spriteBatch.Draw(Shop1, leftArrowPos + d, leftArrow, leftColor * (leftClickFader.Alpha * (0.25f + 0.75f * Helper.GradientWithStart(1 - arrowFader.Alpha, 0.33f, 0.66f))), 0, leftArrowOrigin, Game1.Scaler1600 * 0.6f, SpriteEffects.None, 0);

                    Game1.spriteBatch.Draw(Shop1, leftArrowPos + d + d2, leftArrow, leftColor * (leftClickFader.Alpha * (0.25f + 0.75f * Helper.GradientWithStart(1 - arrowFader.Alpha, 0.66f, 1))), 0, leftArrowOrigin, Game1.Scaler1600 * 0.6f, SpriteEffects.None, 0);
                }
                // The left backlight is drawn once more at full click strength, on top of the 0.65
                // pass drawn earlier.
                Game1.spriteBatch.Draw(Shop1, podsvetkaLeftPos + d, podsvetkaLeft,leftColor * (leftClickFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            if (rightClickFader.Alpha > 0)
            {
                Game1.spriteBatch.Draw(Shop1, rightArrowPos + d - d3, rightArrow, rightColor * (rightClickFader.Alpha * (0.25f + 0.75f * Helper.GradientWithStart(arrowFader.Alpha, 0, 0.33f))), 0, rightArrowOrigin, Game1.Scaler1600 * 0.6f, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(Shop1, rightArrowPos + d, rightArrow, rightColor * (rightClickFader.Alpha * (0.25f + 0.75f * Helper.GradientWithStart(arrowFader.Alpha, 0.33f, 0.66f))), 0, rightArrowOrigin, Game1.Scaler1600 * 0.6f, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(Shop1, rightArrowPos + d + d3, rightArrow, rightColor * (rightClickFader.Alpha * (0.25f + 0.75f *Helper.GradientWithStart(arrowFader.Alpha, 0.66f, 1))), 0, rightArrowOrigin, Game1.Scaler1600 * 0.6f, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop1, podsvetkaRightPos + d, podsvetkaRight,podsvetkaColor *( rightClickFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            Game1.spriteBatch.Draw(Shop1, leftSetkaPos + d, leftSetka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(Shop1, rightSetkaPos + d, rightSetka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // The slider top is drawn at sliderRectPos from the last Update, which already
            // includes d. It is hidden while distanceFader.Alpha is exactly 0.
            if(distanceFader.Alpha!=0)
            Game1.spriteBatch.Draw(Shop1, sliderRectPos, sliderTop, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
