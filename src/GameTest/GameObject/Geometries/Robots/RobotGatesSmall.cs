/*
 * Draws one gate segment, using the top half of the gate sprite for both the image and the
 * collision box, with a pulsing glow over it. typeNumber1 picks the look: 0 and 2 glow red with a
 * faster fader, 1 glows green with a slower one, and 2 also sets stopRect. Each gate's glow starts
 * after a random pause of up to 1000, so neighbouring gates do not pulse in step. The fader is
 * updated before the base geometry each frame.
 */
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotGatesSmall : Geometry
    {
        Fader faderLeft;
        Rectangle main;
        Rectangle glow;
        Vector2 glowPos;
        bool stopRect;
        public RobotGatesSmall(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesMain);
            main.Height /= 2;
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesMain));
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Height /= 2;
            midleRect = false; rightRect = false;
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesGlowRed);
            // The glow offset is read right after the red glow is fetched, so the green variant
            // reuses the red one's placement.
            glowPos = (BasicLevelTexture.GetLastPlacement) * Game1.Scaler1600;
            faderLeft = new Fader();
            gates = true;
            switch (typeNumber1)
            {
                case 0:
                case 2:
                    faderLeft.Start(0.003f, true, 0); faderLeft.waitPause = Helper.Rand(0, 1000);
                    break;
                case 1:
                    glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesGlowGreen);
                    faderLeft.Start(0.0015f, true, 0); faderLeft.waitPause = Helper.Rand(0, 1000);
                    break;
            }
            if(typeNumber1 == 2)
                stopRect = true;
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, 0, 0);
            // The glow's opacity follows the fader alpha, and it is drawn at the gate position
            // plus the scaled offset.
            spriteBatch.Draw(Core.Level.levelShips, glowPos + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, 0, 0);
            base.Draw(spriteBatch);
        }

        public override void ActionOn()
        {
            base.ActionOn();
        }
    }
}
