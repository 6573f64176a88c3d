using System.Collections.Generic;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Здание мегаполиса из нескольких спрайтов атласа людей подряд (как CityAntena): рисуется в среднем слое,
    // в маске солнца и в маске теней
    class CityBuilding : HardDecoration
    {
        protected List<ShipGearsHard> Gears;

        public CityBuilding(Vector2 pos, int layer, int zsd, BasicLevelTexture.Humans first, int count)
            : base(pos, Vector2.Zero, 0)
        {
            position += CityMid.offsetOut1;
            zSpeed = 0.05f * zsd;
            width = (int)(400 * Game1.Scaler1600);
            this.layer = layer;
            Scale = Game1.Scaler1600;
            Gears = new List<ShipGearsHard>();

            for (int i = 0; i < count; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + (int)first));
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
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
            for (int i = 0; i < Gears.Count; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.CityTexture, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
        }
    }
}
