/*
 * Renders a moon as a BasicSun variant. The constructor tunes the inherited light rays and derives
 * a glow scale. Update moves it and resizes the ray source before base.Update runs. Draw opens and
 * closes its own sprite batches, while DrawSunBack draws into a batch the caller already began.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameTest.BackGroundManager.Sun
{
    class Moon : BasicSun
    {
        float sss;
        Rectangle fireLight = new Rectangle(256 * 1, 0, 256, 256);
        Rectangle fireDark = new Rectangle(0, 0, 256, 256);
        Rectangle fireDark2 = new Rectangle(0, 256, 256, 256);
        Rectangle sparkle = new Rectangle(256 * 2, 0, 256, 256);
        Rectangle sparkleBorders = new Rectangle(256 * 3, 0, 256, 256);
        Vector2 originSparkle;
        Vector2 originShield;
        float rot;

        Rectangle r = new Rectangle(0, 0, 1024, 1024);
        public Moon(Vector2 position, Vector2 speed, int subType, float scale) : base(position, speed, 10, subType , scale)
        {
            rays.Density = 0.97f;
            rays.Decay = 0.97f;
            rays.Weight = 0.5f;
            rays.Exposure = 0.25f;
            // Half of a 256-pixel texture cell, so sprites scale around the cell's center.
            originSparkle.X = 256 / 2;
            originSparkle.Y = 256 / 2;

            originShield.X = 256 / 2;
            originShield.Y = 256 / 2;

            // Sizes the innermost glow, e.g. scale 50 gives 0.5, so that layer draws at Scaler1600
            // * 0.125.
            sss = scale / 100;
            zSpeed = 0.0095f;
        }
        
        public override void Update(float miliseconds)
        {
            position += speed * miliseconds;
            // Ray source size follows scale, e.g. scale 500 gives 0.5.
            rays.LightSourceSize = scale / 1000;
            base.Update(miliseconds);
            rot += 2.5f * miliseconds;
        }
        public override void Draw()
        {
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            // Three additive layers of one sparkle cell, widest and faintest first, build the
            // glow; only the innermost follows sss.
            Game1.spriteBatch.Draw(BackGroundManagers.sunTexture, center, sparkle       , new Color(249, 255, 182) * 0.2f, 0, originSparkle, Game1.Scaler1600 *  8.0f        , SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(BackGroundManagers.sunTexture, center, sparkle       , new Color(231, 255, 190) * 0.3f, 0, originSparkle, Game1.Scaler1600 *  0.5f        , SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(BackGroundManagers.sunTexture, center, sparkle       , new Color(255, 255, 230) * 0.6f, 0, originSparkle, Game1.Scaler1600 * 0.25f * sss, SpriteEffects.None, 0);
            int i = 0;
            for (; i < details.Count; i++)
            {
                details[i].Draw();
            }
            Game1.spriteBatch.End(); 
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            // Details from index 9 onward are drawn again with alpha blending, after the additive
            // pass drew every detail.
            i = 9;
            for (; i < details.Count; i++)
            {
                details[i].Draw();
            }
            Game1.spriteBatch.End();
            base.Draw();
        }
        public override void DrawSunBack()
        {
            // No Begin is called here, so a sprite batch must already be open.
            Game1.spriteBatch.Draw(BackGroundManagers.sunTexture, position, sparkleBorders, new Color(0, 0, 0), 0, originSparkle, Game1.Scaler1600 * scale / 500, SpriteEffects.None, 0);
        }
    }
}
