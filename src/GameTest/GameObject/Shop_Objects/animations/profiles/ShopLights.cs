/*
 * Draws a black rectangle over the whole window, with its opacity (alpha) animated toward a target
 * by MakeLight and Update; PlayIn and PlayOut only set state flags and restart the fader.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class ShopLights : Interface.ShopAnimation
    {
        Rectangle black = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.Black);

        Fader fader = new Fader();
        public float alpha = 1;
        float targetAlpha = 0;
        float vel = 0;
        public ShopLights()
        {
        }

        public override void PlayIn()
        {
            starting = true;
            fader.Start(0.001f);
        }
        public override void PlayOut()
        {
            waiting = false;
            ending = true;
            fader.Zerro();
            fader.Start(0.001f);
        }

        public void CloseOpen ()
        {

        }
        /// <summary>
        /// Sets a linear speed that reaches the target about 5% early: going from 1 to 0 over 1000
        /// ms gives vel −0.00105 per ms, which hits 0 near 952 ms.
        /// </summary>
        public void MakeLight(float alpha,float timeMiliseconds)
        {
            targetAlpha = alpha;
            vel = (alpha - this.alpha) /timeMiliseconds *1.05f;
        }

        public override void Update(float miliseconds)
        {
            // The clamps stop overshoot in the direction of travel, so alpha ends exactly on
            // targetAlpha.
            alpha += vel * miliseconds;
            if ((alpha > targetAlpha) && (vel > 0))
                alpha = targetAlpha;
            if ((alpha < targetAlpha) && (vel < 0))
                alpha = targetAlpha;
        }

        public override void Draw()
        {
            Game1.spriteBatch.Draw(Shop1, new Rectangle(0, (int)(Game1.offsetY), Game1.windowWidth, Game1.Height), black, Color.White* alpha);
        }
    }
}
