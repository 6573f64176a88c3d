using System.Collections.Generic;
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Поезд на заднем плане: ряд вагонов с фоновой дороги (levelBackGeometryTexture), едет со своей скоростью
    class TrainDec : HardDecoration
    {
        static List<Rectangle> vans;

        // вагоны фоновой дороги, те же, что у HumanLulkaBackDecoration
        public static void InitLists()
        {
            vans = new List<Rectangle>();
            vans.Add(new Rectangle(373, 2, 116, 51));
            vans.Add(new Rectangle(493, 2, 116, 51));
            vans.Add(new Rectangle(614, 3, 116, 51));
            vans.Add(new Rectangle(735, 81, 116, 51));
            vans.Add(new Rectangle(440, 57, 116, 51));
            vans.Add(new Rectangle(560, 57, 116, 51));
        }

        List<Rectangle> train = new List<Rectangle>();
        Vector2 speed;

        public TrainDec(Vector2 pos, float speedX, float speedY, int count, int layer)
            : base(pos, new Vector2(speedX, speedY), 0)
        {
            zSpeed = 1f;
            Scale = Game1.Scaler1600;
            if (layer != -1) this.layer = layer;
            speed = addSpeed * Scale / 1000f;
            for (int i = 0; i < count; i++)
                train.Add(vans[(int)Helper.Rand(0, vans.Count - 0.01f)]);
            width = (int)(count * 120 * Scale);
        }

        public override void Update(float miliseconds)
        {
            position += speed * miliseconds;
            base.Update(miliseconds);
        }

        public override void DrawBtm()
        {
            for (int i = 0; i < train.Count; i++)
                Game1.spriteBatch.Draw(Level.levelBackGeometryTexture, position + new Vector2(120 * i, 0) * Scale, train[i], Color.White, 0f, Vector2.Zero, Scale, SpriteEffects.None, 0f);
        }
    }
}
