/*
 * Builds a fixed six-line text block for the base BrifElement. The constructor fills the inherited
 * text list and sets where the text starts and how far apart its entries are, while Update and
 * Draw only hand off to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Brif_101 : BrifElement
    {
        public Brif_101()
        {
            text = new List<TextObject>();
            // The start point and the per-entry offset are multiplied by Game1.Scaler1600 here, so
            // the stored values are already scaled.
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("挖掘矿场所用的似乎是一个巨大的钻头。看来", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你需要把它拿下来，尤其是在人类决定用它的时候", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("它反抗你；希望阻止你死在你的轨道上。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("捆扎机耐久度非常高，耐用又十分坚固。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("火力不会让你在这次战斗中坚持太久。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }
        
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
