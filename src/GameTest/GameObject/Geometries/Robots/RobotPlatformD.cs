/*
 * Platform with a single collision rectangle, drawn as a main sprite plus three glow overlays
 * whose alpha comes from three faders. The constructor reads each source rectangle from
 * BasicLevelTexture and takes that glow's offset from GetLastPlacement right after the matching
 * GetRobots call, so each such pair must stay in that order. Offsets are scaled by
 * Game1.Scaler1600 once, here. Only the left rectangle collides: the other two are disabled and
 * emptied before RectsAdd stores the offsets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Geometries;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotPlatformD : Geometry
    {
        Rectangle main;
        Rectangle glow1;
        Rectangle glow2;
        Rectangle glow3;
        Vector2 glowPos1;
        Vector2 glowPos2;
        Vector2 glowPos3;
        /// <summary>
        /// The three glow faders are started with pauses of 0, 500 and 1000 ms, and the right one
        /// with a slightly higher rate.
        /// </summary>
        Fader faderLeft, faderMid, faderRight;
        public RobotPlatformD(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformDMain);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformDRect));
            midleRect = false;
            rightRect = false;
            BoundRectMid = Rectangle.Empty;
            BoundRectRight = Rectangle.Empty;
            glow1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformDGlow1);
            glowPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformDGlow2);
            glowPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow3 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformDGlow3);
            glowPos3 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            faderLeft = new Fader();
            faderMid = new Fader();
            faderRight = new Fader();
            faderLeft.Start(0.0005f, true, 1000);
            faderLeft.waitPause = 0;
            faderMid.Start(0.0005f, true, 1000);
            faderMid.waitPause = 500;
            faderRight.Start(0.00055f, true, 1000);
            faderRight.waitPause = 1000;
            RectsAdd();
        }
        /// <summary>
        /// Advances the three glow faders, then runs the base movement and collision update.
        /// </summary>
        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            faderMid.Update(miliseconds);
            faderRight.Update(miliseconds);
            base.Update(miliseconds);
        }
        /// <summary>
        /// Glow offsets were already scaled in the constructor, so here they are only added to
        /// position. The third glow is drawn flipped on both axes, and base.Draw, called last, adds
        /// decorations and any debug outlines on top.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(GameTest.Core.Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glowPos1 + position, glow1, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glowPos2 + position, glow2, Color.White * faderMid.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glowPos3 + position, glow3, Color.White * faderRight.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically, 0);
            base.Draw(spriteBatch);
        }
    }
}
