/*
 * Robot floor segment built from left, middle and right bounds, with tower slots and two glows
 * that fade once the segment starts. Each Update advances both faders and then, on the first
 * update after start, starts them both. Draw paints the main sprite and then the shared glow
 * sprite at the left and right offsets, each tinted by its fader's alpha. The start is delayed by
 * GeometryBuilder.floor times 2000.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Microsoft.Xna.Framework.Audio;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotFloor3Top : Geometry
    {
        GameObject.Interface.Fader faderLeft;
        GameObject.Interface.Fader faderRight;
        Rectangle main;
        Rectangle glow;
        Vector2 glowPosLeft;
        Vector2 glowPosRight;
        Vector2 glowPosMid;

        public RobotFloor3Top(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMain);

            // All three bounds come from atlas entries scaled by FixRect1600; midleRect turns the
            // middle one on.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorALeft));
            BoundRectRight = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorARight));
            BoundRectMid = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMid));
            
            midleRect = true;


            // One glow rectangle serves both sides; the right lookup below is made only for its
            // placement.
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAGlowLeft);
            glowPosLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The return value is dropped because GetLastPlacement on the next line reports the
            // most recent lookup.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAGlowRight);
            glowPosRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new GameObject.Interface.Fader();
            faderRight = new GameObject.Interface.Fader();


            // DamageLeftPosition is moved 5 units left, scaled like the sprite.
            DamageLeftPosition.X -= 5 * Game1.Scaler1600;
            // Tower slot offsets are read the same way, each right after its lookup.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorATowerLeft);
            TowerSlotSideLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorATowerRight);
            TowerSlotSideRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorATowerBtmLeft);
            TowerSlotBtmLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
      
            timerBeforeStart = GeometryBuilder.floor * 2000;

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            // Both faders are updated every frame, before the start check.
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);

            // startFinish makes this block run only on the first update after start.
            if (start && !startFinish)
            {
                // Both faders get the same arguments.
                faderLeft.Start(0.0005f, true, 0, 2000);
                faderRight.Start(0.0005f, true, 0, 2000);

                startFinish = true;
            }
            
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
             spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0.0f,
                Vector2.Zero, Game1.Scaler1600, SpriteEffects.None , 0.0f);

             // The glow tint is white times the fader alpha, so alpha 0 hides it and alpha 1 shows
             // it fully.
             spriteBatch.Draw(Level.levelShips, glowPosLeft + position, glow, Color.White * faderLeft.Alpha, 0.0f,
                Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0.0f);
            
        
             spriteBatch.Draw(Level.levelShips, glowPosRight + position, glow, Color.White * faderRight.Alpha, 0.0f,
                Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0.0f);

            base.Draw(spriteBatch);
        }
    }
}
