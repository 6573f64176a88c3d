/*
 * Builds a mid-floor robot segment. The constructor fetches its body, left and right bounds, one
 * glow sprite and several anchor offsets (the generator spot and the side tower slots), all scaled
 * by Game1.Scaler1600. It then attaches one decoration chosen by typeNumber1 and sets a start
 * delay from the floor number. Update starts both glow faders together after the base class sets
 * start, and Draw paints the body and the two glows at their faders' alpha.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.Core;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotFloorMidA:Geometry
    {
        Fader faderLeft;
        Fader faderRight;

        Rectangle main;
        Rectangle glow;

        Vector2 glowPosLeft;
        Vector2 glowPosRight;

        public RobotFloorMidA(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain);
            BoundRectRight = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorARight));
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorALeft));

            // Both glows are drawn with this left glow rectangle; the GlowRight lookup below is
            // used only for its placement offset.
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAGlowLeft);
            // GetLastPlacement reflects the most recent GetRobots call, so each lookup must stay
            // directly before the read that uses it.
            glowPosLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAGlowRight);
            glowPosRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new Fader();
            faderRight = new Fader();

            // Moves the damage point 5 scaled units to the left; with Scaler1600 at 0.5 it moves
            // 2.5 pixels.
            DamageLeftPosition.X -= 5 * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAGeneratorPos);
            GeneratorPosition = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorATowerLeft);
            TowerSlotSideLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorATowerRight);
            TowerSlotSideRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // Called after all bounds and slots are set and before any decoration is added.
            RectsAdd();

            // typeNumber1 is cast to DecorType, and a value that matches no case falls to default
            // and adds no decoration. typeNumber2 is passed as the variant to every decoration
            // except the plain Slider.
            switch ((DecorType)(typeNumber1))
            {
                case DecorType.Generator:
                    // Reads the generator offset again because the tower lookups have since
                    // overwritten GetLastPlacement.
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAGeneratorPos);
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement) * Game1.Scaler1600, 1, typeNumber2));
                    break;
                // Two generators at 0.5 share the same typeNumber2 variant.
                case DecorType.GeneratorsSmall:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorASmallGeneratorPos1);
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement) * Game1.Scaler1600, 0.5f, typeNumber2));
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorASmallGeneratorPos2);
                    decorationList.Add(new Generator(position + (BasicLevelTexture.GetLastPlacement) * Game1.Scaler1600, 0.5f, typeNumber2));
                    break;
                case DecorType.Slider:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorASliderPos);
                    // Unlike the other cases, this slider ignores typeNumber2 and always gets
                    // variant 1.
                    decorationList.Add(new RobotSlider(position + (BasicLevelTexture.GetLastPlacement ) * Game1.Scaler1600, 1f,1));
                    break;
                case DecorType.Lighter:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorALighter);
                    decorationList.Add(new RobotRglower(position + (BasicLevelTexture.GetLastPlacement ) * Game1.Scaler1600, 1f,typeNumber2));
                    break;
                case DecorType.SliderA1:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorASliderA1);
                    decorationList.Add(new RobotSliderA1(position + (BasicLevelTexture.GetLastPlacement ) * Game1.Scaler1600, 1f,typeNumber2));
                    break;
                case DecorType.SliderA2:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorASliderA2);
                    decorationList.Add(new RobotSliderA2(position + (BasicLevelTexture.GetLastPlacement ) * Game1.Scaler1600, 1f,typeNumber2));
                    break;
                case DecorType.SliderLong:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorASliderLong);
                    decorationList.Add(new RobotLongSlider(position + (BasicLevelTexture.GetLastPlacement ) * Game1.Scaler1600, 1f, typeNumber2));
                    break;
                default:
                    break;

            }

            // The start delay grows with GeometryBuilder.floor; floor 3 gives 3 * 2000 = 6000.
            timerBeforeStart = GeometryBuilder.floor * 2000;
        }

        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);

            // Both faders start in the same frame with the same speed and no wait pause, so the
            // two glows run in step. startFinish keeps this block from running again.
            if (start && !startFinish)
            {
                faderLeft.Start(faderSpeed, true, 0, appearTimeVisual);
                faderRight.Start(faderSpeed, true, 0, appearTimeVisual);
                startFinish = true;
            }

            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // The left and right glows share the glow source rectangle and differ only in offset
            // and fader alpha.
            spriteBatch.Draw(Level.levelShips, glowPosLeft + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosRight + position, glow, Color.White * faderRight.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            base.Draw(spriteBatch);
        }
    }
}
