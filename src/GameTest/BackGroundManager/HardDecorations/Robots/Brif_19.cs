/*
 * Creates an eight-entry text block: four lines, a space-only spacer at index 4, then three more
 * lines. All of them are stored in the inherited text list, and their use is left to the base
 * class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Brif_19 : BrifElement
    {
        public Brif_19()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
            text.Add(new TextObject("在火卫一里更进一步移动看到了多个矿山的航线开始", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("在更多能量丰富的岩石上集中。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("因此，你不能够再避免交通并且要被迫", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("用你自己的方式。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("也许你会遇到许多列车通过下一节。他们中的一些", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("运输着矿山需要的炸药，而其他一些运输着从岩石", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("挖出来的货物。预计是一段颠簸的路程。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }
        /// <summary>
        /// Update adds nothing to the base; miliseconds is forwarded unchanged, so timing behaviour
        /// is entirely BrifElement's.
        /// </summary>
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Draw likewise passes alpha straight through without adjusting it.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }
}
