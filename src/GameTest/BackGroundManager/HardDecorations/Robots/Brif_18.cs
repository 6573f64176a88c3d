/*
 * Holds ten text entries for a BrifElement, nine lines plus one space-only entry at index 5. It
 * uses the same anchor (230, 150) and step (0, 35) as Brif_101, Brif_104 and Brif_19, and scaling,
 * updating and drawing all go through the base.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Brif_18 : BrifElement
    {
        public Brif_18()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
            // Every entry passes Game1.Scaler1600, the colour (36, 111, 160) with full alpha from
            // the three-int Color constructor, and the inherited sf. Because the base constructor
            // runs before this body, sf already holds whatever the base gave it.
            text.Add(new TextObject("人类对拿火星做殖民地的兴趣，远高于其", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("它行星。这是他们的首个扩展人口的地球", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("化活动。但约克人开始了死亡之舞，用光", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("地球的资源，火星成为了一个行星规模那", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("么大的采矿设施，专为那些种族服务。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你需要借一下人类从火星深处挖掘而来的", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("那些能量。但为了避免危险，进入另一个", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("人类城市，你驶向了火卫一，火星其中一", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("个月球。上面资源丰富，但却不属于人类。", Game1.Scaler1600, new Color(36, 111, 160), sf));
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
