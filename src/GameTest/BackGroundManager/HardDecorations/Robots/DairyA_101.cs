/*
 * Defines a six-line BrifElement text block with no spacer entry, anchored at (430, 180) and
 * stepping by (0, 35), both scaled by Game1.Scaler1600.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_101 : BrifElement
    {
        public DairyA_101()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // All six entries share the same scale, colour and sf, so only their strings and their
            // order in text tell them apart.
            text.Add(new TextObject("拉姆：终于好了！我知道我们钓到了", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("更大的鱼，但这东西可以抵抗岩石压", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("力。又一个挑战！拔出大枪，把它打", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("爆吧！等等...我们正在地底，这东", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("西如果爆炸的话，会不会使附近的所", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("有东西都塌下来呢？太好了！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }
        
        /// <summary>
        /// Update and Draw only forward to the base.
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
