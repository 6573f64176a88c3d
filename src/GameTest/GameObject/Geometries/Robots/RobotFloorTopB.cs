/*
 * Draws one scrolling floor segment from a single sprite and adds a glowing decoration to it. Its
 * left collision rectangle is scaled to the 1600 baseline and then made 3.5 times as wide, so the
 * segment blocks over more than the width of its base rectangle.
 */
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotFloorTopB : Geometry
    {
        Rectangle main;
        public RobotFloorTopB (Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorBMain);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorBLeft));
            BoundRectLeft.Width = (int)(BoundRectLeft.Width * 3.5f);
            RectsAdd();
            // The glower sits 132 by 20 units (scaled) from the segment's corner.
            decorationList.Add(new RobotRglower(position + (new Vector2(132f, 20f) * Game1.Scaler1600), 1, 1));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The main sprite is drawn first so that whatever base.Draw renders lies above it.
            spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, 0, 0);
            base.Draw(spriteBatch);
        }

    }
}
