/*
 * Defines a background decoration whose constructor passes a zero vector and 0 to HardDecoration
 * and sets zSpeed to 0. Update only defers to the base class. DrawBtm draws the region main of
 * Level.decotationTexture1 at position, scaled by Game1.Scaler1600.
 */
using GameTest.BackGroundManager.HardDecorations;
using GameTest.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class EasyStarter : HardDecoration
    {
        Rectangle main;

        float scalar;
        
        public EasyStarter(Vector2 pos)
            : base(pos, Vector2.Zero, 0)
        {
            zSpeed = 0;
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void DrawBtm()
        {
            Game1.spriteBatch.Draw(Level.decotationTexture1, position, main, Color.White, 0, Vector2.Zero,
                Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
