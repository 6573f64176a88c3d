/*
 * Constructs another BrifElement text panel. Ten TextObject lines sharing one color are added to
 * the inherited text list, after the start position and line offset are set. Update and Draw only
 * pass through to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_102 : BrifElement
    {
        #region constructor
        public DairyB_102()
        {
            // The inherited list is replaced with a fresh one before any Add call, so the panel
            // holds only the lines added below.
            text = new List<BrifElement.TextObject>();

            // Uses the same (430, 145) start and (0, 35) offset as DairyA_12, both scaled by
            // Game1.Scaler1600 like the text itself.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("贝兹：你绝对是个疯狂的拉姆！你在这个", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("任务中还没学到教训吗？人类不是罪魁祸", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("首，没有人是。他们是由于一些无法预料", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("的原因而存在的。首先拔刀相向的人是我", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("们，我们谋杀了他们成千上万人，我们入", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("侵了他们的家园。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // Entry with no text, keeping a slot between the first six lines and the last three.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们要摧毁这座机器，才能解决约克，和保存", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这些生命形式。我们在这里还有很多的东西要", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("学习，谁知道他们掌握了什么秘密呢？", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
