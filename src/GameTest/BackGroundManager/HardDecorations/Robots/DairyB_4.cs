/*
 * Fills BrifElement with eight text lines and no separator entry. The constructor sets the
 * inherited text list, start position and line step. Update and Draw only call the base methods.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_4 : BrifElement
    {
        public DairyB_4()
        {
            text = new List<TextObject>();

            // Start (430, 180) matches the other eight-line Dairy classes, and the step is 35
            // units on Y before scaling.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // All eight entries share one scale, one colour and the inherited sf.
            text.Add(new TextObject("贝兹：我的说，你刚刚的飞行技术真", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("的很厉害。我很庆幸能依靠一个做事", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("妥善，而不是只会大嚷的人。你又看", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("到拉姆吗？你在集中精神飞行，应该", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("没看到吧。当遭到攻击时，他还萎缩", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("在角落里头。他怎么会成为上校的？！", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("真让人发笑。留神，我不相信机器人", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("会忽然撤退，一定有阴谋。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Forwards alpha unchanged to the base Draw.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }
}
