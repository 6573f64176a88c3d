/*
 * A moving platform built from two atlas pieces, with a large engine particle effect attached. The
 * constructor creates the effect, Update keeps it at the platform's engine point each frame, and
 * DieLeft kills it before the base DieLeft runs.
 */
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanPlatform1 : Geometry
    {
        /// <summary>
        /// main is filled in the constructor; main2 is a fixed atlas rectangle drawn at main2pos
        /// beside the main piece.
        /// </summary>
        Rectangle main, main2 = new Rectangle(1194, 120, 53, 62);

        Vector2 main2pos = new Vector2(496f, 10f) * Game1.Scaler1600;

        ParticleSystem.ParticleSys.BaseEf engines;
        Vector2 enginePos = new Vector2(520f, 42f) * Game1.Scaler1600;

        public HumanPlatform1(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0) :
            base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Platfrom1);
            BoundRectLeft = Helper.FixRect1600(new Rectangle(9,11,508,57));

            midleRect = false; rightRect = false;

            RectsAdd();

            // The effect is fetched with GetLastCreated right after creation, so no other effect
            // may be created between these two calls.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineBig, position + enginePos, 75, Color.Gold);
            engines = Game1.effectManager.GetLastCreated();
            engines.SetLayerDepth(0);
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            // Placed after base.Update, so the engine uses the position as base.Update left it.
            engines.SetParticlesPosition(position + enginePos);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // main2 is drawn first so the main piece overlaps it.
            spriteBatch.Draw(Level.levelGeometryTexture, position + main2pos, main2, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelGeometryTexture, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }

        public override void DieLeft()
        {
            // The null check only covers DieLeft running without an engine effect.
            if (engines != null) engines.Die();
            base.DieLeft();
        }
    }
}
