/*
 * Builds and draws the shop's background: door, lights, framed backdrop, monitor and a pad prop.
 * Show creates the door, lights and monitor and starts the monitor's intro; Show2 creates only the
 * door and lights. Both publish the new door and lights to the shared ShopScene.shopDoor and
 * Game1.shopScene.lights fields, so other code sees the new instances. Update and DrawTop use
 * monitor, which only Show creates, so Show must run first. Each draw method draws only while no
 * story scene is active.
 */
using Microsoft.Xna.Framework;
using System.Threading;
using GameTest.GameObject.Interface;
using GameTest.GameObject;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using GameTest.PostEfectSystem.Objects;
using GameTest.LevelManager;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class AllScenesBackGround:ShopAnimation
    {
        private Rectangle fon = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.CenterMain); 
        private Vector2 fonPos;

        public Monitor monitor;
        public ShopLights lights;
        public ShopDoor shopDoor;
        public bool ShowAllLights = false;
        public ShopXbox btmPad;

        public AllScenesBackGround()
            : base()
        {
            fonPos = new Vector2(0, Game1.offsetY);
            btmPad = new ShopXbox();
        }

        public void Show()
        {
            shopDoor = new ShopDoor();
            ShopScene.shopDoor = shopDoor;

            lights = new ShopLights();
            Game1.shopScene.lights = lights;
            lights.MakeLight(0.6f,500);
            monitor = new Monitor(Vector2.Zero);
            // A new Monitor starts with playInPause at 0, so this branch adds 1500 to every fader
            // wait that PlayIn sets, delaying the whole monitor intro.
            if (monitor.playInPause == 0)
                monitor.playInPause = 1500;
            else monitor.playInPause = 1f;
            monitor.PlayIn();
        }

        public void Show2()
        {
            shopDoor = new ShopDoor();
            ShopScene.shopDoor = shopDoor;

            lights = new ShopLights();
            Game1.shopScene.lights = lights;
            lights.MakeLight(0.6f, 500);
        }

        /// <summary>
        /// Advances the lights, the monitor and the pad by the same elapsed milliseconds.
        /// </summary>
        public override void Update(float miliseconds)
        {

            lights.Update(miliseconds);
            monitor.Update(miliseconds);
            btmPad.Update(miliseconds);
        }

        public void Draw2()
        {
            if (Game1.storyScene.storyType == BackGroundManager.HardDecorations.Robots.StoryScene.StoryType.None)
            {
                Logger.log(Logger.Log_Type.INFO, "AllSceneBackground_Draw2");
                // The scene's back layer is drawn only while the shop is the active scene; the
                // door, frame, holders and lights are drawn in either case.
                if (Game1.activeScene == Game1.shopScene)
                {
                    Game1.shopScene.DrawBack();
                }

                shopDoor.Draw();

                // Drawn after the door and before the door holders, all at depth 0, so the frame
                // covers the door and the holders sit on the frame.
                Game1.spriteBatch.Draw(Shop1, fonPos, fon, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                shopDoor.DrawHolders();

                lights.Draw();
            }
        }

        public void DrawTop()
        {
            if (Game1.storyScene.storyType == BackGroundManager.HardDecorations.Robots.StoryScene.StoryType.None)
            {
                Logger.log(Logger.Log_Type.INFO, "AllSceneDrawTop");
                monitor.Draw();
            }
        }
        /// <summary>
        /// The log line runs on every call, but the pad is drawn only when no story scene is
        /// active.
        /// </summary>
        public void DrawTopAlways()
        {
            Logger.log(Logger.Log_Type.INFO, "AllSceneDrawTopAlways");
            if(Game1.storyScene.storyType == BackGroundManager.HardDecorations.Robots.StoryScene.StoryType.None)
                btmPad.Draw();
        }
        public void DrawStoryImage()
        {
             Logger.log(Logger.Log_Type.INFO, "Story Image");
        }
    }
}
