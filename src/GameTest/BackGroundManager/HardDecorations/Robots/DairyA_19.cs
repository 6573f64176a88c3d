/*
 * Sets up a second briefing page in the same way: a fixed run of blue dialogue lines at the shared
 * start position and step, with updating and drawing left to BrifElement.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.Core;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_19 : BrifElement
    {
        public DairyA_19()
            : base()
        {
            this.text = new List<TextObject>();
            this.textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            // Text, start position and step all use Game1.Scaler1600, so the page keeps its
            // proportions at any scale; at factor 1 the step is (0, 35).
            this.textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆：嗯，这样就更像话了，对吧？", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("趁着还有机会，我们把这个捣乱的家伙都收拾了吧", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("它们似乎还有防御 -", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你看看它们向我们发射的那些小无人机。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是时候跟它们干架了！", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // The blank entry sits between the two speeches and takes a slot of its own, so the
            // list order stays the same.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("不要质疑我，你不知道，这里是有", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("啄食等级的吗？说到啄...我宁可给自己", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("一条好的蛆虫。你知道吗，我在这些岩石里", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("看到一些很漂亮的虫子呢。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            
        }
        /// <summary>
        /// Both overrides only call the base class and add no behaviour.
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
