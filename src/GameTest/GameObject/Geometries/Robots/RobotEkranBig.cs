/*
 * Draws an animated screen from one sprite sheet: a black backing, up to four text slots, a grid
 * of flickering noise tiles, a frame, one or two sliding bars and an overlay. Every piece is
 * placed relative to position and scaled by Game1.Scaler1600. The constructor picks text and
 * timing from typeNumber1 and creates every Fader, registering each in one list so that Update can
 * advance them together. Update re-rolls the noise tile sources on a timer. Once a random start
 * delay has run out, it restarts the slider cycle and fires a noise burst whenever swaper leaves
 * its wait states. Draw only reads the fader alphas to blend text, noise and bars, and changes no
 * fader.
 */
namespace GameTest.GameObject.Geometries.Robots
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using GameTest.Core;
    using GameTest.GameObject.Interface;
    using GameTest.Utlities;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    #endregion

    /// <summary>
    /// The robot ekran big.
    /// </summary>
    internal class RobotEkranBig : Geometry
    {
        /// <summary>
        /// The main.
        /// </summary>
        private Rectangle main;

        /// <summary>
        /// The setka.
        /// </summary>
        private Rectangle setka;

        /// <summary>
        /// The setka pos.
        /// </summary>
        private Vector2 setkaPos;

        /// <summary>
        /// The slider.
        /// </summary>
        private Rectangle slider;

        /// <summary>
        /// The slider pos.
        /// </summary>
        private Vector2 sliderPos;

        /// <summary>
        /// The distance.
        /// </summary>
        private Vector2 distance;

        /// <summary>
        /// The faders.
        /// </summary>
        private List<Fader> faders;

        /// <summary>
        /// The slider fader.
        /// </summary>
        private Fader sliderFader;

        /// <summary>
        /// The white.
        /// </summary>
        private Rectangle white;

        /// <summary>
        /// The r size x.
        /// </summary>
        private int rSizeX = 20;
        /// <summary>
        /// The r size y.
        /// </summary>
        private int rSizeY = 21;

        /// <summary>
        /// The r 2 size x.
        /// </summary>
        private int r2SizeX = 20;
        /// <summary>
        /// The r 2 size y.
        /// </summary>
        private int r2SizeY = 10;

        /// <summary>
        /// The rects.
        /// </summary>
        private List<Rectangle> rects;

        /// <summary>
        /// The noise.
        /// </summary>
        private Fader noise;

        /// <summary>
        /// The miganie.
        /// </summary>
        private Fader miganie;

        /// <summary>
        /// The zerro.
        /// </summary>
        private bool zerro = false;

        /// <summary>
        /// The text.
        /// </summary>
        private string[] text;

        /// <summary>
        /// The swap.
        /// </summary>
        private bool swap = false;

        /// <summary>
        /// The pos t.
        /// </summary>
        private Vector2[] posT;

        /// <summary>
        /// The scale t.
        /// </summary>
        private float[] scaleT;

        /// <summary>
        /// The color t.
        /// </summary>
        private Color[] colorT;

        /// <summary>
        /// The sprite fonts.
        /// </summary>
        private SpriteFont[] spriteFonts;

        /// <summary>
        /// The text fader.
        /// </summary>
        private Fader[] textFader;
        
        /// <summary>
        /// The swaper.
        /// </summary>
        private Fader swaper;

        /// <summary>
        /// The double slider scaler.
        /// </summary>
        private float doubleSliderScaler;

        /// <summary>
        /// The double slider.
        /// </summary>
        private bool doubleSlider;

        /// <summary>
        /// The slider c 1.
        /// </summary>
        private Fader sliderC1;

        /// <summary>
        /// The fon color.
        /// </summary>
        private Color fonColor;

        /// <summary>
        /// The delay time.
        /// </summary>
        private float delayTime;

        /// <summary>
        /// The updaterects.
        /// </summary>
        private float updaterects = 0;

        /// <summary>
        /// The wait.
        /// </summary>
        private float wait = Helper.Rand(0f, 1300f);

        /// <summary>
        /// The wait f.
        /// </summary>
        private float waitF = Helper.Rand(2000, 10000f);

        /// <summary>
        /// The ani.
        /// </summary>
        private bool ani = false;

        /// <summary>
        /// The addscaler.
        /// </summary>
        private Vector2 addscaler;

        /// <summary>
        /// The noise color.
        /// </summary>
        private Color noiseColor;

        /// <summary>
        /// Initializes a new instance of the <see cref="RobotEkranBig"/> class. 
        /// </summary>
        /// <param name="position">
        /// Position
        /// </param>
        /// <param name="speed">
        /// Speed
        /// </param>
        /// <param name="number">
        /// Number
        /// </param>
        /// <param name="typeNumber1">
        /// Type Number 1
        /// </param>
        /// <param name="typeNumber2">
        /// Type Number 2
        /// </param>
        public RobotEkranBig(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            // Every Fader created below is added to this list, and Update advances only the faders
            // in it, so a fader left out would never change its Alpha. Nine are added:
            // sliderFader, sliderC1, miganie, noise, swaper and the four text faders.
            this.faders = new List<Fader>(10);
            this.rects = new List<Rectangle>(68);

            int i = 0;

            // Fills 72 noise source rectangles (54 + 18), all at the 20 by 21 size from
            // GetNoiseRect. The last 18 switch to the 20 by 10 size of GetNoiseRect2 only on the
            // first refresh in Update. Draw reads entries 0 to 24, so these must exist before the
            // first Draw.
            for (; i < 54 + 18; i++)
            {
                this.rects.Add(new Rectangle());
                this.rects[i] = this.GetNoiseRect();
            }

            // A 4 by 4 source patch that Draw stretches 25 by 33 and tints with fonColor, so the
            // backing covers 100 by 132 units before Game1.Scaler1600.
            this.white = new Rectangle(503, 67, 4, 4);

            this.main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ekranBigMain);
            this.BoundRectLeft = new Rectangle(1, 1, 0, 0);

            // Each GetLastPlacement read is taken right after the GetRobots call for the same
            // sprite. Keep each pair together, since the read takes no argument tying it to that
            // sprite.
            this.setka = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ekranBigSetka);
            this.setkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            this.slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ekranBigSlider);
            this.sliderPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            midleRect = false;
            rightRect = false;

            // Its Alpha drives the bar offset in Draw; Update restarts it on any frame where Alpha
            // equals 1 exactly.
            this.sliderFader = new Fader();
            this.faders.Add(this.sliderFader);
            this.sliderFader.Start(0.0015f);

            // Full bar travel: Draw moves the bar down by distance * sliderFader.Alpha, up to 100
            // units before Game1.Scaler1600.
            this.distance = new Vector2(0f, 100f) * Game1.Scaler1600;

            // sliderC1 Alpha is the bar opacity. Update restarts it with different arguments on
            // every later cycle.
            this.sliderC1 = new Fader();
            this.sliderC1.Start(0.005f, false, 600, 0, 0f, 0.1f);
            this.faders.Add(this.sliderC1);

            // miganie Alpha multiplies the text only while noise Alpha is at least 0.1, so its
            // flicker shows only during noise.
            this.miganie = new Fader();
            this.miganie.Start(0.05f, true, 50f, 50f, 0.25f, 0.75f);
            this.faders.Add(this.miganie);

            // noise is not started here. It starts at the end of the constructor when swap is
            // false, or from Update after the delay when swap is true.
            this.noise = new Fader();
            this.faders.Add(this.noise);

            // Random start delay, counted down by the miliseconds passed to Update. Until it drops
            // below zero, Update skips the noise bursts and the slider restart, though every fader
            // still advances.
            this.delayTime = Helper.Rand(0, 3000);

            this.RectsAdd();

            // Per instance, decides whether Draw adds the second bar.
            this.doubleSlider = Helper.TrueOrFalse();
            this.doubleSliderScaler = Helper.Rand(0.5f, 1f);
            
            this.fonColor = Color.Black;

            this.text = new string[4];
            this.posT = new Vector2[4];
            this.scaleT = new float[4];
            this.colorT = new Color[4];

            this.textFader = new Fader[4];
            this.spriteFonts = new SpriteFont[4];

            this.swaper = new Fader();
            this.faders.Add(this.swaper);

            // Defaults for all four slots: empty text, which Draw skips, white colour, the
            // xScale27 font and one fader each. The switch below overwrites only what each type
            // uses.
            for (i = 0; i < this.text.Length; i++)
            {
                this.text[i] = "";
                this.posT[i] = Vector2.Zero;
                this.scaleT[i] = 0f;
                this.colorT[i] = Color.White;
                this.spriteFonts[i] = Game1.xScale27;

                this.textFader[i] = new Fader();
                this.faders.Add(this.textFader[i]);
            }

            // For text types, the cases below overwrite wait before it becomes swaper's timing;
            // otherwise wait and waitF feed the noise start.
            this.wait = Helper.Rand(0, 1300f);
            this.waitF = Helper.Rand(2000, 10000f);

            // typeNumber1 selects the content. 0 and any unlisted value set zerro and leave every
            // slot empty. 1, 41, 42 and 43 fill slots 0 and 2, leave slots 1 and 3 empty, and set
            // swap so the two filled slots crossfade.
            switch (typeNumber1)
            {
                case 0:
                default:
                    this.zerro = true;
                    break;
                case 1:
                #region Data

                    this.text[0] = "H.M.A";
                    // Draw adds posT to position without scaling it again, so each offset is
                    // multiplied by Game1.Scaler1600 here; scaleT likewise already includes it.
                    this.posT[0] = new Vector2(20f, 15f) * Game1.Scaler1600;
                    this.colorT[0] = new Color(255, 200, 200);
                    this.scaleT[0] = 0.65f * Game1.Scaler1600;
                    this.textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    // Alpha and waitPause are assigned after Start, so these values override
                    // whatever Start set.
                    this.textFader[0].Alpha = 0.55f;
                    this.textFader[0].waitPause = 0f;
                    this.spriteFonts[0] = Game1.xScale27;

                    this.text[1] = "";
                    this.posT[1] = new Vector2(80f, 50f) * Game1.Scaler1600;
                    this.colorT[1] = new Color(255, 255, 200);
                    this.scaleT[1] = 0.95f * Game1.Scaler1600;
                    this.textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    this.textFader[1].Alpha = 0.35f;
                    this.textFader[1].waitPause = 0f;
                    this.spriteFonts[1] = Game1.xScale21;

                    this.text[2] = "GiLiPoPt";
                    this.posT[2] = new Vector2(30f, 24f) * Game1.Scaler1600;
                    this.colorT[2] = new Color(50, 143, 255);
                    this.scaleT[2] = 0.65f * Game1.Scaler1600;
                    this.textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    this.textFader[2].Alpha = 0.55f;
                    this.textFader[2].waitPause = 0f;
                    this.spriteFonts[2] = Game1.xScale27;

                    this.text[3] = "";
                    this.posT[3] = new Vector2(40f, 30f) * Game1.Scaler1600;
                    this.colorT[3] = new Color(100, 143, 255);
                    this.scaleT[3] = 1f * Game1.Scaler1600;
                    this.textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    this.textFader[3].Alpha = 0.55f;
                    this.textFader[3].waitPause = 0f;
                    this.spriteFonts[3] = Game1.xScale21;

                    // With swap set, Draw crossfades slot 0 against slot 2 through swaper Alpha.
                    // Here wait becomes swaper's timing, drawn from 2500 to 3000.
                    this.swap = true;
                    this.wait = Helper.Rand(2500, 3000f);
                    break;

                #endregion
                // Same layout as case 1 but with a fixed wait of 250 and its own offsets and
                // colours; the \n splits each text across two lines.
                case 43:
                #region Data

                    this.text[0] = "   金鹰 \n" + " 号 ";
                    this.posT[0] = new Vector2(25f, 44f) * Game1.Scaler1600;
                    this.colorT[0] = new Color(255, 100, 100);
                    this.scaleT[0] = 0.65f * Game1.Scaler1600;
                    this.textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    this.textFader[0].Alpha = 0.55f;
                    this.textFader[0].waitPause = 0f;
                    this.spriteFonts[0] = Game1.xScale27;

                    this.text[1] = "";
                    this.posT[1] = new Vector2(80f, 50f) * Game1.Scaler1600;
                    this.colorT[1] = new Color(255, 255, 200);
                    this.scaleT[1] = 0.75f * Game1.Scaler1600;
                    this.textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    this.textFader[1].Alpha = 0.35f;
                    this.textFader[1].waitPause = 0f;
                    this.spriteFonts[1] = Game1.xScale27;

                    this.text[2] = "  已经 \n" + "登陆";
                    this.posT[2] = new Vector2(30f, 44f) * Game1.Scaler1600;
                    this.colorT[2] = new Color(255, 100, 100);
                    this.scaleT[2] = 0.65f * Game1.Scaler1600;
                    this.textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    this.textFader[2].Alpha = 0.55f;
                    this.textFader[2].waitPause = 0f;
                    this.spriteFonts[2] = Game1.xScale27;

                    this.text[3] = "";
                    this.posT[3] = new Vector2(40f, 30f) * Game1.Scaler1600;
                    this.colorT[3] = new Color(100, 143, 255);
                    this.scaleT[3] = 1f * Game1.Scaler1600;
                    this.textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    this.textFader[3].Alpha = 0.55f;
                    this.textFader[3].waitPause = 0f;
                    this.spriteFonts[3] = Game1.xScale21;

                    this.swap = true;
                    this.wait = Helper.Rand(250, 250f);
                    break;

                #endregion
                // Cases 41 and 42 share one layout, matching case 43 except for the strings,
                // offsets and some scales.
                case 41:
                case 42:
                #region Data

                    this.text[0] = "按钮";
                    this.posT[0] = new Vector2(24f, 54f) * Game1.Scaler1600;
                    this.colorT[0] = new Color(255, 100, 100);
                    this.scaleT[0] = 0.65f * Game1.Scaler1600;
                    this.textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    this.textFader[0].Alpha = 0.55f;
                    this.textFader[0].waitPause = 0f;
                    this.spriteFonts[0] = Game1.xScale27;

                    this.text[1] = "";
                    this.posT[1] = new Vector2(80f, 50f) * Game1.Scaler1600;
                    this.colorT[1] = new Color(255, 255, 200);
                    this.scaleT[1] = 0.75f * Game1.Scaler1600;
                    this.textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    this.textFader[1].Alpha = 0.35f;
                    this.textFader[1].waitPause = 0f;
                    this.spriteFonts[1] = Game1.xScale27;

                    this.text[2] = "按下" + " \n" + " 那个";
                    this.posT[2] = new Vector2(30f, 44f) * Game1.Scaler1600;
                    this.colorT[2] = new Color(255, 100, 100);
                    this.scaleT[2] = 0.75f * Game1.Scaler1600;
                    this.textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    this.textFader[2].Alpha = 0.55f;
                    this.textFader[2].waitPause = 0f;
                    this.spriteFonts[2] = Game1.xScale27;

                    this.text[3] = "";
                    this.posT[3] = new Vector2(40f, 30f) * Game1.Scaler1600;
                    this.colorT[3] = new Color(100, 143, 255);
                    this.scaleT[3] = 1f * Game1.Scaler1600;
                    this.textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    this.textFader[3].Alpha = 0.55f;
                    this.textFader[3].waitPause = 0f;
                    this.spriteFonts[3] = Game1.xScale21;

                    this.swap = true;
                    this.wait = Helper.Rand(250, 250f);
                    break;
                #endregion
           }

            // Exactly one looping fader starts here: swaper when the type set swap, otherwise
            // noise, with arguments chosen by zerro and a random upper argument.
            if (swap)
            {
                this.swaper.Start(0.0015f, true, this.wait, this.wait);
            }
            else
            {
                if (!this.zerro)
                    this.noise.Start(0.001f, true, this.wait, this.waitF, 0f, Helper.Rand(0.15f, 0.45f));
                else this.noise.Start(0.001f, true, 0, 0f, 0.25f, Helper.Rand(0.35f, 0.45f));
            }
        }
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="miliseconds">
        /// Miliseconds
        /// </param>
        public override void Update(float miliseconds)
        {
            // Accumulates milliseconds; tiles are re-rolled once the total exceeds 20 *
            // Game1.koefAnimation. With koefAnimation 1 and 16 ms frames, that is on every second
            // frame (32 > 20). Resetting to 0 rather than subtracting drops the 12 ms overshoot.
            this.updaterects += miliseconds;

            if (this.updaterects > 20f * Game1.koefAnimation)
            {
                for (int i = 0; i < this.rects.Count; i++)
                {
                    // Entries below 54 get the 20 by 21 size; the remaining 18 get 20 by 10.
                    if (i < 54)
                        this.rects[i] = this.GetNoiseRect();
                    else this.rects[i] = this.GetNoiseRect2();
                }

                this.updaterects = 0;
            }
            this.delayTime -= miliseconds;

            // All registered faders advance before the checks below, so those checks see this
            // frame's alphas.
            for (int i = 0; i < this.faders.Count; i++) this.faders[i].Update(miliseconds);

            if (this.delayTime < 0f)
            {
                if (this.swap)
                {
                    // Fires one noise burst each time swaper leaves both waitHit and inWaitFade.
                    // ani latches so the burst is not restarted every frame, and is cleared when
                    // swaper enters either wait state again, arming the next burst.
                    if (!this.swaper.waitHit && !this.swaper.inWaitFade && !ani)
                    {
                        this.ani = true;
                        this.noise.StopOut();
                        this.noise.Start(0.003f, false, 250, 0, 0f, 0.4f);
                    }
                    else if ((this.swaper.waitHit || this.swaper.inWaitFade) && ani)
                          this.ani = false;
                }

                // Exact comparison with 1f: the bar cycle restarts only on a frame where Alpha is
                // exactly 1.
                if (this.sliderFader.Alpha == 1f)
                {
                    this.sliderFader.StopOut();
                    this.sliderFader.Start(0.0015f);

                    this.sliderC1.StopOut();

                    // Both faders get the same random pause of 500 to 2000. For sliderFader it is
                    // set after its Start; for sliderC1 it is set before its Start.
                    this.sliderFader.waitPause = this.sliderC1.waitPause = Helper.Rand(500, 2000f);
                    this.sliderC1.Start(0.005f, false, 270, 0, 0f, 0.075f);
                }
            }

            // startFinish is set on the first Update after start becomes true, with no other work.
            if (this.start && !this.startFinish)
            {
                this.startFinish = true;
            }

            base.Update(miliseconds);
        }

        /// <summary>
        /// Draw
        /// </summary>
        /// <param name="spriteBatch">
        /// Sprite Batch
        /// </param>
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Backing drawn first: the white patch tinted fonColor (black), offset (12, 7) and
            // stretched 25 by 33.
            spriteBatch.Draw(Level.levelShips, this.position + new Vector2(12f, 7f) * Game1.Scaler1600, this.white, this.fonColor, 0f, Vector2.Zero, new Vector2(25f, 33f) * Game1.Scaler1600, SpriteEffects.None, 0f);

            // Crossfade: slots 2 and 3 are weighted by swaper Alpha, slots 0 and 1 by 1 - swaper
            // Alpha. At swaper Alpha 0.25 the first pair shows at 75% of its fader alpha and the
            // second at 25%.
            if (this.swap)
            {
                for (int i = 2; i < 4; i++)
                {
                    if (this.text[i] != "")
                    {
                        // Below a noise Alpha of 0.1, text uses only its faders. Otherwise it is
                        // also multiplied by miganie Alpha and (1 - 1.5 * noise Alpha): noise 0.2
                        // gives 0.7, noise 0.4 gives 0.4.
                        if (this.noise.Alpha < 0.1f)
                            spriteBatch.DrawString(this.spriteFonts[i], this.text[i], this.posT[i] + this.position, this.colorT[i] * (this.textFader[i].Alpha * this.swaper.Alpha), 0f, Vector2.Zero, this.scaleT[i], SpriteEffects.None, 0f);
                        else spriteBatch.DrawString(this.spriteFonts[i], this.text[i], this.posT[i] + this.position, this.colorT[i] * (this.textFader[i].Alpha * this.swaper.Alpha * this.miganie.Alpha * (1f - this.noise.Alpha * 1.5f)), 0f, Vector2.Zero, this.scaleT[i], SpriteEffects.None, 0f);
                    }
                }

                for (int i = 0; i < 2; i++)
                {
                    if (this.text[i] != "")
                    {
                        if (this.noise.Alpha < 0.1f)
                            spriteBatch.DrawString(this.spriteFonts[i], this.text[i], this.posT[i] + this.position, this.colorT[i] * (this.textFader[i].Alpha * (1 - this.swaper.Alpha)), 0f, Vector2.Zero, this.scaleT[i], SpriteEffects.None, 0f);
                        else spriteBatch.DrawString(this.spriteFonts[i], this.text[i], this.posT[i] + this.position, this.colorT[i] * (this.textFader[i].Alpha * (1 - this.swaper.Alpha) * this.miganie.Alpha * (1f - this.noise.Alpha * 1.5f)), 0f, Vector2.Zero, this.scaleT[i], SpriteEffects.None, 0f);
                    }
                }
            }
            else
            {
                // Non-swap types draw every non-empty slot with the same noise rule but no swaper
                // weight.
                for (int i = 0; i < 4; i++)
                {
                    if (this.text[i] != "")
                    {
                        if (this.noise.Alpha < 0.1f)
                            spriteBatch.DrawString(this.spriteFonts[i], this.text[i], this.posT[i] + this.position, this.colorT[i] * this.textFader[i].Alpha, 0f, Vector2.Zero, this.scaleT[i], SpriteEffects.None, 0f);
                        else spriteBatch.DrawString(this.spriteFonts[i], this.text[i], this.posT[i] + this.position, this.colorT[i] * (this.textFader[i].Alpha * this.miganie.Alpha * (1f - this.noise.Alpha * 1.5f)), 0f, Vector2.Zero, this.scaleT[i], SpriteEffects.None, 0f);
                    }
                }
            }

            // Reset on every Draw because column 4 widens X to 1.25 inside the loop below.
            this.addscaler.Y = this.addscaler.X = Game1.Scaler1600;

            // Noise grid of 5 columns by 6 rows from (10, 9), columns 20 apart and rows rSizeY
            // (21) apart. Column 2, row 1 sits at (50, 30) before Game1.Scaler1600. Row r reads
            // rects[i + 4r], so only entries 0 to 24 are used. All tiles share noiseColor, white
            // scaled by noise Alpha, so the grid vanishes when noise Alpha is 0.
            for (int i = 0; i < 5; i++)
            {
                if (i == 4)
                    addscaler.X = Game1.Scaler1600 * 1.25f;
                this.noiseColor = Color.White * noise.Alpha;
                spriteBatch.Draw(Level.levelShips, this.position + (new Vector2(10f, 9f) * Game1.Scaler1600) + (new Vector2(this.rSizeX, 0) * i) * Game1.Scaler1600, this.rects[i], this.noiseColor, 0f, Vector2.Zero, this.addscaler, SpriteEffects.None, 0f);
                spriteBatch.Draw(Level.levelShips, this.position + (new Vector2(10f, 9 + this.rSizeY) * Game1.Scaler1600) + (new Vector2(this.rSizeX, 0) * i) * Game1.Scaler1600, this.rects[i + 4], this.noiseColor, 0f, Vector2.Zero, this.addscaler, SpriteEffects.None, 0f);
                spriteBatch.Draw(Level.levelShips, this.position + (new Vector2(10f, 9 + this.rSizeY * 2) * Game1.Scaler1600) + (new Vector2(this.rSizeX, 0) * i) * Game1.Scaler1600, this.rects[i + 8], this.noiseColor, 0f, Vector2.Zero, this.addscaler, SpriteEffects.None, 0f);
                spriteBatch.Draw(Level.levelShips, this.position + (new Vector2(10f, 9 + this.rSizeY * 3) * Game1.Scaler1600) + (new Vector2(this.r2SizeX, 0) * i) * Game1.Scaler1600, this.rects[i + 12], this.noiseColor, 0f, Vector2.Zero, this.addscaler, SpriteEffects.None, 0f);
                spriteBatch.Draw(Level.levelShips, this.position + (new Vector2(10f, 9 + this.rSizeY * 4) * Game1.Scaler1600) + (new Vector2(this.r2SizeX, 0) * i) * Game1.Scaler1600, this.rects[i + 16], this.noiseColor, 0f, Vector2.Zero, this.addscaler, SpriteEffects.None, 0f);
                spriteBatch.Draw(Level.levelShips, this.position + (new Vector2(10f, 9 + this.rSizeY * 5) * Game1.Scaler1600) + (new Vector2(this.r2SizeX, 0) * i) * Game1.Scaler1600, this.rects[i + 20], this.noiseColor, 0f, Vector2.Zero, this.addscaler, SpriteEffects.None, 0f);
            }

            // Frame drawn after the backing, text and noise.
            spriteBatch.Draw(Level.levelShips, this.position, this.main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            // Bar offset grows with sliderFader Alpha up to distance; its opacity comes from
            // sliderC1 Alpha.
            spriteBatch.Draw(Level.levelShips, this.position + this.sliderPos + this.distance * this.sliderFader.Alpha, this.slider, Color.White * this.sliderC1.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

            // The second bar moves the opposite way over half the span. At sliderFader Alpha 0.2
            // the first bar is 20 units down and this one 40, both before Game1.Scaler1600.
            if (this.doubleSlider) spriteBatch.Draw(Level.levelShips, this.position + this.sliderPos + this.distance * (1 - this.sliderFader.Alpha) * 0.5f, this.slider, Color.White * this.sliderC1.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            // setka is the last sprite drawn here, before base.Draw.
            spriteBatch.Draw(Level.levelShips, this.position + this.setkaPos, this.setka, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            base.Draw(spriteBatch);
        }
        /// <summary>
        /// Get Noise Rect
        /// </summary>
        /// <returns>
        /// Noise Rect
        /// </returns>
        private Rectangle GetNoiseRect()
        {
            // Random source origin within 73 by 74 from (1687, 1716) on the level sheet, sized
            // rSizeX by rSizeY; the int casts truncate the random floats.
            return new Rectangle((int)Helper.Rand(1687, 1687 + 73), (int)Helper.Rand(1716f, 1716f + 74), this.rSizeX, this.rSizeY);
        }

        /// <summary>
        /// The get noise rect 2.
        /// </summary>
        /// <returns>
        /// The <see cref="Rectangle"/>.
        /// </returns>
        private Rectangle GetNoiseRect2()
        {
            // Same source area as GetNoiseRect but sized r2SizeX by r2SizeY, used for entries 54
            // and up.
            return new Rectangle((int)Helper.Rand(1687, 1687 + 73), (int)Helper.Rand(1716f, 1716f + 74), this.r2SizeX, this.r2SizeY);
        }


    }
}
