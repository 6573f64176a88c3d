/*
 * Gives a BrifElement ten text entries, five before and four after an empty-string spacer at index
 * 5. They are positioned from (430, 180) with a (0, 35) step before scaling.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_20 : BrifElement
    {
        public DairyA_20()
        {
            text = new List<TextObject>();
            // Multiplying by Game1.Scaler1600 here means textStartPos and textOffset are stored
            // already scaled.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // The order of these Add calls is the order of indices 0 to 9 in text.
            text.Add(new TextObject("拉姆： 妈的，这是啥?! 是谁又打起了", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这些矿山的主意? 但愿我们能平安", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("度过。那玩意儿就像个绞肉机。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("一不小心，我们就成了", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("肉饼。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("前面的能源就那么重要吗?", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们真的需要冒险穿过这里吗 - 我们就不能", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("返回去，前往约克吗? 我们这样", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("忙来忙去浪费了不少时间。", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
