/*
 * Fills BrifElement with eight lines of text from one speaker. There is no separator entry, and
 * every line shares the same scale, colour and sf argument. The constructor sets the start
 * position and line step, and Update and Draw forward to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_1 : BrifElement
    {
        public DairyA_1()
        {
            text = new List<TextObject>();

            // Start X is 430 rather than the 230 used by the Brif classes, which is 200 design
            // units further right before scaling.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // The first entry opens with the speaker label, and the lines after it continue the
            // same message.
            text.Add(new TextObject("RAM: Oi skip,但我们进入这个边境巡逻", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("的时候记得保持警惕，恩? 让我来和", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这些傻瓜谈判。我假定他们", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是什么，考虑到他们的约克被炸毁失去", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("控制而且他们没有做什么。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("训练是他们需要的！我仍然可以打掉羽毛", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("从释放的贝壳中，所以如果他们能给我们", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("任何答案，只有我，明白吗?!", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
