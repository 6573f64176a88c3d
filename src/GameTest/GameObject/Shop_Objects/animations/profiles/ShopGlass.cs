/*
 * Draws the shop glass at a fixed placement, reloaded on PlayIn. It fades rather than moves: the
 * fader's alpha scales the Color.White tint.
 */
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopGlass : ShopAnimation
    {

        private Rectangle glass = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.Glass);
        private Vector2 holderLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Fader fader = new Fader();

        private bool birth = false;
        public override void PlayIn()
        {
            birth = true;
            starting = true;
            fader.Start(0.0015f);
            glass = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.Glass);
            holderLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        }
        public override void PlayOut()
        {
            waiting = false;
            ending = true;
            // Unlike the sibling profiles, this uses the two-argument FadeOut overload.
            fader.FadeOut(0.0005f, 0);
        }

        public override void Update(float miliseconds)
        {
            fader.Update(miliseconds);
        }

        public override void Draw()
        {


           

            // The position never changes, so only opacity follows fader.Alpha.
            Game1.spriteBatch.Draw(Shop1, holderLeft, glass, Color.White * fader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
        }
    }
}
