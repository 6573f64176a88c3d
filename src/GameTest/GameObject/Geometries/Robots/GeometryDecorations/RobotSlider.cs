/*
 * Draws a decoration of three sprites from the level sheet: a back piece, a sliding piece and a
 * main frame. The sliding piece moves between two texture placements as a fader's Alpha changes.
 * Update advances the fader by elapsed milliseconds, and Draw turns Alpha into the slider's
 * vertical offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;


namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations {
    class RobotSlider : BasicGeometryDecoration {

        private Rectangle main;
        private Rectangle slider;
        private Rectangle back;
        private Vector2 backPos;
        private Vector2 sliderPos;
        private Fader sliderFader;
        private float sliderDistance;
        private Color sliderColor;

        public RobotSlider(Vector2 position, float scale, int type) : base(position, scale, type) {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSecondary3Main);
            slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSecondary3Slide);
            sliderPos = BasicLevelTexture.GetLastPlacement * this.scale;
            // The result is discarded; the call is made for the GetLastPlacement read on the next
            // line, which gives the slider's end placement.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSecondary3SlideMinPos);
            // Signed travel from the start to the end placement: at scale 1, a start Y of 40 and
            // an end Y of 10 give -30.
            sliderDistance = BasicLevelTexture.GetLastPlacement.Y * this.scale - sliderPos.Y;
            back = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSecondary3Black);
            backPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            sliderFader = new Fader();
            // Only the fader speed differs between types, as Color(255, 255, 255) is the same as
            // Color.White; any other value leaves the fader unstarted and sliderColor at its
            // default.
            switch (type) {
                case 0:
                    sliderFader.Start(0.001f, true, 0, 0, 0, 1f);
                    sliderColor = new Color(255, 255, 255);
                    break;
                case 1:
                    sliderFader.Start(0.0015f, true, 0, 0, 0, 1f);
                    sliderColor = Color.White;
                    break;
                case 2:
                    sliderFader.Start(0.002f, true, 0, 0, 0, 1f);
                    sliderColor = Color.White;
                    break;
            }

        }

        public override void Update(float miliseconds, Vector2 offset) {
            base.Update(miliseconds, offset);
            sliderFader.Update(miliseconds);

        }

        public override void Draw(SpriteBatch spriteBatch) {
            spriteBatch.Draw(Level.levelShips, position + backPos, back, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            // Alpha 0 leaves the slider at sliderPos and Alpha 1 moves it the whole
            // sliderDistance; in the example above, Alpha 0.5 puts it at Y 25.
            spriteBatch.Draw(Level.levelShips, position + new Vector2(sliderPos.X, sliderDistance * sliderFader.Alpha + sliderPos.Y), slider, sliderColor, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }
    }
}
