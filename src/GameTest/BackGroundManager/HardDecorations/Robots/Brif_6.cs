/*
 * Defines a nine-entry briefing for BrifElement: four lines, a space-only separator, then four
 * more. The constructor sets the inherited text, textStartPos and textOffset. Update and Draw just
 * call the base versions.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Brif_6 : BrifElement
    {
        public Brif_6()
        {
            // Assigning a new list here means each instance owns its own entries and starts with
            // none.
            text = new List<TextObject>();

            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            // textOffset has no X part, only 35 design units on Y, and Game1.Scaler1600 scales it
            // like the start position.
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("你只有一个理由在这里，别有其他了。在", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("某个地方，穿过一个非常危险的巨大电脑", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("零件漏斗，就是那个妨碍你雷达的发射器。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("不幸的是，它在建筑的内部，但应该就在地面附近。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // This separator entry is a single space, not an empty string.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("幸运的是，这个区域有磁力牵扯，你可以使用", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("星际炸弹，瞄准那座建筑，就像是引力一样！", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("所以务必装备星际炸弹，请往地下不停的轰炸，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你懂的，确保要将干扰你雷达的设施除掉。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Hands alpha unchanged to BrifElement.Draw; this class adds nothing to the drawing.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }
}
