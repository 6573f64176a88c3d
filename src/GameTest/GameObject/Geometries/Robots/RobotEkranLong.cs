/*
 * Animates and draws a wide robot display panel: a dark backdrop, up to four captions chosen by
 * typeNumber1, a grid of flickering noise tiles, the main frame, one or two sweeping slider
 * sprites and the setka overlay on top. The constructor takes sprite regions from
 * BasicLevelTexture, registers every Fader it creates in one shared list, and sets up captions and
 * the looping noise or swaper fader for each typeNumber1 case. Update advances all those faders
 * each frame, rerolls the noise tiles' source rectangles on a timer, and, once a random start
 * delay runs out, restarts the slider sweep and fires a noise burst each time swaper leaves its
 * wait phase. Draw only reads fader Alpha values, so it shows whatever state the last Update left.
 * When swap is set, captions 0–1 and 2–3 cross-fade against each other through swaper.
 */
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Interface;

#endregion

namespace GameTest.GameObject.Geometries.Robots
{
    /// <summary>
    /// Panel drawn entirely from the Level.levelShips atlas. Offsets and sizes are given in
    /// 1600-wide design units and multiplied by Game1.Scaler1600 when used.
    /// </summary>
    class RobotEkranLong:Geometry
    {
        /// <summary>
        /// Drives the slider's position along distance as its Alpha runs toward 1. Update restarts
        /// it once it reaches exactly 1.
        /// </summary>
        Fader sliderFader;

        /// <summary>
        /// Source rectangle of the main frame in the atlas. It is drawn at the panel position with
        /// no offset.
        /// </summary>
        Rectangle main;
        Rectangle setka;
        /// <summary>
        /// Offset of setka from the panel position, already scaled. It comes from the placement
        /// read right after setka's region is fetched.
        /// </summary>
        Vector2 setkaPos;
        Rectangle slider;
        /// <summary>
        /// Scaled start offset of the slider. Draw adds distance times sliderFader.Alpha to it.
        /// </summary>
        Vector2 sliderPos;

        /// <summary>
        /// Full travel of the slider, set to 290 design units in the constructor.
        /// </summary>
        Vector2 distance;

        /// <summary>
        /// Each fader registered here is advanced in Update. A fader created but not added would
        /// keep its Alpha and never animate.
        /// </summary>
        List<Fader> faders;
        /// <summary>
        /// Size of a full noise tile. rSizeX is also the column step and rSizeY the row step in
        /// Draw.
        /// </summary>
        int rSizeX = 20;
        int rSizeY = 21;
        /// <summary>
        /// Size of the half-height tiles used for the bottom noise row.
        /// </summary>
        int r2SizeX = 20;
        int r2SizeY = 10;

        /// <summary>
        /// A 4×4 atlas region that Draw stretches into the panel backdrop.
        /// </summary>
        Rectangle white;
        /// <summary>
        /// Noise tile source rectangles. Indices below 54 hold full-size tiles and indices from 54
        /// up hold half-height ones. Draw picks from them by row offsets 0, 18, 36 and 54.
        /// </summary>
        List<Rectangle> rects;
        /// <summary>
        /// Its Alpha sets how strongly the noise tiles show, and how much the captions are dimmed
        /// while noise is visible.
        /// </summary>
        Fader noise;
        /// <summary>
        /// Extra dimming factor for captions, applied only while noise.Alpha is at least 0.1.
        /// </summary>
        Fader miganie;

        /// <summary>
        /// Set for typeNumber1 0 and for any value without its own case. It selects the noise loop
        /// that has no pauses.
        /// </summary>
        bool zerro = false;

        /// <summary>
        /// Parallel per-caption arrays, four slots each, all filled at the same index. An empty
        /// string in text makes Draw skip that slot.
        /// </summary>
        string[] text;
        bool swap;
        Vector2[] posT;
        float[] scaleT;
        Color[] colorT;
        SpriteFont[] spriteFonts;
        Fader[] textFader;
        /// <summary>
        /// Cross-fade control for swap mode. Its Alpha weights slots 2–3 and its complement weights
        /// slots 0–1.
        /// </summary>
        Fader swaper;
        /// <summary>
        /// The pause lengths used to start swaper or noise. Both are rerolled in the constructor
        /// and then overridden by most typeNumber1 cases.
        /// </summary>
        float wait = Helper.Rand(0f, 1300f);
        float waitF = Helper.Rand(2000f, 10000f);


        /// <summary>
        /// Assigned randomly in the constructor but never read in this class.
        /// </summary>
        float doubleSliderScaler;
        /// <summary>
        /// When true, Draw adds a second slider moving the opposite way over half the distance.
        /// </summary>
        bool doubleSlider;


        /// <summary>
        /// Opacity of the slider sprites. Update restarts it together with sliderFader.
        /// </summary>
        Fader sliderC1;

        /// <summary>
        /// Tint of the stretched backdrop, set to black in the constructor.
        /// </summary>
        Color fonColor;

        /// <summary>
        /// Random start delay in milliseconds, 0 to 3000. The slider restart and the swap noise
        /// burst wait until it goes negative, which staggers panels created together.
        /// </summary>
        float delayTime;

        /// <summary>
        /// Milliseconds since the noise tiles were last rerolled.
        /// </summary>
        float updaterects;
        /// <summary>
        /// Latch that keeps the swap noise burst to one per active phase of swaper. It is cleared
        /// when swaper enters its wait again.
        /// </summary>
        bool ani;

        /// <summary>
        /// The base receives the position shifted 3 design units right, so position in Draw already
        /// includes that shift. typeNumber1 picks the captions and timing. typeNumber2 and number
        /// only go to the base.
        /// </summary>
        public RobotEkranLong(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            :base(position + new Vector2(3,0)*Game1.Scaler1600,speed,number,typeNumber1, typeNumber2)
        {

            faders = new List<Fader>(10);

            rects = new List<Rectangle>(68);
            // Each element is added as an empty rectangle and then replaced, so all 72 slots exist
            // before Update indexes them.
            for (int i = 0; i < 72; i++)
            {
                rects.Add(new Rectangle());
                rects[i] = GetNoiseRect();
            }

            white = new Rectangle(503, 67, 4, 4);

            main = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.ekranLongMain);
            BoundRectLeft = new Rectangle(1, 1, 0, 0);
          

            setka = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.ekranLongSetka);
            // Placements are read straight after each GetRobots call and paired with that region,
            // so each fetch and its placement read have to stay together and in this order.
            setkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            slider = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.ekranLongSlider);
            sliderPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            midleRect = false;
            rightRect = false;

            sliderFader = new Fader();
            faders.Add(sliderFader);
            // Starts the first sweep immediately. Later sweeps are restarted from Update with a
            // random pause.
            sliderFader.Start(0.0015f);

            // Example: with Scaler1600 at 0.5, the slider travels 145 pixels from sliderPos over
            // one full sweep.
            distance = new Vector2(290, 0)*Game1.Scaler1600;


            sliderC1 = new Fader();
            // Starts the slider visibility fader with a peak of 0.1. Update restarts it with a
            // peak of 0.075.
            sliderC1.Start(0.005f, false,600,0,0,0.1f);
            faders.Add(sliderC1);

            miganie = new Fader();
            // Looping fader whose Start arguments 0.25 and 0.75 frame the dimming applied to
            // captions during noise.
            miganie.Start(0.05f, true,50,50, 0.25f,0.75f);
            faders.Add(miganie);

            noise = new Fader();
            // Registered now but started only at the end of the constructor, once swap and zerro
            // are known.
            faders.Add(noise);

            delayTime = Helper.Rand(0,3000);

            RectsAdd();
            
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
            // Default every slot to empty text, white, zero scale and one font with its own
            // registered fader. Slots a case leaves unset are then skipped by Draw.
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

            wait = Helper.Rand(0f, 1300f); 
            waitF = Helper.Rand(2000f, 10000f);

            // Each case below fills all four slots, even if only to an empty string. Text alpha
            // Start values are mirrored into Alpha so the fader starts at its lower figure. Every
            // case except 0 and default sets swap.
            switch (typeNumber1)
            {
                case 0:
                    zerro = true;
                    break;
                case 1:
                    text[0] = "H.M.A";
                    posT[0] = new Vector2(140, 15) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "人类必须回答";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "GiLiPoPt";
                    posT[2] = new Vector2(130f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(50, 143, 255);
                    scaleT[2] = 1f * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "极乐                         赌场";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    // Both bounds are equal, so the pause is the same for every instance of this
                    // case.
                    wait = Helper.Rand(4000f, 4000f);
                    break;
                case 11:
                    text[0] = "你好陌生人";
                    posT[0] = new Vector2(80f, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "等级 1";
                    posT[2] = new Vector2(120f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 1f * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(3000f, 3000f);
                    break;
                case 12:
                    text[0] = "配置炮塔";
                    posT[0] = new Vector2(60f, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "寻找掩护";
                    posT[2] = new Vector2(95f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 1 * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(3000f, 3000f);
                    break;
                case 21:
                    text[0] = "14 784 099";
                    posT[0] = new Vector2(100f, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "零件组装：";
                    posT[2] = new Vector2(65f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 0.85f * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(3000, 3000);
                    break;
                case 31:
                    text[0] = "仍然轻松";
                    posT[0] = new Vector2(100f, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "等级 3";
                    posT[2] = new Vector2(120f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 1 * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(3000, 3000);
                    break;
                case 41:
                    text[0] = "";
                    posT[0] = new Vector2(100f, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "终结安全区域";
                    posT[2] = new Vector2(40f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 0.85f * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(3000, 3000);
                    break;
                case 42:
                    text[0] = "消灭！";
                    posT[0] = new Vector2(135f, 27) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 0.8f * Game1.Scaler1600;
                    // Unlike the other cases, the four slots share one timing but have staggered
                    // waitPause values of 0, 1000, 2000 and 3000 ms. Only slot 0 starts at full
                    // Alpha.
                    textFader[0].Start(0.01f, true, 200, 3000, 0.55f, 0.75f);
                    textFader[0].Alpha = 1f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 200, 200);
                    scaleT[1] = 0.85f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 200, 3000, 0.35f, 0.75f);
                    textFader[1].Alpha = 0f;
                    textFader[1].waitPause = 1000f;
                    spriteFonts[1] = Game1.xScale27;

                    text[2] = "--发现入侵者--";
                    posT[2] = new Vector2(45f, 27) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 0.8f * Game1.Scaler1600;
                    textFader[2].Start(0.01f, true, 200, 3000, 0.55f, 0.75f);
                    textFader[2].Alpha = 0f;
                    textFader[2].waitPause = 2000f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(255, 200, 200);
                    scaleT[3] = 0.75f * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 3000, 0.5f, 0.75f);
                    textFader[3].Alpha = 0f;
                    textFader[3].waitPause = 3000f;
                    spriteFonts[3] = Game1.xScale27;

                    swap = true;
                    wait = Helper.Rand(3000, 3000);
                    break;
                case 49:
                    // Builds the prompt from the keyboard key or the gamepad button name,
                    // depending on the active input type.
                    if (Game1.inputType == Game1.InputType.Keyboard)
                        text[0] = "按下 " + Controls.Special + " 使用特别";
                    else
                        text[0] = "按下 " + Controls.GetButtonName(Controls.SpecialGP) + " 使用特别";
                    // Shifts the text left 5 units per character of the key name. For example, a
                    // 5-character name gives x = 55 − 25 = 30.
                    posT[0] = new Vector2(55 - Controls.Special.ToString().Length * 5, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(50, 140, 235);
                    scaleT[0] = 0.7f * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    // Slot 2 holds the same prompt built from the keyboard binding. In swap mode
                    // it cross-fades with slot 0.
                    text[2] = "按下 " + Controls.Special + " 使用特别";
                    posT[2] = new Vector2(55 - Controls.Special.ToString().Length*5, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(50, 140, 235);
                    scaleT[2] = 0.7f * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(3000, 3000);
                    break;
                case 51:
                    text[0] = "饥饿的地雷";
                    posT[0] = new Vector2(80f, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "等级 5";
                    posT[2] = new Vector2(120f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 1 * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(2500, 2500);
                    break;
                
                case 61:
                    text[0] = "时间炸弹！！！";
                    posT[0] = new Vector2(90f, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "等级 6";
                    posT[2] = new Vector2(120f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 1 * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(2500, 2500);
                    break;
                case 71:
                    text[0] = "结合时间！！！";
                    posT[0] = new Vector2(90f, 24) * Game1.Scaler1600;
                    colorT[0] = new Color(255, 200, 200);
                    scaleT[0] = 1 * Game1.Scaler1600;
                    textFader[0].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[0].Alpha = 0.55f;
                    textFader[0].waitPause = 0f;
                    spriteFonts[0] = Game1.xScale27;

                    text[1] = "";
                    posT[1] = new Vector2(80f, 50) * Game1.Scaler1600;
                    colorT[1] = new Color(255, 255, 200);
                    scaleT[1] = 0.95f * Game1.Scaler1600;
                    textFader[1].Start(0.01f, true, 100, 0, 0.35f, 0.75f);
                    textFader[1].Alpha = 0.35f;
                    textFader[1].waitPause = 0f;
                    spriteFonts[1] = Game1.xScale21;

                    text[2] = "等级 7";
                    posT[2] = new Vector2(120f, 24) * Game1.Scaler1600;
                    colorT[2] = new Color(255, 200, 200);
                    scaleT[2] = 1 * Game1.Scaler1600;
                    textFader[2].Start(0.005f, true, 0, 0, 0.55f, 0.75f);
                    textFader[2].Alpha = 0.55f;
                    textFader[2].waitPause = 0f;
                    spriteFonts[2] = Game1.xScale27;

                    text[3] = "";
                    posT[3] = new Vector2(40f, 30) * Game1.Scaler1600;
                    colorT[3] = new Color(100, 143, 255);
                    scaleT[3] = 1 * Game1.Scaler1600;
                    textFader[3].Start(0.01f, true, 200, 0, 0.05f, 0.75f);
                    textFader[3].Alpha = 0.55f;
                    textFader[3].waitPause = 0f;
                    spriteFonts[3] = Game1.xScale21;

                    swap = true;
                    wait = Helper.Rand(2500, 2500);
                    break;
                // Unknown typeNumber1 values fall back to the same blank noise-only panel as case
                // 0.
                default:
                    zerro = true;
                    break;

            }

            // Swap mode loops swaper with equal pauses at both ends, so the two caption pairs take
            // turns. Noise is then driven only by the bursts in Update.
            if (swap)
                swaper.Start(0.0015f, true, wait, wait);
            else
            {
                if (!zerro)
                    noise.Start(0.001f, true, wait, waitF, 0f, Helper.Rand(0.15f, 0.45f));
                else
                    noise.Start(0.001f, true, 0f, 0f, 0.25f, Helper.Rand(0.35f, 0.45f));
            }
        }

        /// <summary>
        /// Advances the noise tiles, all registered faders and the timed restarts, then passes
        /// control to the base. Draw depends on the fader state set here.
        /// </summary>
        public override void Update(float miliseconds)
        {
            updaterects += miliseconds;
            // Rerolls tiles once the accumulated time passes 20 × koefAnimation ms. With
            // koefAnimation at 1 that is about every 20 ms. Resetting to 0 drops any leftover
            // time.
            if (updaterects > 20f*Game1.koefAnimation)
            {
                for (int i = 0; i < rects.Count; i++)
                {
                    // Indices 0–53 feed the three full rows and 54–71 the half-height bottom row.
                    // Each row draws 17 tiles per frame.
                    if(i < 54)
                        rects[i] = GetNoiseRect();
                    else
                        rects[i] = GetNoiseRect2();
                }
                updaterects = 0;
            }

            // Keeps counting down without a floor, so after the first delay the check below stays
            // true for good.
            delayTime -= miliseconds;
            // Every fader steps before the checks below, so they read this frame's Alpha values.
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }

            if (delayTime < 0)
            {
                if (swap)
                {
                    // The first frame swaper is out of both its wait states, a single 250 ms
                    // non-looping noise burst peaking at 0.4 starts. It masks the caption change.
                    if (!swaper.waitHit && !swaper.inWaitFade && !ani)
                    {
                        ani = true;
                        noise.StopOut();
                        noise.Start(0.003f, false, 250, 0, 0, 0.4f);
                    }
                    else if ((swaper.waitHit || swaper.inWaitFade) && ani)
                        ani = false;
                } 


                // Fires only when the sweep lands exactly on Alpha 1. The slider then jumps back
                // to sliderPos and sweeps again.
                if (sliderFader.Alpha == 1)
                {
                    sliderFader.StopOut();
                    sliderFader.Start(0.0015f);

                    sliderC1.StopOut();

                    // Both faders get the same random 500–2000 ms pause, so the slider's fade-in
                    // and its motion restart together.
                    sliderFader.waitPause = sliderC1.waitPause = Helper.Rand(500f, 2000f);

                    sliderC1.Start(0.005f, false, 270, 0, 0, 0.075f);
                }
            }




            // Marks the start sequence finished on the first frame start is set.
            if (start && !startFinish)
            {
                startFinish = true;
            }
            base.Update(miliseconds);
        }


        Vector2 addscaler;
        Color noiseColor;
        /// <summary>
        /// Draws back to front: backdrop, captions, noise tiles, main frame, sliders, setka. Each
        /// later layer covers the earlier ones.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Stretches the 4×4 white region by 86×17, covering 344×68 design units at offset
            // (9,5), tinted with fonColor.
            spriteBatch.Draw(Level.levelShips, position + new Vector2(9, 5) * Game1.Scaler1600,
                white, fonColor, 0f, Vector2.Zero, new Vector2(86, 17) * Game1.Scaler1600, SpriteEffects.None, 0f);

            // Slots 2–3 are weighted by swaper.Alpha and slots 0–1 by its complement. For example,
            // at swaper.Alpha 0.25, slot 2 shows at a quarter of its own fader and slot 0 at three
            // quarters.
            if (swap)
            {

                for (int i = 2; i < 4; i++)
                {
                    if (text[i] != "")
                    {
                        // Below 0.1 noise the caption is drawn with its plain fader weight.
                        // Otherwise it is further scaled by miganie and by 1 − 1.5 × noise. For
                        // example, noise 0.4 gives a factor of 0.4.
                        if (noise.Alpha < 0.1f)
                            spriteBatch.DrawString(spriteFonts[i], text[i], posT[i] + position,
                        colorT[i] * (textFader[i].Alpha*swaper.Alpha), 0, Vector2.Zero, scaleT[i], SpriteEffects.None, 0);
                        else
                            spriteBatch.DrawString(spriteFonts[i], text[i], posT[i] + position,
                        colorT[i] * (textFader[i].Alpha * swaper.Alpha * miganie.Alpha* (1f - noise.Alpha * 1.5f)), 0, Vector2.Zero, scaleT[i], SpriteEffects.None, 0);
                    }

                }

                for (int i = 0; i < 2; i++)
                {
                    if (text[i] != "")
                    {
                        if (noise.Alpha < 0.1f)
                            spriteBatch.DrawString(spriteFonts[i], text[i], posT[i] + position,
                         colorT[i] * (textFader[i].Alpha * ( 1f - swaper.Alpha)), 0, Vector2.Zero, scaleT[i], SpriteEffects.None, 0);
                        else
                            spriteBatch.DrawString(spriteFonts[i], text[i], posT[i] + position,
                        colorT[i] * (textFader[i].Alpha * (1f - swaper.Alpha) * miganie.Alpha * (1f - noise.Alpha * 1.5f)), 0, Vector2.Zero, scaleT[i], SpriteEffects.None, 0);
                    }
                }
                    
            }
            else
            {
                // Non-swap panels draw all four slots with only their own fader weights and the
                // same noise dimming.
                for (int i = 0; i < 4; i++)
                {
                    if (text[i] != "")
                    {
                        if (noise.Alpha < 0.1f)
                            spriteBatch.DrawString(spriteFonts[i], text[i], posT[i] + position,
                            colorT[i] * textFader[i].Alpha, 0, Vector2.Zero, scaleT[i], SpriteEffects.None, 0);
                        else
                            spriteBatch.DrawString(spriteFonts[i], text[i], posT[i] + position,
                            colorT[i] * (textFader[i].Alpha *  miganie.Alpha * (1f - noise.Alpha * 1.5f)), 0, Vector2.Zero, scaleT[i], SpriteEffects.None, 0);
                    }

                }

                   
            }

            // Tiles draw at panel scale, except the last column, which is stretched 1.2 times
            // wide. A 20-unit tile then covers 24 units at the right edge.
            addscaler.Y = addscaler.X =  Game1.Scaler1600;
            // Draws 17 columns of four rows. Rows are rSizeY = 21 units apart starting at (7,5),
            // and columns are 20 units apart. Row k takes tile i + 18k.
            for (int i = 0; i < 17; i++)
            {
                if (i == 16)
                    addscaler.X = Game1.Scaler1600*1.2f;

                // All tiles share one white tint scaled by noise.Alpha, so the grid is invisible
                // when noise is at 0.
                noiseColor = Color.White *noise.Alpha;
                spriteBatch.Draw(Level.levelShips, position + new Vector2(7, 5) * Game1.Scaler1600 + new Vector2(rSizeX, 0) * i * Game1.Scaler1600,
                    rects[i], noiseColor, 0f, Vector2.Zero, addscaler, SpriteEffects.None, 0f);

                spriteBatch.Draw(Level.levelShips, position + new Vector2(7, 5+rSizeY) * Game1.Scaler1600 + new Vector2(rSizeX, 0) * i * Game1.Scaler1600,
                    rects[i+18], noiseColor, 0f, Vector2.Zero, addscaler, SpriteEffects.None, 0f);

                spriteBatch.Draw(Level.levelShips, position + new Vector2(7, 5+rSizeY*2) * Game1.Scaler1600 + new Vector2(rSizeX, 0) * i * Game1.Scaler1600,
                    rects[i + 36], noiseColor, 0f, Vector2.Zero, addscaler, SpriteEffects.None, 0f);


                // Bottom row of half-height tiles, stepped by r2SizeX and taken from indices 54
                // and up.
                spriteBatch.Draw(Level.levelShips, position + new Vector2(7, 5+rSizeY*3) * Game1.Scaler1600 + new Vector2(r2SizeX, 0) * i * Game1.Scaler1600,
                    rects[i + 54], noiseColor, 0f, Vector2.Zero, addscaler, SpriteEffects.None, 0f);
            }

            // Frame drawn over the noise so its border hides the tile edges.
            spriteBatch.Draw(Level.levelShips, position , main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

                // Primary slider, moving from sliderPos to sliderPos + distance as sliderFader
                // goes from 0 to 1, with its opacity from sliderC1.
                spriteBatch.Draw(Level.levelShips, position + sliderPos +distance*sliderFader.Alpha , slider, Color.White * sliderC1.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

            // Second slider runs the opposite way over half the travel. With distance at 290 it
            // sits at 145 units when sliderFader is 0 and back at sliderPos when it is 1.
            if(doubleSlider)
                spriteBatch.Draw(Level.levelShips, position + sliderPos + distance * (1f - sliderFader.Alpha) * 0.5f, slider, Color.White * sliderC1.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);


            // Setka overlay drawn last, above the frame and the sliders.
            spriteBatch.Draw(Level.levelShips, position +setkaPos , setka, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);


            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Picks a random full-size tile whose top-left corner lies in the atlas area x 1687–1760,
        /// y 1716–1790. Rerolling these corners makes the static flicker.
        /// </summary>
        Rectangle GetNoiseRect()
        {
            return new Rectangle((int)Helper.Rand(1687f, 1760f), (int)Helper.Rand(1716f, 1790f), rSizeX, rSizeY);
        }
        /// <summary>
        /// Same random corner range as GetNoiseRect, but with the shorter r2SizeY height for the
        /// bottom row.
        /// </summary>
        Rectangle GetNoiseRect2()
        {
            return new Rectangle((int)Helper.Rand(1687f, 1760f), (int)Helper.Rand(1716f, 1790f), r2SizeX, r2SizeY);
        }
    }
}
