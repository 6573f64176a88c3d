/*
 * A single-slider form of the same decoration: a back panel, one horizontal slider bar and a main
 * frame, all drawn from Level.levelShips. The constructor loads the A2 rectangles, scales them by
 * this.scale, and picks one color and two fader settings by type. Update advances both faders, and
 * Draw uses one fader's Alpha as the slide offset and the other's as a fade.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations
{
    class RobotSliderA2 : BasicGeometryDecoration
    {
        private Rectangle main, slider, back, backPlace, backPlaceTmp;
        Vector2 Slider1Pos, Slider1Size;
        float slider1Distance;
        Fader slider1Fader = new Fader(), slider1FaderColor = new Fader();
        Color sliderColor1;
        Rectangle tmp;

        public RobotSliderA2(Vector2 position, float scale, int type)
            : base(position, scale, type)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA2Main);
            // The bar reuses the GSliderA1Slider source rectangle; only main, the back placement
            // and the S1 entry come from A2 entries.
            slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA1Slider);
            back = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderAllBack);
            backPlace = Helper.MultiplyRect(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA2Back), this.scale);
            tmp = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA2S1);
            Slider1Pos = BasicLevelTexture.GetLastPlacement * this.scale;
            Slider1Size = new Vector2(tmp.Width / 100f, tmp.Height / 100f) * this.scale;
            // Unlike the two-slider version there is no 1.3 factor here: travel is the S1
            // rectangle's X times scale, so X = 40 at scale 0.5 gives 20.
            slider1Distance = tmp.X * this.scale;
            // A type outside 1 to 4 leaves sliderColor1 at default(Color), which has all channels
            // zero, and starts neither fader.
            switch (type)
            {
                case 1:
                    sliderColor1 = new Color(155, 200, 254);
                    slider1Fader.Start(0.0005f, true, 0f);
                    slider1FaderColor.Start(0.0025f, true, 1000, 500);
                    break;
                case 2:
                    sliderColor1 = Color.Red;
                    slider1Fader.Start(0.00045f, true, 0f);
                    slider1FaderColor.Start(0.0055f, true, 1000, 500);
                    break;
                case 3:
                    sliderColor1 = Color.Red;
                    slider1Fader.Start(0.00045f, true, 0f, 0f, 0.1f, 1f);
                    slider1FaderColor.Start(0.0805f, true, 200, 100);
                    break;
                case 4:
                    sliderColor1 = new Color(46, 134, 254);
                    slider1Fader.Start(0.0005f, true, 0f);
                   
                    slider1FaderColor.Start(0.0085f, true, 300, 100);
                    break;
            }
        }
        public override void Update(float miliseconds, Microsoft.Xna.Framework.Vector2 offset)
        {
            base.Update(miliseconds, offset);
            // A zero or negative travel keeps both faders still.
            if (slider1Distance > 0f)
            {
                slider1Fader.Update(miliseconds);
                slider1FaderColor.Update(miliseconds);
            }

        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Copying backPlace first keeps the stored rectangle relative; only the copy receives
            // the truncated position.
            backPlaceTmp = backPlace;
            backPlaceTmp.X += (int)position.X;
            backPlaceTmp.Y += (int)position.Y;
            spriteBatch.Draw(Level.levelShips, backPlaceTmp, back, Color.White);
            // Slider1Size scales the bar per axis, and multiplying the color by the fade Alpha
            // scales every channel, alpha included.
            spriteBatch.Draw(Level.levelShips, position + new Vector2(Slider1Pos.X + slider1Distance * slider1Fader.Alpha, Slider1Pos.Y), slider, sliderColor1 * slider1FaderColor.Alpha, 0f, Vector2.Zero, Slider1Size, SpriteEffects.None, 0f);
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            base.Draw(spriteBatch);
        }
    }
}
