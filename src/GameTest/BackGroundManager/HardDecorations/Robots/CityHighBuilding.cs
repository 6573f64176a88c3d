using System.Collections.Generic;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Высотка мегаполиса с мигающими окнами (как CityAntena)
    class CityHighBuilding : CityBuilding
    {
        List<Fader> faders;

        public CityHighBuilding(Vector2 pos, int layer, int zsd, int lights)
            : base(pos, layer, zsd, BasicLevelTexture.Humans.megapoliceBuilding, 6)
        {
            for (int i = 1; i < Gears.Count; i++)
                Gears[i].isDrawable = lights != 0;
            faders = new List<Fader>();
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
    }
}
