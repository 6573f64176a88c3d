/*
 * Builds one floor segment of the robot level: a main image, four glow sprites that pulse once the
 * segment starts, bound rectangles, two tower slot points, and decorations picked by typeNumber1.
 * Every rectangle and placement comes from BasicLevelTexture and is scaled by Game1.Scaler1600,
 * with each placement read through GetLastPlacement right after its GetRobots call. The
 * constructor leaves the glow faders idle. Update starts them once, on the first frame that start
 * is set, and Draw layers the glows over the main image before base.Draw.
 */
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
namespace GameTest.GameObject.Geometries.Robots
{
    class RobotFloorMidB : Geometry
    {
        Fader faderLeft,faderRight;
        Fader faderLeft2,faderRight2;
        Rectangle main, glow, glow2;
        Vector2 glowPosLeft, glowPosRight;
        Vector2 glow2PosLeft, glow2PosRight;
        public RobotFloorMidB(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBMain);
            BoundRectRight = Utlities.Helper.FixRect1600(Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBRight));
            BoundRectLeft = Utlities.Helper.FixRect1600(Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBLeft));
            glow = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBGlowLeft);
            glowPosLeft = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The result is discarded because the right glow reuses the left glow's source
            // rectangle. This lookup is made only so that GetLastPlacement yields the right-side
            // offset.
            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBGlowRight);
            glowPosRight = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2 = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBGlow2Left);
            glow2PosLeft = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBGlow2Right);
            glow2PosRight = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // Tower slots need only a position, so both of these lookups are likewise made for
            // their placements alone.
            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBTowerLeft);
            TowerSlotSideLeft = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBTowerRight);
            TowerSlotSideRight = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            faderLeft = new Fader();
            faderRight = new Fader();
            faderLeft2 = new Fader();
            faderRight2 = new Fader();
            
            #region Add Decoration
            // typeNumber1 is cast to DecorType, and typeNumber2 is passed on as each decoration's
            // own type. Each decoration sits at position plus its placement scaled by Scaler1600.
            switch ((Geometry.DecorType)typeNumber1)
            {
                case Geometry.DecorType.Generator:
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBGeneratorPos1);
                    // Three generators are added: the first two at scale 0.5 and the third at full
                    // scale.
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 0.5f, typeNumber2));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBGeneratorPos2);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 0.5f, typeNumber2));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBGeneratorPos3);
                    decorationList.Add(new GeometryDecorations.Generator(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1f, typeNumber2));
                    break;
                case Geometry.DecorType.SliderA1:
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBSliderA1);
                    // Both the SliderA1 and SliderA2 placements get a RobotSliderA1, so this case
                    // puts two of them on the segment.
                    decorationList.Add(new RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement *Game1.Scaler1600,1f,typeNumber2));
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBSliderA2);
                    decorationList.Add(new RobotSliderA1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1f, typeNumber2));
                    break;
                case Geometry.DecorType.SliderB1:
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBSliderB1);
                    decorationList.Add(new RobotSliderB1(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 1f, typeNumber2));
                    break;
                case Geometry.DecorType.SliderLong:
                    Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.G1MidFloorBSliderLong);
                    decorationList.Add(new RobotLongSlider(position + Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, 0.9f, typeNumber2));
                    break;
                // SliderA2 adds no decoration, and neither does any value not listed.
                case Geometry.DecorType.SliderA2:
                    break;
            }
            #endregion
            // RectsAdd is called once the bound rectangles and decorations above are in place.
            RectsAdd();
            // The start delay grows with the floor number: floor 3 gives 6000, and floor 0 gives
            // none.
            this.timerBeforeStart = GeometryBuilder.floor * 2000;
        }
        public override void Update(float miliseconds)
        {
            // The faders are updated every frame before the start check, so faders started on this
            // frame first advance on the next one.
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);
            faderLeft2.Update(miliseconds);
            faderRight2.Update(miliseconds);
            // startFinish limits this block to a single run, so the faders are not restarted while
            // start stays true.
            if (start && startFinish == false)
            {
                // Each left/right pair gets identical settings, so the two sides pulse in step.
                // The second pair takes 0.0015 instead of 0.0005 as its first argument and 0
                // instead of 1000.
                faderLeft.Start(0.0005f, true, 1000f);
                faderRight.Start(0.0005f, true, 1000f);
                faderLeft2.Start(0.0015f, true, 0f);
                faderRight2.Start(0.0015f, true, 0f);
                startFinish = true;
            }
            base.Update(miliseconds);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips, this.position, main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            // Color.White times the fader's Alpha fades the glow. Both sides draw the same glow
            // rectangle at their own offsets.
            spriteBatch.Draw(Level.levelShips, this.glowPosLeft + this.position, glow, Color.White * faderLeft.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            spriteBatch.Draw(Level.levelShips, this.glowPosRight + this.position, glow, Color.White * faderRight.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            spriteBatch.Draw(Level.levelShips, this.glow2PosLeft + this.position, this.glow2, Color.White * faderLeft2.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            spriteBatch.Draw(Level.levelShips, this.glow2PosRight + this.position, this.glow2, Color.White * faderRight2.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            base.Draw(spriteBatch);
        }
    }
}
