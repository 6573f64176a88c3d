/*
 * Builds one briefing page as a fixed list of dialogue lines, all in the same blue colour and
 * scale, and leaves layout, updating and drawing to BrifElement. The start position and line step
 * are set before any line is added, and both overrides only forward to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.Core;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_18 : BrifElement
    {
        public DairyA_18()
            : base()
        {
            // A new list replaces anything the base constructor may have put there, so only the
            // lines added below belong to this page.
            this.text = new List<TextObject>();
            this.textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            // The step is scaled by the same factor as each TextObject, so the distance between
            // entries follows the text size; a factor of 0.5 gives a step of (0, 17.5).
            this.textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆：噢，废话，为什么你要把我们送到这里？", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我想被困在这里！人类城市", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是一个巨大的红星-你瞎了吗？那里", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("除了一些矿工，根本东西可打...", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("等等，他们在下面有爆炸品！啊哈！", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们去把它拿到手吧。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // The empty entry still takes a slot in the list, so every later line keeps its place
            // after it.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("啊，好，如果我们能用这个法子，快速", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("炸掉约克，并把那些人类一下子杀光，那么", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这也是出于一番好意。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        
        }
        /// <summary>
        /// Adds nothing of its own; the page's per-frame behaviour comes only from BrifElement.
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
