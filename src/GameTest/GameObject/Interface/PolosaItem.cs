/*
 * Draws a horizontal slider made of a bar, minus and plus buttons and a picture on each side. The
 * bar's visible width is set by the public percent. Action1 and Action2 start one-shot faders that
 * Update advances, and Draw reads those faders to shrink the matching button briefly as press
 * feedback. All positions are fixed offsets from the constructor position, scaled by
 * Game1.Scaler1600.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace GameTest.GameObject.Interface
{
    class PolosaItem
    {
        protected Vector2 position;
        Rectangle pictS, polosaSource, polosa, select, plus, minus;
        Vector2 plusP, minusP, pictP,pictP2;
        Vector2 origin, originPlus, originMinus;
        /// <summary>
        /// Fraction of the bar to show; Draw multiplies the bar's source width by it, so 0 hides
        /// the bar and 1 shows it whole.
        /// </summary>
        public float percent;
        Fader plusF, minusF;
        Vector2 polosaPos=new Vector2();
        public float alpha = 1;
        public PolosaItem(Vector2 position, Rectangle pictS, float percent)
        {
            polosa = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOdel);
            plus = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOPlus);
            minus = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOMinus);
            plusF = new Fader();
            minusF = new Fader();

            // Centre of the side picture in scaled pixels, used as the draw origin so pictP and
            // pictP2 mark the pictures' centres.
            origin.X = (pictS.Width / 2)*Game1.Scaler1600;
            origin.Y = (pictS.Height / 2)*Game1.Scaler1600;
            this.percent = percent;
            this.pictS = pictS;
            this.position = position;
            // The bar's top-left is cast to int, so it lands on whole pixels.
            polosaPos.X = (int)(position.X + 20 * Game1.Scaler1600);
            polosaPos.Y = (int)(position.Y + 0 * Game1.Scaler1600);
            
            // Button and picture anchors are layout offsets from position; the pictures sit at -50
            // and 295 on either side of the bar.
            plusP = position + new Vector2(245, 14) * Game1.Scaler1600;
            minusP = position + new Vector2(00, 20) * Game1.Scaler1600;
            pictP = position + new Vector2(-50, 13) * Game1.Scaler1600;
            pictP2 = position + new Vector2(295, 13) * Game1.Scaler1600;
            // Origins are in unscaled source pixels because SpriteBatch applies the scale after
            // the origin.
            originPlus = new Vector2(plus.Width / 2, plus.Height / 2);
            originMinus = new Vector2(minus.Width / 2, minus.Height / 2);
        }
        public void Update(float miliseconds)
        {
            plusF.Update(miliseconds);
            minusF.Update(miliseconds);
        }
        Rectangle tmpPolosa;
        public virtual void Draw()
        {
            tmpPolosa = polosa;
            // Crops the source rectangle instead of scaling the sprite, so the bar is cut off
            // rather than squashed; for example, a 200-pixel bar at percent 0.4 draws 80 source
            // pixels.
            tmpPolosa.Width = (int)(polosa.Width * percent);
            // Scale is Scaler1600 * (1 - 0.4 * fader alpha), so at alpha 1 and scale 1 the button
            // draws at 0.6 size and grows back as the fader drops.
            Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, minusP, minus, Color.White*alpha, 0, originPlus, Game1.Scaler1600 - Game1.Scaler1600 * minusF.Alpha * 0.4f, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, plusP, plus, Color.White * alpha, 0, originPlus, Game1.Scaler1600 - Game1.Scaler1600 * plusF.Alpha * 0.4f, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pictP, pictS, Color.White * alpha, 0, origin, Game1.Scaler1600 , SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pictP2, pictS, Color.White * alpha, 0, origin, Game1.Scaler1600 , SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, polosaPos, tmpPolosa, Color.White * alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }
        /// <summary>
        /// Starts the plus button's press fader; Update must keep being called for the shrink to
        /// play out.
        /// </summary>
        public virtual void Action1()
        { plusF.Start(0.0125f, false, 0); }
        /// <summary>
        /// Starts the minus button's press fader, with a slightly faster speed than the plus fader.
        /// </summary>
        public virtual void Action2()
        { minusF.Start(0.015f, false, 0); }
    }
}
