/*
 * Defines a robot floor piece: a body sprite, left, right and middle bound rectangles, two tower
 * slots, and four glow spots driven by two faders, one for the left pair and one for the right
 * pair. The constructor takes rectangles and offsets from BasicLevelTexture, scales the offsets by
 * Game1.Scaler1600, and sets a start delay from GeometryBuilder.floor. Once start is raised,
 * Update starts both faders a single time, and Draw lays the glows over the body using those
 * faders' alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.BackGroundManager;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotFloorTopTopB : Geometry
    {

        Fader faderLeft;
        Fader faderRight;

        Rectangle main;
        Rectangle glow;


        Vector2 glowPosLeft1, glowPosRight1;
        Vector2 glowPosLeft2, glowPosRight2;

        public RobotFloorTopTopB(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main =(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBMain));

            BoundRectRight = (Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBRight)));
            BoundRectLeft = (Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBLeft)));
            BoundRectMid = (Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBMid)));
            // Marks the middle bound rectangle as in use, alongside the left and right ones set
            // above.
            midleRect = true;
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBGlowLeft1);
            glowPosLeft1 =  BasicLevelTexture.GetLastPlacement* Game1.Scaler1600;
            // The return value is ignored; the call is made only so GetLastPlacement gives this
            // glow's offset.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBGlowRight1);
            glowPosRight1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBGlowLeft2);
            glowPosLeft2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBGlowRight2);
            glowPosRight2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
           
            faderLeft = new Fader();
            faderRight = new Fader();
            // Moves the left damage point 5 units left at the current scale; with a factor of 0.8
            // that is 4 pixels.
            DamageLeftPosition.X -= 5 * Game1.Scaler1600;
            // The tower lookups, like the glow ones, are kept only for their placement, which
            // becomes a tower slot offset.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBTowerLeft);
            TowerSlotSideLeft = BasicLevelTexture.GetLastPlacement* Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorBTowerRight);
            TowerSlotSideRight = BasicLevelTexture.GetLastPlacement* Game1.Scaler1600;
            // Runs after all bound rectangles and midleRect are assigned, so any use it makes of
            // them sees their final values.
            RectsAdd();
            // The delay grows by 2000 per floor, so floor 3 waits 6000 and floor 0 has no delay.
            timerBeforeStart = GeometryBuilder.floor * 2000;
        }
        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);
            // The faders were already updated above, so a fader started here first advances on the
            // next frame. startFinish keeps Start from being called again on later frames.
            if (start == true && startFinish == false)
            {
                faderLeft.Start(0.0005f, true,0,2000);
                faderRight.Start(0.0005f, true,0 , 2000);
                startFinish = true;
            }
            base.Update(miliseconds);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // Left-side glows take faderLeft's alpha and right-side glows take faderRight's, and
            // all four use the one glow rectangle.
            spriteBatch.Draw(Level.levelShips, glowPosLeft1 + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosRight1 + position, glow, Color.White * faderRight.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosLeft2 + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosRight2 + position, glow, Color.White * faderRight.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            base.Draw(spriteBatch);
        }
    }
}
