/*
 * Sets up nine text entries on a BrifElement, with an empty string at index 5 between a five-line
 * group and a three-line group. Updating and drawing are left to the base, which the overrides
 * call.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_11 : BrifElement
    {
        public DairyA_11()
        {
            text = new List<TextObject>();
            // The anchor (430, 180) and step (0, 35) are multiplied by Game1.Scaler1600, the same
            // factor handed to each TextObject below.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
            text.Add(new TextObject("拉姆：好啊啊啊啊...呃...我的朋友", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("-咱们成功了！现在没有人能阻止咱们", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("快，快，快干了这酒，贝兹，只有你这，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这笨蛋才会把酒滴出来。咱的飞行员都", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("不会，对对吧？", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("喂，驾驶员，带我们到地球，我们有一些", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("紧要...呃....紧要的事情要去办。很多", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("人要杀，很多人要死，哈哈！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Draw hands alpha to the base unchanged and adds no drawing of its own.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }

    }
}
