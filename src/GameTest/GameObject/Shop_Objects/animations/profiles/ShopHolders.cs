/*
 * Loads two side-holder rectangles and positions on PlayIn, and runs a fader that PlayIn starts
 * and PlayOut fades out. Draw and CloseOpen have empty bodies. Update only advances the fader, and
 * distance is not read by any drawing here.
 */
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopHolders : ShopAnimation
    {
        public ShopHolders()
            : base()
        {
            distance = new Vector2(Helper.TrueResolutionFix(200), 0);
          }

        private Vector2 distance;
       

        
        private Rectangle holder = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenLeft1);
        private Vector2 holderLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        private Rectangle holder2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenRight1);
        private Vector2 holderRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

       

        private Fader fader = new Fader();

        private bool birth = false;
        private bool wait = false;
        private bool stop = false;


        private float waitTime = 500f;

        /// <summary>
        /// Resets the local flags, sets the base starting flag and starts the fader before
        /// reloading the rectangle and position pairs, each read right after its GetShop call.
        /// </summary>
        public override void PlayIn()
        {
            birth = true;
            wait = false;
            stop = false;

            starting = true;

            fader.Start(0.0015f);

            holder = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenLeft1);
            holderLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            holder2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.PorshenRight1);
            holderRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        }
        /// <summary>
        /// Clears waiting, sets ending and starts the fader's fade-out over the same argument
        /// ShopDoor uses.
        /// </summary>
        public override void PlayOut()
        {
            waiting = false;
            ending = true;

            fader.FadeOut(1000f);

        }

        public void CloseOpen()
        {
          
        }
        public override void Update(float miliseconds)
        {
           
            fader.Update(miliseconds);
          
        }
       

        public override void Draw()
        {
        }

    }
}
