/*
 * Slides the big left panel in from the left as the fader's alpha rises, and reloads its rectangle
 * and position on PlayIn. PlayOut starts the fade-out with 720f.
 */
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopPriborLeft : ShopAnimation
    {

        public ShopPriborLeft()
            : base()
        {
            distance = new Vector2(Helper.TrueResolutionFix(450f), 0);
        }

        private Vector2 distance;
        private Rectangle main = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigLeft);
        private Vector2 mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);




        private Fader fader = new Fader();

        private bool birth = false;

        public override void PlayIn()
        {
            main = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigLeft);
            mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            birth = true;

            starting = true;

            fader.Start(0.00165f);
        }
        public override void PlayOut()
        {
            waiting = false;
            ending = true;

            fader.FadeOut(720f);

        }

        public override void Update(float miliseconds)
        {


            fader.Update(miliseconds);

        }
        public override void Draw()
        {


            // The offset is distance × (1 − alpha), subtracted, so it points left. At alpha 0.5
            // the panel is drawn half of distance.X left of mainPos, and at alpha 1 it sits at
            // mainPos.
            Game1.spriteBatch.Draw(Shop1, mainPos - (distance * (1 - fader.Alpha)), main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
        }
    }
}
