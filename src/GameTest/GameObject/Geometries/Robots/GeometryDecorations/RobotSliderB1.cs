/*
 * Draws a pulsing decoration under a main frame, in which one bar texture is stacked twice at the
 * same spot. Each copy grows and shrinks around a shared origin while it fades. The constructor
 * loads the B1 rectangles, placement and origin, then picks two colors and four fader settings by
 * type. Update advances all four faders together, and Draw turns the size faders' Alpha into a
 * draw scale and the color faders' Alpha into a fade.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations
{
    class RobotSliderB1 : BasicGeometryDecoration
    {
        private Rectangle main, slider, back, backPlace, backPlaceTmp;
        Vector2 Slider1Pos, Slider1Size;
        float slider1Distance;
        Fader slider1Fader = new Fader(), slider1FaderColor = new Fader(), slider2Fader = new Fader(), slider2FaderColor = new Fader();
        Color sliderColor1, sliderColor2;
        Rectangle tmp;
        /// <summary>
        /// This is the pivot for both bar copies. It is read through GetLastOrigin right after the
        /// GSliderB1S1 lookup, so it belongs to that entry.
        /// </summary>
        private Vector2 origin;
        public RobotSliderB1(Vector2 position, float scale, int type)
            : base(position, scale, type)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderB1Main);
            slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderB1S1);
            back = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderAllBack);
            backPlace = Helper.MultiplyRect(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderB1Back), this.scale);
            tmp = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderB1S1);
            Slider1Pos = BasicLevelTexture.GetLastPlacement * this.scale;
            origin = BasicLevelTexture.GetLastOrigin;
            Slider1Size = new Vector2(tmp.Width / 100f, tmp.Height / 100f) * this.scale;
            // Here the distance serves only as the gate in Update, so an S1 rectangle at X = 0
            // leaves all four faders still.
            slider1Distance = tmp.X * this.scale;
            // Type 4 gives both copies the same blue, so they differ only in timing. A type
            // outside 1 to 4 leaves both colors at default(Color), with all channels zero, and
            // starts no fader.
            switch (type)
            {
                case 1:
                    sliderColor1 = new Color(155, 200, 254);
                    sliderColor2 = new Color(55, 134, 254);
                    slider1Fader.Start(0.0003f, true, 0f);
                    slider1FaderColor.Start(0.00725f, true, 1000f,100,0.25f,1f);
                    slider2Fader.Start(0.0002f, true, 0f);
                    slider2FaderColor.Start(0.00525f, true, 2000f,50,0.25f,1f);
                    break;
                case 2:
                    sliderColor1 = Color.Red;
                    sliderColor2 = Color.Black;
                    slider1Fader.Start(0.0003f, true, 0f);
                    slider1FaderColor.Start(0.00725f, true, 1000, 100,0.55f,1f);
                    slider2Fader.Start(0.0002f, true, 0f);
                    slider2FaderColor.Start(0.00525f, true, 900, 50,0.55f,1f);
                    break;
                case 3:
                    sliderColor1 = Color.Red;
                    sliderColor2 = Color.Black;
                    slider1Fader.Start(0.0006f, true, 0f);
                    slider1FaderColor.Start(0.00925f, true, 1000f, 100,0.25f,1f);
                    slider2Fader.Start(0.0005f, true, 0f);
                    slider2FaderColor.Start(0.00425f, true, 900, 50,0.25f,1f);
                    break;
                case 4:
                    sliderColor1 = sliderColor2 = new Color(46, 134, 254);
                    slider1Fader.Start(0.0003f, true, 0f);
                    slider1FaderColor.Start(0.00725f, true, 1000, 100,0.55f,1f);
                    slider2Fader.Start(0.0002f, true, 0f);
                    slider2FaderColor.Start(0.00525f, true, 900, 50,0.55f,1f);
                    break;
            }
        }
        public override void Update(float miliseconds, Microsoft.Xna.Framework.Vector2 offset)
        {
            base.Update(miliseconds, offset);
            if (slider1Distance > 0f)
            {
                slider1Fader.Update(miliseconds);
                slider1FaderColor.Update(miliseconds);
                slider2Fader.Update(miliseconds);
                slider2FaderColor.Update(miliseconds);
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            backPlaceTmp = backPlace;
            backPlaceTmp.X += (int)position.X;
            backPlaceTmp.Y += (int)position.Y;
            spriteBatch.Draw(Level.levelShips, backPlaceTmp, back, Color.White);
            // The scale argument is the fader's Alpha doubled: an Alpha of 0.5 draws the copy at
            // source size and 1 at twice that, grown about origin. This.scale plays no part in it.
            spriteBatch.Draw(Level.levelShips, position + new Vector2(Slider1Pos.X, Slider1Pos.Y), slider, sliderColor1*slider1FaderColor.Alpha, 0f, origin, slider1Fader.Alpha*2f, SpriteEffects.None, 0f);
            // The second copy shares position and origin but follows its own faders. With equal
            // layer depth it is drawn over the first where they overlap in call-order drawing.
            spriteBatch.Draw(Level.levelShips, position + new Vector2(Slider1Pos.X, Slider1Pos.Y), slider, sliderColor2 * slider2FaderColor.Alpha, 0f, origin, slider2Fader.Alpha*2f, SpriteEffects.None, 0f);
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            base.Draw(spriteBatch);
        }
    }
}
