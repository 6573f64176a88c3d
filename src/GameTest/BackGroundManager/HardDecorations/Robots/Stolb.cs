using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Столб на переднем плане: идёт со скоростью уровня, рисуется поверх игры
    class Stolb : HardDecoration
    {
        ShipGearsHard gear = new ShipGearsHard();

        public Stolb(Vector2 pos, int subType)
            : base(pos, Vector2.Zero, subType)
        {
            zSpeed = 1f;
            Scale = Game1.Scaler1600;
            gear.source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.megapoliceStolb);
            gear.position = BasicLevelTexture.GetLastPlacement * Scale;
            gear.origin = BasicLevelTexture.GetLastOrigin;
            gear.rotation = BasicLevelTexture.GetLastRotation;
            width = (int)(gear.source.Width * Scale);
        }

        public override void DrawTop()
        {
            Game1.spriteBatch.Draw(Level.CityTexture, gear.position + position, gear.source, Color.White, gear.rotation, gear.origin, Scale, gear.spriteEffects, 0);
        }
    }
}
