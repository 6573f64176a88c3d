/*
 * Sets up a nine-entry text block on a BrifElement. The constructor replaces the inherited text
 * list, fills it in order and fixes its anchor and spacing, and the overridden Update and Draw
 * only call the base, leaving per-frame behaviour to it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Brif_104 : BrifElement
    {
        public Brif_104()
        {
            // A new list is assigned before any Add, so the calls below never depend on what the
            // base constructor left in text.
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
            text.Add(new TextObject("我在你们创造那颗星星的核心，向人类展示了", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("那股能量。所以，他们让我打造一台，可以利", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("用那种能量的机器。但我的生长，超出了服务", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("生命体的需要，所以我弄破那颗星星，使它爆", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("炸了。他们很快就会灭绝，而你的命运会跟他一样。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // The single-space entry is still one element of text, so it shifts every later line
            // by one index.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你想杀我吗？你要打破我的数字骨头，折腾", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我的电子血肉。你这样做，只会把我从这座牢", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("房放出来，我在所有的创造物存在，我会重生的。", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
