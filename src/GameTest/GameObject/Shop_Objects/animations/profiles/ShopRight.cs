/*
 * Animates the right-hand shop panel: its atlas sprites slide in from the right and fade in layer
 * by layer, a description of the chosen item is drawn over them, and a repeating flicker drives
 * sparkle and smoke particles. PlayIn reloads sprite rectangles and positions and starts the slide
 * fader. Start schedules the staggered per-layer faders and creates the sparkles. Update advances
 * every fader and turns the flicker on and off from lightKey's alpha. DrawAll multiplies fader
 * alphas into each tint, and Off fades the layers out in reverse order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopRight : Interface.ShopAnimation
    {
        /// <summary>
        /// Each rectangle comes from GetShop, and the position on the next line is read from
        /// GetLastPlacement straight after it, then scaled by Scaler1600 and shifted down by
        /// offsetY, so keep each pair together and in this order.
        /// </summary>
        Rectangle RightMain = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightMain);
        Vector2 RightMainPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Rectangle RightGlow2 = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightGlow2);
        Vector2 RightGlow2Pos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Rectangle RightGlow1 = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightGlow1);
        Vector2 RightGlow1Pos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Rectangle RightSmallSetka = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightSmallSetka);
        Vector2 RightSmallSetkaPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Rectangle RightIGlow = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightIGlow);
        Vector2 RightIGlowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Rectangle RightI = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightI);
        Vector2 RightIPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Rectangle RightBigSetka = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightBigSetka);
        Vector2 RightBigSetkaPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Rectangle RightSparkleButtonShadow = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightSparkleButtonShadow);
        Vector2 RightSparkleButtonShadowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Rectangle RightSparkleLight = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightSparkleLight);
        Vector2 RightSparkleLightPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        /// <summary>
        /// This is the slide offset. DrawAll adds distance * (1 - fader.Alpha), so at Alpha 0 every
        /// sprite sits the resolution-fixed 400 to the right, and at Alpha 1 it is in place; Alpha
        /// 0.25 leaves three quarters of the offset.
        /// </summary>
        private Vector2 distance;
        private bool birth;
        private ParticleSystem.ParticleSys.BaseEf smoke;
        private ParticleSystem.ParticleSys.BaseEf smoke2;
        private ParticleSystem.ParticleSys.BaseEf smoke3;
        Fader fader = new Fader();
        private float waitTime = 500;

        private Fader glowFader1 = new Fader();
        private Fader glowFader2 = new Fader();
        private bool wait, stop;

        private Fader screenFader = new Fader();
        private Fader pointFader = new Fader();

        private Fader iFader = new Fader();

        private Fader setkaFader = new Fader();

        Vector2 posLine;

        private Fader LeftScreeAllFader = new Fader();
        private Rectangle line = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.LeftSideLine1);
        /// <summary>
        /// Set once iFader passes 0.8; from then on Update holds screenFader at alpha 1.
        /// </summary>
        private bool stopFlick = false;

        private Fader exitClick;
        Vector2 DescPosition = new Vector2(1270, 340) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        /// <summary>
        /// True while lightKey's alpha is inside the 0.48–0.52 window, so the smoke and the
        /// lightFlick restart happen once per entry.
        /// </summary>
        private bool flick = false;

        ParticleSystem.ParticleSys.BaseEf sparkles;

        Fader lightKey = new Fader();
        Fader lightFlick = new Fader();
        float a = 1;

        public ShopRight()
        {
            distance = new Vector2(Utlities.Helper.TrueResolutionFix(400), 0);
        }

        /// <summary>
        /// Recomputes every rectangle and position with the current Scaler1600 and offsetY rather
        /// than those at construction, resets birth, wait and stop, and starts the slide-in fader.
        /// </summary>
        public override void PlayIn()
        {
            RightMain = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightMain);
            RightMainPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            RightGlow2 = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightGlow2);
            RightGlow2Pos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            RightGlow1 = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightGlow1);
            RightGlow1Pos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            RightSmallSetka = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightSmallSetka);
            RightSmallSetkaPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            RightIGlow = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightIGlow);
            RightIGlowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            RightI = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightI);
            RightIPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            RightBigSetka = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightBigSetka);
            RightBigSetkaPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            RightSparkleButtonShadow = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightSparkleButtonShadow);
            RightSparkleButtonShadowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            RightSparkleLight = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.RightSparkleLight);
            RightSparkleLightPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            DescPosition = new Vector2(1270, 340) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            birth = true;
            wait = false;
            stop = false;
            starting = true;
            fader.Start(0.0015f);

        }



        /// <summary>
        /// FadeOut(525) lowers fader.Alpha, so DrawAll moves every sprite back toward the full
        /// distance offset.
        /// </summary>
        public override void PlayOut()
        {
            waiting = false;
            ending = true;
            fader.FadeOut(525);
        }
        /// <summary>
        /// setkaFader and screenFader start at once, then pointFader waits 400, iFader 550,
        /// glowFader1 800 and glowFader2 1100, after which glowFader1's pause is reassigned to 950.
        /// Start also creates the paused sparkles, arms lightKey with a 3000 pause, sets
        /// LeftScreeAllFader to full and creates exitClick, so it must run before Update reaches
        /// the flicker branch.
        /// </summary>
        public void Start()
        {
            posLine = new Vector2(1253, 430) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            waitTime = 250;
            setkaFader.Start(0.005f);
            waitTime += 150;
            screenFader.Start(0.01f, true, 0);

            pointFader.Start(0.00075f);
            pointFader.waitPause = waitTime;
            waitTime += 150;
            iFader.Start(0.00075f);
            iFader.waitPause = waitTime;
            waitTime += 250;
            glowFader1.Start(0.005f);
            glowFader1.waitPause = waitTime;
            waitTime += 150;
            glowFader2.Start(0.0025f);
            glowFader2.waitPause = waitTime + 150;
            glowFader1.waitPause = waitTime;


            // Coordinates are in the 1600-wide reference space; GetLastCreated fetches this same
            // effect so it can be toggled later.
            Game1.effectManager.CreateEffectNoResFix(ParticleSystem.ParticleSys.EffectManager.Effects.DamageSparklesBig,
               new Vector2(1360, 800) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY), 95 * Game1.Scaler1600, Color.Blue);
            sparkles = Game1.effectManager.GetLastCreated();
            sparkles.SetLayerDepth(100);
            sparkles.StopActivity();


            lightKey.Start(0.00005f, true, 0);
            lightKey.waitPause = 3000;
            LeftScreeAllFader.Alpha = 1;

            exitClick = new Fader();
        }
        void ExitClick()
        {
            exitClick.Start(0.005f, false, 0);
        }
        /// <summary>
        /// Stops any smoke, then reverses Start's stagger: glowFader1 at pause 0, glowFader2 100,
        /// pointFader 200, iFader 300, and screenFader restarted at 400; zeroing lightKey and
        /// lightFlick halts the flicker cycle.
        /// </summary>
        public void Off()
        {
            if (smoke != null)
                smoke.StopActivity();
            if (smoke2 != null)
                smoke2.StopActivity();
            if (smoke3 != null)
                smoke3.StopActivity();

            waitTime = 0;
            glowFader1.FadeOut(200);
            glowFader1.waitPause = waitTime;
            waitTime = 100;
            glowFader2.FadeOut(200);
            glowFader2.waitPause = waitTime;
            waitTime += 100;
            pointFader.FadeOut(200);
            pointFader.waitPause = waitTime;
            waitTime += 100;
            iFader.FadeOut(200);
            iFader.waitPause = waitTime;
            waitTime += 100;
            screenFader.Start(0.00075f);
            screenFader.waitPause = waitTime;

            lightKey.Zerro();
            lightFlick.Zerro();
        }

        public override void Update(float miliseconds)
        {
            LeftScreeAllFader.Update(miliseconds);
            lightKey.Update(miliseconds);
            lightFlick.Update(miliseconds);
            // Sparkles run only while lightKey's alpha is between 0.465 and 0.520; for example
            // 0.50 starts them and 0.53 stops them.
            if (sparkles != null)
                if ((lightKey.Alpha > 0.465f) && (lightKey.Alpha < 0.520f))
                {
                    sparkles.StartActivity();
                }
                else
                    sparkles.StopActivity();
            // While flicking, this overrides the window check above: sparkles follow lightFlick
            // above or below 0.5, and LeftScreeAllFader is zeroed and restarted each time it
            // passes 0.95, so it keeps cycling while flick holds.
            if (flick)
            {
                if (lightFlick.Alpha > 0.5f)
                    sparkles.StartActivity();
                if (lightFlick.Alpha < 0.5f)
                    sparkles.StopActivity();
                if (LeftScreeAllFader.Alpha > 0.95f)
                {
                    LeftScreeAllFader.Zerro();
                    LeftScreeAllFader.Start(0.005f);
                }
            }

            // Entering the window starts the pulse, spawns one smoke effect with random size
            // 30–35, rotation −10 to 10 and parameter 1000–1550, and restarts lightFlick; smoke3
            // is drawn by DrawEffectsAlpha with DrawNoCheck, and its IsDrawble is cleared.
            if ((lightKey.Alpha > 0.48f) && (lightKey.Alpha < 0.52f) && (flick == false))
            {
                flick = true;
                LeftScreeAllFader.Start(0.006f);
                Game1.effectManager.CreateEffectNoResFix(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeShop ,
                    new Vector2(1357, 810) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY), Utlities.Helper.Rand(30f, 35f) * Game1.Scaler1600, new Color(155, 155, 155));
                smoke3 = Game1.effectManager.GetLastCreated();
                smoke3.SetLayerDepth(4);
                smoke3.SetRotationEffect(Utlities.Helper.Rand(-10f, 10f));
                smoke3.SetParametrs(Utlities.Helper.Rand(1000f, 1550f));
                smoke3.IsDrawble = false;
                lightFlick.Zerro();
                lightFlick.Start(0.02f, true, 20, 0, 0, 1);
            }
            else if (((lightKey.Alpha < 0.48f) || (lightKey.Alpha > 0.52f)) && (flick == true))
            {
                flick = false;
                lightFlick.Zerro();
                lightFlick.Alpha = 0;
            }
                

            setkaFader.Update(miliseconds);
            glowFader1.Update(miliseconds);
            glowFader2.Update(miliseconds);
            screenFader.Update(miliseconds);
            pointFader.Update(miliseconds);
            iFader.Update(miliseconds);
            fader.Update(miliseconds);

            // Runs only once: after iFader passes 0.8, screenFader is reset and pinned at alpha 1.
            if ((iFader.Alpha > 0.8f) && (stopFlick == false))
            {
                stopFlick = true;
                screenFader.Zerro();
                screenFader.Alpha = 1;
            }
        }
        /// <summary>
        /// choosed must be a valid index into ShopScene.CurentList. Every sprite is shifted by
        /// distance * (1 - fader.Alpha), and each tint multiplies several fader alphas, so a layer
        /// shows only when all its faders are up.
        /// </summary>
        public void DrawAll(int choosed)
        {
            // Floors the pulse at 0.55: LeftScreeAllFader 0.3 gives 0.55 and 0.8 gives 0.8, so
            // pulsing layers never drop below 55% brightness.
            a = LeftScreeAllFader.Alpha;
            if (a < 0.55f)
                a = 0.55f;
            Game1.spriteBatch.Draw(Shop2, RightMainPos + distance * (1 - fader.Alpha), RightMain, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, posLine + distance * (1 - fader.Alpha), line, Color.White * screenFader.Alpha * iFader.Alpha * a, 0,Vector2.Zero, Game1.Scaler1600 * 1.1f, SpriteEffects.None, 0);
            
            Game1.spriteBatch.Draw(Shop2, RightGlow1Pos + distance * (1 - fader.Alpha), RightGlow1, Color.White * (glowFader1.Alpha * a), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, RightGlow2Pos + distance * (1 - fader.Alpha), RightGlow2, Color.White * (glowFader2.Alpha * a), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            
            Game1.spriteBatch.Draw(Shop2, RightIGlowPos + distance * (1 - fader.Alpha), RightIGlow, Color.White * pointFader.Alpha * screenFader.Alpha * a, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
   
                // The description ignores the slide offset and appears through screenFader, iFader
                // and a in a blue tint.
                ShopScene.CurentList[choosed].DrawDesc(DescPosition, new Color(30, 155, 255) * screenFader.Alpha * iFader.Alpha * a);
            Game1.spriteBatch.Draw(Shop2, RightBigSetkaPos + distance * (1 - fader.Alpha), RightBigSetka, Color.White * setkaFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // A second pass of the big grid at half strength is drawn over the first.
            Game1.spriteBatch.Draw(Shop2, RightBigSetkaPos + distance * (1 - fader.Alpha), RightBigSetka, Color.White * setkaFader.Alpha * 0.5f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, RightSmallSetkaPos + distance * (1 - fader.Alpha), RightSmallSetka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // Shadow and light cross-fade on lightFlick: at 0.3, the shadow gets 0.7 and the light
            // 0.3 of setkaFader's alpha.
            Game1.spriteBatch.Draw(Shop2, RightSparkleButtonShadowPos + distance * (1 - fader.Alpha), RightSparkleButtonShadow, Color.White * setkaFader.Alpha *(1- lightFlick.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, RightSparkleLightPos + distance * (1 - fader.Alpha), RightSparkleLight, Color.White * setkaFader.Alpha * lightFlick.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Sparkles are drawn only while the manager reports them active and not paused.
        /// </summary>
        public override void DrawEffectsAdd()
        {
            if (sparkles != null)
                if (sparkles.IsActiveManager && (!sparkles.IsPaused))
                    sparkles.DrawNoCheck(Game1.spriteBatch);
        }

        /// <summary>
        /// The same check applies to the smoke spawned when a flicker starts; it is drawn here
        /// because its IsDrawble flag is cleared.
        /// </summary>
        public override void DrawEffectsAlpha()
        {
            if (smoke3 != null)
                if (smoke3.IsActiveManager && (!smoke3.IsPaused))
                    smoke3.DrawNoCheck(Game1.spriteBatch);
        }

    }
}
