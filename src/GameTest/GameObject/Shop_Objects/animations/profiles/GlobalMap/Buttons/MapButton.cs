/*
 * Wires a left or right map arrow button to an EkranSlider. The constructor picks a hit rectangle
 * by button type, passes it through Helper.FixRect1600, then shifts it down by Game1.offsetY.
 * Click, Choose and Unchoose each call the slider's matching left or right method before the base
 * behaviour runs. Any other button type keeps the rectangle the base constructor set and only gets
 * the base behaviour.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Shop_Objects.animations.profiles.GlobalMap.Buttons
{
    class MapButton:DefaultButton
    {
        EkranSlider slider;
        public MapButton(GlobalButtonType type, Vector2 position,EkranSlider slider):base(type,position)
        {
            // Only MapLeft and MapRight overwrite intersectRect here; both arrows use the same 63
            // by 44 size and differ only in where they sit.
            if (type == GlobalButtonType.MapLeft)
            {
                intersectRect.X = 190;
                intersectRect.Y = 710;
                intersectRect.Width = 63;
                intersectRect.Height = 44;
            }
            if (type == GlobalButtonType.MapRight)
            {
                intersectRect.X = 1019;
                intersectRect.Y = 708;
                intersectRect.Width = 63;
                intersectRect.Height = 44;
            }
            this.slider = slider;
            // Game1.offsetY is added after Helper.FixRect1600 runs, so the vertical offset is not
            // passed through that helper's adjustment.
            intersectRect = Helper.FixRect1600(intersectRect);
            intersectRect.Y += (int)Game1.offsetY;
        }
        /// <summary>
        /// The slider is pushed before base.Click runs, so for either arrow the slider moves before
        /// any shared click handling.
        /// </summary>
        public override void Click()
        {
            if (type == GlobalButtonType.MapLeft)
            {
               slider.PushLeft();
            }
            else if (type == GlobalButtonType.MapRight)
            {
                slider.PushRight();
            }
            base.Click();
        }
        public override void Choose()
        {
            if (type == GlobalButtonType.MapLeft)
                slider.ChooseLeft();
            else if (type == GlobalButtonType.MapRight)
                slider.ChooseRight();
            base.Choose();
        }
        public override void Unchoose()
        {
            if (type == GlobalButtonType.MapLeft)
                slider.UnChooseLeft();
            else if (type == GlobalButtonType.MapRight)
                slider.UnChooseRight();
            base.Unchoose();
        }
        public override void Draw()
        {
            base.Draw();
        }

    }
}
