using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    /// <summary>
    /// Помехи на экране монитора магазина: сетка x*y случайных кусков шума, как PostEfectSystem.Objects.Noise, но на месте монитора
    /// </summary>
    public class NoiseMonitorAll
    {
        public Fader fader = new Fader();
        public bool active = false;
        private Texture2D text;
        private Rectangle[,] rectSource;
        private Vector2[,] pos;
        private int howManyRectsX, howManyRectsY;
        private float scale;
        private float updateTime = 1f, randomTimer = 999999;

        public NoiseMonitorAll(Texture2D noiseText, float scale, Vector2 position, int x, int y)
        {
            text = noiseText;
            this.scale = scale * Game1.Scaler1600;
            howManyRectsX = x;
            howManyRectsY = y;
            rectSource = new Rectangle[x, y];
            pos = new Vector2[x, y];
            for (int i = 0; i < x; i++)
                for (int j = 0; j < y; j++)
                    pos[i, j] = position + new Vector2(i, j) * 128 * this.scale;
            TakeRandomNoise();
        }

        private void TakeRandomNoise()
        {
            for (int i = 0; i < howManyRectsX; i++)
                for (int j = 0; j < howManyRectsY; j++)
                    rectSource[i, j] = new Rectangle((int)Helper.Rand(2, 412), (int)Helper.Rand(1605, 1915), 128, 128);
        }

        public void Update(float miliseconds)
        {
            if (active)
            {
                randomTimer += miliseconds;
                if (randomTimer > updateTime)
                {
                    TakeRandomNoise();
                    randomTimer = 0;
                }
                fader.Update(miliseconds);
            }
        }

        public void Draw(Vector2 offset)
        {
            if (active && fader.Alpha > 0)
                for (int i = 0; i < howManyRectsX; i++)
                    for (int j = 0; j < howManyRectsY; j++)
                        Game1.spriteBatch.Draw(text, pos[i, j] + offset, rectSource[i, j], Color.White * fader.Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }
    }
}
