/*
 * Draws a static platform from a fixed 64 by 407 source rectangle at Scaler1600. Its collision
 * rectangle is the platform rectangle entry with X swapped with Y and width swapped with height.
 * Nothing is overridden apart from Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;

using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotPlatformA90 : Geometry
    {
        Rectangle main;
        Vector2 origin;
        float r = (float)Helper.DegreeToRadians(90.0);

        public RobotPlatformA90(Vector2 position, Vector2 speed, int number, int typeNumber1=0, int typeNumber2=0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAMain);
            // Draw uses this fixed rectangle, which replaces the lookup on the line above.
            main = new Rectangle(1831, 542, 64, 407);

            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformARect));

            // Swapping width with height and X with Y transposes the rectangle, so (10, 20, 30,
            // 40) becomes (20, 10, 40, 30).
            int a = BoundRectLeft.Width;
            BoundRectLeft.Width = BoundRectLeft.Height;
            BoundRectLeft.Height = a;
            a = BoundRectLeft.X;
            BoundRectLeft.X = BoundRectLeft.Y;
            BoundRectLeft.Y = a;

            origin = new Vector2(0,main.Height);


            midleRect = false;
            rightRect = false;

            RectsAdd();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The sprite is drawn unrotated with a zero origin, at position.
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            base.Draw(spriteBatch);
        }

    }
}
