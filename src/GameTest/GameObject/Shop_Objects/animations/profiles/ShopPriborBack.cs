/*
 * Slides the back panel up into its placement as the fader's alpha rises, and reloads its
 * rectangle and position on PlayIn. PlayOut starts the fade-out with 850f.
 */
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopPriborBack : ShopAnimation
    {

        public ShopPriborBack()
            : base()
        {
            distance = new Vector2(0, Helper.TrueResolutionFix(400f)); 
        }

        private Vector2 distance;
        private Rectangle main = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBack);
        private Vector2 mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);




        private Fader fader = new Fader();

        private bool birth = false;

        public override void PlayIn()
        {
            birth = true;

            starting = true;

            fader.Start(0.001f);
            main = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBack);
            mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        }
        public override void PlayOut()
        {
            waiting = false;
            ending = true;

            fader.FadeOut(850f);

        }

        public override void Update(float miliseconds)
        {


            fader.Update(miliseconds);

        }
        public override void Draw()
        {


            // The offset is distance × (1 − alpha), downward. At alpha 0 the panel sits a full
            // distance.Y below, at 0.25 it sits 0.75 × distance.Y below, and at 1 it sits exactly
            // at mainPos.
            Game1.spriteBatch.Draw(Shop1, mainPos  + (distance * (1 - fader.Alpha)), main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
        }
    }
}
