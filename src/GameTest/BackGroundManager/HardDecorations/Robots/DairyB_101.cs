/*
 * Creates twelve text entries for a BrifElement, anchored at (430, 145) with step (0, 35), with an
 * empty-string spacer at index 6. Nothing is overridden beyond forwarding Update and Draw to the
 * base.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_101 : BrifElement
    {
        public DairyB_101()
        {
            // text is reassigned before use, so whatever the base constructor placed there is
            // replaced and the Add calls always target this new list.
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // Each Add creates its own TextObject with Game1.Scaler1600, the colour (36, 111, 160)
            // at full alpha and the inherited sf, so changing the colour means editing every line.
            text.Add(new TextObject("贝兹： 啊哦，拉姆，想想也就罢了，这种想法", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("可不能存在。但是貌似人类", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("真的做好了一切安全工作，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这样即使大爆炸也不会把", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("矿山变成大坟墓。或者，你知道的，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是比坟墓更恐怖的东西。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们只需要把这个激光钻弄出来就行了。我", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("在这些扫描仪上看不到任何缺陷，所以，希望", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们靠近的时候，能找出点问题来。拉姆，你", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("在颤抖吗? 你不会是在紧张吧? 奥，我早该想到了，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你是不是又问到牛奶果汁冻的味道了？唉。", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
