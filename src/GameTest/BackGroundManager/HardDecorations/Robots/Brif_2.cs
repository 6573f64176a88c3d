/*
 * Supplies a ten-entry briefing text to BrifElement. The constructor sets the inherited text list,
 * the start position and the line offset. Every entry shares one scale and the colour (36, 111,
 * 160). Update and Draw defer entirely to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Brif_2 : BrifElement
    {
        public Brif_2()
        {
            // A new list must exist before the Add calls, and entries keep the order they are
            // added in.
            text = new List<TextObject>();

            // Uses the same start (230, 150) and step (0, 35) as the other Brif classes, each
            // multiplied by Game1.Scaler1600.
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("你已进入约克系统大厅入口的安全处。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("可能之前你通过绕过安全系统逃脱过，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("但是这样做只能使你面临着", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("操作 AI和执行适当措施。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // This space-only entry splits the first four lines from the five that follow.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("同样，会释放出阻止你飞船系统（包括扫描仪）的信号，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("所以，现在你不知道附近是否有", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("生命迹象。你最好的赌注就是尽力通过此设备，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("并有幸找到另一方的人。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这可不简单哦！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        /// <summary>
        /// Passes the elapsed milliseconds to BrifElement.Update unchanged.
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
