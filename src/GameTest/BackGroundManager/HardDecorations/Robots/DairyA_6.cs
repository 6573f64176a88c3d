/*
 * Supplies twelve text entries to BrifElement, split by one space-only entry into five lines and
 * six lines. The constructor sets the shared fields. Update and Draw simply call the base
 * implementations.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_6 : BrifElement
    {
        public DairyA_6()
        {
            text = new List<TextObject>();

            // Uses the same higher start as DairyA_5, Y 145 instead of 180, to fit twelve entries.
            // The start is multiplied by Game1.Scaler1600 like the offset.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆： 貌似我出现的正是时候！", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("在准备太空炸弹，哈? 奥，我记得我的第一次爆炸", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("- 超级血腥。有个小伙子被炸伤了。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("像个母鸡一样", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("骂个不停！", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // The separator is a single space and still takes one slot in the list.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("从那时起，就再也没见过类似的场景。我们有没有", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("配这个场景的音乐? 就像瓦尔基里的三月这样的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("有吗?我知道了！我们就把这次行动叫做瓦尔基里行动。或者，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("或者，呃……不行。啊！拉姆行动", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // The leading space is part of the string and goes to TextObject as written.
            text.Add(new TextObject(" - 用来纪念你这位伟大的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("上校。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        /// <summary>
        /// Update adds nothing and forwards the elapsed time to the base class.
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
