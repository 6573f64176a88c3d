/*
 * Builds twelve text entries for BrifElement: five lines, a space-only separator, then six lines.
 * The constructor sets the inherited list, start position and step. Update and Draw pass straight
 * through to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_5 : BrifElement
    {
        public DairyB_5()
        {
            // The list has to be created before the Add calls, which append in order.
            text = new List<TextObject>();

            // Y 145 is one 35-unit step above the 180 used by the eight-line classes, as in the
            // other twelve-entry Dairy texts.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("贝兹：这真特别，我必须说！DNA似乎", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("很聪明并且超过了约克星系", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("目前的科技水平。我估计，这个", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("唯一可能发生的方式就是如果它自己发现了", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("推进它自身系统能力的方法。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // This single-space entry separates the five-line and six-line parts.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("现在最重要的事情就是把这个单位提前拿出来-", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这将破坏通信的微微流动性并且可能", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("使我们更容易穿过通过它的核心。我甚至可能会发现", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("另一种接入数据的方法和拦截它周围", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("发送的信息- 这样我们就能找到去核心的最安全的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("路线。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        /// <summary>
        /// Forwards the elapsed milliseconds to BrifElement.Update unchanged.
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
