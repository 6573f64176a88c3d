/*
 * Draws and animates one main-menu button built from several layered atlas sprites, and maps its
 * click to a scene command chosen by its button type. Eight faders, updated together each frame,
 * drive the animation: one slides the button in from the right, one lights the screen, one
 * flickers it during the intro, three pulse the lamp, backlight and glow, one tracks hover and one
 * tracks clicks. Update advances these faders, the glow rotation, a delayed intro sound and any
 * pending text and type swap. Draw turns the fader alphas into layer colours and offsets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.LevelManager;
using GameTest.GameObject.Player;
using GameTest.Utlities;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class GlobalButton : DefaultButton
    {
        /// <summary>
        /// Static, so this counter is shared by every button instance and advances once per intro
        /// sound across all of them, cycling 1, 2, 3.
        /// </summary>
        static int soundNumber = 0;

        /// <summary>
        /// Selects the main sprite in ChooseVisual. Values 4 and 5 also replace the glow or lamp
        /// layers, and values outside 0–5 leave the main sprite empty.
        /// </summary>
        int visualType;

        Rectangle sourceMain;
        Rectangle setkaSource;
        Vector2 setkaPos;
        Rectangle podsvetkaSource;
        Vector2 podsvetkaPos;
        Rectangle blikSource;
        Vector2 blikPos;
        Rectangle lightSource;
        Vector2 lightPos;
        Rectangle glowSource;
        Vector2 glowPos;
        Vector2 glowOrigin;
        Rectangle fon;
        Vector2 fonPos;
        Vector2 fonScale;
        float rotation;
        /// <summary>
        /// Stays 0 unless ChooseVisual sets it, and Update rotates the glow only when it is above
        /// 0.
        /// </summary>
        float rotationSpeed;

        public string text;
        GlobalButtonType type;

        bool playSoud;
        float soundTimer;

        protected Fader podsvetkaFader;
        protected Fader lampFader;
        protected Fader glowFader;
        /// <summary>
        /// Its alpha controls the horizontal slide: Draw offsets every layer by distance * (1 -
        /// alpha), so alpha 0 places the button 440 scaled pixels to the right and alpha 1 places
        /// it at its home position.
        /// </summary>
        protected Fader distanceFader;
        /// <summary>
        /// Hover fader. It brightens the text, lamp, backlight and glow and speeds up the glow
        /// rotation.
        /// </summary>
        protected Fader selectFader;
        protected Fader screenFader;
        protected Fader flickFader;
        /// <summary>
        /// Started once per accepted click. While its alpha is above 0, further clicks are ignored,
        /// and it dims the lights and reverses the rotation.
        /// </summary>
        protected Fader clickFader;

        Rectangle topDoorS = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.Door1);
        Vector2 topDoorPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        float swapTimer;
        /// <summary>
        /// Set by Swap. Update counts swapTimer down to 0, then applies newText and newType and
        /// plays the intro again.
        /// </summary>
        bool goSwap;
        string newText;
        public GlobalButtonType newType;

        /// <summary>
        /// Recentres the label with a fixed per-character width. For a 4-character text the offset
        /// is 190 - 34 = 156 units before scaling.
        /// </summary>
        public void ChangeText(string text) 
        {
            this.text = text;
            // Uses the same layout formula as the constructor, so a label set here lines up with
            // one set at creation.
            textPos = position + new Vector2(190 - 8.5f * text.Length, 25) * Game1.Scaler1600;
        }

        public GlobalButton(int visualType, GlobalButtonType type, Vector2 position, string text, float pauseMiliseconds)
            : base(type, position)
        {
            this.position = position;
            this.text = text;
            textPos = position + new Vector2(190 - 8.5f * text.Length, 25) * Game1.Scaler1600;

            // GetLastPlacement is read right after each GetMainMenu lookup, so every lookup and
            // placement pair must stay together in this order.
            lightSource = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.buttonAllLamp);
            lightPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;

            blikSource = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.buttonAllBlik);
            blikPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;

            setkaSource = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.buttonAllSetka);
            setkaPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;

            podsvetkaSource = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.buttonAllPodsvetka);
            podsvetkaPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;

            glowSource = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.buttonAllCircle);
            glowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
            glowOrigin = Utlities.BasicLevelTexture.GetLastOrigin;

            this.visualType = visualType;
            this.type = type;

            // Must run after the default lamp and glow layers are set, because visual types 4 and
            // 5 overwrite them.
            ChooseVisual();

            fon = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.background);
            fonPos = podsvetkaPos - new Vector2(2, 2) * Game1.Scaler1600;
            fonScale = new Vector2(20, 5) * Game1.Scaler1600;

            // The hit rectangle covers the scaled backlight sprite, not the main sprite.
            intersectRect.X = (int)podsvetkaPos.X;
            intersectRect.Y = (int)podsvetkaPos.Y;
            intersectRect.Width = (int)(podsvetkaSource.Width * Game1.Scaler1600);
            intersectRect.Height = (int)(podsvetkaSource.Height * Game1.Scaler1600);

            // Must come before any PlayIn or Update call, because those use the faders without
            // null checks.
            InitFaders();

            distance = new Vector2(440, 0) * Game1.Scaler1600;

            // Adds 600 ms in total to the caller's delay. PlayIn then staggers the layers across
            // this delay plus a further 600 ms.
            pauseMiliseconds += 0;
            pauseMiliseconds += 300;
            pauseMiliseconds += 300;
            this.pauseMiliseconds = pauseMiliseconds;
        }

        private void ChooseVisual() 
        {
            switch (visualType) 
            {
                case 0:
                    sourceMain = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button1);
                    break;
                case 1:
                    sourceMain = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button2);
                    break;
                case 2:
                    sourceMain = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button3);
                    break;
                case 3:
                    sourceMain = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button5);
                    break;
                case 4:
                    sourceMain = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button4);
                    glowSource = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.buttonOiginCircle);
                    glowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
                    glowOrigin = Utlities.BasicLevelTexture.GetLastOrigin;
                    break;
                case 5:
                    sourceMain = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button6);
                    lightSource = Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.buttonAllRedLights);
                    lightPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + position;
                    glowSource = Rectangle.Empty;
                    break;
            }

            // Gives only visual types 0–3 a random rotation speed. Types 4 and 5 keep speed 0, so
            // their glow does not spin.
            if (sourceMain == Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button1) ||
                sourceMain == Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button2) ||
                sourceMain == Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button3) ||
                sourceMain == Utlities.BasicLevelTexture.GetMainMenu(Utlities.BasicLevelTexture.MainMenu.button5))
            {
                rotationSpeed = Helper.Rand(0.02f, 0.025f);
            }
        }

        protected void InitFaders()
        {
            // Every fader added here is updated each frame by the loop in Update, so a new fader
            // must be added to this list as well as created.
            faders = new List<Fader>();

            distanceFader = new Fader();
            faders.Add(distanceFader);

            screenFader = new Fader();
            faders.Add(screenFader);

            flickFader = new Fader();
            faders.Add(flickFader);

            lampFader = new Fader();
            faders.Add(lampFader);

            podsvetkaFader = new Fader();
            faders.Add(podsvetkaFader);

            glowFader = new Fader();
            faders.Add(glowFader);

            selectFader = new Fader();
            faders.Add(selectFader);

            clickFader = new Fader();
            faders.Add(clickFader);
        }

        public override void Click()
        {
            // Accepts the click only once the screen is over 70% lit and no earlier click
            // animation is running.
            if (screenFader.Alpha > 0.7f && clickFader.Alpha == 0)
            {
                clickFader.Start(0.01f, false, 0);
                Game1.startScene.ekran.mainMenuFly.logoFader.FadeOut(250);

                AudioManager.Play("sfx_interface_simple_click_1");

                // Runs for every type, including none, before the type-specific action below.
                Game1.startScene.ekran.CommandGlobalButton(type);

                switch (type) 
                {
                    case GlobalButtonType.briefing:
                        Game1.globalMapScene.GoBrief();
                        break;
                    case GlobalButtonType.Campaing:
                    case GlobalButtonType.options:
                    case GlobalButtonType.credits:
                    case GlobalButtonType.backers:
                        Game1.startScene.Campaign();
                        break;
                    case GlobalButtonType.exit:
                        Game1.ThisGame.Exit();
                        break;
                    case GlobalButtonType.shop:
                        // The first shop press on an unplayed level that has a briefing opens the
                        // briefing instead. Because both branches mark the level as played, the
                        // next press goes to the shop.
                        if (!Game1.globalMapScene.brif && !LevelInterfaceManager.FindLevel(PlayerVariables.currentLvl).isLevelPlayed && !LevelInterfaceManager.FindLevel(PlayerVariables.currentLvl).isNoBrif)
                        {
                            Game1.globalMapScene.GoBrief();
                            LevelInterfaceManager.FindLevel(PlayerVariables.currentLvl).isLevelPlayed = true;
                        }
                        else
                        {
                            Game1.globalMapScene.goShop = true;
                            Game1.globalMapScene.PlayOut();

                            ShopScene.showingBoard = false;
                            ShopScene.showScoreBoard = false;

                            Game1.allSceneBack.monitor.PlayOut();

                            LevelInterfaceManager.FindLevel(PlayerVariables.currentLvl).isLevelPlayed = true;
                        }
                        break;
                    case GlobalButtonType.exitToMenu:
                        Game1.globalMapScene.goShop = false;
                        Game1.globalMapScene.PlayOut();
                        break;
                }
            }
        }

        public override void PlayIn()
        {
            // Holds the birth state until Update sees the screen alpha above 0.9. Until then Draw
            // uses the flicker colours.
            birth = true;

            // Builds a staggered schedule. The slide starts at the stored pause, the screen,
            // flicker and lamp start 300 ms later, the backlight 450 ms later, and the glow 600 ms
            // later.
            float pausePlus = pauseMiliseconds;

            soundTimer = pauseMiliseconds;
            playSoud = true;

            pausePlus += 0;

            distanceFader.Start(0.0045f);
            distanceFader.waitPause = pausePlus;

            pausePlus += 300;

            screenFader.Start(0.001f);
            screenFader.waitPause = pausePlus;

            flickFader.Start(0.055f, true, 20);
            flickFader.waitPause = pausePlus;

            lampFader.Start(0.004f, true, 0, 0, 0.55f, 1f);
            lampFader.waitPause = pausePlus;
            // The lamp, backlight and glow faders start at 0.75 alpha instead of 0, so those
            // layers are partly lit as soon as they start.
            lampFader.Alpha = 0.75f;

            pausePlus += 150;

            podsvetkaFader.Start(0.002f, true, 0, 0, 0.65f, 1f);
            podsvetkaFader.waitPause = pausePlus;
            podsvetkaFader.Alpha = 0.75f;

            pausePlus += 150;

            glowFader.Start(0.003f, true, 0, 0, 0.75f, 1f);
            glowFader.waitPause = pausePlus;
            glowFader.Alpha = 0.75f;
        }

        public override void PlayOut(float milisecondsPause)
        {
            // Slides the button back out by fading the distance fader, after the given delay.
            distanceFader.waitPause = milisecondsPause;
            distanceFader.FadeOut(350);
        }

        public override void Choose()
        {
            if (!choosed)
            {
                // The select sound plays only when the hover glow has mostly faded and the
                // slide-in has finished, so quick re-hovers and hovers during the intro are
                // silent.
                if (selectFader.Alpha < 0.3f && distanceFader.Alpha == 1)
                    AudioManager.Play("sfx_interface_select_2");
                choosed = true;
                selectFader.Start(0.01f);
            }
        }

        public override void Unchoose()
        {
            if (choosed)
            {
                choosed = false;
                selectFader.FadeOut(0.01f);
            }
        }

        public override void Off()
        {
            // The off flag makes repeat calls do nothing. On clears it again.
            if (!off)
            {
                off = true;
                screenFader.FadeOut(300);
            }
        }

        public override void Off(float milisecondsPause)
        {
            if (!off)
            {
                off = true;
                screenFader.waitPause = milisecondsPause;
                screenFader.FadeOut(300);
            }
        }

        /// <summary>
        /// Turns the screen off and slides the button out, then Update brings it back with the new
        /// label and type after 1250 ms.
        /// </summary>
        public void Swap(string newText, GlobalButtonType newType, float offTimer, float platOutTimer)
        {
            this.newText = newText;
            this.newType = newType;
            Off(offTimer);
            PlayOut(platOutTimer);
            // Clears the intro delay so the replay after the swap starts at once.
            pauseMiliseconds = 0;
            swapTimer = 1250;
            goSwap = true;

            // While the swap is in progress, a click finds no matching type in Click's switch and
            // only sends none to CommandGlobalButton.
            type = GlobalButtonType.none;
        }

        public override void On()
        {
            if (off)
            {
                off = false;
                screenFader.Start(0.01f);
            }
        }

        public override void Update(float miliseconds)
        {

            // The intro sound plays once, after the PlayIn delay has run out.
            if (playSoud)
            {
                soundTimer -= miliseconds;
                if (soundTimer <= 0)
                {
                    soundTimer = 0;
                    playSoud = false;

                    soundNumber++;
                    if (soundNumber > 3)
                        soundNumber = 1;

                    String c = "sfx_interface_button_animation_1";

                    AudioManager.Play(c);
                }
            }

            if (birth && screenFader.Alpha > 0.9f)
                birth = false;

            // Per frame the glow turns by rs*ms*(s^3 - 0.075 - 2c), where s is the hover alpha and
            // c the click alpha. With rs 0.02 and 16 ms, an idle button turns -0.024 rad, a
            // hovered one +0.296 rad, and a click pushes it further positive.
            if (rotationSpeed > 0)
                rotation -= (-rotationSpeed * miliseconds * selectFader.Alpha * selectFader.Alpha * selectFader.Alpha +
                            rotationSpeed * miliseconds * 0.075f - rotationSpeed * miliseconds * 2 * clickFader.Alpha);

            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }

            if (goSwap) 
            {
                swapTimer -= miliseconds;
                if (swapTimer < 0)
                {
                    swapTimer = 0;
                    goSwap = false;

                    text = newText;
                    PlayIn();
                    On();
                    // This recentring formula differs from ChangeText. For a 4-character text it
                    // gives 184 - 32 = 152 units before scaling.
                    textPos = position + new Vector2(184 - 8 * text.Length, 25) * Game1.Scaler1600;
                    // The new type is applied only here, so clicks during the swap do nothing
                    // type-specific.
                    type = newType;
                }
            }
        }

        Color LampColor;
        Color PodsvetkaColor;
        Color GlowColor;

        public override void Draw()
        {
            d = distance * (1 - distanceFader.Alpha);

            // Once the screen is over half lit, or the intro has ended, steady colours are used.
            // The lamp is lit only while hovered (screen 1, hover 0 gives 0). The backlight goes
            // from 0.25 to 1 with hover and the glow from 0.75 to 1, and each is dimmed by 0.3
            // times the click alpha.
            if (screenFader.Alpha > 0.5f || !birth)
            {
                LampColor = Color.White * (screenFader.Alpha * selectFader.Alpha * lampFader.Alpha - 0.3f * clickFader.Alpha);
                PodsvetkaColor = Color.White * ((screenFader.Alpha * selectFader.Alpha * podsvetkaFader.Alpha) * 0.75f + (screenFader.Alpha * podsvetkaFader.Alpha * 0.25f) - 0.3f * clickFader.Alpha);
                GlowColor = Color.White * ((screenFader.Alpha * selectFader.Alpha * glowFader.Alpha) * 0.25f + (screenFader.Alpha * glowFader.Alpha * 0.75f) - 0.3f * clickFader.Alpha);
            }
            else if (screenFader.Alpha != 0)
            {
                LampColor = Color.White * (screenFader.Alpha * lampFader.Alpha * flickFader.Alpha * 0.25f + 0.75f * lampFader.Alpha * flickFader.Alpha);
                PodsvetkaColor = Color.White * (screenFader.Alpha * podsvetkaFader.Alpha * flickFader.Alpha);
                GlowColor = Color.White * (screenFader.Alpha * glowFader.Alpha * flickFader.Alpha);
            }


            // The stretched background is drawn at full colour, then a black copy on top darkens
            // it by 1 minus the screen alpha, so an unlit button looks black.
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, fonPos + d, fon, Color.White, 0f, Vector2.Zero, fonScale, SpriteEffects.None, 0);
            if (screenFader.Alpha != 1)
                Game1.spriteBatch.Draw(ShopAnimation.Shop1, fonPos + d, fon, Color.Black * (1 - screenFader.Alpha), 0f, Vector2.Zero, fonScale, SpriteEffects.None, 0);

            Game1.spriteBatch.DrawString(Game1.xScale27, text, textPos, new Color(51, 167, 246) * ((selectFader.Alpha * 0.4f + 0.6f) * screenFader.Alpha), 
                                            0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                                            

            // Layers go from back to front: backlight, grid, main sprite, lamp, highlight, then
            // the glow, which rotates around its atlas origin. All of them share the slide offset
            // d.
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, podsvetkaPos + d, podsvetkaSource, PodsvetkaColor, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, setkaPos + d, setkaSource, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            

            Game1.spriteBatch.Draw(ShopAnimation.Shop1, position + d, sourceMain, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, lightPos + d, lightSource, LampColor, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, blikPos + d, blikSource, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glowPos + d, glowSource, GlowColor, rotation, glowOrigin, Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
