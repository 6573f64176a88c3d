/*
 * Animates a shop door of two vertical panels, four side holders and two center lights, all drawn
 * from Shop1. The main fader's alpha slides the panels and holders apart, a second fader set off
 * by CloseOpen pushes the panels back, and a third fader started by Start and Off sets the lights'
 * opacity. PlayIn reloads every placement. Update must run each frame to advance all three faders.
 * Draw and DrawHolders are separate calls.
 */
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class ShopDoor : ShopAnimation
    {
        public ShopDoor()
            : base()
        {
            // Vertical travel of each panel at fader alpha 1, passed through TrueResolutionFix.
            // distanceHoldrs is the holders' horizontal travel.
            distance = new Vector2(0, Helper.TrueResolutionFix(245));
            distanceHoldrs = new Vector2(Helper.TrueResolutionFix(200f), 0);
        }

        private Vector2 distance;
        private Vector2 distanceHoldrs;
        /// <summary>
        /// Each position is read from GetLastPlacement right after its GetShop call, then scaled by
        /// Scaler1600 and shifted down by offsetY, so each pair stays together and in this order.
        /// </summary>
        private Rectangle topDoorS = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.Door1);
        private Vector2 topDoorPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle btmDoorS = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.Door2);
        private Vector2 btmDoorPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle holder = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenLeft2);
        private Vector2 holderLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle holder2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenRight2);
        private Vector2 holderRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle holder3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenLeft1);
        private Vector2 holder2Left = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle holder4 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenRight1);
        private Vector2 holder2Right = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);


        private Rectangle CenterLight1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.CenterLight1);
        private Vector2 CenterLight1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle CenterLight2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.CenterLight2);
        private Vector2 CenterLight2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Fader fader = new Fader();

        private bool birth = false;
        private bool wait = false;
        private bool stop = false;
        private bool stopClose = false;


        private float waitTime = 500f;

        /// <summary>
        /// Repeats the field initializers in the same pair order, so positions use Scaler1600 and
        /// offsetY as they are at play time rather than at construction.
        /// </summary>
        public override void PlayIn()
        {
            topDoorS = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.Door1);
            topDoorPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

           btmDoorS = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.Door2);
            btmDoorPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

             holder = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenLeft2);
             holderLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

             holder2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenRight2);
             holderRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

             holder3 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenLeft1);
             holder2Left = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

             holder4 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenRight1);
             holder2Right = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            CenterLight1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.CenterLight1);
            CenterLight1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            CenterLight2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.CenterLight2);
            CenterLight2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);


            birth = true;
            wait = false;
            stop = false;

            starting = true;

            fader.Start(0.0005f);
        }
        public override void PlayOut()
        {
            waiting = false;
            ending = true;

            fader.FadeOut(1000f);

        }
        private Fader closer = new Fader();

        /// <summary>
        /// If closer is not cycling, starts it and clears stopClose so Update can latch again.
        /// While it is cycling, only sets inHit and clears outHit.
        /// </summary>
        public void CloseOpen()
        {
            if (!closer.cycle)
            {
                closer.Start(0.0035f, true, 400f);
                stopClose = false;
            }
            else
            {
                closer.inHit = true;
                closer.outHit = false;
            }
        }
        /// <summary>
        /// These checks read closer.Alpha before closer.Update runs. Once the alpha passes 0.9,
        /// stopClose latches. When the alpha then drops below 0.1, cycle is cleared, so the next
        /// CloseOpen restarts the fader.
        /// </summary>
        public override void Update(float miliseconds)
        {
            if (closer.Alpha > 0.9f)
                stopClose = true;
            if (stopClose && closer.Alpha < 0.1f)
                closer.cycle = false;

            fader.Update(miliseconds);
            closer.Update(miliseconds);
            Lights.Update(miliseconds);
        }
        private Fader Lights = new Fader();

        /// <summary>
        /// Start and Off drive only the Lights fader, independent of PlayIn and PlayOut.
        /// </summary>
        public void Start()
        {
            Lights.Start(0.00025f);
        }

        public void Off()
        {
            Lights.FadeOut(550f);
        }

        /// <summary>
        /// fader.Alpha moves the top panel up and the bottom panel down by distance, and
        /// closer.Alpha moves them back. With fader at 1 and closer at 0.9, the top panel sits 0.1
        /// × distance.Y above its placement.
        /// </summary>
        public override void Draw()
        {
            Game1.spriteBatch.Draw(Shop1, topDoorPos - distance * fader.Alpha + distance * closer.Alpha, topDoorS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Shop1, btmDoorPos + distance * fader.Alpha - distance * closer.Alpha, btmDoorS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

            Game1.spriteBatch.Draw(Shop1, CenterLight1Pos, CenterLight1, Color.White * Lights.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Shop1, CenterLight2Pos, CenterLight2, Color.White * Lights.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Left holders shift left and right holders shift right by distanceHoldrs × fader.Alpha.
        /// The right pair is mirrored with FlipHorizontally, and closer does not move them.
        /// </summary>
        public void DrawHolders()
        {
            Game1.spriteBatch.Draw(Shop1, holderLeft - distanceHoldrs * fader.Alpha, holder, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

            Game1.spriteBatch.Draw(Shop1, holderRight + distanceHoldrs * fader.Alpha, holder, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0f);
            Game1.spriteBatch.Draw(Shop1, holder2Left - distanceHoldrs * fader.Alpha, holder, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

            Game1.spriteBatch.Draw(Shop1, holder2Right + distanceHoldrs * fader.Alpha, holder, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0f);
        }

    }
}
