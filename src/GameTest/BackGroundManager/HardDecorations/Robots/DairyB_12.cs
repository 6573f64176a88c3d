/*
 * Builds a ten-entry text block on a BrifElement: four lines, an empty spacer at index 4, then
 * five lines. The block is anchored at (430, 145) and spaced by (0, 35) before Game1.Scaler1600 is
 * applied.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_12 : BrifElement
    {
        public DairyB_12()
        {
            text = new List<TextObject>();
            // Both vectors are scaled once at construction; if Game1.Scaler1600 changes later,
            // this class does not recompute these stored values.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("贝兹：你能听我说哪怕一次吗？DNA是对", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("的，那些人类崇拜我们，我们建造雕像，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("把我们画在墙上，把鸟看成是神圣的动物。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("他们知道自己的创造者是谁。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("然后，随着时间的推移，他们把一切都忘", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("记了，他们开始吃进化了的我们。或许他", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("们现在是威胁，但这不等于他们永远都是", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这样。我们视他们为怪兽，在他们眼中，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们又何尝不是这样？", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }
        /// <summary>
        /// Update and Draw only call the base with their arguments as given.
        /// </summary>
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }
}
