/*
 * Draws an animated slider decoration from the Level.levelShips sheet: a back panel, two slider
 * bars, and a main frame on top. The constructor reads source rectangles and placements from
 * BasicLevelTexture, scales them by this.scale, and picks colors and fader settings by type.
 * Update advances the faders each frame, and Draw turns their Alpha values into slide offsets and
 * a fade. Each placement is read through GetLastPlacement right after its matching GetRobots call,
 * so those pairs must keep their order.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.Utlities;
namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations
{
    class RobotSliderA1 : BasicGeometryDecoration
    {
        /// <summary>
        /// backPlaceTmp is rebuilt from backPlace on every Draw, so the stored rectangle never
        /// accumulates the position offset.
        /// </summary>
        private Rectangle main, slider,back,backPlace,backPlaceTmp;
        Vector2 Slider1Pos, Slider2Pos, Slider1Size, Slider2Size;
        float slider1Distance, slider2Distance;
        Fader slider1Fader = new Fader(), slider2Fader = new Fader(), 
            slider1FaderColor = new Fader(), slider2FaderColor = new Fader();
        Color sliderColor1, sliderColor2;
        Rectangle tmp;
        public RobotSliderA1(Vector2 position, float scale, int type)
            : base(position, scale, type)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA1Main);
            slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA1Slider);
            back = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderAllBack);
            backPlace = Helper.MultiplyRect(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA1Back), this.scale );

            tmp = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA1S1);
            Slider1Pos = BasicLevelTexture.GetLastPlacement * this.scale;
            // Sizes are divided by 100, so a 200 by 50 source gives (2, 0.5) times this.scale as a
            // per-axis draw scale.
            Slider1Size = new Vector2(tmp.Width / 100f, tmp.Height / 100f) * this.scale;
            // The first slider travels 1.3 times the S1 rectangle's X, so X = 40 at scale 1 gives
            // 52 pixels. The second slider's travel below takes the S2 rectangle's Y instead.
            slider1Distance = tmp.X * this.scale * 1.3f;
            tmp = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderA1S2);
            Slider2Pos = BasicLevelTexture.GetLastPlacement * this.scale;
            Slider2Size = new Vector2(tmp.Width / 100f, tmp.Height / 100f) * this.scale;
            slider2Distance = tmp.Y * this.scale;
            // Any type outside 1 to 4 leaves both colors at default(Color), with all channels
            // zero, and starts no fader.
            switch (type)
            {
                case 1: 
                    sliderColor1 = new Color(46, 134, 254);
                    sliderColor2 = new Color(135, 164, 254);
                    slider1Fader.Start(0.0004f, true, 0f, 0f, 0.1f, 0.75f);
                    slider2Fader.Start(0.00045f, true, 0f);
                    slider1FaderColor.Start(0.0025f, true, 1000, 500);
                    slider2FaderColor.Start(0.0025f, true, 1000, 2500);
                    break;
                case 2: 
                    sliderColor1 = Color.Black;
                    sliderColor2 = Color.Red;
                    slider1Fader.Start(0.00045f, true, 0f, 0f, 0.1f, 0.75f);
                    slider2Fader.Start(0.0006f, true, 0f);
                    slider1FaderColor.Start(0.0025f, true, 1000, 500);
                    slider2FaderColor.Start(0.0025f, true, 1000, 2500);
                    break;
                case 3:
                    sliderColor1 = Color.Black;
                    sliderColor2 = Color.Red;
                    slider1Fader.Start(0.00045f, true, 0f, 0f, 0.1f, 0.75f);
                    slider2Fader.Start(0.0006f, true, 0f);
                    slider1FaderColor.Start(0.0085f, true, 300, 100);
                    slider2FaderColor.Start(0.0085f, true, 300, 100);
                    break;
                case 4:
                    sliderColor1 = new Color(46, 134, 254);
                    sliderColor2 = new Color(135, 164, 254);
                    slider1Fader.Start(0.0005f, true, 0f, 0f, 0.1f, 0.75f);
                    slider2Fader.Start(0.00065f, true, 0f);
                    slider1FaderColor.Start(0.0085f, true, 300, 100);
                    slider2FaderColor.Start(0.0085f, true, 300, 100);
                    break;
            }
        }
        public override void Update(float miliseconds, Microsoft.Xna.Framework.Vector2 offset)
        {
            base.Update(miliseconds, offset);
            // A slider's faders advance only when its travel is positive, so a zero S1 or S2
            // offset freezes that slider.
            if(slider1Distance > 0f)
            {
                slider1Fader.Update(miliseconds);
                slider1FaderColor.Update(miliseconds);
            }
            if (slider2Distance > 0f)
            {
                slider2Fader.Update(miliseconds);
                slider2FaderColor.Update(miliseconds);
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            backPlaceTmp = backPlace;
            // Position is truncated to whole pixels, so (100.7, 50.2) shifts the back by (100,
            // 50).
            backPlaceTmp.X += (int)position.X;
            backPlaceTmp.Y += (int)position.Y;
            spriteBatch.Draw(Level.levelShips, backPlaceTmp, back, Color.White);
            spriteBatch.Draw(Level.levelShips, position + new Vector2(Slider1Pos.X  + slider1Distance * slider1Fader.Alpha,Slider1Pos.Y), slider, sliderColor1, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            // This slider is rotated 90 degrees, scaled per axis by Slider2Size, and moves down by
            // slider2Distance times its fader's Alpha. Color * float scales all four channels, so
            // the color fader fades it.
            spriteBatch.Draw(Level.levelShips, position + new Vector2(Slider2Pos.X,Slider2Pos.Y + slider2Distance * slider2Fader.Alpha), slider, sliderColor2 * slider2FaderColor.Alpha, (float)Utlities.Helper.DegreeToRadians(90), Vector2.Zero, Slider2Size, SpriteEffects.None, 0f);    
            // Every call uses layer depth 0, so call-order drawing puts the main frame over the
            // back and both sliders.
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            base.Draw(spriteBatch);
        }
    }
}
