/*
 * Animates the shop's top panel: a lamp, a main button strip, four button glows, a grid overlay
 * and a separate top light, all drawn from the Shop2 texture. Each part's rectangle and position
 * come from BasicLevelTexture, and a set of Fader objects drives both its alpha and how far it
 * slides. PlayIn starts the slide-in, Start staggers the glows and starts the light effects,
 * Select highlights one button, and OffAll and PlayOut turn things off. Update must advance every
 * fader each frame, because Draw and DrawLight only read their Alpha values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopTop : ShopAnimation
    {
        /// <summary>
        /// Vertical slide offset. Parts are drawn at their rest position minus distance * (1 -
        /// alpha), so at alpha 0 a part sits the full offset above its place and it reaches rest at
        /// alpha 1.
        /// </summary>
        Vector2 distance;
        bool birth, wait, stop;

        public ShopTop()
        {
            distance = new Vector2(0, Helper.TrueResolutionFix(245));

            for (int a = 0; a < 4; a++){
                glowFader[a] = new Fader();
                glowSelectFader[a] = new Fader();
            }
        }

        /// <summary>
        /// Each GetLastPlacement read belongs to the GetShop call just before it, so each
        /// rectangle/position pair must stay in this order.
        /// </summary>
        Rectangle TopButtonsSetka = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsSetka);
        Vector2 TopButtonsSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle TopButtonsGlow1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsGlow1);
        Vector2 TopButtonsGlow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle TopButtonsGlow2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsGlow2);
        Vector2 TopButtonsGlow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle TopButtonsGlow3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsGlow3);
        Vector2 TopButtonsGlow3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle TopButtonsGlow4 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsGlow4);
        Vector2 TopButtonsGlow4Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle TopButtonsMain = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsMain);
        Vector2 TopButtonsMainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle TopLamp = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopLamp);
        Vector2 TopLampPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftTopLigths = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftTopLigths);
        Vector2 LeftTopLigthsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Fader fader = new Fader(), faderLamp = new Fader();

        float waitTime = 0; // using to flash all light one by onw
        Fader topLightFader = new Fader(), lightKey = new Fader(), lightFlick = new Fader(), lampLowFlick = new Fader();
        /// <summary>
        /// Each of the four buttons has two faders: glowFader is its idle glow and glowSelectFader
        /// is its selection highlight. Draw blends the two.
        /// </summary>
        Fader[] glowFader = new Fader[4], glowSelectFader = new Fader[4];
        Fader setkaFader = new Fader();        
        bool flick = false;

        /// <summary>
        /// Starts the slide-in. The lamp has its own fader, started at a lower rate and with a
        /// waitPause of 177, so it comes in apart from the button strip.
        /// </summary>
        public override void PlayIn()
        {
            fader.Start(0.001f);
            faderLamp.Start(0.0006f); faderLamp.waitPause = 177;

            birth = true;
            wait = false;
            stop = false;
            starting = true;

            // Reloads every rectangle and position so they match Game1.Scaler1600 and
            // Game1.offsetY as they are when PlayIn is called, not as they were at construction.
            TopButtonsSetka = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsSetka);
            TopButtonsSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            TopButtonsGlow1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsGlow1);
            TopButtonsGlow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            TopButtonsGlow2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsGlow2);
            TopButtonsGlow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            TopButtonsGlow3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsGlow3);
            TopButtonsGlow3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            TopButtonsGlow4 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsGlow4);
            TopButtonsGlow4Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            TopButtonsMain = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopButtonsMain);
            TopButtonsMainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            TopLamp = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.TopLamp);
            TopLampPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftTopLigths = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftTopLigths);
            LeftTopLigthsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        }

        /// <summary>
        /// The lamp is given FadeOut(650) and the button strip FadeOut(350), so the two leave on
        /// different timings.
        /// </summary>
        public override void PlayOut()
        {
            waiting = false;
            ending = true;
            faderLamp.FadeOut(650);
            fader.FadeOut(350);
        }

        public void Start()
        {
            setkaFader.Start(0.001f);

            // Staggers the glows. waitTime starts at 450 and grows by 250 before each glow, so the
            // waitPause values are 700, 950, 1200 and 1450 and the glows light one after another.
            waitTime = 450;
            for (int a = 0; a < 4; a++){
                waitTime += 250;
                glowFader[a].Start(0.0075f);  glowFader[a].waitPause = waitTime;
            }

            topLightFader.Start(0.001f, true, 1500, 1500); topLightFader.waitPause = 1000;
            lightKey.Start(0.0001f, true, 0); lightKey.waitPause = 3000;
            
            // lampLowFlick supplies the lampLowFlick.Alpha factor that DrawLight multiplies into
            // the top light's brightness.
            lampLowFlick.Start(0.0009f, true, 100, 5000, 0.7f, 1f);
        }

        public void OffAll()
        {
            // Turns off in a staggered order. The glow waitPause values are 150, 300, 450 and 600,
            // and every selection highlight uses 250. The grid then gets 600 + 150 = 750, so it
            // fades after the last glow.
            waitTime = 0;
            for (int a = 0; a < 4; a++)
            {
                waitTime += 150;
                glowFader[a].FadeOut(250); glowFader[a].waitPause = waitTime;
                glowSelectFader[a].FadeOut(250); glowSelectFader[a].waitPause = 250;
            }

            topLightFader.FadeOut(500);
            waitTime += 150;
            setkaFader.FadeOut(500); setkaFader.waitPause = waitTime;
        }

        public override void Update(float miliseconds)
        {
            // Flicker trigger. When lightKey.Alpha first enters the band from 0.48 to 0.52, flick
            // is set so that this only fires once per visit to the band. Helper.TrueOrFalse then
            // decides whether lightFlick restarts. When the alpha leaves the band, flick is
            // cleared and lightFlick is zeroed, which removes any dimming.
            lightKey.Update(miliseconds);
            lightFlick.Update(miliseconds);
            if (lightKey.Alpha > 0.48f && lightKey.Alpha < 0.52f && !flick) {
                flick = true;
                if (Helper.TrueOrFalse())
                {   
                    lightFlick.Zerro();
                    lightFlick.Start(0.05f,true,20, 0, 0, 0.75f);
                }
            } else if ((lightKey.Alpha < 0.48f || lightKey.Alpha > 0.52f) && flick){
                flick = false;
                lightFlick.Zerro();
                lightFlick.Alpha = 0;
            }

            topLightFader.Update(miliseconds);

            fader.Update(miliseconds);
            faderLamp.Update(miliseconds);
            
            // Both arrays have to be updated here, or the glows set up by Start, Select and OffAll
            // would stay where they are.
            for (int a = 0; a < 4; a++){
                glowFader[a].Update(miliseconds);
                glowSelectFader[a].Update(miliseconds);
            }
            
            setkaFader.Update(miliseconds);
            lampLowFlick.Update(miliseconds);
        }

        /// <summary>
        /// Starts the highlight for button i and fades out the other three, all with the same
        /// waitPause. An i outside 0 to 3 matches no button, so all highlights fade.
        /// </summary>
        public void Select(int i, int miliseconds = 0)
        {
            for (int a = 0; a < 4; a++)
            {
                if (i == a) glowSelectFader[a].Start(0.04f); else glowSelectFader[a].FadeOut(150);
                glowSelectFader[a].waitPause = miliseconds;
            }
        }

        /// <summary>
        /// The lamp slides with faderLamp and every other part slides with fader.
        /// </summary>
        public override void Draw() 
        {
            Game1.spriteBatch.Draw(Shop2, TopLampPos - distance * (1 - faderLamp.Alpha), TopLamp, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, TopButtonsMainPos - distance * (1 - fader.Alpha), TopButtonsMain, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // Glow alpha is 0.4 * idle + 0.6 * selected. An unselected lit button draws at 0.4,
            // and a selected lit one reaches 1.0.
            Game1.spriteBatch.Draw(Shop2, TopButtonsGlow1Pos - distance * (1 - fader.Alpha), TopButtonsGlow1, Color.White * (0.4f * glowFader[0].Alpha + 0.6f * glowSelectFader[0].Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, TopButtonsGlow2Pos - distance * (1 - fader.Alpha), TopButtonsGlow2, Color.White * (0.4f * glowFader[1].Alpha + 0.6f * glowSelectFader[1].Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, TopButtonsGlow3Pos - distance * (1 - fader.Alpha), TopButtonsGlow3, Color.White * (0.4f * glowFader[2].Alpha + 0.6f * glowSelectFader[2].Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, TopButtonsGlow4Pos - distance * (1 - fader.Alpha), TopButtonsGlow4, Color.White * (0.4f * glowFader[3].Alpha + 0.6f * glowSelectFader[3].Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // The grid slides in with fader but its visibility comes only from setkaFader, so it
            // stays hidden until Start runs.
            Game1.spriteBatch.Draw(Shop2, TopButtonsSetkaPos - distance * (1 - fader.Alpha), TopButtonsSetka, Color.White * setkaFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Draws the top light apart from Draw. It slides with fader, and its alpha is
        /// topLightFader * (1 - lightFlick) * lampLowFlick, so if any of these factors is at zero
        /// the light is hidden.
        /// </summary>
        public void DrawLight() 
        {
            Game1.spriteBatch.Draw(Shop2, LeftTopLigthsPos - distance * (1 - fader.Alpha), LeftTopLigths, Color.White * (topLightFader.Alpha * (1 - lightFlick.Alpha) * lampLowFlick.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }

    }
}
