using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Казино мегаполиса: здание и переливающееся стекло (как CityAntena)
    class CityCasino : CityBuilding
    {
        Fader glassFader = new Fader();

        public CityCasino(Vector2 pos, int layer, int zsd, int glass)
            : base(pos, layer, zsd, BasicLevelTexture.Humans.megapoliceCasino, 2)
        {
            Gears[1].isDrawable = glass != 0;
            glassFader.Start(0.0008f, true, 0f, 0f, 0.5f, 1f);
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            glassFader.Update(miliseconds);
            Gears[1].color = Color.White * glassFader.Alpha;
        }
    }
}
