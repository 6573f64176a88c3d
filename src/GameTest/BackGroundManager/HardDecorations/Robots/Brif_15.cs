/*
 * Builds the nine-line briefing text that the BrifElement base class works with. The constructor
 * fills the inherited text list and sets the first line's position and the step between lines.
 * Every entry uses the same scale and the colour (36, 111, 160). Update and Draw only forward to
 * the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Brif_15 : BrifElement
    {
        public Brif_15()
        {
            // Replaces the inherited list with a new one, so it has to run before the Add calls
            // below append to it.
            text = new List<TextObject>();

            // Both vectors are multiplied by Game1.Scaler1600, so the design values (230, 150) and
            // (0, 35) scale together.
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("欢迎来到新乌鲁克！木卫三上的这个新兴城市熙熙攘攘，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是人类生活的核心。对了 - 人类！这些神秘生物", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("确实存在，真是难以置信。他们在这个约克系统里", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("干啥，他们是怎么形成的?! 我们该探索一下了。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // This entry holds only a space and separates two four-line paragraphs, but it still
            // counts as one of the nine entries.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("不要害羞，你把金鹰放在新乌鲁克的核心，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("然后看看他们是怎么生活的。这么多要消化的！但是", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("一眼就能看过来。是一幅关于人类食用烹饪过的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("加鲁斯人的画。你的耳边想起了警报。", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
