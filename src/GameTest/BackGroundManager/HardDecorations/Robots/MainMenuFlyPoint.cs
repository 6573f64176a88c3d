using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Выноска от детали корабля в главном меню: ломаная линия по точкам, вырастает при появлении
    /// </summary>
    public class MainMenuFlyPoint
    {
        private List<Vector2> points;
        private Fader playInFader = new Fader();
        public bool Allive = true;
        private float width = 2 * Game1.Scaler1600;
        private Color color = Color.White * 0.7f;

        public MainMenuFlyPoint(List<Vector2> pos)
        {
            points = pos;
        }

        public void Update(float miliseconds)
        {
            playInFader.Update(miliseconds);
            if (playInFader.Alpha == 0) Allive = false;
        }

        public void Draw()
        {
            Vector2 dot = new Vector2(Game1.whiteDot.Width, Game1.whiteDot.Height);
            // каждый отрезок вырастает в свою долю времени появления
            float part = 1f / (points.Count - 1);
            for (int i = 0; i < points.Count - 1; i++)
            {
                float grow = MathHelper.Clamp((playInFader.Alpha - part * i) / part, 0, 1);
                if (grow <= 0) break;
                Vector2 line = points[i + 1] - points[i];
                Game1.spriteBatch.Draw(Game1.whiteDot, points[i], null, color * playInFader.Alpha, (float)System.Math.Atan2(line.Y, line.X),
                    new Vector2(0, dot.Y / 2f), new Vector2(line.Length() * grow, width) / dot, SpriteEffects.None, 0);
            }
            Game1.spriteBatch.Draw(Game1.whiteDot, points[0], null, color * playInFader.Alpha, 0, dot / 2f,
                new Vector2(width * 3) / dot, SpriteEffects.None, 0);
        }

        public void PlayIn(float pauseMiliseconds)
        {
            playInFader.Start(0.005f);
            playInFader.waitPause = pauseMiliseconds;
            playInFader.Alpha = 0.001f;
            Allive = true;
        }

        public void PlayOff(float pauseMiliseconds)
        {
            playInFader.FadeOut(250);
            playInFader.waitPause = pauseMiliseconds;
        }
    }
}
