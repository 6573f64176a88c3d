/*
 * Supplies the text for one briefing panel. The constructor fills the inherited text list with ten
 * lines in a single blue color and sets where the first line sits and how far apart the lines are.
 * Updating and drawing are handed straight to BrifElement.
 */
using GameTest.BackGroundManager.HardDecorations;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Brif_1 : BrifElement
    {
        public Brif_1()
        {
            // A fresh list replaces anything the base may have set, so the lines added below are
            // the only ones this panel holds.
            text = new List<TextObject>();


            // Both vectors are multiplied by Scaler1600, so layout is written in 1600-wide
            // reference units; the 35-unit step is the vertical gap between one line and the next.
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("约克星系的初读系统显示，附近", Game1.Scaler1600,new Color(36,111,160),sf));
            text.Add(new TextObject("设置了一个力场。这并不常见。",Game1.Scaler1600,new Color(36,111,160),sf));
            text.Add(new TextObject("或许它是用来禁锢失去控制的约", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("克。你的任务看来更紧急了。", Game1.Scaler1600, new Color(36, 111, 160), sf));
            // The single space keeps a blank line between the two paragraphs while still taking up
            // one 35-unit step.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("唯一的进入点似乎就在环形行星的外面，", Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("那里有一台很大的机器，用来处理所",Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("有进入，离开的飞船。你需要在它杀死",Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("宇宙上的所有生命之前，找出约克星系",Game1.Scaler1600, new Color(36, 111, 160), sf));
            text.Add(new TextObject("上发生了什么事。这里一定有人在附近！",Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        /// <summary>
        /// Adds no behaviour of its own; timing and fading of the panel come from BrifElement.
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
