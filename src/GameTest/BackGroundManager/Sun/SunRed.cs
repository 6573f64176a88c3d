/*
 * Renders a red sun from regions of BackGroundManagers.sunTexture. It has nine light fire layers
 * at indices 0 to 8, five dark fire layers at 9 to 13, and two sparkle glows. Draw runs an
 * additive batch over every layer, then an alpha-blended batch that draws the dark layers again on
 * top, so those appear twice per frame. DrawSunBack draws a black border sprite at position rather
 * than center and does not call Begin, so its caller must have a batch open.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.BackGroundManager.Sun;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.Sun
{
    class SunRed : BasicSun
    {
        Vector2 originSparkle;
        Vector2 originShield;
        float rot;
        /// <summary>
        /// Source regions in a grid of 256-pixel cells on sunTexture.
        /// </summary>
        Rectangle fireLight = new Rectangle(256, 0, 256, 256);
        Rectangle fireDark = new Rectangle(0, 0, 256, 256);
        Rectangle fireDark2 = new Rectangle(0, 256, 256, 256);
        Rectangle sparkle = new Rectangle(512, 0, 256, 256);
        Rectangle sparkleBorders = new Rectangle(768, 0, 256, 256);
        Rectangle r = new Rectangle(0, 0, 1024, 1024);

        public SunRed(Vector2 position, Vector2 speed, int subType, float scale)
            : base(position, speed, 10, subType, scale)
        {
            rays.Density = 0.97f;
            rays.Decay = 0.97f;
            rays.Weight = 0.50f;
            rays.Exposure = 0.25f;
            originSparkle.X = 128;
            originSparkle.Y = 128;
            originShield.X = 128;
            originShield.Y = 128;
            for (int i = 0; i < 9; i++)
            {
                // The fourth argument is halved and runs from -0.0002 at i = 0 to about 0.00016 at
                // i = 8. Even layers are also flipped vertically and pulse.
                details.Add(new SunDetail(center, fireLight, BackGroundManagers.sunTexture,
                    (-0.0004f + 0.0008f * (i / 9.0f))*0.5f, Helper.Rand(0, 6.28f), Color.White * 0.25f, 0.5f));
                if (i % 2 == 0)
                {
                    details[i].effect = SpriteEffects.FlipVertically;
                    details[i].faderAlpha.Start(0.0003f, true, 0f, 0f, 0.8f, 1.0f);
                    details[i].faderAlpha.waitPause = i * 100;
                }
            }

            for (int i = 9; i < 14; i++)
            {
                // With i - 9 divided by 5, this runs from -0.0002 for the first dark layer to
                // 0.00012 for the last.
                details.Add(new SunDetail(center, fireDark, BackGroundManagers.sunTexture,
                    (-0.0004f + 0.0008f * ((i-9) / 5.0f))*0.5f, Helper.Rand(0, 6.28f), Color.White * 0.25f, 0.5f));
                // Only indices 10 and 12 match, so two dark layers use fireDark2, flip
                // horizontally and pulse, with pauses of 100 and 300.
                if (i % 2 == 0)
                {
                    details[i].rectText = fireDark2;
                    
                    details[i].effect = SpriteEffects.FlipHorizontally;
                    details[i].faderAlpha.Start(0.0003f, true, 0f, 0f, 0.8f, 1.0f);
                    details[i].faderAlpha.waitPause = (i-9) * 100;
                }
            }
            zSpeed = 0.0095f;
        }

        public override void Update(float miliseconds)
        {
            position += speed * miliseconds;
            rays.LightSourceSize = scale / 1000.0f;
            base.Update(miliseconds);
            rot += 2.5f * miliseconds;
        }

        public override void Draw()
        {
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            Game1.spriteBatch.Draw(BackGroundManagers.sunTexture, center, sparkle, new Color(255, 170, 70) * 0.2f, 0f, originSparkle, Game1.Scaler1600 * 8.0f, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(BackGroundManagers.sunTexture, center, sparkle, new Color(231, 255, 70) * 0.3f, 0f, originSparkle, Game1.Scaler1600 * 4.0f, SpriteEffects.None, 0f);
            
            for (int i = 0; i < details.Count; ++i)
            {
                details[i].Draw();
            }
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            // Starting at 9 redraws only the dark layers, alpha-blended over the additive pass.
            for (int i = 9; i < details.Count; ++i)
            {
                details[i].Draw();
            }
            Game1.spriteBatch.End();
            base.Draw();
        }
        public override void DrawSunBack()
        {
            // The draw scale is Scaler1600 times scale over 500, so a sun scale of 500 draws the
            // border at exactly Scaler1600.
            Game1.spriteBatch.Draw(BackGroundManagers.sunTexture, position, sparkleBorders, new Color(0, 0, 0), 0f, originSparkle, Game1.Scaler1600 * scale / 500.0f, SpriteEffects.None, 0f);
        }
    }
}
