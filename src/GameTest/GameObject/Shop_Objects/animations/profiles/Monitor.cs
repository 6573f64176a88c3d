/*
 * Animates the shop's monitor: it slides in, lights its lamps in stages, and shows either video
 * frames or a flickering no-signal sprite. The constructor pairs each sprite rectangle with its
 * scaled placement and registers faders in one list. Update advances that list, the noise overlay
 * and a jitter offset. PlayIn and PlayOut restart or fade those faders on staggered waits.
 * PlayVideo switches the shared global video player on a background thread, and Draw later pulls
 * the current frame from it. Draw stacks every layer with the offset distance * (1 -
 * distanceFader.Alpha), so all parts move together as the slide fader rises.
 */
using System.Collections.Generic;
using GameTest.PostEfectSystem.Objects;
using GameTest.LevelManager;
using System.Threading;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class Monitor : ShopAnimation
    {
        /// <summary>
        /// Every fader in this list is advanced once per Update; a fader kept outside it would
        /// never change.
        /// </summary>
        private List<Fader> faders = new List<Fader>();

        private Vector2 position;
        private Vector2 distance;

        private Rectangle fon;
        private Vector2 fonPos;
        private Vector2 fonScale;

        private Rectangle main;

        private Rectangle glow1;
        private Rectangle glow2;
        private Rectangle glow3;

        private Vector2 glow1Pos;
        private Vector2 glow2Pos;
        private Vector2 glow3Pos;

        private Rectangle light1;
        private Rectangle light2;

        private Vector2 light1Pos;
        private Vector2 light2Pos;

        private Rectangle blik1;
        private Rectangle blik2;

        private Vector2 blik1Pos;
        private Vector2 blik2Pos;

        public VideoPlayer player = null;
        private Texture2D videoTexture = null;

        public float playInPause = 0f;

        private Vector2 televisionPos;
        private Rectangle televisionRect;
        private Rectangle televisionRectSource;

        private Fader glowFader;
        private Fader gologramFader;

        private int number;

        /// <summary>
        /// The constructor replaces this instance with one that is added to faders; the replacement
        /// is what lets StopVideo and PlayVideo animate it.
        /// </summary>
        public Fader DarkFader = new Fader();

        private Fader screeFader;
        private Fader distanceFader;
        private Fader podsvetkaFader;
        private Fader podsvetkaFlickFader;

        private Fader glow1Fader;
        private Fader glow2Fader;

        private Fader glow3Fader;

        private Fader lamp1Fader;
        private Fader lamp2Fader;

        private Rectangle[] texturesLevels;
        private NoiseMonitorAll noise;
        public int lastNumber;

        private bool newVideoPlay = false;
        private float timerPlayNewVideo = 0f;

        /// <summary>
        /// Starts at 2000 and drops by the elapsed time on each Update. Video frames are neither
        /// fetched nor drawn until it reaches 0, which takes about 2000 ms of updates.
        /// </summary>
        private float antiCrashMonitorTimer;

        private Vector2 noSignalPos;
        private Vector2 randomizer;
        private Vector2 randomizer2;
        private float randomTimer;

        /// <summary>
        /// Source rectangle of the no-signal sprite in Shop2, drawn three times in Draw.
        /// </summary>
        private Rectangle noSignal = new Rectangle(835, 927, 304, 38);
        private Color fonColor = Color.White;
        private Color signalColor;
        private Color podsvetkaColor;
        

        public Monitor(Vector2 position)
            : base()
        {
            antiCrashMonitorTimer = 2000f;

            this.position = position;

            main = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.monitorMain);
            // Each GetLastPlacement is read right after its GetMainMenu call, so every rectangle
            // is paired with the placement fetched with it; each placement is scaled by Scaler1600
            // and shifted down by offsetY.
            this.position = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0,Game1.offsetY);

            glow1 = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.monitorLamp1);
            glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            glow2 = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.monitorLamp2);
            glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            glow3 = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.monitorLamp3);
            glow3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            light1 = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.monitorBigLamp1);
            light1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            light2 = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.monitorBigLamp2);
            light2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            blik1 = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.monitorBlik1);
            blik1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            blik2 = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.monitorBlik2);
            blik2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            fon = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.background);
            // The backdrop sits 40,30 scaled units from the monitor, and fonScale stretches its
            // small source rectangle to fill the screen area.
            fonPos = new Vector2(40, 30) * Game1.Scaler1600 + this.position;
            fonScale = new Vector2(20.5f, 19.5f) * Game1.Scaler1600;

            // Horizontal slide offset. At distanceFader alpha 0 every part is drawn the full
            // distance to the right, at 0.5 half of it, and at 1 in place.
            distance = new Vector2(Helper.TrueResolutionFix(500), 0);

            screeFader = new Fader();
            faders.Add(screeFader);

            distanceFader = new Fader();
            faders.Add(distanceFader);

            podsvetkaFader = new Fader();
            faders.Add(podsvetkaFader);

            podsvetkaFlickFader = new Fader();
            faders.Add(podsvetkaFlickFader);

            glow1Fader = new Fader();
            faders.Add(glow1Fader);

            glow2Fader = new Fader();
            faders.Add(glow2Fader);

            glow3Fader = new Fader();
            faders.Add(glow3Fader);

            lamp1Fader = new Fader();
            faders.Add(lamp1Fader);

            lamp2Fader = new Fader();
            faders.Add(lamp2Fader);

			// Destination of the video frame, in scaled screen units. Draw moves its X and Y with
			// the slide each frame.
			televisionRect = new Rectangle((int)(1100 * Game1.Scaler1600), (int)(19*Game1.Scaler1600+Game1.offsetY), (int)(345.1f * Game1.Scaler1600), (int)(284.2f * Game1.Scaler1600));
            televisionPos = new Vector2(televisionRect.X,televisionRect.Y);
            televisionRectSource = new Rectangle(0, 0, 340, 280);


            DarkFader = new Fader();
            faders.Add(DarkFader);

            texturesLevels = new Rectangle[255];
            texturesLevels[0] = new Rectangle();

                      
            noise = new NoiseMonitorAll(Game1.inGameInterfaceTexture, 0.9f, new Vector2(1100 * Game1.Scaler1600,30*Game1.Scaler1600+Game1.offsetY), 3, 2);
            noise.active = true;
            noise.fader.Alpha = 0.3f;
            // Offset of the no-signal sprite from the monitor position.
            noSignalPos = new Vector2(50, 150) * Game1.Scaler1600;
            signalColor = new Color(255, 100, 100);

            glowFader = new Fader();
            gologramFader = new Fader();
            faders.Add(glowFader);
            faders.Add(gologramFader);
            randomTimer = 0;

            // The hologram and glow faders start here rather than in PlayIn, so the no-signal
            // flicker animates from the first Update.
            gologramFader.Start(0.0025f, true, 500, 100);
            glowFader.Start(0.001f, true, 0, 0, 0.75f, 1);

 
        }


        /// <summary>
        /// Stops each fader and restarts it, then sets its wait, which staggers the intro. Glow1,
        /// glow3 and lamp1 wait playInPause, glow2 500 more, the slide 750, the flicker 1500, the
        /// backlight 2500 and the screen 3000. With playInPause 1500, the screen begins after 4500.
        /// Lamp2 is only stopped, so it stays unlit.
        /// </summary>
        public override void PlayIn()
        {
            distanceFader.StopOut();
            distanceFader.Start(0.00155f);
            distanceFader.waitPause = 750 + playInPause;

            podsvetkaFlickFader.StopOut();
            podsvetkaFlickFader.Start(0.055f, true, 50, 0, 0.7f, 1);
            podsvetkaFlickFader.waitPause = 1500 + playInPause;

            glow1Fader.StopOut();
            glow1Fader.Start(0.001f, true, 0, 500, 0, 1);
            glow1Fader.waitPause = playInPause;

            glow2Fader.StopOut();
            glow2Fader.Start(0.001f, true, 0, 500, 0, 1);
            glow2Fader.waitPause = 500 + playInPause;

            glow3Fader.StopOut();
            glow3Fader.Start(0.005f, true, 0, 0, 0.3f, 1);
            glow3Fader.waitPause = playInPause;

            lamp1Fader.StopOut();
            lamp1Fader.Start(0.01f, true, 1000, 1000, 0, 1, 0.0005f);
            lamp1Fader.waitPause = playInPause;

            lamp2Fader.StopOut();

            podsvetkaFader.StopOut();
            podsvetkaFader.Start(0.004f, true, 0, 0, 0.9f, 1);
            podsvetkaFader.waitPause = 2500 + playInPause;

            screeFader.StopOut();
            screeFader.Start(0.001f);
            screeFader.waitPause = 3000 + playInPause;

            // Resets the index that CreateVideoThread reads from Game1.videos; PlayVideo
            // overwrites it.
            lastNumber = 250;

            
        }



        /// <summary>
        /// The slide fades out after a 300 wait, while the screen and backlight fade over 300. The
        /// flicker is stopped and pinned at alpha 1 so the lamps dim smoothly with the backlight.
        /// </summary>
        public override void PlayOut()
        {
            distanceFader.FadeOut(750);
            distanceFader.waitPause = 300;

            screeFader.FadeOut(300);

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
        /// Does not stop the player. On the main screen it starts DarkFader, whose alpha sets how
        /// much of the backdrop drawn over the video covers it.
        /// </summary>
        public void StopVideo()
        {
            
            if(Game1.ScreenMode == Screens.Main)
                 DarkFader.Start(0.005f);
            
        }

        private void StopVideoFunc()
        {

        }


        /// <summary>
        /// lastNumber is set before the thread starts because the thread reads the field, not a
        /// copy. Fading DarkFader out after its 1500 wait uncovers the new video. The thread is a
        /// background thread, so it does not keep the process alive.
        /// </summary>
        public void PlayVideo(int number)
        {
            if (Game1.ScreenMode == Screens.Main)
            {                
                lastNumber = number;
                new Thread(new ThreadStart(CreateVideoThread)) { IsBackground = true }.Start();
                DarkFader.FadeOut(1000);
                DarkFader.waitPause = 1500;
                newVideoPlay = false;
                timerPlayNewVideo = 0;
            }
        }

        /// <summary>
        /// Reads lastNumber when it runs, so a later PlayVideo call can change which entry it uses.
        /// It stops the shared player first. It plays only a non-null entry, and only when the
        /// screen is not the short level editor and clips are enabled.
        /// </summary>
        private void CreateVideoThread()
        {
            if (Game1.videos[lastNumber] != null)
            {
                Game1.GlobalVideoPlayer.Stop();
                if (Game1.videos[lastNumber] != null && Game1.ScreenMode != Screens.ShortLevelEditor && Game1.isMovieClipEnabled == 1)
                    Game1.GlobalVideoPlayer.Play(Game1.videos[lastNumber]);
            }
        }


        public override void Update(float miliseconds)
        {
            antiCrashMonitorTimer -= miliseconds;

            noise.Update(miliseconds);

            for (int a = 0; a < faders.Count; a++)
            {
                faders[a].Update(miliseconds);
            }

            // Elapsed time accumulates until it reaches 16, then resets to 0, dropping any
            // overshoot. For example, two 10 ms updates give 20, which rerolls the offsets and
            // loses 4.
            randomTimer += miliseconds;

            if (randomTimer >= 16)
            {
                randomTimer = 0;

                // Offsets for the two ghost copies of the no-signal sprite, scaled to the screen.
                randomizer.X = Helper.Rand(4, 4) * Game1.Scaler1600;
                randomizer.Y = Helper.Rand(-4, 4) * Game1.Scaler1600;
                randomizer2.X = Helper.Rand(-4, 4) * Game1.Scaler1600;
                randomizer2.Y = Helper.Rand(4, 4) * Game1.Scaler1600;
            }
        }


        /// <summary>
        /// Takes a frame only while the player is playing; otherwise videoTexture keeps the last
        /// frame it received.
        /// </summary>
        private void DrawPlayer(object obj)
        {
            if (Game1.GlobalVideoPlayer.State == MediaState.Playing)
                videoTexture = Game1.GlobalVideoPlayer.GetTexture();
        }

        public override void Draw()
        {
            // Backdrop behind the screen. When the screen fader is below 1, a black copy with
            // alpha 1 - screeFader.Alpha darkens it; at 0.25 the black is 0.75 opaque.
            Game1.spriteBatch.Draw(Shop1, fonPos + distance * (1 - distanceFader.Alpha), fon, Color.White, 0, Vector2.Zero, fonScale, SpriteEffects.None, 0);
            
            if (screeFader.Alpha != 1)
                Game1.spriteBatch.Draw(Shop1, fonPos + distance * (1 - distanceFader.Alpha), fon, Color.Black * (1 - screeFader.Alpha), 0, Vector2.Zero, fonScale, SpriteEffects.None, 0);

            // Video shows only when there is no level noise, the screen is Main or ShowRoom, and
            // clips are enabled; otherwise the no-signal sprite is drawn.
            if (!LevelInterfaceManager.IsLevelNoise() && (Game1.ScreenMode == Screens.Main || Game1.ScreenMode == Screens.ShowRoom) && Game1.isMovieClipEnabled == 1)
            {
                // The noise fades as the screen comes up: screen alpha 0 gives noise 0.5, and 1
                // gives 0.
                noise.fader.Alpha = (1f - screeFader.Alpha) * 0.5f;

                if (antiCrashMonitorTimer <= 0)
                {
                    DrawPlayer(null);

                    televisionRect.X = (int)(televisionPos.X + distance.X * (1 - distanceFader.Alpha));
                    televisionRect.Y = (int)(televisionPos.Y + distance.Y * (1 - distanceFader.Alpha));

                    if (videoTexture != null)
                    {
                        // Tinted by the screen fader alpha, so the frame fades in with the screen.
                        Game1.spriteBatch.Draw(videoTexture, televisionRect, Color.White * screeFader.Alpha);
                    }
                }                
            }
            else
            {
                noise.fader.Alpha = 0.5f;

                // Two jittered ghosts at 0.7 and 0.6 of the hologram alpha times the glow alpha,
                // then one steady copy at full colour.
                Game1.spriteBatch.Draw(Shop2, distance * (1 - distanceFader.Alpha) + position + noSignalPos + randomizer, noSignal, signalColor * (0.7f * gologramFader.Alpha * glowFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, distance * (1 - distanceFader.Alpha) + position + noSignalPos + randomizer2, noSignal, signalColor * (0.6f * gologramFader.Alpha * glowFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, distance * (1 - distanceFader.Alpha) + position + noSignalPos, noSignal, signalColor, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            // Backdrop cover over the video, driven by DarkFader: alpha 1 hides the video and 0
            // shows it.
            Game1.spriteBatch.Draw(Shop1, fonPos + distance * (1 - distanceFader.Alpha), fon, Color.White * DarkFader.Alpha, 0, Vector2.Zero, fonScale, SpriteEffects.None, 0);

            // Noise and the monitor body share the slide offset and are drawn over the screen
            // contents.
            noise.Draw(distance * (1 - distanceFader.Alpha));
            Game1.spriteBatch.Draw(Shop2, distance * (1 - distanceFader.Alpha) + position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // Above 0.5 backlight, each lamp uses backlight times its own fader. At 0.5 or below,
            // the screen alpha also applies, so with backlight 0.4, lamp 1 and screen 0.5 the lamp
            // shows at 0.2.
            if (podsvetkaFader.Alpha > 0.5f)
            {
                Game1.spriteBatch.Draw(Shop2, glow1Pos + distance * (1 - distanceFader.Alpha), glow1, Color.White * (podsvetkaFader.Alpha * glow1Fader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, glow2Pos + distance * (1 - distanceFader.Alpha), glow2, Color.White * (podsvetkaFader.Alpha * glow2Fader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, glow3Pos + distance * (1 - distanceFader.Alpha), glow3, Color.White * (podsvetkaFader.Alpha * glow3Fader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(Shop2, light1Pos + distance * (1 - distanceFader.Alpha), light1, Color.White * (podsvetkaFader.Alpha * lamp1Fader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, light2Pos + distance * (1 - distanceFader.Alpha), light2, Color.White * (podsvetkaFader.Alpha * lamp2Fader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            else
            {
                Game1.spriteBatch.Draw(Shop2, glow1Pos + distance * (1 - distanceFader.Alpha), glow1, Color.White * (podsvetkaFader.Alpha * glow1Fader.Alpha * screeFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, glow2Pos + distance * (1 - distanceFader.Alpha), glow2, Color.White * (podsvetkaFader.Alpha * glow2Fader.Alpha * screeFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, glow3Pos + distance * (1 - distanceFader.Alpha), glow3, Color.White * (podsvetkaFader.Alpha * glow3Fader.Alpha * screeFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(Shop2, light1Pos + distance * (1 - distanceFader.Alpha), light1, Color.White * (podsvetkaFader.Alpha * lamp1Fader.Alpha * screeFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, light2Pos + distance * (1 - distanceFader.Alpha), light2, Color.White * (podsvetkaFader.Alpha * lamp2Fader.Alpha * screeFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }

            // Reflections are drawn last at full opacity so they sit over every other layer.
            Game1.spriteBatch.Draw(Shop2, blik1Pos + distance * (1 - distanceFader.Alpha), blik1, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, blik2Pos + distance * (1 - distanceFader.Alpha), blik2, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
