/*
 * Holds lines of styled text in two columns and draws them each frame under a shared fade. Each
 * column is a list of TextObject rows laid out from a start position, stepping by a fixed offset
 * per row. Update advances any per-row fader, and Draw then tints each row by the alpha it is
 * given. The subclasses fill only the first column with fixed briefing or diary lines, so their
 * output comes from the first loop alone.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;


namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    public class BrifElement
    {
        /// <summary>
        /// Read from Game1.TextFont when each instance is built; field initializers run before any
        /// constructor body, so subclass constructors can already pass sf to their rows.
        /// </summary>
        protected SpriteFont sf = Game1.TextFont;

        /// <summary>
        /// Row i is drawn at textStartPos + textOffset * i, so list order is top-to-bottom order on
        /// screen.
        /// </summary>
        public List<TextObject> text;
        public Vector2 textStartPos;
        public Vector2 textOffset;

        /// <summary>
        /// Second column, laid out the same way from its own start and offset; it is drawn after
        /// the first, so it appears on top where the two overlap.
        /// </summary>
        public List<TextObject> text2;
        public Vector2 text2StartPos;
        public Vector2 text2Offset;

        public BrifElement()
        {
            text = new List<TextObject>();
            text2 = new List<TextObject>();
        }

        public virtual void Update(float miliseconds)
        {
            for (int i = 0; i < text.Count; i++)
            {
                text[i].Update(miliseconds);
            }
            for (int i = 0; i < text2.Count; i++)
            {
                text2[i].Update(miliseconds);
            }
        }

        public virtual void Draw(float alpha)
        {
            // At zero or negative alpha nothing is drawn at all.
            if (alpha > 0f)
            {
                for (int i = 0; i < text.Count; i++)
                {
                    // Worked example: with start (230,150)·s and offset (0,35)·s, where s is
                    // Game1.Scaler1600, row 2 sits at (230,220)·s and is then moved down by
                    // Game1.offsetY. Multiplying the color by alpha scales every channel, so alpha
                    // 0.5 also halves the opacity.
                    Game1.spriteBatch.DrawString(text[i].font, text[i].text, textStartPos + textOffset * i + new Vector2(0f, Game1.offsetY), text[i].color * alpha,
                        0f, Vector2.Zero, text[i].scale, SpriteEffects.None, 0f);
                }
            }
            if (alpha > 0f)
            {
                for (int i = 0; i < text2.Count; i++)
                {
                    Game1.spriteBatch.DrawString(text2[i].font, text2[i].text, text2StartPos + text2Offset * i + new Vector2(0f, Game1.offsetY), text2[i].color * alpha,
                        0f, Vector2.Zero, text2[i].scale, SpriteEffects.None, 0f);
                }
            }
        }

        public class TextObject
        {
            public string text;
            public float scale;
            public SpriteFont font;
            public Color color;
            public Color defaultColor = Color.White;
            /// <summary>
            /// Null keeps the constructor color; once a fader is assigned, Update rebuilds color
            /// from defaultColor every call.
            /// </summary>
            public Fader fader = null;

            public TextObject(string text, float scale, Color color, SpriteFont font)
            {
                this.text = text;
                this.scale = scale;
                this.font = font;
                // Both start equal; defaultColor stays as the untouched base that a fader scales.
                defaultColor = this.color = color;
            }

            public void Update(float milisecinds)
            {
                if (fader != null)
                {
                    fader.Update(milisecinds);
                    // Rebuilding from defaultColor instead of from color keeps fades from
                    // compounding: Alpha 0.5 always gives half the base color, not half of last
                    // frame's result.
                    color = defaultColor * fader.Alpha;
                }
            }
        }
    }

    class Brif_7 : BrifElement
    {
        public Brif_7()
        {
            // Replaces the list the base constructor made; text2 keeps its empty base list, so the
            // second column draws nothing.
            text = new List<TextObject>();
            // Start and row step are given in a 1600-wide layout and scaled by Game1.Scaler1600,
            // like each row's text scale.
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0f, 35f) * Game1.Scaler1600;

            text.Add(new TextObject("在敌对土地上最后一场混乱集会生存下来后，你", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("现在身处于一块安静的土地上。你跟前的是DNA-这个巨大的人造行星", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("上面居住着AI，它在你抵达约克星系之后，就立即干涉你的任务", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是时候对之采取行动了。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // A blank row still uses an index, leaving one empty row height between paragraphs.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("好好享受这个短暂的休闲时间，熟悉一下", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("贝兹装在金鹰号上的支援武器。有了这个", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("你的战斗力会大幅增加。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            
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

    class Brif_20 : BrifElement 
    {
        public Brif_20()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0f, 35f) * Game1.Scaler1600;

            text.Add(new TextObject("在你通过古旧的隧道躲开以后，你现在到达了", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("目前采矿行动进行的地带。在你的上面", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("是你千辛万苦，将要到达的地方，那里是", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这些洞穴中能量最密集的地方。而下面则", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("有大量的，用于切割石头的机器", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("这意味着你能用它们来切开你的船只。", Game1.Scaler1600, new Color(36, 111, 160), sf));
           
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



    class DairyB_104 : BrifElement
    {
        public DairyB_104()
        {
            text = new List<TextObject>(); 
            // Starts further right and lower than the Brif classes, at (430,180) in the 1600-wide
            // layout, with the same 35-unit step.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0f, 35f) * Game1.Scaler1600;

            text.Add(new TextObject("贝兹：太可惜了，但DNA是一个大威胁。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们必须在力所能及时阻止这些疯狂的AI", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("它们很厉害，懂得观察和理解", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("我们的科技。我们也应该好好", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("利用这些东西。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // An empty string also takes a row, giving the same gap as the space in Brif_7.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("然而，我们别无选择。在当下", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("不是它死就是我们亡。我心里的科学良知", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("明白这是巨大的损失，但我不会坐以待毙。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            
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
