/*
 * Static platform that draws one fixed atlas piece turned 90 degrees, with a collision box whose
 * width and height are swapped to match.
 */
namespace GameTest.GameObject.Geometries.Robots
{
    using GameTest;
    using GameTest.Core;
    using GameTest.Utlities;
    using GameTest.AudioPlayer;
    using ParticleSystem.ParticleSys;
    using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
    using ParticleSystem;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    class RobotPlatformC90 : Geometry
    {
        // Rectangles
        Rectangle main;
        Vector2 origin;

        float r = (float)Helper.DegreeToRadians(90);

        public RobotPlatformC90(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain);
            // Draw uses this fixed 387 by 73 source rectangle.
            main = new Rectangle(1291, 682, 387, 73);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCRect));

            // Width and height are swapped so the box matches the sprite after the 90 degree turn.
            int tempW = BoundRectLeft.Width;
            BoundRectLeft.Width = BoundRectLeft.Height;
            BoundRectLeft.Height = tempW;

            // Rotating 90 degrees about the bottom-left corner maps the sprite to x 0..73 and y
            // 0..387 from position, times the scale, so its top-left corner stays at position.
            origin = new Vector2(0, main.Height);

            midleRect = false;
            rightRect = false;

            RectsAdd();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips,
              position,
               main,
                Microsoft.Xna.Framework.Color.White,
                r,
                origin,
                Game1.Scaler1600,
                SpriteEffects.None,
                0);

            base.Draw(spriteBatch);
        }
    }
}
