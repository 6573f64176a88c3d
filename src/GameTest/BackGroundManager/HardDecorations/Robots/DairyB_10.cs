/*
 * Fills a BrifElement with twelve text entries, six before and five after an empty spacer at index
 * 6. Like DairyA_10, they are anchored at (430, 145), and Update and Draw defer to the base.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_10 : BrifElement
    {
        public DairyB_10()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // These strings are verbatim literals. None contains a backslash or a doubled ASCII
            // quote, so the @ prefix leaves their content the same as it would be in regular
            // literals.
            text.Add(new TextObject(@"贝兹：对，拉姆，这一定会发生的。我", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"进一步看了DNA的文件，研究这个", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"“地球”，看来它说的没错。那些人", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"类根本没有入侵，他们在加鲁斯的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"地方进化！事情发展成这样，也不是", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"它们的错！", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // The empty verbatim string is still added as an element, keeping the count at twelve.
            text.Add(new TextObject(@"", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"我们在危难的时候，入侵了他们的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"家园 - 我们至少也得拯救他们，防止", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"它们灭绝。问题是，他们现在杀了我", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"们，使我们被迫防御。我们去看看能", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(@"从DNA那里学到什么，并向总部报告吧。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }
        /// <summary>
        /// miliseconds goes to the base untouched.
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
