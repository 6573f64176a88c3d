/*
 * Defines a robot platform with one bound rectangle, three left-side tower slots and a single glow
 * that pulses from construction onward. typeNumber1 can attach decorations: 1 adds two half-scale
 * Generators, while 0 and any other value add none. Update advances the glow fader before the base
 * update, and Draw paints the body and then the glow.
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
    class RobotPlatformC : Geometry
    {
        Fader faderLeft;

        Rectangle main;
        Rectangle glow;


        Vector2 glowPos;

        public RobotPlatformC(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = (BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain));

            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCRect));
            // Only the left bound rectangle is set. Clearing midleRect and rightRect leaves the
            // other two out of use.
            midleRect = false;
            rightRect = false;
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCGlow);
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // These lookups are kept only for their placement, which becomes a tower slot offset.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCTowerTopLeft);
            TowerSlotTopLeft = (BasicLevelTexture.GetLastPlacement )* Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCTowerBtmLeft);
            TowerSlotBtmLeft = (BasicLevelTexture.GetLastPlacement )* Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCTowerLeft);
            TowerSlotSideLeft = (BasicLevelTexture.GetLastPlacement )* Game1.Scaler1600;
            faderLeft = new Fader();
            // Unlike the floor piece, this glow fader starts at construction, so it pulses without
            // waiting for start.
            faderLeft.Start(0.001f, true, 1000f);
            // Runs once the single bound rectangle and both flags are in place.
            RectsAdd();
            switch (typeNumber1)
            {
                case 0:
                    break;
                case 1:
                    // Types 4 and 5 spin at the same 0.003 rad/ms rate in opposite directions, so
                    // the pair turns against each other.
                    decorationList.Add(new Generator(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 0.5f, 4));
                    decorationList.Add(new Generator(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 0.5f, 5));
                    break;

            }
        }
        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            base.Update(miliseconds);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // The glow's alpha comes from faderLeft, so it brightens and dims over the body drawn
            // just before it.
            spriteBatch.Draw(Level.levelShips, glowPos + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);


            base.Draw(spriteBatch);
        }
    }
}
