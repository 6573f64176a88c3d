/*
 * Sets eight text lines, a start position and a line step on the inherited BrifElement fields. It
 * has no separator entry. Update and Draw do nothing beyond the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_4 : BrifElement
    {
        public DairyA_4()
        {
            text = new List<TextObject>();

            // The start (430, 180) and step (0, 35) match DairyA_1, and both are multiplied by
            // Game1.Scaler1600.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // Each TextObject gets the same scale, colour (36, 111, 160) and sf, so only the
            // string differs between entries.
            text.Add(new TextObject("拉姆：噢，太好了！我们像一个勇敢的战", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("士那样穿过了那里。嗯，至少我像那个战", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("士。得把功劳归于那些机械人，它们想的话，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("造工也可以很精良。虽然这对它们帮助不大，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("但考虑到我们这里是金鹰号。我估计咱们快", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("要离开这个该死的地方了。然后我们就", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("可以找一个指挥中心，好好谈谈并给总部", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("交一份报告。终于完结了！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        /// <summary>
        /// Forwards the elapsed milliseconds unchanged to BrifElement.Update.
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
