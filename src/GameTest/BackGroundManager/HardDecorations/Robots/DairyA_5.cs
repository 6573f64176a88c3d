/*
 * Builds a twelve-entry text for BrifElement: five lines, a space-only separator, then six lines.
 * The constructor sets the inherited list, start position and step. Update and Draw forward to the
 * base class unchanged.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_5 : BrifElement
    {
        public DairyA_5()
        {
            // A new list must be in place before the twelve Add calls below.
            text = new List<TextObject>();

            // Y is 145 rather than the 180 used by the eight-line Dairy classes. That is 35 units
            // higher, exactly one textOffset step, and this class holds four more entries.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆：所以，我们有一个目标了 -终于！如果这个", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("破坏性的AI有一个核心那么我们可以", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("直接前行，往这个方向", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("送几吨炸药并且在你们说出蛋奶片之前", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("飞出这里。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // This single-space entry divides the five opening lines from the six closing lines.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("开始调查！我要去庆祝", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("羽翼会议。你会", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你在这里没有肌肉的支持", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是吗?当然，你", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("会的！飞行注意安全，好吗? 我不想意外的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("像上次一样啄我的屁股。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Passes alpha straight to BrifElement.Draw.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }
}
