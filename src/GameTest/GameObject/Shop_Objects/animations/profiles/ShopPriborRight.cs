using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopPriborRight : ShopAnimation
    {
        private Rectangle main = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRight);
        private Vector2 mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        private Rectangle glow1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRightGlow1);
        private Vector2 glow1pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        private Rectangle glow2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRightGlow2);
        private Vector2 glow2pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        private Rectangle glow3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRightGlow3);
        private Vector2 glow3pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        private Rectangle glow4 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRightGlow4);
        private Vector2 glow4pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Fader fader = new Fader();
        private Fader glow1Fader = new Fader();
        private Fader glow2Fader = new Fader();
        private Fader glow3Fader = new Fader();
        private Fader glow4Fader = new Fader();

        private Vector2 distance;
        private bool birth = false;

        public ShopPriborRight()
        {
            distance = new Vector2(Utlities.Helper.TrueResolutionFix(450), 0);
        }

        public override void PlayIn()
        {
            main = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRight);
            mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            glow1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRightGlow1);
            glow1pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            glow2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRightGlow2);
            glow2pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            glow3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRightGlow3);
            glow3pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            glow4 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PanelBigRightGlow4);
            glow4pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            birth = true;
            starting = true;
            fader.Start(0.00165f);
        }

        public override void PlayOut()
        {
            waiting = false;
            ending = true;
            fader.FadeOut(525);
        }

        public void Start()
        {
            glow1Fader.Start(0.0075f, true, 500, 3000, 0.25f);
            glow1Fader.waitPause = 500;

            glow2Fader.Start(0.01f, true, 200, 100, 0.25f);
            glow1Fader.waitPause = 600;

            glow3Fader.Start(0.003f, true, 750, 7000, 0.0f);
            glow1Fader.waitPause = 700;

            glow4Fader.Start(0.004f, true, 500, 4000, 0.0f);
            glow1Fader.waitPause = 800;
        }

        public override void Update(float miliseconds)
        { 
            glow1Fader.Update(miliseconds);
            glow2Fader.Update(miliseconds);
            glow3Fader.Update(miliseconds);
            glow4Fader.Update(miliseconds);
            fader.Update(miliseconds);
        }

        public void Off()
        {
            glow1Fader.FadeOut(250);
            glow2Fader.FadeOut(250);
            glow3Fader.FadeOut(250);
            glow4Fader.FadeOut(250);
        }

        public override void Draw()
        {
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glow1pos + distance * (1 - fader.Alpha), glow1, Color.Black, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glow2pos + distance * (1 - fader.Alpha), glow2, Color.Black, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glow3pos + distance * (1 - fader.Alpha), glow3, Color.Black, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glow4pos + distance * (1 - fader.Alpha), glow4, Color.Black, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glow1pos + distance * (1 - fader.Alpha), glow1, Color.Red * glow1Fader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glow2pos + distance * (1 - fader.Alpha), glow2, Color.Green * glow2Fader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glow3pos + distance * (1 - fader.Alpha), glow3, Color.Yellow * glow3Fader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopAnimation.Shop1, glow4pos + distance * (1 - fader.Alpha), glow4, Color.Orange * glow4Fader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(ShopAnimation.Shop1, mainPos + distance * (1 - fader.Alpha), main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
