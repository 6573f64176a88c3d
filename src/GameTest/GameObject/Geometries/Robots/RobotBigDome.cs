/*
 * Draws and animates a large domed robot as a piece of level geometry. The constructor sets up its
 * texture regions, collision rectangle and four light offsets, and adds a generator decoration.
 * Each frame, Update advances four faders. Once start is set, Update starts those faders one time
 * with staggered pauses. Draw paints the dome, then the four lights faded by their faders, before
 * the base class draws the rest.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotBigDome : Geometry
    {
        Fader glow1F;
        Fader glow2F;
        Fader glow3F;
        Fader glow4F;

        Rectangle main;
        Rectangle glow;
        Vector2 glow1;
        Vector2 glow2;
        Vector2 glow3;
        Vector2 glow4;

        public RobotBigDome(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDom);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigRect1));
            // Only X and Y of the looked-up region are replaced, so the dome keeps the looked-up
            // width and height but samples from this fixed spot in the texture.
            main.X = 375;
            main.Y = 489;

            midleRect = false;
            rightRect = false;

            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDomLight1);
            // Each light offset is read from GetLastPlacement right after a GetRobots call. The
            // rectangles returned on 38, 40 and 42 are discarded, so all four lights draw the
            // BigDomLight1 region.
            glow1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDomLight2);
            glow2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDomLight3);
            glow3 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDomLight4);
            glow4 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Only glow1's Y is flipped: Y = (main.Height + glow.Height) * scale - Y. For example,
            // scale 1, heights 100 and 10 and placement Y 20 give 90.
            glow1.Y = main.Height * Game1.Scaler1600 + glow.Height * Game1.Scaler1600 - glow1.Y;
           

            glow1F = new GameTest.GameObject.Interface.Fader();
            glow2F = new GameTest.GameObject.Interface.Fader();
            glow3F = new GameTest.GameObject.Interface.Fader();
            glow4F = new GameTest.GameObject.Interface.Fader();

            // The generator sits at (130, 48) from the robot's position, scaled like the rest of
            // the art.
            decorationList.Add(new Generator(position + new Vector2(130, 48) * Game1.Scaler1600, 1f, (int)Helper.Rand(0, 6)));

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            // The faders tick every frame, even before start is set.
            glow1F.Update(miliseconds);
            glow2F.Update(miliseconds);
            glow3F.Update(miliseconds);
            glow4F.Update(miliseconds);

            // startFinish makes this block run only once. The pauses of 500, 1000, 1500 and 2000
            // set the lights apart so they pulse in turn.
            if (start && !startFinish)
            {
                glow1F.Start(0.0005f, true, 0, 2000);
                glow1F.waitPause = 500;
                glow2F.Start(0.0005f, true, 0, 2000);
                glow2F.waitPause = 1000;
                glow3F.Start(0.0005f, true, 0, 2000);
                glow3F.waitPause = 1500;
                glow4F.Start(0.0005f, true, 0, 2000);
                glow4F.waitPause = 2000;

                startFinish = true;
            }
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(GameTest.Core.Level.levelGeometryTexture, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // Each light is drawn relative to the current position, with its fader's Alpha scaling
            // Color.White.
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glow1 + position, glow, Color.White * glow1F.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glow2 + position, glow, Color.White * glow2F.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glow3 + position, glow, Color.White * glow3F.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glow4 + position, glow, Color.White  * glow4F.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            
            base.Draw(spriteBatch);
        }
    }
}
