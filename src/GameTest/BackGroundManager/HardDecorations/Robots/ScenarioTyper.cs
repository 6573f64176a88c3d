using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Основа концовок (Scenario201, Scenario202): печатает свой текст по буквам во время полёта,
    /// ведёт faders наследника; когда отчёт (faders[1]) прочитан, гасит его и показывает финальный экран (faders[2])
    /// </summary>
    public class ScenarioTyper
    {
        protected Rectangle main;
        protected List<Fader> faders = new List<Fader>();
        protected float Scale = Game1.Scaler1600;

        // текст концовки утерян: печатать нечего, пока строки не добавлены
        protected List<string> text = new List<string>();
        protected Vector2 textPos = new Vector2(150, 150) * Game1.Scaler1600;
        protected Vector2 textOffset = new Vector2(0, 40) * Game1.Scaler1600;
        private float letterTime = 50f;
        private float typeTimer = 0f;
        private float reportTimer = 0f;
        private float reportTime = 15000f;
        private bool final = false;

        public ScenarioTyper()
        {
        }

        public virtual void Update(float miliseconds)
        {
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            typeTimer += miliseconds;

            if (!final && faders.Count > 2 && faders[1].Alpha >= 1f)
            {
                reportTimer += miliseconds;
                if (reportTimer > reportTime)
                {
                    final = true;
                    faders[1].FadeOut(1000f);
                    faders[2].Start(0.001f);
                    faders[2].waitPause = 1000f;
                }
            }
        }

        public virtual void Draw()
        {
            float alpha = faders.Count > 0 ? 1f - faders[0].Alpha : 1f;
            int letters = (int)(typeTimer / letterTime);
            for (int i = 0; i < text.Count && letters > 0 && alpha > 0; i++)
            {
                string line = letters < text[i].Length ? text[i].Substring(0, letters) : text[i];
                letters -= text[i].Length;
                Game1.spriteBatch.DrawString(Game1.MsgFont, line, textPos + textOffset * i, Color.White * alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
            }
        }
    }
}
