/*
 * Animates a shop panel made of a front plate, indicator lamps, a gauge pointer, a rotating radar
 * scanner and an embedded ShopRadio, which slide in from below and light up in stages. Each
 * sprite's source rectangle and screen position come from BasicLevelTexture, scaled by
 * Game1.Scaler1600 and shifted by Game1.offsetY, both at construction and again in PlayIn. PlayIn
 * and PlayOut drive the shared fader that sets the slide offset. Start, Start2 and Start3 arm
 * groups of per-element faders with staggered waitPause delays, and Off fades them out in a timed
 * sequence. Update advances every fader each frame, and Draw reads their Alpha values for
 * position, tint and rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopPriborMain : ShopAnimation
    {
        /// <summary>
        /// distance is the vertical slide offset shared by every sprite and the radio.
        /// distanceIndicators is the largest drop of indicators 1 and 3. distancePribor is the
        /// largest horizontal swing of the gauge pointer. The constructor sets all three.
        /// </summary>
        private Vector2 distance, distanceIndicators, distancePribor;
        /// <summary>
        /// Owned by this panel, which forwards Update, Draw and mouse input to it and overwrites
        /// its position and power every frame.
        /// </summary>
        public ShopRadio radio;
        private bool birth;
        private ParticleSystem.ParticleSys.BaseEf smoke, smoke2, smoke3;
        /// <summary>
        /// Scratch vector reused in Draw. Its X is never assigned, so it stays 0 and the indicator
        /// offsets are purely vertical.
        /// </summary>
        private Vector2 tmp;
        /// <summary>
        /// Each position field reads GetLastPlacement straight after its rectangle's GetShop call.
        /// Field initializers run top to bottom, so keep every rectangle and position pair adjacent
        /// and in this order.
        /// </summary>
        private Rectangle radarBlack = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarBlack);
        private Vector2 radarBlackPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        private Rectangle radarGlow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarGlow);
        private Vector2 radarGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        private Rectangle radarDark = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarDark);
        private Vector2 radarDarkPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        private Rectangle radarScaner = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarScaner);
        /// <summary>
        /// The scanner is drawn with an origin, and SpriteBatch places that origin point at the
        /// given position. Adding origin times scale keeps the sprite's top-left on its placement
        /// at rotation zero and makes it spin about the origin.
        /// </summary>
        private Vector2 radarScanerPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY) + BasicLevelTexture.GetLastOrigin * Game1.Scaler1600;
        /// <summary>
        /// Kept unscaled because SpriteBatch applies the draw scale to the origin itself.
        /// </summary>
        private Vector2 origin = BasicLevelTexture.GetLastOrigin;

        private Rectangle main = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.FronPanelMain);
        private Vector2 mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle priborBlack = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.priborBlack);
        private Vector2 priborBlackPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        private Rectangle priborPointer = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.priborPointer);
        private Vector2 priborPointerPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle indicatorBack = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicatorBack);
        private Vector2 indicatorBackPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle indicator1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicator1);
        private Vector2 indicator1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle indicator2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicator2);
        private Vector2 indicator2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle indicator3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicator3);
        private Vector2 indicator3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle indicatorGlow1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicatorGlow1);
        private Vector2 indicatorGlow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle indicatorGlow2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicatorGlow2);
        private Vector2 indicatorGlow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle indicatorGlow3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicatorGlow3);
        private Vector2 indicatorGlow3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        
        /// <summary>
        /// Drives the slide of the whole panel and the radio. The offset used everywhere is
        /// distance * (1 - fader.Alpha).
        /// </summary>
        private Fader fader = new Fader();
        /// <summary>
        /// Glow lamps, lit by Start and dimmed by Off. indicatorGlowFader3's Alpha also becomes
        /// radio.power.
        /// </summary>
        private Fader indicatorGlowFader1 = new Fader(), 
                      indicatorGlowFader2 = new Fader(), 
                      indicatorGlowFader3 = new Fader();

        /// <summary>
        /// The two light faders set the brightness of indicators 1 and 3. indicatorFader1 with
        /// indicatorFader11, and indicatorFader3 with indicatorFader33, are multiplied together to
        /// get each indicator's vertical drop.
        /// </summary>
        private Fader indicatorLightFader1 = new Fader(),
                      indicatorLightFader2 = new Fader(),
                      indicatorFader1 = new Fader(),
                      indicatorFader3 = new Fader(),
                      indicatorFader11 = new Fader(),
                      indicatorFader33 = new Fader();

        /// <summary>
        /// pribor1Fader uncovers the gauge by fading its black overlay. The three strelka faders
        /// combine into the pointer's horizontal offset.
        /// </summary>
        private Fader pribor1Fader = new Fader(),
                      strelka1Fader = new Fader(),
                      strelka2Fader = new Fader(),
                      strelka3Fader = new Fader();

        /// <summary>
        /// These control the scanner's black cover, glow and brightness, plus a speed factor that
        /// multiplies the rotation rate in Update.
        /// </summary>
        private Fader scanerBlackFader = new Fader(),
                      scanerGlowFader = new Fader(),
                      scanerScanerFader =  new Fader(),
                      scanerSpeedFader = new Fader();

        /// <summary>
        /// Accumulator used only by Off to build its cumulative delay schedule.
        /// </summary>
        float waitPause = 0;
        float scanerRotation = 0;
        /// <summary>
        /// Radians added per millisecond at full speed. The constructor replaces this value with
        /// 0.002, which gives 2 radians per 1000 ms when scanerSpeedFader.Alpha is 1.
        /// </summary>
        float scanerVelRot = 0.0005f;
        //конструктор
        public ShopPriborMain()
        {
            Rectangle r = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarScaner);
            // The offsets go through Helper.TrueResolutionFix, while sprite positions use
            // Scaler1600.
            distance = new Vector2(0, Helper.TrueResolutionFix(300));
            distanceIndicators = new Vector2(0, Helper.TrueResolutionFix(70));
            distancePribor = new Vector2(Helper.TrueResolutionFix(70), 0);
            scanerVelRot = 0.002f;
            // Created at the origin. Update sets its position to the panel's slide offset on every
            // frame.
            radio = new ShopRadio(Vector2.Zero);
        }

        // анимация входа
        public override void PlayIn()
        {
            // Re-reads every rectangle and placement so positions use the current Scaler1600 and
            // offsetY. The same read-right-after-GetShop pairing applies here.
            radarBlack = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarBlack);
            radarBlackPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            radarGlow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarGlow);
            radarGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            radarDark = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarDark);
            radarDarkPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            radarScaner = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RadarScaner);
            radarScanerPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY) + BasicLevelTexture.GetLastOrigin * Game1.Scaler1600;
            origin = BasicLevelTexture.GetLastOrigin;

            main = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.FronPanelMain);
            mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            priborBlack = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.priborBlack);
            priborBlackPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            priborPointer = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.priborPointer);
            priborPointerPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            indicatorBack = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicatorBack);
            indicatorBackPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            indicator1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicator1);
            indicator1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            indicator2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicator2);
            indicator2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            indicator3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicator3);
            indicator3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            indicatorGlow1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicatorGlow1);
            indicatorGlow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            indicatorGlow2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicatorGlow2);
            indicatorGlow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            indicatorGlow3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.indicatorGlow3);
            indicatorGlow3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            // animation                
            birth = true;
            // starting belongs to the base class. Setting it and starting fader begins the slide
            // up from distance to the resting position.
            starting = true;

            fader.Start(1.5f / 1000f);
        }
        public override void PlayOut()
        {
            // Clears waiting and sets ending for the base class, then fades the shared fader so
            // the offset grows back toward the full distance and the panel slides down.
            waiting = false;
            ending = true;
            fader.FadeOut(650f);
        }

        public void Off()
        {
            // Shutdown schedule. The delays add up: speed fader at 250, light 1 at 375, light 2 at
            // 500, scanner and glow at 600, black cover at 800, glow 1 at 1000, glow 2 at 1200 and
            // the gauge cover at 1400.
            waitPause = 250;
            // Fading the speed factor first slows the scanner before it goes dark. Once this Alpha
            // reaches 0, the rotation stops at its current angle.
            scanerSpeedFader.FadeOut(250);
            scanerSpeedFader.waitPause = waitPause;
            // The pointer faders are stopped at once rather than faded.
            strelka1Fader.Stop();
            strelka2Fader.Stop();
            strelka3Fader.Stop();

            waitPause += 125;
            indicatorLightFader1.FadeOut(150);
            indicatorLightFader1.waitPause = waitPause;
            waitPause += 125;
            indicatorLightFader2.FadeOut(150);
            indicatorLightFader2.waitPause = waitPause;

            waitPause += 100;
            // Scanner and glow share one delay, so they dim together.
            scanerScanerFader.FadeOut(250);
            scanerGlowFader.FadeOut(250);
            scanerScanerFader.waitPause = waitPause;
            scanerGlowFader.waitPause = waitPause;

            waitPause += 200;
            // As this Alpha falls, the black cover in Draw becomes opaque again, because it is
            // tinted with 1 - Alpha.
            scanerBlackFader.FadeOut(250);
            scanerBlackFader.waitPause = waitPause;
            strelka1Fader.Stop();
            strelka2Fader.Stop();
            strelka3Fader.Stop();

            waitPause += 200;
            indicatorGlowFader1.FadeOut(150);
            indicatorGlowFader1.waitPause = waitPause;

            waitPause += 200;
            indicatorGlowFader2.FadeOut(150);
            indicatorGlowFader2.waitPause = waitPause;

            waitPause += 200;
            indicatorGlowFader3.FadeOut(150);
            indicatorGlowFader3.waitPause = 0;

            waitPause += 200;
            // Last step: the gauge's black cover returns through 1 - pribor1Fader.Alpha.
            pribor1Fader.FadeOut(150);
            pribor1Fader.waitPause = waitPause;
        }

        public void Start()
        {
            // Uncovers the gauge, lights the three glow lamps at delays of 350, 700 and 1050, and
            // starts the radio's own entry animation.
            pribor1Fader.Start(1f/100f);
            indicatorGlowFader1.Start(1f / 100f);
            indicatorGlowFader1.waitPause = 350;
            indicatorGlowFader2.Start(1f / 100f);
            indicatorGlowFader2.waitPause = 700;
            indicatorGlowFader3.Start(1f / 1000f);
            indicatorGlowFader3.waitPause = 1050;
            radio.PlayIn();
        }
        public void Start2()
        {            
            // The pointer offset in Draw is distancePribor * strelka1 * (1 - strelka2) * strelka3.
            // For example, with Alphas 1, 0.5 and 1 the pointer sits 35 units right when
            // distancePribor is 70.
            strelka1Fader.Start(0.0001f, true, 100, 200, 0, 1);            
            strelka2Fader.Start(0.0002f, true, 0, 2000, 0, 0.5f);
            strelka3Fader.Start(0.0003f, true, 200, 300, 0, 1);
            // Lights the two movable indicators at delays of 200 and 400, while their paired drop
            // faders start at once.
            indicatorLightFader1.Start(0.5f / 1000f);
            indicatorLightFader1.waitPause = 200;
            indicatorLightFader2.Start(0.5f / 1000f);
            indicatorLightFader2.waitPause = 400;
            indicatorFader1.Start(0.3f / 1000f, true, 0, 0);
            indicatorFader11.Start(0.075f / 1000f, true, 0, 1000, 0.1f , 0.7f);
            indicatorFader3.Start(1.8f / 1000f, true, 100, 500, 0.5f , 1f);
            indicatorFader33.Start(0.9f / 1000f, true, 0, 3000, 0.5f , 1f);
        }
        public void Start3()
        {
            // The black cover starts lifting at 550. Glow and scanner appear at 1750, and the
            // speed factor ramps from 2200, so rotation builds only after the scanner is visible.
            scanerBlackFader.Start(1f/1000f);
            scanerBlackFader.waitPause = 550;           
            scanerGlowFader.Start(1f / 1000f);
            scanerGlowFader.waitPause = 1750;
            scanerScanerFader.Start(0.5f / 1000f);
            scanerScanerFader.waitPause = 1750;
            scanerSpeedFader.Start(0.1f / 1000f);
            scanerSpeedFader.waitPause = 2200;
        }

        // апдейт всей анимации
        public override void Update(float miliseconds)
        {
            // Uses the speed fader's Alpha from the previous frame, because that fader is updated
            // further down. For example, with Alpha 0.5 and a 16 ms frame the angle grows by 0.002
            // * 0.5 * 16 = 0.016 radians.
            scanerRotation += scanerVelRot * scanerSpeedFader.Alpha * miliseconds;

            indicatorLightFader1.Update(miliseconds);
            indicatorLightFader2.Update(miliseconds);

            // Read before indicatorGlowFader3 updates, so the radio's power lags that lamp by one
            // frame.
            radio.power = indicatorGlowFader3.Alpha;
            indicatorGlowFader1.Update(miliseconds);
            indicatorGlowFader2.Update(miliseconds);
            indicatorGlowFader3.Update(miliseconds);
            indicatorFader1.Update(miliseconds);
            indicatorFader11.Update(miliseconds);
            indicatorFader3.Update(miliseconds);
            indicatorFader33.Update(miliseconds);
            pribor1Fader.Update(miliseconds);
            strelka1Fader.Update(miliseconds);
            strelka2Fader.Update(miliseconds);
            strelka3Fader.Update(miliseconds);
            scanerBlackFader.Update(miliseconds);
            scanerGlowFader.Update(miliseconds);
            scanerScanerFader.Update(miliseconds);
            scanerSpeedFader.Update(miliseconds);

            // The shared slide fader is advanced after the element faders. Draw then sees this
            // frame's slide for every sprite.
            fader.Update(miliseconds);

            radio.Update(miliseconds);
            // Set after radio.Update. The radio draws at this frame's offset, but its Update ran
            // with the previous one.
            radio.position = distance*(1-fader.Alpha);
        }

        // вывод всей анимации
        public override void Draw()
        {
             // Every draw adds distance * (1 - fader.Alpha). For example, with distance 300 and
             // Alpha 0.25 the sprite sits 225 units below its placement. All calls use layer depth
             // 0, and the back plate and indicators are issued before the main panel.
             Game1.spriteBatch.Draw(Shop2,
            indicatorBackPos + distance * (1 - fader.Alpha),
            indicatorBack,
            Color.White,
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);

            // Indicator 1 drops by 70 * indicatorFader11.Alpha * indicatorFader1.Alpha. For
            // example, Alphas of 0.7 and 0.5 give a drop of 24.5.
            tmp.Y = distanceIndicators.Y * indicatorFader11.Alpha;
            Game1.spriteBatch.Draw(Shop2,
            indicator1Pos + distance * (1 - fader.Alpha) + tmp * indicatorFader1.Alpha,
            indicator1,
            Color.White * indicatorLightFader1.Alpha * 0.65f,
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);

            // Indicator 3 uses its own fader pair and is drawn at 1.1 times the base scale.
            tmp.Y = distanceIndicators.Y * indicatorFader33.Alpha;
            Game1.spriteBatch.Draw(Shop2,
            indicator3Pos + distance * (1 - fader.Alpha) + tmp * indicatorFader3.Alpha,
            indicator3,
            Color.White * indicatorLightFader2.Alpha * 0.6f,
            0,
            Vector2.Zero,
            Game1.Scaler1600 * 1.1f,
            SpriteEffects.None, 0);

            // разные glow индикаторов
            Game1.spriteBatch.Draw(Shop2,
            indicatorGlow1Pos + distance * (1 - fader.Alpha),
            indicatorGlow1,
            Color.White * indicatorGlowFader1.Alpha,
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2,
            indicatorGlow2Pos + distance * (1 - fader.Alpha),
            indicatorGlow2,
            Color.White * indicatorGlowFader2.Alpha,
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2,
            indicatorGlow3Pos + distance * (1 - fader.Alpha),
            indicatorGlow3,
            Color.White * indicatorGlowFader3.Alpha,
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);

            // The main front panel is drawn untinted over the indicators and glows.
            Game1.spriteBatch.Draw(Shop2,
            mainPos + distance * (1 - fader.Alpha),
            main,
            Color.White,
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);

            // Rotation comes from scanerRotation and pivots about origin, which ties this call to
            // the origin offset added to radarScanerPos.
            Game1.spriteBatch.Draw(Shop2,
            radarScanerPos + distance * (1 - fader.Alpha),
            radarScaner,
            Color.White * scanerScanerFader.Alpha,
            scanerRotation,
            origin,
            Game1.Scaler1600,
            SpriteEffects.None, 0);

            // Drawn untinted over the rotating scanner.
            Game1.spriteBatch.Draw(Shop2,
            radarDarkPos + distance * (1 - fader.Alpha),
            radarDark,
            Color.White,
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);


            Game1.spriteBatch.Draw(Shop2,
            radarGlowPos + distance * (1 - fader.Alpha),
            radarGlow,
            Color.White * scanerGlowFader.Alpha,
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);


            // Tinted with 1 - scanerBlackFader.Alpha, so the cover is fully opaque before Start3
            // and disappears as its fader reaches 1.
            Game1.spriteBatch.Draw(Shop2,
            radarBlackPos + distance * (1 - fader.Alpha),
            radarBlack,
            Color.White * (1-scanerBlackFader.Alpha),
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);
           
            
            // The horizontal offset uses only the strelka faders, so after Off stops them the
            // pointer stays where it was.
            Game1.spriteBatch.Draw(Shop2,
            priborPointerPos + distance * (1 - fader.Alpha) + distancePribor * strelka1Fader.Alpha * (1 - strelka2Fader.Alpha) * strelka3Fader.Alpha,
            priborPointer,
            Color.White, 
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);


            // Same inverse tint as the radar cover: the gauge is hidden until pribor1Fader rises.
            Game1.spriteBatch.Draw(Shop2,
            priborBlackPos + distance * (1 - fader.Alpha),
            priborBlack,
            Color.White*(1-pribor1Fader.Alpha),
            0,
            Vector2.Zero,
            Game1.Scaler1600,
            SpriteEffects.None, 0);

            // The radio is drawn last, on top of the panel.
            radio.Draw();
        }

        /// <summary>
        /// Mouse input goes only to the radio, because the panel's own sprites have no interaction.
        /// </summary>
        public void SendMouse(Rectangle mouseRect)
        {
            radio.SendMouse(mouseRect);
        }
    }
}
