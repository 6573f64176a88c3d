using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Столб мегаполиса в глубине города (как CityBarak)
    class CityStolb : HardDecoration
    {
        ShipGearsHard gear = new ShipGearsHard();

        public CityStolb(Vector2 pos, int layer, int zsd)
            : base(pos, Vector2.Zero, 0)
        {
            position += CityMid.offsetOut1;
            zSpeed = 0.05f * zsd;
            width = (int)(400 * Game1.Scaler1600);
            this.layer = layer;
            Scale = Game1.Scaler1600;
            gear.source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.megapoliceStolb);
            gear.position = BasicLevelTexture.GetLastPlacement * Scale;
            gear.origin = BasicLevelTexture.GetLastOrigin;
            gear.rotation = BasicLevelTexture.GetLastRotation;
        }

        public override void DrawSunMask()
        {
            DrawMid();
            base.DrawSunMask();
        }

        public override void DrawShadowsMask()
        {
            DrawMid();
            base.DrawShadowsMask();
        }

        public override void DrawMid()
        {
            Game1.spriteBatch.Draw(Level.CityTexture, gear.position + position, gear.source, Color.White, gear.rotation, gear.origin, Scale, gear.spriteEffects, 0);
        }
    }
}
