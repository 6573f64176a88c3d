/*
 * Holds one page of dialogue text for a briefing element: the constructor fills the inherited text
 * list with blue lines, placed from a scaled start position and line step, and Update and Draw
 * only pass through to BrifElement.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_19 : BrifElement
    {
        public DairyB_19()
        {
            text=new List<TextObject>();
            // Start and step are in 1600-wide layout units multiplied by Game1.Scaler1600, so at
            // scale 1 the first line sits at (430, 180) and each later line is 35 units lower.
            textStartPos = new Vector2(430, 180)*Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new BrifElement.TextObject("贝兹：你知道吗？我累了，这里的活，累人的活", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new BrifElement.TextObject("全都由我干，就这样。你们两个刚刚", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new BrifElement.TextObject("把那些人类炸成烟花，很有趣吧。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new BrifElement.TextObject("我那时候，在进行维护，跟狡猾的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new BrifElement.TextObject("AI周旋。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // The empty entry still takes one line step, which leaves a blank gap between the two
            // paragraphs.
            text.Add(new BrifElement.TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new BrifElement.TextObject("所以你继续吧，想炸什么就炸什么。我现在", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new BrifElement.TextObject("可没有能量跟它战斗。哈！懂吗？", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new BrifElement.TextObject("因为我们正在收集能量？一定不是故意的笑话", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new BrifElement.TextObject("但是...忘了它吧。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }
        /// <summary>
        /// Adds nothing to the base update; it exists as an override point.
        /// </summary>
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        

        /// <summary>
        /// Drawing, including the alpha fade, is left entirely to the base class.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }
}
