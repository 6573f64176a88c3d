/*
 * Builds a fixed text panel as a BrifElement. The constructor fills the inherited text list with
 * eleven TextObject lines in one shared color and sets the inherited start position and line
 * offset. Update and Draw add nothing and only forward to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_12 : BrifElement
    {
        #region constructor
        public DairyA_12()
        {
            text = new List<BrifElement.TextObject>();

            // Both vectors are written in unscaled units and multiplied by Game1.Scaler1600, the
            // same factor each TextObject receives, so the panel's placement and its text scale
            // together. Here the panel starts at (430, 145) with a (0, 35) offset.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆：崇拜？你指的是吃掉我们", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("吗？我们加鲁斯人也有自己的神话，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("在我们的神话中，人类把我们当成", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是奴隶，把我们困在笼子里，吃了我们。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们到过他们的城市，看来那个神话是真的。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你的欺骗对AI是没用的，我在军", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("事训练时，经过多年的心理测试。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // This entry has no text but still takes its own slot in the list, between the first
            // seven lines and the last three.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("贝兹，击中精神，做回你的本分，好让我们", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("把这些喋喋不休的家伙闭嘴。当毁灭的诱惑", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("在影响时，我不知道怎么回击这些一派胡言。", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
