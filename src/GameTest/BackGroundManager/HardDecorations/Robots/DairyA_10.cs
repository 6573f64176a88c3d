/*
 * Fills a BrifElement with eleven text entries. They are anchored further right than in the Brif
 * classes, at (430, 145) before scaling, with the usual (0, 35) step, and Update and Draw defer to
 * the base.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_10 : BrifElement
    {
        public DairyA_10()
        {
            text = new List<TextObject>();
            // The y of this anchor is not shared by all Dairy classes: DairyA_10 and the DairyB
            // classes use 145, while the other DairyA classes use 180.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆：等等，贝兹，发生过这种事吗？", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("噢，我们又何必在乎呢？即使这个疯", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("狂的AI说的是真话，人类也不", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("应该在加鲁斯人的地方存在！我们不能", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("让人类在宇宙中有自己的位置，他们必", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("须立即被完全剿灭。这就是我们的命", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // This empty string sits at index 6 and is a list element like any other, so the count
            // stays eleven and the four entries after it keep indices 7 to 10.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("令。一旦工作完成以后，我猜他们", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("只能够作为约克星系的根基，重新", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("繁衍生命了，而这次繁衍不会再", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("出错了。现在DNA在碍事，我们去搞定它吧！", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
