/*
 * Small robot screen that shows flickering noise and sliding bars, plus, for type 1, two groups of
 * captions that cross-fade. The constructor builds the atlas rectangles, a pool of random noise
 * source rectangles and a set of Fader objects. All the faders go into one list so that Update
 * advances them in a single loop. Update re-rolls the noise rectangles on a timer and, after a
 * random start delay, restarts the slider sweep and fires noise bursts when the caption swap
 * changes phase. Draw only reads fader Alpha values, layering background, text, noise grid, frame,
 * sliders and finally the grid overlay.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using GameTest;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotEkranSmall : Geometry
    {
        Fader sliderFader;

        // Rectangles
        Rectangle main;

        Rectangle setka;
        Vector2 setkaPos;

        Rectangle slider;
        Vector2 sliderPos;

        Rectangle fon;
        Vector2 fonPos;

        Vector2 distance;

        /// <summary>
        /// Update advances the faders through this list, so any new fader has to be added here or
        /// its Alpha will never change.
        /// </summary>
        List<Fader> faders;

        Rectangle white;

        // Noise
        List<Rectangle> rects;
        /// <summary>
        /// Source size of the full-height noise tiles; Draw also uses rSizeX and rSizeY as the tile
        /// spacing, 20 across and 21 down.
        /// </summary>
        int rSizeX = 20;
        int rSizeY = 21;

        /// <summary>
        /// Shorter tiles, used for pool entries 27 and up once Update has re-rolled the pool.
        /// </summary>
        int r2SizeX = 20;
        int r2SizeY = 16;

        Fader noise;
        Fader miganie;

        string[] text;
        bool zerro;
        bool swap;
        Vector2[] posT;
        float[] scaleT;
        Color[] colorT;
        SpriteFont[] spriteFonts;

        Fader[] textFader;
        Fader swaper;

        float wait = Helper.Rand(0, 1300);
        float waitF = Helper.Rand(2000, 10000);

        float doubleSliderScaler;
        bool doubleSlider;

        Fader sliderC1;

        Color fonColor = Color.Black;

        /// <summary>
        /// Milliseconds before the slider restarts and swap bursts begin; the faders keep running
        /// during the delay.
        /// </summary>
        float delayTime;

        public RobotEkranSmall(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            faders = new List<Fader>(10);
            rects = new List<Rectangle>(4 * 17);

            // Fills 72 pool entries, all full-height until the first re-roll in Update. Draw reads
            // only entries 0–4, 18–22 and 36–40.
            for (int i = 0; i < 72; i++)
            {
                rects.Add(new Rectangle());
                rects[i] = GetNoiseRect();
            }

            white = new Rectangle(503, 67, 4, 4);

            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ekranSmallMain);

            // Zero-sized collision box.
            BoundRectLeft = new Rectangle(1, 1, 0, 0);

            setka = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ekranSmallSetka);
            setkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ekranSmallSlider);
            sliderPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            fon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ekranSmallBack);
            fonPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            midleRect = false;
            rightRect = false;

            sliderFader = new Fader();
            faders.Add(sliderFader);
            sliderFader.Start(0.0015f);

            // Slider travel of 70 across at 1600 scale; Draw multiplies it by sliderFader.Alpha.
            distance = new Vector2(70, 0) * Game1.Scaler1600;

            sliderC1 = new Fader();
            sliderC1.Start(0.005f, false, 600, 0, 0f, 0.1f);
            faders.Add(sliderC1);

            miganie = new Fader();
            miganie.Start(0.05f, true, 50, 50, 0.25f, 0.75f);
            faders.Add(miganie);

            noise = new Fader();
            faders.Add(noise);

            // A random delay of up to 3000 ms, so screens created together each get a different
            // delay.
            delayTime = Helper.Rand(0, 3000);

            RectsAdd();

            // Half the screens, at random, draw a second slider that moves the other way.
            doubleSlider = Helper.TrueOrFalse();
            doubleSliderScaler = Helper.Rand(0.5f, 1f);

            fonColor = Color.Black;

            text = new string[4];
            posT = new Vector2[4];
            scaleT = new float[4];
            colorT = new Color[4];
            textFader = new Fader[4];
            spriteFonts = new SpriteFont[4];
            swaper = new Fader();
            faders.Add(swaper);

            // Default slots hold empty text, which Draw skips, so only slots filled by the switch
            // appear.
            for (int i = 0; i < text.Length; i++)
            {
                text[i] = "";
                posT[i] = Vector2.Zero;
                scaleT[i] = 0;
                colorT[i] = Color.White;
                spriteFonts[i] = Game1.xScale27;

                textFader[i] = new Fader();
                faders.Add(textFader[i]);
            }

            wait = Helper.Rand(0, 1300);
            waitF = Helper.Rand(2000, 10000);

            swap = false;

            // Only type 1 fills captions and turns on swapping; any other value leaves all four
            // slots empty and sets zerro.
            switch (typeNumber1)
            {
                case 1:
                    text[0] = "H.M.A";
                    posT[0] = new Vector2(20, 15) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 0.7f * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(20, 15) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "GiLiPoPt";
                    posT[2] = new Vector2(20, 15) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 255, 255);
                    scaleT[2] = 0.6f * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(0, 0) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1f * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    // Slots 0–1 and 2–3 now form two groups that Draw cross-fades using swaper.
                    swap = true;
                    wait = Helper.Rand(2500, 3000);
                    fonColor = Color.Black;
                    break;

                default:
                    zerro = true;
                    break;
            }


            // Swapping screens drive swaper and leave noise unstarted here until Update triggers a
            // burst; other screens run noise as a looping flicker.
            if (swap)
            {
                swaper.Start(0.0015f, true, wait, wait);

            }
            else
            {
                if (!zerro)
                    noise.Start(0.001f, true, wait, waitF, 0f, Helper.Rand(0.15f, 0.45f));
                else
                    noise.Start(0.001f, true, 0, 0, 0.25f, Helper.Rand(0.35f, 0.45f));
            }
        }

        float updaterects;

        public override void Update(float miliseconds)
        {
            updaterects += miliseconds;
            // Every 20*koefAnimation ms the whole pool is re-rolled. Entries below 27 get 20x21
            // tiles and the rest get 20x16, so Draw's third row (entries 36–40) becomes shorter.
            if (updaterects > 20 * Game1.koefAnimation)
            {
                for (int i = 0; i < rects.Count; i++)
                {
                    if(i < 27)
                        rects[i] = GetNoiseRect();
                    else
                        rects[i] = GetNoiseRect2();
                }
                updaterects = 0;
            }


            // delayTime keeps falling after the delay ends; only its sign is checked.
            delayTime -= miliseconds;

            // Fader here takes milliseconds unchanged.
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            if (delayTime < 0)
            {
                if (swap)
                {
                    // ani guards the burst. When swaper leaves its wait phases, noise restarts
                    // once as a short one-shot burst. ani stays set until swaper enters a wait
                    // again, so the burst is not restarted on every frame.
                    if (!swaper.waitHit && !swaper.inWaitFade && !ani)
                    { ani = true; noise.StopOut(); noise.Start(0.003f, false, 250f, 0f, 0f, 0.4f);}
                    else if ((swaper.waitHit || swaper.inWaitFade) && ani) ani = false;

                }


                // At the end of a sweep (Alpha exactly 1) the slider restarts from the start, and
                // sliderC1, whose Alpha sets the slider's opacity, restarts too. Both are given
                // the same random pause of 500–2000.
                if (sliderFader.Alpha == 1)
                {
                    sliderFader.StopOut();
                    sliderFader.Start(0.0015f);
                    sliderC1.StopOut();
                    sliderFader.waitPause = sliderC1.waitPause = Helper.Rand(500f, 2000f);
                    sliderC1.Start(0.005f, false, 270, 0, 0, 0.075f);
                }
            }

            // Marks the start as handled once; nothing else runs here.
            if (start && !startFinish)
            {
                startFinish = true;

            }

            base.Update(miliseconds);
        }

        Vector2 addscaler = new Vector2();
        Color noiseColor;
        bool ani;

        public override void Draw(SpriteBatch spriteBatch)
        {

            // The background is tinted with fonColor, which is black for every type set here.
            spriteBatch.Draw(Level.levelShips,
                position + fonPos,
                fon,
                fonColor,
                0f,
                Vector2.Zero,
                Game1.Scaler1600,
                SpriteEffects.None,
                0);

            // In swap mode, slots 2–3 are weighted by swaper.Alpha and slots 0–1 by
            // 1−swaper.Alpha, so the two groups cross-fade. At swaper 0.25, the first group gets
            // 0.75 and the second 0.25.
            if (swap)
            {
                for (int i = 2; i < 4; i++)
                    if (text[i] != "")
                    {
                        // With noise below 0.1 the text is drawn steady. Above it, the text blinks
                        // with miganie and dims by 1−1.5·noise, so noise 0.4 leaves 0.4 of the
                        // colour.
                        if (noise.Alpha < 0.1f)
                            spriteBatch.DrawString(spriteFonts[i],
                                text[i],
                                posT[i] + position,
                                  colorT[i] * (textFader[i].Alpha * swaper.Alpha),
                                   0,
                                    Vector2.Zero,
                                     scaleT[i],
                                      SpriteEffects.None,
                                       0);
                        else
                            spriteBatch.DrawString(spriteFonts[i],
                                text[i],
                                posT[i] + position,
                                  colorT[i] * (textFader[i].Alpha * swaper.Alpha*miganie.Alpha*(1-noise.Alpha*1.5f)),
                                   0,
                                    Vector2.Zero,
                                     scaleT[i],
                                      SpriteEffects.None,
                                       0);
                    }


                for (int i = 0; i < 2; i++)
                    if (text[i] != "")
                    {
                        if (noise.Alpha < 0.1f)
                            spriteBatch.DrawString(spriteFonts[i],
                                text[i],
                                posT[i] + position,
                                  colorT[i] * (textFader[i].Alpha*(1-swaper.Alpha)),
                                   0,
                                    Vector2.Zero,
                                     scaleT[i],
                                      SpriteEffects.None,
                                       0);
                        else
                            spriteBatch.DrawString(spriteFonts[i],
                                text[i],
                                posT[i] + position,
                                  colorT[i] * (textFader[i].Alpha * (1 - swaper.Alpha) * miganie.Alpha * (1-noise.Alpha*1.5f)),
                                   0,
                                    Vector2.Zero,
                                     scaleT[i],
                                      SpriteEffects.None,
                                       0);
                    }
            }
            else
            {

                // Without swapping, all four slots follow the same steady-or-noisy rule with no
                // cross-fade.
                for (int i = 0; i < 4; i++)
                    if (text[i] != "")
                    {
                        if (noise.Alpha < 0.1f)
                            spriteBatch.DrawString(spriteFonts[i],
                                text[i],
                                posT[i] + position,
                                  colorT[i] * (textFader[i].Alpha),
                                   0,
                                    Vector2.Zero,
                                     scaleT[i],
                                      SpriteEffects.None,
                                       0);
                        else
                            spriteBatch.DrawString(spriteFonts[i],
                                text[i],
                                posT[i] + position,
                                  colorT[i] * (textFader[i].Alpha * miganie.Alpha * (1 - noise.Alpha * 1.5f)),
                                   0,
                                    Vector2.Zero,
                                     scaleT[i],
                                      SpriteEffects.None,
                                       0);
                    }

            }


            // Noise grid of 5 columns by 3 rows starting at (10, 7), with tiles spaced 20 across
            // and 21 down, all tinted white by noise.Alpha.
            addscaler.Y = addscaler.X = Game1.Scaler1600;

            for (int i = 0; i < 5; i++)
            {
                // The fifth column is squeezed to 0.83 width, 20·0.83 = 16.6 units at scale 1;
                // addscaler is reset at the top of each Draw.
                if(i == 4)
                    addscaler.X = Game1.Scaler1600*0.83f;

                noiseColor = Color.White * noise.Alpha;
                spriteBatch.Draw(Level.levelShips,
                    position + new Vector2(10, (7)) * Game1.Scaler1600 + new Vector2(rSizeX, 0) * i * Game1.Scaler1600,
                    rects[i],
                    noiseColor,
                    0f,
                    Vector2.Zero,
                    addscaler,
                    SpriteEffects.None,
                    0);

                spriteBatch.Draw(Level.levelShips,
                    position + new Vector2(10, (7+rSizeY)) * Game1.Scaler1600 + new Vector2(rSizeX, 0) * i * Game1.Scaler1600,
                    rects[i+18],
                    noiseColor,
                    0f,
                    Vector2.Zero,
                    addscaler,
                    SpriteEffects.None,
                    0);

                spriteBatch.Draw(Level.levelShips,
                    position + new Vector2(10, (7+rSizeY*2)) * Game1.Scaler1600 + new Vector2(rSizeX, 0) * i * Game1.Scaler1600,
                    rects[i+36],
                    noiseColor,
                    0f,
                    Vector2.Zero,
                    addscaler,
                    SpriteEffects.None,
                    0);
            }


            // The frame is drawn after the noise so its edges cover the tiles.
            spriteBatch.Draw(Level.levelShips,
                position,
                main,
                Color.White,
                0f,
                Vector2.Zero,
                Game1.Scaler1600,
                SpriteEffects.None,
                0);

            // The main slider moves right from sliderPos by up to 70 units as Alpha goes from 0 to
            // 1, with opacity from sliderC1.
            spriteBatch.Draw(Level.levelShips,
                position + sliderPos + distance * sliderFader.Alpha,
                slider,
                Color.White*sliderC1.Alpha,
                0f,
                Vector2.Zero,
                Game1.Scaler1600,
                SpriteEffects.None,
                0);

            // The second slider moves the opposite way over half the range: 35 units at Alpha 0,
            // back to 0 at Alpha 1.
            if (doubleSlider)
                spriteBatch.Draw(Level.levelShips,
                    position + sliderPos + distance * (1f - sliderFader.Alpha)*0.5f,
                    slider,
                    Color.White*sliderC1.Alpha,
                    0f,
                    Vector2.Zero,
                    Game1.Scaler1600,
                    SpriteEffects.None,
                    0);

            // The grid overlay is drawn last, over everything else.
            spriteBatch.Draw(Level.levelShips,
                position + setkaPos,
                setka,
                Color.White,
                0f,
                Vector2.Zero,
                Game1.Scaler1600,
                SpriteEffects.None,
                0);

            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Random 20x21 source rectangle whose corner lies between x 1687–1760 and y 1716–1790 of
        /// the level texture; re-rolling it at each refresh makes the tiles flicker.
        /// </summary>
        private Rectangle GetNoiseRect()
        {
            return new Rectangle((int)Helper.Rand(1687, 1760), (int)Helper.Rand(1716, 1790), rSizeX, rSizeY);
        }

        /// <summary>
        /// Same area, but 20x16.
        /// </summary>
        private Rectangle GetNoiseRect2()
        {
            return new Rectangle((int)Helper.Rand(1687, 1760), (int)Helper.Rand(1716, 1790), r2SizeX, r2SizeY);
        }
    }
}
