/*
 * Builds and animates a robot dome piece. The constructor looks up its body and light sprites and
 * scales their offsets by Game1.Scaler1600. It sets a left bounding rectangle and attaches one
 * Generator decoration. Update starts four light faders once, staggered in time, after the base
 * class sets start. Draw paints the mirrored body and the four lights, each blended at its fader's
 * alpha.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.Core;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotBigDomeF : Geometry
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

        public RobotBigDomeF(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {

            damageCrash = Game1.CrashDamagePower.Small;
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDom);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigRect1));

            // Lifts the bound by 25 units scaled to the screen; with Scaler1600 at 0.5 that is
            // 12.5, truncated to 12 pixels.
            BoundRectLeft.Y -= (int)(25*Game1.Scaler1600);

            midleRect = false;
            rightRect = false;

            // Only this first light rectangle is kept, and all four lights reuse it; the later
            // BigDomLight lookups are made just so GetLastPlacement yields their offsets.
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDomLight1);
            glow1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Replaces the looked-up source origin with fixed texture coordinates, keeping the
            // width and height from the BigDom lookup.
            main.X = 375;
            main.Y = 489;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDomLight2);
            glow2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDomLight3);
            glow3 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDomLight4);
            glow4 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // Each light offset is pushed down after scaling: lights 1 and 3 land on one row,
            // lights 2 and 4 on another.
            glow1.Y += 245 * Game1.Scaler1600;
            glow2.Y += 87 * Game1.Scaler1600;
            glow3.Y += 245 * Game1.Scaler1600;
            glow4.Y += 87 * Game1.Scaler1600;



            glow1F = new Fader();
            glow2F = new Fader();
            glow3F = new Fader();
            glow4F = new Fader();

            // The generator's variant is the float from Helper.Rand(0, 6) truncated to an int, so
            // separate domes can get different variants.
            decorationList.Add(new Generator(position + new Vector2(130, 288) * Game1.Scaler1600, 1, (int)(Helper.Rand(0f, 6f))));

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            glow1F.Update(miliseconds);
            glow2F.Update(miliseconds);
            glow3F.Update(miliseconds);
            glow4F.Update(miliseconds);

            // Runs once because startFinish latches here. The faders were already updated above,
            // so they first advance on the next frame.
            if (start && !startFinish)
            {
                glow1F.Start(faderSpeed, true, 0, appearTimeVisual);
                // Pauses of 500 to 2000, in steps of 500, make the four lights come on one after
                // another.
                glow1F.waitPause = 500;

                glow2F.Start(faderSpeed, true, 0, appearTimeVisual);
                glow2F.waitPause = 1000;

                glow3F.Start(faderSpeed, true, 0, appearTimeVisual);
                glow3F.waitPause = 1500;

                glow4F.Start(faderSpeed, true, 0, appearTimeVisual);
                glow4F.waitPause = 2000;
                startFinish = true;
            }

            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The body comes from levelGeometryTexture while the lights come from levelShips; all
            // five draws flip horizontally.
            spriteBatch.Draw(Level.levelGeometryTexture, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw(Level.levelShips, glow1 + position, glow, Color.White * glow1F.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw(Level.levelShips, glow2 + position, glow, Color.White * glow2F.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw(Level.levelShips, glow3 + position, glow, Color.White * glow3F.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw(Level.levelShips, glow4 + position, glow, Color.White * glow4F.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);


            base.Draw(spriteBatch);
        }
    }
}
