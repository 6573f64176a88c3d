using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Сота сканера BigCircleRobots: ячейка столбца сот, мигает сама по себе
    class Sota
    {
        public static List<Rectangle> sources;

        int number;
        float scale;
        Vector2 offset;
        Vector2 position;
        Fader fader = new Fader();

        // столбец сот на decotationTexture1, справа от задней подложки сканера
        public static void Init()
        {
            sources = new List<Rectangle>();
            for (int i = 0; i < 17; i++)
                sources.Add(new Rectangle(1740, 47 + i * 54, 47, 54));
        }

        public Sota(int number, float scale, Vector2 offset)
        {
            this.number = number;
            this.scale = scale;
            this.offset = offset + new Vector2(0, 54 * number) * scale;
            fader.Start(Helper.Rand(0.0005f, 0.002f), true, Helper.Rand(0f, 3000f), Helper.Rand(0f, 3000f), 0.2f, 1f);
            fader.Alpha = Helper.Rand(0.2f, 1f);
        }

        public void Update(float miliseconds, Vector2 pos)
        {
            fader.Update(miliseconds);
            position = pos + offset;
        }

        public void Draw(float alpha)
        {
            Game1.spriteBatch.Draw(Level.decotationTexture1, position, sources[number], Color.White * (fader.Alpha * alpha), 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }
    }
}
