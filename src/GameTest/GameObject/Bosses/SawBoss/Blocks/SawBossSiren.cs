/*
 * Draws one spinning siren prop for the saw boss. Draw paints a shadow and the siren body, and
 * DrawLights paints a separate lights layer whose opacity follows the power value given to Update.
 * Update must run before drawing so the placement offset and rotation are current.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
    class SawBossSiren
    {
         Vector2 position;
         Vector2 defPosition;
         float rotation;
        public float rotationSpeed;
        public float alpha;

         Rectangle siren;
         Rectangle shadow;
         Rectangle lights;

         Vector2 sirenPos;
         Vector2 shadowPos;
         Vector2 lightsPos;
         Vector2 sirenOri;
         Vector2 shadowOri;
         Vector2 lightsOri;

        public SawBossSiren(Vector2 position, float rotationSpeed)
        {
            this.rotationSpeed = rotationSpeed;
            defPosition = position;
            siren = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ib2Siren);
            
            
            // The pivot is the sprite centre, and sirenPos moves the draw point by the scaled
            // half-size, so the sprite's top-left corner lands on the owner's position.
            sirenOri.X = siren.Width/2;
            sirenOri.Y = siren.Height/2;
                         sirenPos = sirenOri * Game1.Scaler1600;
           
            shadow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ib2SirenShadow);
            // GetLastPlacement and GetLastOrigin describe the most recent GetHumans lookup, so
            // each pair has to be read right after its own lookup.
            shadowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            shadowOri = BasicLevelTexture.GetLastOrigin;

            lights = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ib2SirenLights);
            lightsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            lightsOri = BasicLevelTexture.GetLastOrigin;

        }
        

        public void Update(float miliseconds, Vector2 position, float power)
        {
            // Spin speed uses the alpha stored on the previous call, because alpha is only
            // refreshed below. For example, rotationSpeed 0.001, 16 ms and alpha 0.5 add 0.008
            // radians.
            rotation += rotationSpeed * miliseconds * alpha;      
            this.position = defPosition + position;
            alpha = power;
        }

        public void Draw()
        {
            // The shadow is drawn first so the siren body covers it.
            Game1.spriteBatch.Draw(Core.Level.bossTexture, shadowPos + position,
                    shadow, Color.White, rotation, shadowOri, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Core.Level.bossTexture, sirenPos + position,
                    siren, Color.White, rotation, sirenOri, Game1.Scaler1600, SpriteEffects.None, 0);

        }

        public void DrawLights()
        {
            // The lights are tinted by alpha, so they fade out as power drops toward zero.
            if (Core.Level.bossTexture != null)
                Game1.spriteBatch.Draw(Core.Level.bossTexture, lightsPos + position,
                    lights, Color.White * alpha, rotation, lightsOri, Game1.Scaler1600, SpriteEffects.None, 0);
        }


    }
}
