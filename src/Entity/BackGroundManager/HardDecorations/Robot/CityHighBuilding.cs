using System.Collections.Generic;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Высотка мегаполиса с мигающими окнами (как CityAntena)
    class CityHighBuilding : HardDecoration
    {
        List<ShipGearsHard> Gears;
        List<Fader> faders;

        public CityHighBuilding(Vector2 pos, int layer, int zsd, int lights)
            : base(pos, Vector2.Zero, 0)
        {
            position += CityMid.offsetOut1;
            zSpeed = 0.05f * zsd;
            width = (int)(400 * Game1.Scaler1600);
            this.layer = layer;
            Scale = Game1.Scaler1600;
            Gears = new List<ShipGearsHard>();
            faders = new List<Fader>();

            for (int i = 0; i < 6; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + (int)BasicLevelTexture.Humans.megapoliceBuilding));
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = i == 0 || lights != 0;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            // окна: 5 огней мигают вразнобой
            for (int i = 0; i < 5; i++)
            {
                faders.Add(new Fader());
                faders[i].Start(Helper.Rand(0.0005f, 0.0015f), true, Helper.Rand(0f, 2000f), Helper.Rand(0f, 2000f), 0.3f, 1f);
            }
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
                Gears[i + 1].color = Color.White * faders[i].Alpha;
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
