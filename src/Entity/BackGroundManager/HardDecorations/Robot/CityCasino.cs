using System.Collections.Generic;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Казино мегаполиса: здание и переливающееся стекло (как CityAntena)
    class CityCasino : HardDecoration
    {
        List<ShipGearsHard> Gears;
        Fader glassFader = new Fader();

        public CityCasino(Vector2 pos, int layer, int zsd, int glass)
            : base(pos, Vector2.Zero, 0)
        {
            position += CityMid.offsetOut1;
            zSpeed = 0.05f * zsd;
            width = (int)(400 * Game1.Scaler1600);
            this.layer = layer;
            Scale = Game1.Scaler1600;
            Gears = new List<ShipGearsHard>();

            for (int i = 0; i < 2; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + (int)BasicLevelTexture.Humans.megapoliceCasino));
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            Gears[1].isDrawable = glass != 0;
            glassFader.Start(0.0008f, true, 0f, 0f, 0.5f, 1f);
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            glassFader.Update(miliseconds);
            Gears[1].color = Color.White * glassFader.Alpha;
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
