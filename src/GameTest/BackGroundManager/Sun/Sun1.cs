/*
 * Renders a sun variant on BasicSun with nine rotating fire layers from the shared effects texture
 * and two additive sparkle glows. Update moves the sun and sets the ray light-source size before
 * calling the base update. Draw opens and ends its own additive batch, so Game1.spriteBatch must
 * not be inside Begin when it is called. It then hands over to base.Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.BackGroundManager.Sun;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.Sun
{
    class Sun1 : BasicSun
    {
        Vector2 originSparkle;
        Vector2 originShield;
        float rot;

        Rectangle r = new Rectangle(0, 0, 1024, 1024);

        public Sun1(Vector2 position, Vector2 speed, int subType, float scale)
            : base(position, speed, 10, subType, scale)
        {
            rays.Density = 0.97f;
            rays.Decay = 0.97f;
            rays.Weight = 0.50f;
            rays.Exposure = 0.25f;
            originSparkle.X = 64;
            originSparkle.Y = 64;
            originShield.X = 128;
            originShield.Y = 128;
            for (int i = 0; i < 9; i++)
            {
                // The fourth argument runs from -0.0004 at i = 0 to about 0.00031 at i = 8. The
                // start angle is random between 0 and 6.28.
                details.Add(new SunDetail(center, ParticleSystem.ParticleSys.EffectManager.fireTexture1, Game1.Effects,
                    -0.0004f + 0.0008f * (i / 9.0f), Helper.Rand(0, 6.28f), Color.White * 0.7f, 0.5f));
                if (i % 2 == 0)
                {
                    // Only the even layers 0, 2, 4, 6 and 8 pulse, with their pauses staggered at
                    // 0, 200, 400, 600 and 800.
                    details[i].faderAlpha.Start(0.0003f, true, 0f, 0f, 0.8f, 1.0f);
                    details[i].faderAlpha.waitPause = i * 100;
                }
            }
        }

        public override void Update(float miliseconds)
        {
            position += speed * miliseconds;
            // A scale of 500 gives a light-source size of 0.5.
            rays.LightSourceSize = scale / 1000.0f;
            base.Update(miliseconds);
            rot += 2.5f * miliseconds;
        }

        public override void Draw()
        {
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            // The same sparkle is drawn twice at 8 and 4 times Scaler1600, giving a wide dim glow
            // under a tighter brighter one.
            Game1.spriteBatch.Draw(Game1.Effects, center, ParticleSystem.ParticleSys.EffectManager.sparkle, new Color(255, 170, 70) * 0.2f, 0f, originSparkle, Game1.Scaler1600 * 8.0f, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Game1.Effects, center, ParticleSystem.ParticleSys.EffectManager.sparkle, new Color(231, 255, 70) * 0.3f, 0f, originSparkle, Game1.Scaler1600 * 4.0f, SpriteEffects.None, 0f);

            for (int i = 0; i < details.Count; ++i)
            {
                details[i].Draw();
            }
            Game1.spriteBatch.End();
            base.Draw();
        }
    }
}
