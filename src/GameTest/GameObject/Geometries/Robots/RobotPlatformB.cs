/*
 * Builds and renders one robot-level platform piece. The constructor looks up its sprite, bounding
 * box, four glow overlays and four tower slots through Utlities.BasicLevelTexture, scaling each
 * offset by Game1.Scaler1600. It then adds an optional set of decorations chosen by typeNumber1.
 * Two looping faders drive the glow alpha: Update advances them before the base update. Draw
 * layers the main sprite, then the four glows, then whatever the base class draws.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotPlatformB : Geometry
    {
        #region Fields
        /// <summary>
        /// faderLeft drives the alpha of glow1 and glow2, and faderRight drives glow3 and glow4.
        /// Both are advanced in Update.
        /// </summary>
        GameObject.Interface.Fader faderLeft;
        GameObject.Interface.Fader faderRight;

        /// <summary>
        /// Source rectangle of the platform body inside the Level.levelShips texture.
        /// </summary>
        Rectangle main;

        Rectangle glow1;
        Rectangle glow2;
        Rectangle glow3;
        Rectangle glow4;
        /// <summary>
        /// Glow offsets are stored relative to the platform and already scaled. Draw adds the
        /// current position every frame, unlike decoration positions, which are fixed once in the
        /// constructor.
        /// </summary>
        Vector2 glowPos1;
        Vector2 glowPos2;
        Vector2 glowPos3;
        Vector2 glowPos4;

        #endregion
        #region Constructor
        /// <summary>
        /// typeNumber1 selects the decoration set below, while typeNumber2 is only passed on to the
        /// base constructor.
        /// </summary>
        public RobotPlatformB(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            // GetRobots returns a source rectangle. Throughout the constructor GetLastPlacement is
            // read right after a GetRobots call, so the code relies on that property reflecting
            // the most recent lookup.
            main = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBMain);
            #region bounding boxes
            // The left box goes through Helper.FixRect1600 rather than being multiplied by the
            // scaler. The middle and right boxes are switched off by their flags and set to
            // Rectangle.Empty.
            BoundRectLeft = Utlities.Helper.FixRect1600(Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBRect));

            midleRect = false;
            rightRect = false;

            BoundRectMid = Rectangle.Empty;
            BoundRectRight = Rectangle.Empty;
            #endregion
            #region glow
            // Each glow's rectangle and placement are read as a pair. Inserting another GetRobots
            // call between them would make GetLastPlacement return a different part's offset.
            glow1 = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGlow1);
            glowPos1 = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2 = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGlow2);
            glowPos2 = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow3 = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGlow3);
            glowPos3 = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow4 = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGlow4);
            glowPos4 = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The returned rectangle is discarded. The call is made only so that the following
            // GetLastPlacement read yields this tower slot's offset.
            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBTowerTopLeft);

            TowerSlotTopLeft = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBTowerTopRight);

            TowerSlotTopRight = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBTowerBtmLeft);

            TowerSlotBtmLeft = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBTowerBtmRight);

            TowerSlotBtmRight = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new GameTest.GameObject.Interface.Fader();
            faderRight = new GameTest.GameObject.Interface.Fader();
            // Both faders get the same second and third arguments and differ only in the first one
            // (0.0005 versus 0.00055), so the two glow pairs start with slightly different
            // settings.
            faderLeft.Start(0.0005f, true, 1000);
            faderRight.Start(0.00055f, true, 1000);
            #endregion glow

            // Called after the bounding boxes and tower slots are assigned and before any
            // decoration is added to decorationList.
            RectsAdd();
            #region decoration

            // When typeNumber1 is 0, or any value outside 1 to 8, no decoration is added. Odd
            // cases place RobotSliderA1 at the SliderA1 and SliderA2 placements, and even cases
            // place RobotSliderA2 at SliderA4 and then SliderA3. The slider's last argument is
            // (typeNumber1 + 1) / 2, so case 5 gives 3 and case 8 gives 4.
            switch (typeNumber1)
            {
                case 0:
                    break;
                case 1:
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA1);
                    // Decoration positions are absolute: the platform's position at construction
                    // plus the scaled placement. For example, position (100, 50) with a scaled
                    // offset of (20, 10) gives (120, 60).
                    decorationList.Add(new GeometryDecorations.RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 1));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA2);
                    decorationList.Add(new GeometryDecorations.RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 1));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGenerator1);
                    // Every nonzero case also adds one Generator at the Generator1 placement with
                    // a 1.2f argument. The float from Helper.Rand(1f, 5f) is truncated by the int
                    // cast, so 3.7 becomes 3.
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.2f, (int)(Utlities.Helper.Rand(1f, 5f))));

                    break;
                case 2:

                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA4);
                    // The even cases create RobotSliderA2 rather than RobotSliderA1, and take the
                    // SliderA4 placement before SliderA3.
                    decorationList.Add(new GeometryDecorations.RobotSliderA2(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 1));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA3);
                    decorationList.Add(new GeometryDecorations.RobotSliderA2(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 1));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGenerator1);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.2f, (int)(Utlities.Helper.Rand(1f, 5f))));

                    break;
                case 3:

                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA1);
                    decorationList.Add(new GeometryDecorations.RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 2));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA2);
                    decorationList.Add(new GeometryDecorations.RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 2));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGenerator1);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.2f, (int)(Utlities.Helper.Rand(1f, 5f)))); break;
                case 4:
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA4);
                    decorationList.Add(new GeometryDecorations.RobotSliderA2(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 2));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA3);
                    decorationList.Add(new GeometryDecorations.RobotSliderA2(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 2));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGenerator1);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.2f, (int)(Utlities.Helper.Rand(1f, 5f)))); break;
                case 5:

                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA1);
                    decorationList.Add(new GeometryDecorations.RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 3));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA2);
                    decorationList.Add(new GeometryDecorations.RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 3));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGenerator1);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.2f, (int)(Utlities.Helper.Rand(1f, 5f)))); break;
                case 6:

                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA4);
                    decorationList.Add(new GeometryDecorations.RobotSliderA2(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 3));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA3);
                    decorationList.Add(new GeometryDecorations.RobotSliderA2(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 3));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGenerator1);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.2f, (int)(Utlities.Helper.Rand(1f, 5f)))); break;
                case 7:

                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA1);
                    decorationList.Add(new GeometryDecorations.RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 4));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA2);
                    decorationList.Add(new GeometryDecorations.RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 4));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGenerator1);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.2f, (int)(Utlities.Helper.Rand(1f, 5f)))); break;
                case 8:
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA4);
                    decorationList.Add(new GeometryDecorations.RobotSliderA2(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 4));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBSliderA3);
                    decorationList.Add(new GeometryDecorations.RobotSliderA2(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.0f, 4));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBGenerator1);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1.2f, (int)(Utlities.Helper.Rand(1f, 5f)))); break;

            }
            #endregion decoration
        }
        #endregion constructors

        #region Update / Draw
        public override void Update(float miliseconds)
        {
            // Both faders are advanced by the same elapsed milliseconds before the base update, so
            // the glow alpha read in Draw belongs to this frame.
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);

            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Every sprite here uses the same texture and layer depth 0. When sprites are drawn in
            // call order, the body comes first and the glows land on top of it.
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // Glow colour is white scaled by the fader's Alpha, so each overlay fades with its
            // fader: glow1 and glow2 follow faderLeft.
            spriteBatch.Draw(Level.levelShips, glowPos1 + position, glow1, Color.White * faderLeft.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPos2 + position, glow2, Color.White * faderLeft.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // glow3 alone is mirrored both horizontally and vertically, and it shares faderRight
            // with glow4.
            spriteBatch.Draw(Level.levelShips, glowPos3 + position, glow3, Color.White * faderRight.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically, 0);
            spriteBatch.Draw(Level.levelShips, glowPos4 + position, glow4, Color.White * faderRight.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // The base drawing runs last, after the platform body and all four glows.
            base.Draw(spriteBatch);
        } 
        #endregion
    }
}
