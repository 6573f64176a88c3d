/*
 * Gives BrifElement eight lines from a second speaker, with no separator entry. The constructor
 * assigns the inherited text list, start position and line step. Update and Draw defer to the base
 * class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_1 : BrifElement
    {
        public DairyB_1()
        {
            text = new List<TextObject>();

            // Same start (430, 180) and step (0, 35) as the other eight-line Dairy classes, scaled
            // by Game1.Scaler1600.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // Every entry passes Game1.Scaler1600, the colour (36, 111, 160) and sf, and only the
            // string differs.
            text.Add(new TextObject("贝兹：你那个毛毛的脑袋得冷", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("静下来，不行吗？真是个典型的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("军队鸡。总之，我只是想提醒你，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们的雷达在这里没有见到任", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("何有机生命体，这或许是AI占", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("领了这儿。希望这不是什么大", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("问题吧。但跟它们很难说道理。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("总之我们得尽快到约克，事情失控了！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        /// <summary>
        /// Forwards the milliseconds to BrifElement.Update unchanged.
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
