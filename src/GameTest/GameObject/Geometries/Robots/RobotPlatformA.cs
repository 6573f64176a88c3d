/*
 * Builds a platform robot piece with a left bounding rectangle, two separately sourced glows and
 * four tower slots (top and bottom, left and right). Each offset is read right after its sprite
 * lookup and scaled by Game1.Scaler1600. Unlike the floor piece, its two glow faders are started
 * in the constructor, so Update only advances them before the base update. typeNumber1 picks a
 * fixed combination of generators, slider and lighter. Draw layers the two glows over the body.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.Core;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotPlatformA:Geometry
    {
        Fader faderLeft;
        Fader faderRight;

        Rectangle main;
        Rectangle glow1;
        Rectangle glow2;
        Vector2 glowPos1;
        Vector2 glowPos2;

        /// <summary>
        /// Both type numbers default to 0. typeNumber2 is not read here beyond being passed to the
        /// base constructor.
        /// </summary>
        public RobotPlatformA(Vector2 position, Vector2 speed, int number, int typeNumber1=0, int typeNumber2=0)
            :base(position, speed, number, typeNumber1, typeNumber2)
        {

            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAMain);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformARect));
            // Cleared before RectsAdd runs, leaving BoundRectLeft as the only bound this piece
            // sets.
            midleRect = false;
            rightRect = false;

            // Each glow keeps its own source rectangle, unlike the floor piece, which reuses one.
            glow1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAGlow1);
            glowPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAGlow2);
            glowPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformATowerTopLeft);
            TowerSlotTopLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformATowerTopRight);
            TowerSlotTopRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformATowerBtmLeft);
            TowerSlotBtmLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformATowerBtmRight);
            TowerSlotBtmRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new Fader();
            faderRight = new Fader();

            // The right fader's speed is 0.00005 higher, so the two glows start together and
            // slowly drift out of phase.
            faderLeft.Start(faderSpeed, true, 1000f);
            faderRight.Start(faderSpeed + 0.00005f, true, 1000f);

           
            // Runs once the bounds and all four tower slots are set, and before the switch adds
            // decorations.
            RectsAdd();

            // Cases 3 and 5 are combinations: 3 is case 1 plus case 2, and 5 is case 4 plus case
            // 1. Case 0 and unknown values add nothing.
            switch (typeNumber1)
            {
                case 0:
                    break;
                case 1:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAGenerator1);
                    // Generator variants are fixed at 4 and 5 here instead of coming from the type
                    // numbers.
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 0.5f, 4));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAGenerator2);
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 0.5f, 5));
                    break;
                case 2:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformASlider);
                    decorationList.Add(new RobotSlider(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600),1,1));
                    break;
                case 3:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAGenerator1);
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 0.5f, 4));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAGenerator2);
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 0.5f, 5));

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformASlider);
                    decorationList.Add(new RobotSlider(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 1, 1));
                    break;
                case 4:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformALighter);
                    // The lighter gets 0.8 here, where the floor piece passes 1, and its variant
                    // is fixed at 1.
                    decorationList.Add(new RobotRglower(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 0.8f, 1));
                    break;
                case 5:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformALighter);
                    decorationList.Add(new RobotRglower(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 0.8f, 1));

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAGenerator1);
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 0.5f, 4));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAGenerator2);
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement * Game1.Scaler1600), 0.5f, 5));
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// There is no start check here because the faders have been running since the constructor,
        /// so this only advances them each frame.
        /// </summary>
        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);

            base.Update(miliseconds);
        }

        

        public override void Draw(SpriteBatch spriteBatch)
        {
            //body

            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // Glow 1 follows faderLeft and glow 2 follows faderRight, so the speed difference
            // shows as the two lights falling out of step.
            spriteBatch.Draw(Level.levelShips, glowPos1 + position, glow1, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPos2 + position, glow2, Color.White * faderRight.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);


            base.Draw(spriteBatch);
        }
    }
}
