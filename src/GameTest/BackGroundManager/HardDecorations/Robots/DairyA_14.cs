/*
 * Same kind of text panel as the other diary entries. The constructor fills the inherited text
 * list with eight TextObject lines in one color and sets the start position and offset. Update and
 * Draw only call the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_14 : BrifElement
    {
        #region constructor
        public DairyA_14()
        {
            text = new List<BrifElement.TextObject>();

            // The start y is 180 rather than the 145 used by the longer panels. Both vectors are
            // multiplied by Game1.Scaler1600, like every TextObject.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆：我几乎快要用机器人得手了！", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我不想再要小打小闹，我要的是", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("血溅四方！我们不是已经摧毁了DNA吗，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("他们就不能飞回太空去，烦其他人吗？", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // Text-free entry that keeps a list slot between the first four lines and the last
            // three.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("好吧，现在已经是最后关头，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("前面再也没有路可走。我们", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("可以把这件事一劳永逸的解决掉！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        #endregion
        #region update/draw
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
        #endregion
    }
}
