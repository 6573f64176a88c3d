/*
 * Builds a top floor segment with collision rectangles, four glow sprites and decorations chosen
 * by typeNumber1, with typeNumber2 passed on to each decoration. The constructor reads rectangles
 * and offsets from texture placements, registers the rectangles through RectsAdd, adds the
 * decorations and finally sets a start delay from the current floor. Update starts the left and
 * right glow faders once, when start becomes true. Draw tints the glows by those faders' Alpha,
 * with the left fader serving both left glows and the right fader both right glows.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots {
    class RobotFloorTopTopA : Geometry {

        private Fader faderLeft;
        private Fader faderRight;
        private Rectangle main;
        private Rectangle glow;
        private Vector2 glowPosLeft1;
        private Vector2 glowPosRight1;
        private Vector2 glowPosLeft2;
        private Vector2 glowPosRight2;

        public RobotFloorTopTopA(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2) : base(position, speed, number, typeNumber1, typeNumber2) {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorAMain);
            BoundRectRight = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorARight));
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorALeft));
            BoundRectMid = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorAMid));
            midleRect = true;

            // glow is overwritten further down by the second left glow rectangle, and all four
            // glow draws use that one; this lookup still sets the placement read next.
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorAGlowLeft1);
            glowPosLeft1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The result is discarded; the call exists for the GetLastPlacement read on the next
            // line, as with the other discarded lookups in this file.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorAGlowRight1);
            glowPosRight1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorAGlowLeft2);
            glowPosLeft2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorAGlowRight2);
            glowPosRight2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new Fader();
            faderRight = new Fader();

            // Moves the left damage point 5 scaled units to the left.
            DamageLeftPosition.X -= 5f * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorAGeneratorPos);
            // This is the same placement the Generator case below uses for its decoration, scaled
            // but without the floor position added.
            GeneratorPosition = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            //za strejat
            RectsAdd();


            // Each decoration sits at the floor position plus a scaled placement offset;
            // typeNumber2 becomes the decoration's type, which for RobotSlider selects the slide
            // speed.
            switch ((DecorType)typeNumber1) {
                case DecorType.Generator:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorAGeneratorPos);
                    decorationList.Add(new Generator(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1f, typeNumber2));
                    break;
                // Two generators at half scale, one per placement.
                case DecorType.GeneratorsSmall:
                    //levi
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorASmallGeneratorPos1);
                    decorationList.Add(new Generator(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 0.5f, typeNumber2));
                    //desni
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorASmallGeneratorPos2);
                    decorationList.Add(new Generator(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 0.5f, typeNumber2));
                    break;
                case DecorType.Slider:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorASliderPos);
                    decorationList.Add(new RobotSlider(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1f, typeNumber2));
                    break;
                case DecorType.Lighter:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorALighter);
                    decorationList.Add(new RobotRglower(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1f, typeNumber2));
                    break;
                // Both values build the same RobotSliderA1 at the same placement.
                case DecorType.SliderA1:
                case DecorType.SliderA2:
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G2TopFloorASliderA1);
                    decorationList.Add(new RobotSliderA1(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1f, typeNumber2));
                    break;
                // SliderLong, and any value not listed, adds no decoration.
                case DecorType.SliderLong:
                    break;
            }

            //after whait for start
            timerBeforeStart = GeometryBuilder.floor * 2000;
        }

        public override void Update(float miliseconds) {
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);

            // startFinish latches, so the faders start only on the first update where start is
            // true; both get the same arguments in the same update.
            if (start && !startFinish) {
                faderLeft.Start(0.0005f, true, 0f, 2000);
                faderRight.Start(0.0005f, true, 0f, 2000);
                startFinish = true;

            }

            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch) {
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // Multiplying Color.White by Alpha scales all four channels, so Alpha 0 draws the glow
            // fully transparent and 0.5 at half strength.
            spriteBatch.Draw(Level.levelShips, glowPosLeft1 + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosRight1 + position, glow, Color.White * faderRight.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosLeft2 + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosRight2 + position, glow, Color.White * faderRight.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }
    }
}
