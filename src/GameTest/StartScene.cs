/*
 * Builds the start menu, a full-screen panel plus five GlobalButtons, and runs their timed entry,
 * exit and swap sequences. PlayIn arms one-shot timers, and UpdateAddon counts them down to
 * trigger the button intro and the background video. Campaign, Credits and BackToStart turn the
 * first button into a back button or restore it, while the other buttons are turned off and slid
 * out or brought back.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using GameTest.Utlities;
using GameTest.GameObject.Player;
using GameTest.GameObject.Objects;
using GameTest.AudioPlayer;
using GameTest.LevelManager;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Media;
using GlobalButtonType = GameTest.GameObject.Shop_Objects.animations.profiles.DefaultButton.GlobalButtonType;


namespace GameTest
{
    public class StartScene : BasicMenuScene
    {
        public bool StartMap;

        bool goPlayIn;
        float playInPause;

        bool playVideo;
        float playVideoTimer;

        /// <summary>
        /// Consumed by PlayIn and reset to 0. Only the first entry waits 1500 ms before the buttons
        /// animate, and later entries start at once unless the value is set again.
        /// </summary>
        public float PlayInPause = 1500f;

        /// <summary>
        /// Static, so the long logo intro plays only on the first PlayIn for the whole process.
        /// </summary>
        public static bool showLogo = true;

        public StartScene(Game game, SpriteFont normalFont, SpriteFont largeFont, Texture2D background)
            : base(game, normalFont, largeFont, background)
        {
        }

        public override void CreateAll()
        {
            base.CreateAll();

            // The panel must exist before PlayIn, Draw2 and UpdateAddon, which all use it.
            ekran = new EkranMenu(new Vector2(0, 0) * Game1.Scaler1600);

            Vector2 position;
            float posY;
            // Each button's intro delay grows by 175 ms (500, 675, 850, 1025, 1200), and
            // GlobalButton adds another 600 ms to each. The buttons therefore slide in one after
            // another.
            float margin = 175;
            posY = 500;

            // Only the placement read next is used. The source rectangle itself is not passed on.
            var source = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button1);
            position = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            Buttons.Add(new GlobalButton(0, GlobalButtonType.Campaing, position, "战役", posY));
            posY += margin;

            source = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button2);
            position = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            Buttons.Add(new GlobalButton(2, GlobalButtonType.options, position, "选项", posY));
            posY += margin;

            source = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button3);
            position = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            Buttons.Add(new GlobalButton(3, GlobalButtonType.credits, position, "velnevel", posY));
            posY += margin;

            source = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button4);
            position = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            Buttons.Add(new GlobalButton(4, GlobalButtonType.backers, position, "特别鸣谢", posY));
            posY += margin;

            source = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button5);
            position = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            Buttons.Add(new GlobalButton(5, GlobalButtonType.exit, position, "退出", posY));
            posY += margin;
        }

        public override void PlayIn()
        {
            // Reduces a level number of 1000 or more by a single 1000.
            if (PlayerVariables.currentLvl >= 1000)
                PlayerVariables.currentLvl -= 1000;

            playVideo = true;
            playVideoTimer = 0;

            if (showLogo)
            {
                ekran.mainMenuFly.PlayIn(8500f);
                showLogo = false;
                ekran.mainMenuFly.logoFader.Start(0.001f, false, 3000, 0);
                ekran.mainMenuFly.logoFader.waitPause = 4000;
            }
            else
                ekran.mainMenuFly.PlayIn(2500f);

            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.startScene;

            if (Game1.allSceneBack != null && Game1.allSceneBack.monitor != null)
                Game1.allSceneBack.monitor.StopVideo();

            goPlayIn = true;
            // Hands the pending delay to the countdown in UpdateAddon.
            playInPause = PlayInPause;
            PlayInPause = 0;

            closed = false;
        }

        public void PlayInNoPause()
        {
            ekran.PlayIn();

            for (int i = 0; i < Buttons.Count; i++)
            {
                Buttons[i].PlayIn();
            }
        }

        public override void PlayOut()
        {
            ekran.PlayOut();

            for (int i = 0; i < Buttons.Count; i++)
            {
                // Exit is staggered by index. Button 0 turns off at 0 ms and slides out at 550 ms,
                // while button 4 turns off at 600 ms and slides out at 1150 ms.
                Buttons[i].Off(150 * i);
                Buttons[i].PlayOut(150 * i + 550);
            }

            goDie = true;
            dieTimer = 0;
        }

        public override void Draw2()
        {
            Logger.log(Logger.Log_Type.INFO, "StartScene_Draw2", false);
            base.Draw2();

            ekran.Draw();

            Game1.spriteBatch.DrawString(Game1.xScale14, "v." + Game1.version, new Vector2(5 * Game1.Scaler1600, 5 * Game1.Scaler1600 + Game1.offsetY), new Color(80, 80, 155) * 0.8f,
                                        0f, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
        }

        public override void UpdateAddon(float miliseconds)
        {
            if (goPlayIn)
            {
                playInPause -= miliseconds;
                // Fires once after the pause, then starts the panel and every button's intro. Each
                // button still waits out its own stored delay.
                if (playInPause < 0)
                {
                    playInPause = 0;
                    goPlayIn = false;
                    PlayInNoPause();
                }
            }

            if (playVideo)
            {
                playVideoTimer += miliseconds;
                // Starts the background video 1500 ms after PlayIn. The flag keeps it to one start
                // per entry.
                if (playVideoTimer > 1500)
                {
                    playVideo = false;
                    Game1.allSceneBack.monitor.PlayVideo(254);
                }
            }

            ekran.Update(miliseconds);

            base.UpdateAddon(miliseconds);
        }

        public void Campaign()
        {
            // Button 0 becomes a back button with a 300 ms slide-out, and the others slide out
            // after 400, 450, 500 and 550 ms.
            Buttons[0].Swap("返回", GlobalButtonType.Back, 0, 300);
            for (int i = 1; i < Buttons.Count; i++)
            {
                Buttons[i].Off();
                Buttons[i].PlayOut(300 + 50 * (i + 1));
            }
        }

        public void Credits()
        {
            Buttons[0].Swap("返回", GlobalButtonType.Back, 0, 300);
            for (int i = 1; i < Buttons.Count; i++)
            {
                Buttons[i].Off();
                Buttons[i].PlayOut(300 + 50 * (i + 1));
            }
        }

        public void BackToStart()
        {
            ekran.mainMenuFly.PlayIn(500f);
            // Restores the first button and re-enters the others. PlayIn reuses each button's
            // stored delay, so the original stagger repeats.
            Buttons[0].Swap("战役", GlobalButtonType.Campaing, 0, 300);
            for (int i = 1; i < Buttons.Count; i++)
            {
                Buttons[i].On();
                Buttons[i].PlayIn();
            }
        }
    }
}
