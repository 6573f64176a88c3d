/*
 * Draws an animated slider decoration from the level's robot sprite sheet: a back plate, up to
 * five bars, a main frame and two pulsing glows. The constructor reads each sprite rectangle and
 * its placement and multiplies them by scale. It then uses type to pick the bar colors and start
 * the faders. Update advances those faders each frame, and Draw turns their Alpha values into bar
 * offsets, lengths and tints. Draw only reads the faders' current state, so the bars move only
 * while Update keeps running.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Geometries;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject;

namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations
{
    class RobotLongSlider : BasicGeometryDecoration
    {
        /// <summary>
        /// Source rectangles on Core.Level.levelShips for the frame, the bar sprite shared by all
        /// five bars, and the back plate; backPlace is different, already scaled and used as the
        /// back plate's destination relative to position.
        /// </summary>
        Rectangle main;
        Rectangle slider;
        Rectangle back;
        Rectangle backPlace;
        /// <summary>
        /// Scratch copy rebuilt in every Draw so that backPlace keeps its unshifted values from
        /// frame to frame.
        /// </summary>
        Rectangle backPlaceTmp;

        Rectangle Glow1;
        Rectangle Glow2;

        /// <summary>
        /// Glow and bar offsets from position, already multiplied by scale in the constructor.
        /// </summary>
        Vector2 Glow1Pos;
        Vector2 Glow2Pos;

        Vector2 Slider1Pos;
        Vector2 Slider2Pos;
        Vector2 Slider3Pos;
        Vector2 Slider4Pos;
        Vector2 Slider5Pos;

        /// <summary>
        /// Per-axis draw scales for bars 1, 4 and 5; bars 2 and 3 are drawn with plain scale.
        /// </summary>
        Vector2 Slider1Size;
        Vector2 Slider4Size;
        Vector2 Slider5Size;

        /// <summary>
        /// Position faders: Draw multiplies each bar's distance by the matching fader's Alpha to
        /// get its offset, or for bar 5 its length.
        /// </summary>
        Fader slider1Fader = new Fader();
        Fader slider2Fader = new Fader();
        Fader slider3Fader = new Fader();
        Fader slider4Fader = new Fader();
        Fader slider5Fader = new Fader();

        Fader Glow1Fader = new Fader();
        Fader Glow2Fader = new Fader();

        /// <summary>
        /// Travel length of each bar in scaled units; a value of zero or less stops Update from
        /// advancing both faders of that bar.
        /// </summary>
        float slider1Distance;
        float slider2Distance;
        float slider3Distance;
        float slider4Distance;
        float slider5Distance;

        Color sliderColor1;
        Color sliderColor2;
        Color sliderColor3;
        Color sliderColor4;
        Color sliderColor5;

        Color glowColor1;
        Color glowColor2;

        /// <summary>
        /// Color faders whose Alpha multiplies each bar's tint in Draw.
        /// </summary>
        Fader slider1FaderColor = new Fader();
        Fader slider2FaderColor = new Fader();
        Fader slider3FaderColor = new Fader();
        Fader slider4FaderColor = new Fader();
        Fader slider5FaderColor = new Fader();
        

        /// <summary>
        /// Each GetRobots lookup is followed at once by the GetLastPlacement read that belongs to
        /// it, so keep every lookup and its placement read together and in this order. Scaling
        /// happens here once, so Draw only has to add position.
        /// </summary>
        public RobotLongSlider(Vector2 position, float scale, int type)
            : base(position, scale, type)
        {
            Rectangle tmp;
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderLongMain);
            slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderAllSlider);

            back = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderAllBack);
            backPlace = Helper.MultiplyRect(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderLongBack), this.scale);

            Glow1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderLongGlow1);
            Glow1Pos = BasicLevelTexture.GetLastPlacement * this.scale;

            Glow2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderLongGlow2);
            Glow2Pos = BasicLevelTexture.GetLastPlacement * this.scale;

            tmp = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderLongS1);
            Slider1Pos = BasicLevelTexture.GetLastPlacement * this.scale;
            // Width and height divided by 100 become bar 1's draw scale; for example, a 300 by 100
            // rectangle at scale 0.5 gives (1.5, 0.5).
            Slider1Size = new Vector2(tmp.Width / 100f, tmp.Height / 100f) * this.scale;
            // The rectangle's Y is reused as the travel distance; for example, Y of 40 at scale
            // 0.5 gives 20.
            slider1Distance = tmp.Y * this.scale;

            tmp = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderLongS2);
            Slider2Pos = BasicLevelTexture.GetLastPlacement * this.scale;
            slider2Distance = tmp.Y * this.scale;

            tmp = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderLongS3);
            Slider3Pos = BasicLevelTexture.GetLastPlacement * this.scale;
            slider3Distance = tmp.Y * this.scale;
            // Bar 3 starts lowered by its distance, and Draw subtracts distance times Alpha. With
            // a distance of 20, an Alpha of 1 puts the bar back at its placement Y, and an Alpha
            // of 0 leaves it 20 lower.
            Slider3Pos.Y += slider3Distance;

            tmp = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSliderLongS4);
            // Bar 4 is drawn turned 90 degrees and travels along X by the rectangle's X times
            // scale; the fixed offset is scaled like every other value.
            Slider4Pos = BasicLevelTexture.GetLastPlacement * this.scale - new Vector2(28, 300) * this.scale;
            slider4Distance = tmp.X * this.scale;

            Slider4Size = new Vector2(8.2f, 1) * this.scale;

            // Bar 5 starts from bar 3's shifted position; its distance is a length factor for
            // Draw, not an offset.
            Slider5Pos = Slider3Pos;
            slider5Distance = 14 * this.scale;
            Slider5Size = new Vector2(2.75f, 1) * this.scale;
           


            glowColor1 = Color.White;
            // The glow faders start whatever type is, so the glows pulse even when type matches no
            // case below.
            Glow1Fader.Start(0.0025f, true, 300);

            glowColor2 = Color.White;
            Glow2Fader.Start(0.0035f, true, 500);

            Color tmpColor2;
            // type picks the colors and fader speeds. A type outside 1 to 4 starts no bar faders
            // and leaves every slider color at default(Color), whose channels are all zero.
            switch (type)
            {
                
                case 1:
                    sliderColor1 = new Color(46, 134, 254);
                    sliderColor2 = Color.White;
                    sliderColor3 = Color.White;
                    sliderColor4 = Color.White;

                    slider1Fader.Start(0.0002f, true, 0);
                    slider2Fader.Start(0.00025f, true, 0);
                    slider3Fader.Start(0.00035f, true, 0);
                    slider4Fader.Start(0.00055f, true, 0);

                    slider1FaderColor.Start(0.0025f, true, 1000, 500);
                    slider2FaderColor.Start(0.0025f, true, 1000, 2500);
                    slider3FaderColor.Start(0.0035f, true, 1000, 1500);
                    slider4FaderColor.Start(0.0035f, true, 1000, 1000);
                    // Type 1 gives bar 5 no color and no fader start. Its zero distance keeps
                    // Update from advancing bar 5's faders and makes Draw scale the bar's height
                    // to zero.
                    slider5Distance = 0;
                    break;
                case 2:
                    sliderColor1 = Color.Black;
                    sliderColor2 = Color.Red;
                    sliderColor3 = Color.Red;
                    sliderColor4 = Color.Red;

                    sliderColor5 = Color.Red * 0.35f;
                    slider1Fader.Start(0.00025f, true, 0, 0f, 0.1f, 0.75f);
                    slider2Fader.Start(0.0003f, true, 0);
                    slider3Fader.Start(0.0004f, true, 0);
                    slider4Fader.Start(0.0006f, true, 0);
                    slider5Fader.Start(0.005f, true, 250, 2000);

                    slider1FaderColor.Start(0.0025f, true, 1000, 500);
                    slider2FaderColor.Start(0.0025f, true, 1000, 2500);
                    slider3FaderColor.Start(0.0035f, true, 1000, 1500);
                    slider4FaderColor.Start(0.0035f, true, 1000, 1000);
                    slider5FaderColor.Start(0.02f, true, 500, 3000, 0f, 1f);
                    glowColor2 = glowColor1 = Color.Red;
                    break;
                case 3:
                    sliderColor1 = Color.Black;
                    sliderColor2 = Color.Red;
                    sliderColor3 = Color.Red;
                    sliderColor4 = Color.Red;

                    sliderColor5 = Color.Red * 1f;
                    slider1Fader.Start(0.00025f, true, 0);
                    slider2Fader.Start(0.0003f, true, 0);
                    slider3Fader.Start(0.0004f, true, 0);
                    slider4Fader.Start(0.001f, true, 0);
                    slider5Fader.Start(0.001f, true, 250, 2000);
                    // Zeroing these distances holds bars 1 to 3 at their placements. Their faders,
                    // including the color faders started below, are then never updated, so their
                    // Alpha stays at the value Start leaves.
                    slider1Distance = 0;
                    slider2Distance = 0;
                    slider3Distance = 0;

                    slider1FaderColor.Start(0.0025f, true, 1000, 500);
                    slider2FaderColor.Start(0.0025f, true, 1000, 2500);
                    slider3FaderColor.Start(0.0035f, true, 1000, 1500);
                    slider4FaderColor.Start(0.0035f, true, 1000, 1000);
                    slider5FaderColor.Start(0.001f, true, 1500, 500, 0f, 1f);
                    glowColor2 = glowColor1 = Color.Red;
                    break;
                case 4:
                    sliderColor1 = new Color(46, 134, 255);
               
                    tmpColor2 = new Color(16, 134, 255);
                    sliderColor2 = tmpColor2;

                    tmpColor2 = new Color(26, 134, 255);
                    sliderColor3 = tmpColor2;
                   
                    tmpColor2 = new Color(126, 134, 255);
                    sliderColor4 = tmpColor2;

                    tmpColor2 = new Color(86, 134, 255);
                    sliderColor5 = tmpColor2;
                    slider1Fader.Start(0.00015f, true, 0);
                    slider2Fader.Start(0.00015f, true, 0);
                    slider3Fader.Start(0.0002f, true, 0);
                    slider4Fader.Start(0.0005f, true, 0);
                    slider5Fader.Start(0.0005f, true, 250, 2000);

                    slider1FaderColor.Start(0.0025f, true, 1000, 500);
                    slider2FaderColor.Start(0.0025f, true, 1000, 2500);
                    slider3FaderColor.Start(0.0035f, true, 1000, 1500);
                    slider4FaderColor.Start(0.0035f, true, 1000, 1000);
                    slider5FaderColor.Start(0.001f, true, 1500, 500, 0f, 1f);
                    break;

            }

        }

        /// <summary>
        /// Advances a bar's position and color faders only while its distance is above zero; the
        /// two glow faders always advance.
        /// </summary>
        public override void Update(float miliseconds, Vector2 offset)
        {
            base.Update(miliseconds, offset);
            if (slider1Distance > 0)
            {
                slider1Fader.Update(miliseconds);
                slider1FaderColor.Update(miliseconds);
            }
            if (slider2Distance > 0)
            {
                slider2Fader.Update(miliseconds);
                slider2FaderColor.Update(miliseconds);
            }
            if (slider3Distance > 0)
            {
                slider3Fader.Update(miliseconds);
                slider3FaderColor.Update(miliseconds);
            }
            if (slider4Distance > 0)
            {
                slider4Fader.Update(miliseconds);
                slider4FaderColor.Update(miliseconds);
            }
            if (slider5Distance > 0)
            {
                slider5Fader.Update(miliseconds);
                slider5FaderColor.Update(miliseconds);
            }
            Glow1Fader.Update(miliseconds);
            Glow2Fader.Update(miliseconds);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Rectangle fields are integers, so position is truncated when the back plate's
            // destination is shifted; copying first keeps backPlace unshifted.
            backPlaceTmp = backPlace;
            backPlaceTmp.X += (int)position.X;
            backPlaceTmp.Y += (int)position.Y;
            // Drawn first so that the bars, the frame and the glows all layer over it.
            spriteBatch.Draw(Core.Level.levelShips, backPlaceTmp, back, Color.White);
            // Bars 1 and 2 move down by distance times Alpha; bar 1 uses its own per-axis scale,
            // while bar 2 uses scale.
            spriteBatch.Draw(Core.Level.levelShips, position + new Vector2(Slider1Pos.X, slider1Distance * slider1Fader.Alpha + Slider1Pos.Y), slider, sliderColor1 * slider1FaderColor.Alpha, 0, Vector2.Zero, Slider1Size, SpriteEffects.None, 0);
            spriteBatch.Draw(Core.Level.levelShips, position + new Vector2(Slider2Pos.X, slider2Distance * slider2Fader.Alpha + Slider2Pos.Y), slider, sliderColor2 * slider2FaderColor.Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(Core.Level.levelShips, position + new Vector2(Slider3Pos.X, -slider3Distance * slider3Fader.Alpha + Slider3Pos.Y), slider, sliderColor3 * slider3FaderColor.Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);

            // Bar 4 is rotated a quarter turn and slides along X instead of Y.
            spriteBatch.Draw(Core.Level.levelShips, position + new Vector2(Slider4Pos.X + slider4Distance * slider4Fader.Alpha, Slider4Pos.Y), slider, sliderColor4 * slider4FaderColor.Alpha, (float)Helper.DegreeToRadians(90), Vector2.Zero, Slider4Size, SpriteEffects.None, 0);
            // Bar 5 takes its X from Slider5Pos but its Y from Slider4Pos. Its length is
            // Slider5Size.Y times Alpha times distance, so with type 1's zero distance it has no
            // height.
            spriteBatch.Draw(Core.Level.levelShips, position + new Vector2(Slider5Pos.X, Slider4Pos.Y), slider, sliderColor5 * slider5FaderColor.Alpha, 0, Vector2.Zero, new Vector2(Slider5Size.X, Slider5Size.Y * slider5Fader.Alpha * slider5Distance), SpriteEffects.None, 0);

            // The frame is drawn after the bars so that it layers over them, and the glows are
            // drawn over the frame.
            spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(Core.Level.levelShips, position + Glow1Pos, Glow1, glowColor1 * Glow1Fader.Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(Core.Level.levelShips, position + Glow2Pos, Glow2, glowColor2 * Glow2Fader.Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);

            base.Draw(spriteBatch);

        }
    }
}
