/*
 * Prepares ten text entries for a BrifElement. An empty-string spacer at index 3 splits them into
 * a group of three lines and a group of six, and the anchor (430, 180) and step (0, 35) are scaled
 * once in the constructor.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyA_104 : BrifElement
    {
        public DairyA_104()
        {
            // The list is built fresh on each construction, so two DairyA_104 instances never
            // share their text entries through this assignment.
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆：我才不要看啥DNA！你们也许能", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("摧毁人类，但是加鲁斯人可不是傻子。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你先上前，我们会跟在你的后面帮你完成任务。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("让我们进入内部，把那个暴君从核心", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("炸飞吧。这是摆脱它的唯一机会 - ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("搞乱它的内部。然后我们再对付它创建的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("机器，用来搞乱恒星。我说这话的意思是，我们会", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("摧毁这一整串的事情。这是", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("唯一的办法。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }
        /// <summary>
        /// Update and Draw override only to call the base, passing miliseconds and alpha as
        /// received.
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
