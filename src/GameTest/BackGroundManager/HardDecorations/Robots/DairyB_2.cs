/*
 * Sets nine text lines on BrifElement with no separator entry, so the text runs as one block. The
 * constructor fills the inherited list and positions it. Update and Draw add nothing to the base
 * class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class DairyB_2 : BrifElement
    {
        public DairyB_2()
        {
            // Creates the list before the offsets are set, though the order between these three
            // assignments does not matter.
            text = new List<TextObject>();
            // Start (430, 180) and step (0, 35), both multiplied by Game1.Scaler1600.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // The first entry carries the speaker label, and the text continues across the
            // following entries.
            text.Add(new TextObject("贝兹：我不是爱吹牛的人，但是刚才我是不是刚刚拯救了我们的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("舵羽?为科学记上一笔，给那个", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("狂妄的家伙一巴掌，好不好? 别说那些", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("坚定不移，显示优势的屁话。求求你了。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("呃，他需要记录这里最重要的事情 -", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("拯救这个地盘。 不过我很想知道加鲁斯们在哪里。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("扫描仪仍然处于中断状态，所以我无法", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("随时跟上你。顺便说一句， AI想让我们死。也许", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我这条信息很有价值。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Draw hands alpha through to BrifElement.Draw unchanged.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }
}
