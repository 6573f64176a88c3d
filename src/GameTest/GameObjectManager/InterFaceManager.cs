/*
 * Builds and animates the in-game display: a top panel with health, energy and matter bars and a
 * special-ability icon, a score board, a bottom gold and silver panel, a sliding message and a
 * bottom dialog that types text letter by letter. The constructor lays out every piece from
 * BasicLevelTexture regions and starts Fader objects with growing waitPause values, so the panel
 * assembles in stages. Update advances the faders, the score count-up, the overlap check and the
 * dialog state machine, while the Draw methods only read that state inside an open
 * Game1.spriteBatch pass. Game code pushes values in through the Set methods, the score properties
 * and the dialog calls, and Die blocks further bar and spell updates.
 */
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Player;
using GameTest.LevelManager;
using GameTest.PostEfectSystem;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using System.Runtime;

#pragma warning disable 1591

namespace GameTest.GameObjectManager
{
    public partial class InterFaceManager
    {
        #region static things
        public static int LayerBtmInterface = 0;
        /// <summary>
        /// Replaces the global Game1.interFaceManager with a brand-new instance built from
        /// Game1.inGameInterfaceTexture, so every fader, score, dialog state and the dead flag
        /// start over; any reference still held to the previous instance keeps pointing at the old
        /// object.
        /// </summary>
        public static void Restart()
        {
            Game1.interFaceManager = new InterFaceManager(Game1.inGameInterfaceTexture);
        }
        #endregion
        #region properties


        #endregion
        /// <summary>
        /// Bottom dialog text is kept in three rows, each with a screen position, the full source
        /// line and the part typed so far; all three arrays are indexed by row and must stay the
        /// same length because DialogUpdater and DrawDialogs walk them together.
        /// </summary>
        private Vector2[] textDialog = new Vector2[3];
        private string[] textTextDialogSource = new string[3];
        private string[] textTextDialog = new string[3];
        /// <summary>
        /// Atlas cells for dialog portraits, filled in the constructor as ten 132 x 100 cells
        /// stacked downward from y = 600; pictNumber picks one, so it must stay between 0 and 9.
        /// </summary>
        private Rectangle[] pictSource = new Rectangle[10];
        private Rectangle dialogSource = new Rectangle(3, 198, 804, 95);
        private Rectangle vBoardSource = new Rectangle(105, 121, 198, 80);
        private Rectangle scoreBoardMultySource = new Rectangle(1371, 661, 251, 60);
        private Rectangle scoreBoardSource = new Rectangle(1371, 661, 251, 60);
        private Rectangle greyBtmSource = new Rectangle(828, 881, 586, 220);
        private Rectangle glowSource = new Rectangle(1925, 7, 105, 105);
        /// <summary>
        /// Sprite sheet that every source rectangle in this class refers to, except one draw of the
        /// special icon that takes its pixels from PostEffectManager.gameIcons.
        /// </summary>
        public Texture2D atlas;
        private Fader faderMxulti = new Fader();
        private float textDialogSize;
        /// <summary>
        /// Both flags start false, so a new instance does nothing in Update until IsActive or
        /// isUpdatable is set to true.
        /// </summary>
        public bool isDrawable = false, isUpdatable = false;
        private int[] orbNumbers = new int[8];
        private float scaler = 0.5f;
        private Rectangle pict;
        private Rectangle pictStandart;
        private Rectangle dialog;
        private Rectangle dialogStandart;
        private Rectangle mainS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopMain);
        private Rectangle scoreBoard;
        private Rectangle scoreBoardMulty;
        private Vector2 textScoreMulty;
        private Vector2 textScore;
        private Vector2 textScoreOrigin;
        private Vector2 textMXmultik;
        private Vector2 textMultiScoreOrigin;
        private Rectangle greyBtm;
        private GameObject.Interface.Warning warning;
        /// <summary>
        /// Text colours for the three numeric readouts in Draw; each is multiplied by dieFader
        /// alpha so the numbers fade out after Die.
        /// </summary>
        private Color hpColor = new Color(51, 203, 33), energyColor = new Color(69, 184, 253), matterColor = new Color(232, 68, 34);

        #region Absolute
        /// <summary>
        /// Raw values exposed through the Absolute* properties; the readouts in Draw show hpAbs,
        /// energyAbs and matterAbs instead.
        /// </summary>
        private float absoluteLife, absoluteMatter, absoluteEnergy;
        private float maxLife, maxEnergy, maxMatter, maxMatterGlow, maxEnergyGlow;
        private float mXlife, mXenergy, mXmatter, mXmatterGlow, mXenergyGlow;
        private float glowTemp, glowTempX;
        private GameObject.Interface.Fader lifeFade, lifeBigFade;
        private GameObject.Interface.Fader energyFade, energyBigFade;
        private GameObject.Interface.Fader matterFade, matterBigFade;
        #endregion

        /// <summary>
        /// Horizontal slide of the panel frame: Draw places it at -mainDistance + mainDistance *
        /// mainFader.Alpha, so at alpha 0 it sits 200 scaled units left of its rest spot and at
        /// alpha 1 exactly on it.
        /// </summary>
        private Vector2 mainDistance;

        private Rectangle hpS;
        private Vector2 hpPos;
        private Rectangle energyS;
        private Vector2 energyPos;
        /// <summary>
        /// Numbers shown in the readouts until SetHp, SetEnergy or SetMatter overwrite them; Draw
        /// multiplies each by its glow fader alpha, so the shown number counts up from 0 during the
        /// intro.
        /// </summary>
        private float hpAbs = 120, energyAbs = 50, matterAbs = 200;
        /// <summary>
        /// Running waitPause total, used only in the constructor to stagger the startup faders one
        /// after another.
        /// </summary>
        private float timing = 0;
        /// <summary>
        /// Slide offsets for the bars; Draw subtracts offset * (1 - fader alpha), so a bar is
        /// pushed left by up to 156.25 scaled units as its fader falls toward 0.
        /// </summary>
        private Vector2 hpDis, energyDis, matterDis;
        private Vector2 tempHpDis, tempEnergyDis, tempMatterDis;
        
        #region fakenumbers
        private Rectangle matterS;
        private Vector2 matterPos;

        private Rectangle hpgS;
        private Vector2 hpgPos;
        private Rectangle energygS;
        private Vector2 energygPos;
        private Rectangle mattergS;
        private Vector2 mattergPos;

        private Rectangle numbersS;
        private Vector2 numbersPos;

        private Vector2 numbersOrigin;
        private Vector2 numbersDistance;

        private Rectangle numbersFakeS;
        private Vector2 numbersFakePos;

        private Rectangle numbersSetkaS;
        private Vector2 numberSetkaPos;

        /// <summary>
        /// Update advances each fader in this list once per call; pictFader, distanceDialogFader,
        /// goldFader and silverFader are not in it and are advanced separately.
        /// </summary>
        private List<Fader> faderList = new List<Fader>();
        #endregion
        
        #region stopDrawTest
        private Fader mainFader = new Fader();

        private Fader numbersFakeFader = new Fader();

        private Fader numbersFakeHiderFader = new Fader();

        private Fader numbersFakeRotFader = new Fader();

        private Fader textFlickFader = new Fader();

        private Fader numbersFakeColorFader = new Fader();

        private Fader hpFader = new Fader();
        private Fader energyFader = new Fader();
        private Fader matterFader = new Fader();

        private Fader hpGlowFader = new Fader();
        private Fader energyGlowFader = new Fader();
        private Fader matterGlowFader = new Fader();

        private Fader flashGlowFader = new Fader();

        private Fader numbersDistance2Fader = new Fader();

        private Fader hpGlow2Fader = new Fader();
        private Fader energyGlow2Fader = new Fader();
        private Fader matterGlow2Fader = new Fader();
       
        private Fader lightFlashFader = new Fader();
        private Fader lightFader = new Fader();

        private Fader glowFader = new Fader();

        private Fader specialFader = new Fader();
        #endregion
        #region stopDraw

        private Vector2 hpText;
        private Vector2 energyText;
        private Vector2 matterText;

        /// <summary>
        /// Public and added to faderList by the constructor, so Update advances it while other code
        /// may start it or read its alpha.
        /// </summary>
        public Fader SecondIntarfaceFader = new Fader();
        /// <summary>
        /// Added to faderList without being started; Transp starts it when the player, a flagged
        /// enemy, a bonus or a flagged random object overlaps Allrect.
        /// </summary>
        public Fader transparencyAllFader;
        /// <summary>
        /// Common offset added to the top-panel sprites in Draw: half the window width and height,
        /// multiplied by 0.9.
        /// </summary>
        private Vector2 tenVector;
        /// <summary>
        /// Area checked by Transp for overlaps: 400 x 190 at (25, 25), all multiplied by
        /// Game1.Scaler1600 in the constructor.
        /// </summary>
        private Rectangle Allrect;
        private Rectangle fon;
        private Vector2 fonPos;
        /// <summary>
        /// dark is the source rectangle of the shade drawn over the special icon; darkC keeps the
        /// untouched copy that SetSpellPercent measures from, so dark.Y is recomputed from scratch
        /// on every call instead of drifting.
        /// </summary>
        private Rectangle dark;
        private Rectangle darkC;
        private Vector2 darkPos;
        private Vector2 darkPosC;
        private Rectangle mainGlowS;
        private Vector2 mainGlowPos;
        private Vector2 mainPos;
        private Rectangle bigSetkaS;
        private Vector2 bigSetkaPos;
        private Rectangle blikS;
        private Vector2 blikPos;
        private Rectangle lighterS;
        private Vector2 lighterPos;
        /// <summary>
        /// specialPos and specialPosC both start at the centre of the main glow sprite; the icon
        /// and its glow are drawn around them through specialOrigin and specialGlowOrigin.
        /// </summary>
        private Vector2 specialPos;
        private Vector2 specialPosC;
        private Vector2 specialOrigin;
        private Rectangle specialGlow;
        private Vector2 specialGlowOrigin;
        private Rectangle specialSource;
        private Rectangle specialRectangle;
        private Rectangle circleLight;
        private Vector2 circleLightPos;
        private Vector2 numbersDistance2;
        /// <summary>
        /// Extra shift for the icon and its glow; the constructor sets it to 5 scaled units right
        /// for the Blast special and leaves it zero otherwise.
        /// </summary>
        Vector2 specialOffset;
        #endregion
        public bool IsSpellReady = false;
        public float AbsoluteEnergy { get { return absoluteEnergy; } set { absoluteEnergy = value; } }
        public float AbsoluteMatter { get { return absoluteMatter; } set { absoluteMatter = value; } }
        public float AbsoluteLife { get { return absoluteLife; } set { absoluteLife = value; } }
      
        /// <summary>
        /// Displayed score; the field is public, so a direct write here skips the clamp to zero
        /// that the GlobalScore setter applies.
        /// </summary>
        public float globalScore = 0;
        /// <summary>
        /// addGlobalScore holds the amount still waiting to be counted into globalScore; Update
        /// drains it at addGlobalScoreSpeed per millisecond, recomputing that speed every frame
        /// from minimalAddSpeed.
        /// </summary>
        private float addGlobalScore, addGlobalScoreSpeed = 0.05f, minimalAddSpeed = 0.045f;
        private int localScore = 0;
        private bool spellReady = false;
        private float timerRand = 0;
        /// <summary>
        /// Scratch values for the readout numbers, recomputed on every Draw call from the absolute
        /// values and the glow faders.
        /// </summary>
        private float tempHp, tempM, tempE;
        /// <summary>
        /// Multiplies the alpha of the glows, readouts and special icon; started at the end of the
        /// constructor and faded out by Die.
        /// </summary>
        private Fader dieFader;
        private bool dead = false;
        /// <summary>
        /// True only when both the update and the draw flags are set; assigning it writes the same
        /// value to both flags.
        /// </summary>
        public bool IsActive { get { return isUpdatable && isDrawable; } set { isUpdatable = value; isDrawable = value; } }
        /// <summary>
        /// Needs Game1.Scaler1600, the window size, PlayerVariables.special and the
        /// BasicLevelTexture lookups to be ready, because every position and the special icon are
        /// taken from them once here; nothing is recomputed later, so a change in any of them takes
        /// a new instance through Restart.
        /// </summary>
        public InterFaceManager(Texture2D interfaceTexture)
        {
            Logger.log(Logger.Log_Type.INFO, "CreatingInterFaceManager", true);
            // CreateDialog runs first so distanceDialogFader exists before Update or GoTopDialog
            // can touch it.
            CreateDialog();
            atlas = interfaceTexture;
            Allrect.X = (int) (25 * Game1.Scaler1600);
            Allrect.Y = (int) (25 * Game1.Scaler1600);
            Allrect.Width = (int) (400 * Game1.Scaler1600);
            Allrect.Height = (int) (190 * Game1.Scaler1600);
            // Each GetInterFace call is followed at once by GetLastPlacement or GetLastOrigin,
            // which take no argument naming the piece; keep every such pair together and in this
            // order.
            fon = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopBack);
            fonPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // dark and darkC start as the same region; only dark is moved later, by
            // SetSpellPercent.
            dark = darkC = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopSlider);
            darkPosC = darkPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;


            mainS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopMain);
            mainDistance = new Vector2(200, 0) * Game1.Scaler1600;

            circleLight = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopCircleLight);
            circleLightPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            tenVector = new Vector2(Game1.windowWidth05, Game1.windowHeight05) * 0.9f;

            // Startup schedule, with each waitPause taken from the running total: mainFader 400,
            // numbersDistance2Fader 1000, hpFader 2100, energyFader 2300, matterFader 2500,
            // hpGlow2Fader 2500, energyGlow2Fader 2800, matterGlow2Fader 3100, the flash, light
            // and glow loops 2500, hpGlowFader 2700, energyGlowFader 2900 and matterGlowFader
            // 3100. Adding or moving a step shifts everything scheduled after it.
            timing += 400;        
            mainFader.Start(0.0015f);
            mainFader.waitPause = timing;
            faderList.Add(mainFader);
            

           
            numbersFakeS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopNumbersRotate);
            numbersFakePos = BasicLevelTexture.GetLastPlacement  * Game1.Scaler1600;
            numbersOrigin = BasicLevelTexture.GetLastOrigin;
            numbersFakePos += numbersOrigin * Game1.Scaler1600;
            numbersDistance = new Vector2(0, 200) * Game1.Scaler1600;

            // Readout text anchors; the energy row and the matter row each sit 36 scaled units
            // below the row above.
            hpText = new Vector2(158, 25) * Game1.Scaler1600;
            energyText = (hpText + new Vector2(0, 36) * Game1.Scaler1600);
            matterText = (energyText + new Vector2(0, 36) * Game1.Scaler1600);
            
            timing += 600;
            

            numbersDistance2Fader.Start(0.001f);
            numbersDistance2Fader.waitPause = timing;
            faderList.Add(numbersDistance2Fader);
            // A 200-unit slide, left unscaled, shared by the bars and the number plate; Draw
            // subtracts numbersDistance2 * (1 - numbersDistance2Fader.Alpha).
            numbersDistance2 = new Vector2(200, 0);

            hpS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopHealth);
            hpPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            energyS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopEnergy);
            energyPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;


            matterS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopMatter);
            matterPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            timing += 1100;

            // The three bar faders rise at different rates (0.0025, 0.0035, 0.004) and start 200
            // apart; their alpha then sets how far each bar is slid left, and SetHp, SetEnergy and
            // SetMatter pass new percents to FadeOut on them.
            hpFader.Start(0.0025f); hpFader.waitPause = timing; faderList.Add(hpFader);
            hpDis = tempHpDis = new Vector2(156.25f, 0) * Game1.Scaler1600;
            timing += 200;
            energyFader.Start(0.0035f); energyFader.waitPause = timing; faderList.Add(energyFader);
            energyDis = tempEnergyDis = new Vector2(156.25f, 0) * Game1.Scaler1600;
            timing += 200;
            matterFader.Start(0.004f); matterFader.waitPause = timing; faderList.Add(matterFader);
            matterDis = tempMatterDis = new Vector2(156.25f, 0) * Game1.Scaler1600;

            // Replaces the instance made by the field initializer, then adds the new one to
            // faderList and starts it.
            specialFader = new Fader();
            faderList.Add(specialFader);
            specialFader.Start(1f);

            // Added to faderList without being started; only Transp starts it.
            transparencyAllFader = new Fader();
            faderList.Add(transparencyAllFader);

            faderList.Add(SecondIntarfaceFader);
            
            //Light
            hpGlow2Fader.Start(0.0007f, true, 0f, 0f, 0.8f, 1f);
            hpGlow2Fader.waitPause = timing + 0;
            faderList.Add(hpGlow2Fader);
            // Alpha is set to 0.8 right after Start, so this glow is drawn from 0.8 from the first
            // frame; the energy and matter glows below get the same treatment.
            hpGlow2Fader.Alpha = 0.8f;
            energyGlow2Fader.Start(0.0007f, true, 0f, 0f, 0.8f, 1f);
            energyGlow2Fader.waitPause = timing + 300;
            faderList.Add(energyGlow2Fader);
            energyGlow2Fader.Alpha = 0.8f;
            matterGlow2Fader.Start(0.0007f, true, 0f, 0f, 0.8f, 1f);
            matterGlow2Fader.waitPause = timing + 600;
            faderList.Add(matterGlow2Fader);
            matterGlow2Fader.Alpha = 0.8f;

            timing += 0;
            // flashGlowFader and textFlickFader drive the flicker Draw uses while
            // matterGlowFader.Alpha is at or below 0.65, and lightFlashFader drives the one used
            // below 0.45; glowFader and lightFader drive the steady glow from 0.45 up and are
            // faded or restarted by SetSpellPercent.
            flashGlowFader.Start(0.85f, true, 25f, 0f, 0.25f, 1f);
            flashGlowFader.waitPause = timing;
            faderList.Add(flashGlowFader);


            timing += 0;
            lightFlashFader.Start(0.25f, true, 50f, 50f, 0.25f, 0.75f);
            lightFlashFader.waitPause = timing;
            faderList.Add(lightFlashFader);
            

            timing += 0;
            textFlickFader.Start(0.05f, true, 0f, 0f, 0.25f, 0.75f);
            textFlickFader.waitPause = timing;
            faderList.Add(textFlickFader);

            timing += 0;
            glowFader.Start(0.0025f, true, 0f, 0f, 0.5f, 0.75f);
            glowFader.waitPause = timing;
            faderList.Add(glowFader);

            timing += 0;
            lightFader.Start(0.0025f, true, 0f, 0f, 0.25f, 1f);
            lightFader.waitPause = timing;
            faderList.Add(lightFader);

            timing += 200;
            // The three glow faders come last. Draw scales the readout numbers by their alpha, and
            // matterGlowFader.Alpha is the gate read throughout Draw and by SetHp, SetEnergy and
            // SetMatter.
            hpGlowFader.Start(0.0025f); hpGlowFader.waitPause = timing; faderList.Add(hpGlowFader);
            timing += 200;
            energyGlowFader.Start(0.0035f); energyGlowFader.waitPause = timing; faderList.Add(energyGlowFader);
            timing += 200;
            matterGlowFader.Start(0.004f); matterGlowFader.waitPause = timing; faderList.Add(matterGlowFader);

            // dieFader is started like the others; Die later fades it out, which hides every
            // sprite whose colour is multiplied by it.
            dieFader = new Fader();
            dieFader.Start(1f);
            faderList.Add(dieFader);
            dead = false;
            hpgS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopHealthGlow);
            hpgPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            energygS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopEnergyGlow);
            energygPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;


            mattergS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopMatterGlow);
            mattergPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            numbersS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopNumbers);
            numbersPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            numbersSetkaS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopNumbersSetka);
            numberSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            
            mainGlowS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopMainSpecialGlow);
            mainGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            
            bigSetkaS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopMainSetka);
            bigSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            blikS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopGlow);
            blikPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            
            lighterS = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TopLights);
            lighterPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            specialOffset = new Vector2(0,0);


            // Picks the icon and glow for the player's special: the three Slower strengths share
            // one pair, as do the three Shield strengths. Any other value leaves specialSource,
            // specialRectangle and both origins at their defaults, so offsetPercent below comes
            // out 0 for a shade with non-zero height.
            switch(PlayerVariables.special)
            {
                case Game1.ItemType.Slower:
                case Game1.ItemType.MediumSlower:
                case Game1.ItemType.HeavySlower:
                    specialSource = specialRectangle = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.Time);
                    specialOrigin = BasicLevelTexture.GetLastOrigin;
                    specialGlow = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.TimeGlow);
                    specialGlowOrigin = BasicLevelTexture.GetLastOrigin;
                break;

                case Game1.ItemType.Shield:
                case Game1.ItemType.MediumShield:
                case Game1.ItemType.HeavyShield:
                    specialSource = specialRectangle = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.Shield);
                    specialOrigin = BasicLevelTexture.GetLastOrigin;
                    specialGlow = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.ShieldGlow);
                    specialGlowOrigin = BasicLevelTexture.GetLastOrigin;
                    break;

                case Game1.ItemType.Blast:
                    specialSource = specialRectangle = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.Blast);
                    specialOrigin = BasicLevelTexture.GetLastOrigin;
                    specialGlow = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.BlastGlow);
                    specialGlowOrigin = BasicLevelTexture.GetLastOrigin;
                    specialOffset.X = 5 * Game1.Scaler1600;
                    break;

            }




            // Icon anchor at the centre of the main glow sprite; for example a 100 x 80 glow
            // placed at (10, 20) gives (60, 60) at a scale of 1.
            specialPos = specialPosC = mainGlowPos + new Vector2(mainGlowS.Width / 2f, mainGlowS.Height / 2f) * Game1.Scaler1600;
            // Ratio of icon height to shade height, which SetSpellPercent uses to limit the
            // shade's travel; a 60-high icon under a 100-high shade gives 0.6.
            offsetPercent = specialRectangle.Height / (float) darkC.Height;

            // Score board layout in resolution-scaled units; scoreBoard and textScore get a first
            // position here and are then replaced below by copies of the multi-score board moved
            // down.
            scoreBoard.X = Helper.TrueResolutionFixInt(600);
            scoreBoard.Y = Helper.TrueResolutionFixInt(20);

            scoreBoard.Width = Helper.TrueResolutionFixInt(scoreBoardSource.Width);
            scoreBoard.Height = Helper.TrueResolutionFixInt(scoreBoardSource.Height);

            textScore.X = scoreBoard.X + Helper.TrueResolutionFix(scoreBoard.Width / 2) - Helper.TrueResolutionFix(5);
            textScore.Y = Helper.TrueResolutionFix(50);

            scoreBoardMulty.X = Helper.TrueResolutionFixInt(25);
            scoreBoardMulty.Y = Helper.TrueResolutionFixInt(640);
            scoreBoardMulty.Width = Helper.TrueResolutionFixInt(276);
            scoreBoardMulty.Height = Helper.TrueResolutionFixInt(45);

            textScoreMulty.X = scoreBoardMulty.X + Helper.TrueResolutionFixInt(135);
            textScoreMulty.Y = scoreBoardMulty.Y + Helper.TrueResolutionFixInt(12);

            textMXmultik.X = Helper.TrueResolutionFixInt(225);
            textMXmultik.Y = textScoreMulty.Y;

            // The single-score board reuses the multi-score rectangle, moved down 43 units by
            // subtracting a negative value.
            scoreBoard = scoreBoardMulty;
            scoreBoard.Y -= Helper.TrueResolutionFixInt(-43);
            textScore = textScoreMulty;
            textScore.X = Helper.TrueResolutionFixInt(140);
            textScore.Y -= Helper.TrueResolutionFixInt(12);
            // textScoreOrigin.X is the right-aligned anchor and .Y the shift per digit; Draw moves
            // the score left by digits * 3 units, so 12345 starts 15 units left of the anchor.
            textScoreOrigin.X = textScore.X;
            textScoreOrigin.Y = Helper.TrueResolutionFix(3);

            textMultiScoreOrigin.X = textScoreMulty.X;
            textMultiScoreOrigin.Y = Helper.TrueResolutionFixInt(2);

            // Built after atlas is set because it is given the same sheet; DrawWarning,
            // WarningStart and WarningStop forward to it.
            warning = new GameObject.Interface.Warning(atlas);

            // Bottom dialog box at rest, offset by Game1.offsetY; dialogStandart keeps this
            // resting rectangle, and the slide animations move dialog.Y and compare it against
            // that copy.
            dialog.X = Helper.TrueResolutionFixInt(270);
            dialog.Y = Helper.TrueResolutionFixInt(626) + (int) Game1.offsetY;
            dialog.Width = Helper.TrueResolutionFixInt(812);
            dialog.Height = Helper.TrueResolutionFixInt(102);
            dialogStandart = dialog;

            // Portrait box placed 25 units from the dialog's left and 5 from its top; pictStandart
            // keeps the rest position so DialogUpdater can hold the same offset while the box
            // slides.
            pict.X = dialog.X + Helper.TrueResolutionFixInt(25);
            pict.Y = Helper.TrueResolutionFixInt(5) + dialog.Y;
            pict.Width = Helper.TrueResolutionFixInt(132);
            pict.Height = Helper.TrueResolutionFixInt(100);
            pictStandart = pict;

            for (int i = 0; i < pictSource.Length; i++)
            {
                pictSource[i].X = 0;
                pictSource[i].Y = 600 + 100 * i;
                pictSource[i].Width = 132;
                pictSource[i].Height = 100;

            }

            // The three text rows start 150 units right of the portrait and 18 units apart; all
            // begin as empty strings so DrawDialogs always has something to draw.
            for (int i = 0; i < textDialog.Length; i++)
            {
                textDialog[i].X = pict.X + Helper.TrueResolutionFixInt(150);
                textDialog[i].Y = dialog.Y + Helper.TrueResolutionFixInt(12) + Helper.TrueResolutionFixInt(18) * i;
                textTextDialog[i] = textTextDialogSource[i] = "";
            }

            textDialogSize = Helper.TrueResolutionFix(1f);
            // Must run before the first Update, which advances goldFader and silverFader, both
            // created here.
            InitResBtm();
        }

        #region score
        /// <summary>
        /// Asymmetric property: setting it adds the value to the pending amount that Update counts
        /// into the score, while reading it returns the current displayed score. For example, two
        /// writes of 100 queue 200.
        /// </summary>
        public float AddToGlobalScore { get { return globalScore; } set { addGlobalScore += value; } }
        /// <summary>
        /// Setting a negative value stores 0; this writes the score at once, with no count-up.
        /// </summary>
        public float GlobalScore { get { return globalScore; } set { if (value < 0) value = 0; globalScore = value; } }
        public int   LocalScore { get { return localScore; } set { localScore = value; } }
        /// <summary>
        /// Setting a value above 1 starts faderMxulti; 0 or 1 only store the value.
        /// </summary>
        byte multiplayer = 1; public byte Multiplayer { get { return multiplayer; } set { if(value>1)faderMxulti.Start(0.0045f, false, 250); multiplayer = value; } }
        #endregion

        /// <summary>
        /// Advances one frame when isUpdatable is set, in this order: the dialog slide fader, the
        /// gold and silver glow faders, the overlap check, every fader in faderList, the warning,
        /// the score count-up and finally the bottom dialog. Transp reads Level.playerCopy and the
        /// enemy, bonus and random-object lists, so those must exist before the first update.
        /// </summary>
        public void Update(float miliseconds)
        {
            if (isUpdatable)
            {
                distanceDialogFader.Update(miliseconds);

                goldFader.Update(miliseconds);
                silverFader.Update(miliseconds);
                Logger.log(Logger.Log_Type.INFO, "InterFaceManager_Update", false);
                Transp();
                CalculateDistance(miliseconds);
                for (int i = 0; i < faderList.Count; i++)
                    faderList[i].Update(miliseconds);
                warning.Update(miliseconds);
                // The count-up speed grows with the pending amount: with minimalAddSpeed 0.045 and
                // 100 pending, speed = 0.045 * 100 / 50 + 0.045 = 0.135 per millisecond, so a 16
                // ms frame moves 2.16 points. As the pending amount shrinks the speed falls toward
                // 0.045, and counting stops once nothing positive is left.
                if (addGlobalScore > 0)
                {
                    addGlobalScoreSpeed = minimalAddSpeed * addGlobalScore / 50 + minimalAddSpeed;
                    globalScore += addGlobalScoreSpeed * miliseconds;
                    addGlobalScore -= addGlobalScoreSpeed * miliseconds;
                }
                
                DialogUpdater(miliseconds);


            }
        }

        float offsetPercent;

        /// <summary>
        /// Lines for the sliding message; GoTopDialog stores the caller's list itself, so later
        /// changes to that list show up in DrawBtm. Null draws no text.
        /// </summary>
        List<string> textList;

        /// <summary>
        /// Starts fading dieFader and sets dead. After that, SetHp, SetEnergy, SetMatter and
        /// SetSpellPercent return without changing anything, and only a new instance made by
        /// Restart clears the flag.
        /// </summary>
        public void Die()
        {
            dieFader.FadeOut(750);
            dead = true;
        }

        bool intersect = false;
        Rectangle tmpR;
        Vector2 tmpV;
        private Vector2 aligner = new Vector2(0, 0);

        #region Resources
        private Rectangle btmIntarface = new Rectangle(1670, 538, 372, 112);
        /// <summary>
        /// The bottom-panel positions are computed from Game1.Scaler1600 when the instance is
        /// created, so a later scale change needs a new instance.
        /// </summary>
        private Vector2 btmInterfacePos = new Vector2(-30, 770) * Game1.Scaler1600;
        private Rectangle goldBlur = new Rectangle(1607, 507, 60, 63);
        private Rectangle silverBlur = new Rectangle(1605, 586, 57, 59);

        float intarfaceScaleBTm = Game1.Scaler1600 * 1f;
        /// <summary>
        /// Shared shift added to every bottom-panel sprite and string in DrawBtm.
        /// </summary>
        private Vector2 allADDposInterface = new Vector2(80, 55) * Game1.Scaler1600;
        private Color silverColor = new Color(165, 165, 165);

        /// <summary>
        /// Sets where the bottom panel's counters go and creates fresh goldFader and silverFader
        /// objects; each counter is drawn as count, slash and maximum at three positions.
        /// </summary>
        private void InitResBtm()
        {
            posGold1 = new Vector2(90, 840)  * Game1.Scaler1600;
            posGold2 = new Vector2(113, 843) * Game1.Scaler1600;
            posGold3 = new Vector2(130, 840)  * Game1.Scaler1600;

            posSilver1 = new Vector2(238, 840)  * Game1.Scaler1600;
            posSilver2 = new Vector2(261, 843) *Game1.Scaler1600;
            posSilver3 = new Vector2(278, 840)  * Game1.Scaler1600;

            silverBlurPos = new Vector2(214, 55) * Game1.Scaler1600;
            goldBlurPos = new Vector2(63, 53) * Game1.Scaler1600;

            goldFader = new Fader();
            silverFader = new Fader();
        }


        Vector2 posGold1;
        Vector2 posGold2;
        Vector2 posGold3;
        Vector2 posSilver1;
        Vector2 posSilver2;
        Vector2 posSilver3;
        public Fader goldFader;
        public Fader silverFader;
        Vector2 silverBlurPos;
        Vector2 goldBlurPos;
        /// <summary>
        /// Draws the sliding message and the bottom score panel unless Game1.interfaceOff is set.
        /// The panel is skipped on levels 201 and 202, and on those levels the message is pushed
        /// 160 scaled units lower.
        /// </summary>
        public void DrawBtm()
        {
            if (!Game1.interfaceOff)
            {
             
                // The message's y is dialogPos + dialogDistance * alpha: with dialogPos.Y = -200
                // and dialogDistance.Y = 230 (both scaled), it moves from above the screen at
                // alpha 0 to 30 units down at alpha 1, plus addps. Text rows sit at textPos plus
                // 30 scaled units per row.
                if (distanceDialogFader.Alpha > 0)
                {
                    if (PlayerVariables.currentLvl == 201 || PlayerVariables.currentLvl == 202)
                        addps.Y = 160 * Game1.Scaler1600;
                    else
                        addps.Y = 0;
                    Game1.spriteBatch.Draw(atlas, dialogPos + dialogDistance * distanceDialogFader.Alpha + addps, DIALOGSource, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    if (textList != null)
                    {
                        for (int i = 0; i < textList.Count; i++)
                        {
                            Game1.spriteBatch.DrawString(Game1.MsgFont, textList[i], dialogPos + dialogDistance * distanceDialogFader.Alpha + textPos + textOffset * i + addps, textColor, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        }
                    }
                    // Ram and Bez draw their portraits at 0.85 scale with slightly different
                    // offsets; None draws no portrait.
                    switch (iconType)
                    {
                        case IconType.Ram:
                            {
                                Game1.spriteBatch.Draw(atlas, dialogPos + dialogDistance * distanceDialogFader.Alpha + new Vector2(25, 30) * Game1.Scaler1600 + addps, ramSource, Color.White, 0, Vector2.Zero, Game1.Scaler1600*0.85f, SpriteEffects.None, 0);
                                break;
                            }
                        case IconType.Bez:
                            {
                                Game1.spriteBatch.Draw(atlas, dialogPos + dialogDistance * distanceDialogFader.Alpha + new Vector2(25, 20) * Game1.Scaler1600 + addps, bezSource, Color.White, 0, Vector2.Zero, Game1.Scaler1600*0.85f, SpriteEffects.None, 0);
                                break;
                            }
                      
                    }
                }
                string goldString;
                string silverString;

                if (PlayerVariables.currentLvl != 201 && PlayerVariables.currentLvl != 202)
                {
                    Game1.spriteBatch.Draw(atlas, btmInterfacePos + allADDposInterface, btmIntarface, Color.White * 0.8f, 0, Vector2.Zero, intarfaceScaleBTm, SpriteEffects.None, 0);
                    // Right-aligns the score by moving it left by textScoreOrigin.Y per digit;
                    // Draw shares textScore and recomputes X the same way before using it.
                    textScore.X = textScoreOrigin.X - Convert.ToString((int) globalScore).Length * textScoreOrigin.Y;
                    Game1.spriteBatch.DrawString(Game1.xScale24, Convert.ToString((int) globalScore), textScore + allADDposInterface, new Color(255, 234, 0) * 0.8f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    // Gold is shown as collected / maximum, the maximum taken from the UILevels
                    // entry at currentLvlIndex; silver below uses the same layout in its own
                    // colour.
                    goldString = PlayerVariables.levelGoldEgz.ToString();
                   

                    Game1.spriteBatch.DrawString(Game1.xScale24, goldString, posGold1 + allADDposInterface, new Color(255, 234, 0) * 0.8f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.xScale24, "/", posGold2 + allADDposInterface, new Color(255, 234, 0) * 0.8f, 0, Vector2.Zero, Game1.Scaler1600 * 0.8f, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.xScale24, LevelInterfaceManager.UILevels[PlayerVariables.currentLvlIndex].maxGoldHidden.ToString(), posGold3 + allADDposInterface, new Color(255, 234, 0) * 0.8f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    silverString = PlayerVariables.levelSilverEgz.ToString();


                    Game1.spriteBatch.DrawString(Game1.xScale24, silverString, posSilver1 + allADDposInterface, silverColor * 0.8f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.xScale24, "/", posSilver2 + allADDposInterface, silverColor * 0.8f, 0, Vector2.Zero, Game1.Scaler1600 * 0.8f, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.xScale24, LevelInterfaceManager.UILevels[PlayerVariables.currentLvlIndex].maxSilverHidden.ToString(), posSilver3 + allADDposInterface, silverColor * 0.8f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                    // Glow halos behind the counters are visible only as far as goldFader and
                    // silverFader alpha allow; both faders are public and advanced by Update.
                    Game1.spriteBatch.Draw(atlas, btmInterfacePos + goldBlurPos + allADDposInterface, goldBlur, Color.White * goldFader.Alpha, 0, Vector2.Zero, intarfaceScaleBTm, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(atlas, btmInterfacePos + silverBlurPos + allADDposInterface, silverBlur, Color.White * silverFader.Alpha, 0, Vector2.Zero, intarfaceScaleBTm, SpriteEffects.None, 0);
                }
            }
           
        }
        #endregion
        #region dialog

        Rectangle DIALOGSource = new Rectangle(7, 310, 629, 167);
        Rectangle ramSource = new Rectangle(20, 500, 166, 121);
        Rectangle bezSource = new Rectangle(209, 500, 136, 133);
        /// <summary>
        /// CreateDialog, run by the constructor after field initializers, overwrites this with 230
        /// scaled units.
        /// </summary>
        Vector2 dialogDistance  = new Vector2(0, 180) * Game1.Scaler1600;
        Vector2 textPos = new Vector2(220, 40) * Game1.Scaler1600;
        Vector2 textOffset = new Vector2(0, 30) * Game1.Scaler1600;
        Color textColor = new Color(255, 255, 255);
        Vector2 dialogPos;
        Vector2 addps;
        Fader distanceDialogFader ;
        Fader textDialogFader;
        public enum IconType
        { 
            Ram,Bez,None
        }
        IconType iconType;
        /// <summary>
        /// Creates the slide fader and sets the message's starting position above the screen, its
        /// slide distance and a default extra offset; DrawBtm overwrites addps.Y every frame before
        /// using it.
        /// </summary>
        void CreateDialog()
        {
             distanceDialogFader = new Fader();
             dialogPos = new Vector2(580 * Game1.Scaler1600, -200*Game1.Scaler1600);
             dialogDistance = new Vector2(0, 230) * Game1.Scaler1600;
             addps = new Vector2(0, 180) * Game1.Scaler1600;
        }
        /// <summary>
        /// Sets the portrait type, calls Start on distanceDialogFader with rate 0.001 and the given
        /// time as its third argument, and keeps a reference to text. A second call starts the same
        /// fader again with the new content.
        /// </summary>
        public void GoTopDialog(float time, IconType icon, List<string> text)
        {
           
            iconType = icon;
            distanceDialogFader.Start(0.001f,false,time);
            textList = text;
        }
        #endregion
        /// <summary>
        /// Draws the top panel in this order: bars with their glows, number plate, readout numbers
        /// and grid, then background, special icon with its shade, glare, frame, lights and the
        /// score board. Nothing is drawn on levels 201 and 202 or when Game1.interfaceOff is set;
        /// the nested if has no braces, so the level test guards the whole block.
        /// </summary>
        public void Draw()
        {
            if (PlayerVariables.currentLvl != 201 && PlayerVariables.currentLvl != 202)
            if (!Game1.interfaceOff)
            {
                if (mainFader.Alpha > 0)
                {
                    Logger.log(Logger.Log_Type.INFO, "InterFaceManager_Draw", false);

                    // Bars appear only after numbersDistance2Fader passes 0.61. Each bar is offset
                    // by two slides, the shared numbersDistance2 one and its own hpDis one, so at
                    // hpFader alpha 0.5 the health bar sits 78.125 scaled units left of rest.
                    if (numbersDistance2Fader.Alpha > 0.61f)
                    {   Game1.spriteBatch.Draw(atlas, hpPos - numbersDistance2 * (1 - numbersDistance2Fader.Alpha) + tenVector - hpDis * (1 - hpFader.Alpha), hpS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        Game1.spriteBatch.Draw(atlas, energyPos - numbersDistance2 * (1 - numbersDistance2Fader.Alpha) + tenVector - hpDis * (1 - energyFader.Alpha), energyS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        Game1.spriteBatch.Draw(atlas, matterPos - numbersDistance2 * (1 - numbersDistance2Fader.Alpha) + tenVector - hpDis * (1 - matterFader.Alpha), matterS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                        // matterGlowFader.Alpha above 0.65 marks the steady state, where the bar
                        // glows follow their bars and pulse with the Glow2 faders; at or below
                        // 0.65 the glows stay in place and flicker with flashGlowFader.
                        if (matterGlowFader.Alpha > 0.65f)
                        {
                            Game1.spriteBatch.Draw(atlas, hpgPos + tenVector - hpDis * (1 - hpFader.Alpha), hpgS, Color.White * (hpGlowFader.Alpha * hpGlow2Fader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            Game1.spriteBatch.Draw(atlas, energygPos + tenVector - hpDis * (1 - energyFader.Alpha), energygS, Color.White * (energyGlowFader.Alpha * energyGlow2Fader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            Game1.spriteBatch.Draw(atlas, mattergPos + tenVector - hpDis * (1 - matterFader.Alpha), mattergS, Color.White * (matterGlowFader.Alpha * matterGlow2Fader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        }
                        else
                        {
                            Game1.spriteBatch.Draw(atlas, hpgPos + tenVector, hpgS, Color.White * (hpGlowFader.Alpha*flashGlowFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            Game1.spriteBatch.Draw(atlas, energygPos + tenVector, energygS, Color.White * (energyGlowFader.Alpha * flashGlowFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            Game1.spriteBatch.Draw(atlas, mattergPos + tenVector, mattergS, Color.White * (matterGlowFader.Alpha * flashGlowFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                        }
                        Game1.spriteBatch.Draw(atlas, numbersPos - numbersDistance2 * (1 - numbersDistance2Fader.Alpha) + tenVector, numbersS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                        // The readout values count up during the intro because each is scaled by
                        // its glow fader alpha; for example hpAbs 120 at alpha 0.5 shows 60.
                        tempHp = hpAbs * hpGlowFader.Alpha;
                        tempE = energyAbs * energyGlowFader.Alpha;
                        tempM = matterAbs * matterGlowFader.Alpha;
                        if (matterGlowFader.Alpha > 0.65f)
                        {
                            // Right-aligns by digit count: 36 - digits * 12 gives 24 for one
                            // digit, 12 for two, 0 for three and -12 for four.
                            aligner.X = 36 - ((int)tempHp).ToString().Length * 12;
                            Game1.spriteBatch.DrawString(Game1.xScale21, Convert.ToString((int)tempHp), hpText + tenVector + aligner, hpColor * dieFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            aligner.X = 36 - ((int)tempE).ToString().Length * 12;
                            Game1.spriteBatch.DrawString(Game1.xScale21, Convert.ToString((int)tempE), energyText + tenVector + aligner, energyColor * dieFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            aligner.X = 36 - ((int)tempM).ToString().Length * 12;
                            Game1.spriteBatch.DrawString(Game1.xScale21, Convert.ToString((int)tempM), matterText + tenVector + aligner, matterColor * dieFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                            Game1.spriteBatch.Draw(atlas, numberSetkaPos + tenVector, numbersSetkaS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        }
                        else
                        {
                            // Before the steady state the numbers are dimmed to 0.65 and flicker
                            // with textFlickFader, and the grid overlay flashes with
                            // flashGlowFader.
                            aligner.X = 36 - ((int)tempHp).ToString().Length * 12;
                            Game1.spriteBatch.DrawString(Game1.xScale21, Convert.ToString((int)tempHp), hpText + tenVector + aligner, hpColor * (0.65f * textFlickFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            aligner.X = 36 - ((int)tempE).ToString().Length * 12;
                            Game1.spriteBatch.DrawString(Game1.xScale21, Convert.ToString((int)tempE), energyText + tenVector + aligner, energyColor * (0.65f * textFlickFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            aligner.X = 36 - ((int)tempM).ToString().Length * 12;
                            Game1.spriteBatch.DrawString(Game1.xScale21, Convert.ToString((int)tempM), matterText + tenVector + aligner, matterColor * (0.65f * textFlickFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                            Game1.spriteBatch.Draw(atlas, numberSetkaPos + tenVector, numbersSetkaS, Color.White * flashGlowFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                        }
                    }
                }

                // The background slides with mainFader like the frame and is drawn even at
                // mainFader alpha 0, when it sits 200 scaled units left of rest.
                Game1.spriteBatch.Draw(atlas, -mainDistance + mainDistance * mainFader.Alpha + tenVector + fonPos, fon, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                // Below 0.45 the special icon, shade, grid and lights pulse with lightFlashFader;
                // from 0.45 up, glowFader and lightFader take over, and SetSpellPercent switches
                // those with readiness. In this branch the icon is drawn twice, once at scale 1
                // from PostEffectManager.gameIcons and once from atlas.
                if (matterGlowFader.Alpha <0.45f)
                {
                    Game1.spriteBatch.Draw(atlas, mainGlowPos + tenVector, mainGlowS, Color.White * (lightFlashFader.Alpha * 0.25f * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(PostEffectManager.gameIcons, specialPosC + tenVector, specialRectangle, Color.White * (lightFlashFader.Alpha * 0.65f * specialFader.Alpha * dieFader.Alpha), 0f, specialOrigin, 1f, SpriteEffects.None, 0f);

                    Game1.spriteBatch.Draw(atlas, specialPosC + tenVector + specialOffset, specialGlow, Color.White * (1 * specialFader.Alpha * lightFlashFader.Alpha * dieFader.Alpha), 0f, specialGlowOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
                    Game1.spriteBatch.Draw(atlas, specialPos + tenVector + specialOffset, specialRectangle, Color.White * (1 * specialFader.Alpha * lightFlashFader.Alpha * dieFader.Alpha), 0f, specialOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
                    // The shade uses dark as its source, so moving that rectangle in
                    // SetSpellPercent changes which part of the sheet is drawn over the icon; it
                    // is tinted black at 0.8 here and at 0.93 in the steady branch.
                    Game1.spriteBatch.Draw(atlas, -mainDistance + mainDistance * mainFader.Alpha + tenVector + darkPos, dark, new Color(0, 0, 0) * 0.8f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(atlas, bigSetkaPos + tenVector, bigSetkaS, Color.White * (lightFlashFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                }
                else
                {
                    Game1.spriteBatch.Draw(atlas, specialPosC + tenVector + specialOffset, specialGlow, Color.White * (1 * specialFader.Alpha  * lightFader.Alpha * dieFader.Alpha), 0f, specialGlowOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
                    Game1.spriteBatch.Draw(atlas, specialPos + tenVector + specialOffset, specialRectangle, Color.White * (1 * specialFader.Alpha * dieFader.Alpha), 0f, specialOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
                    Game1.spriteBatch.Draw(atlas, -mainDistance + mainDistance * mainFader.Alpha + tenVector + darkPos, dark, new Color(0, 0, 0) * 0.93f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(atlas, mainGlowPos + tenVector, mainGlowS, Color.White * (glowFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(atlas, bigSetkaPos + tenVector, bigSetkaS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                }

                // Glare and frame slide in with mainFader in the same way as the background.
                Game1.spriteBatch.Draw(atlas, blikPos - mainDistance + mainDistance * mainFader.Alpha + tenVector, blikS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(atlas, -mainDistance + mainDistance * mainFader.Alpha + tenVector, mainS, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                
                if (matterGlowFader.Alpha < 0.45f)
                {
                    Game1.spriteBatch.Draw(atlas, circleLightPos + tenVector, circleLight, Color.White * (lightFlashFader.Alpha * 0.25f * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(atlas, lighterPos + tenVector, lighterS, Color.White * (lightFlashFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                }
                else
                {
                    Game1.spriteBatch.Draw(atlas, circleLightPos + tenVector, circleLight, Color.White * (glowFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(atlas, lighterPos + tenVector, lighterS, Color.White * (lightFader.Alpha * dieFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                }

                // The score board is drawn at fixed screen coordinates without tenVector, with the
                // score right-aligned by digit count as in DrawBtm.
                Game1.spriteBatch.Draw(atlas, scoreBoard, scoreBoardMultySource, Color.White);
                textScore.X = textScoreOrigin.X - Convert.ToString((int) globalScore).Length * textScoreOrigin.Y;
                Game1.spriteBatch.DrawString(Game1.Briz21, Convert.ToString((int) globalScore), textScore, Color.White, 0, Vector2.Zero, Helper.TrueResolutionFix(1.21f), SpriteEffects.None, 0);
                textScoreMulty.X = textMultiScoreOrigin.X - Convert.ToString(localScore).Length * textMultiScoreOrigin.Y;
            }

        }

        #region dialogstuff
        /// <summary>
        /// Bottom-dialog state: dialogBirth (sliding up), dialogActive (resting) and dialogOut
        /// (sliding down) gate ShowDialogRect through NoAll, while typingText, waitingText and
        /// hidingText track the text phases.
        /// </summary>
        private bool isDialogDrawble = false;
        private bool isPictDrawable = false;

        private bool dialogBirth = false, dialogActive = false, dialogOut = false;
        /// <summary>
        /// Slide speed per millisecond before resolution scaling; at 16 ms a frame that is 3.2
        /// units.
        /// </summary>
        private float dialogSpeedFader = 0.2f;

        private int pictNumber = 0;
        Fader pictFader = new Fader();

        /// <summary>
        /// rawCounter is the row being typed, lettCounter the next character in that row, and
        /// letterTimer the time banked toward the next 20 ms step.
        /// </summary>
        private int rawCounter = 0;
        private int lettCounter = 0;
        private bool typingText = false;
        private bool waitingText = false;
        private bool hidingText = false;
        private float letterTimer = 0;
        /// <summary>
        /// At fadeDialogSpeed 0.0005 per millisecond the text goes from 1 to 0 in 2000 ms, the same
        /// time HideAll waits (1 / 0.0005) before sliding the box out.
        /// </summary>
        private float textAlphaDialog = 1f;
        private float fadeDialogSpeed = 0.0005f;
        private string[] tmpDialogText = new string[3];

        /// <summary>
        /// Draws the bottom dialog while isDialogDrawble is set: the box, the portrait once its
        /// fader is above 0.01, and all three rows while the text is typing, waiting or fading and
        /// its alpha is still above 0.01. A row being typed shows only the part typed so far.
        /// </summary>
        public void DrawDialogs()
        {
            if (isDialogDrawble)
            {
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_Dialogs", false);
                Game1.spriteBatch.Draw(atlas, dialog, dialogSource, Color.White);
                if (pictFader.Alpha > 0.01f)
                    Game1.spriteBatch.Draw(atlas, pict, pictSource[pictNumber], Color.White * pictFader.Alpha);

                if (textAlphaDialog > 0.01 && (typingText || waitingText || hidingText))
                {
                    for (int i = 0; i < textTextDialog.Length; i++)
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale21, textTextDialog[i], textDialog[i], Color.White * textAlphaDialog, 0, Vector2.Zero, textDialogSize, SpriteEffects.None, 0);
                    }
                }
            }
        }
        #endregion

        #region dialog controll
        /// <summary>
        /// Starts the slide-up by placing the box 1.1 heights below its rest Y, after which
        /// DialogUpdater moves it up. The call is ignored while the box is sliding in, resting or
        /// sliding out.
        /// </summary>
        public void ShowDialogRect()
        {
            if (!NoAll())
            {
                allHided = false;
                isDialogDrawble = true;
                dialogBirth = true;
                dialog.Y = (int) (dialog.Height * 1.1f) + dialogStandart.Y;
            }
        }
        /// <summary>
        /// Only flags the slide-down; DialogUpdater moves the box and calls HideAllMomental once it
        /// is 1.1 heights below rest. If the box is still sliding up, the slide-down starts only
        /// after it reaches rest, because DialogUpdater checks dialogBirth first.
        /// </summary>
        public void HideDialogRect()
        {
            if (isDialogDrawble)
            {
                dialogOut = true;
            }
        }
        /// <summary>
        /// True when any of dialogBirth, dialogActive or dialogOut is set, since !(!a &amp;&amp;
        /// !b) equals a || b.
        /// </summary>
        bool NoAll()
        {
            return !(!dialogBirth && !dialogActive) || dialogOut;
        }
        /// <summary>
        /// pictNumber must be 0 to 9 to index pictSource before DrawDialogs runs.
        /// </summary>
        public void SetPicture(int num)
        {
            pictNumber = num;
        }
        /// <summary>
        /// Starts the portrait fade-in at rate 0.005 and clears allHided so that a later HideAll is
        /// accepted.
        /// </summary>
        public void ShowPict()
        {
            pictFader.Start(0.005f);
            allHided = false;

        }
        public void HidePict()
        {
            pictFader.Out();
        }
        /// <summary>
        /// Loads up to three lines and restarts typing from row 0, letter 0. Extra entries are
        /// ignored and missing or null rows become empty; a one-line array types that line and then
        /// two empty rows. Calls made while typing, or while the text is waiting or still fading,
        /// are ignored, so the text must be hidden first.
        /// </summary>
        public void ShowText(string[] newText)
        {
            if (!typingText && !waitingText)
            {
                for (int i = 0; i < 3; i++)
                {
                    textTextDialogSource[i] = i < newText.Length && newText[i] != null ? newText[i] : "";
                    textTextDialog[i] = "";
                }
                typingText = true;
                lettCounter = 0;
                letterTimer = 0;
                rawCounter = 0;
                textAlphaDialog = 1;
                allHided = false;
            }
        }
        /// <summary>
        /// Starts the text fade only once typing has finished and the text is waiting;
        /// DialogUpdater runs the fade and clears waitingText when alpha reaches 0.
        /// </summary>
        public void HideText()
        {
            if (waitingText)
            {
                hidingText = true;
                letterTimer = 0;
            }
        }
        /// <summary>
        /// Drops the text at once, but only if it was waiting.
        /// </summary>
        public void HideTextMomental()
        {
            if (waitingText)
            {
                hidingText = false;
                waitingText = false;
                textAlphaDialog = 0;
            }
        }
        /// <summary>
        /// Begins the full hide: fades the text and portrait, and after 2000 ms DialogUpdater
        /// slides the box out. The call is refused while typing, while already hiding, or when
        /// everything is already hidden (allHided starts true).
        /// </summary>
        public void HideAll()
        {
            if (!hidingAll && !allHided && !typingText)
            {
                HideText();
                HidePict();

                hidingAll = true;
                alltimer = 0f;
            }
        }
        /// <summary>
        /// Resets every dialog flag and parks the box 1.1 heights below rest, so the next
        /// ShowDialogRect starts a fresh slide-up; the slide-down also ends here.
        /// </summary>
        public void HideAllMomental()
        {
            HideTextMomental();
            allHided = true;
            dialogOut = false;
            isDialogDrawble = false;
            dialogActive = false;
            dialogBirth = false;
            hidingAll = false;
            showAll = false;
            typingText = false;
            waitingText = false;
            textAlphaDialog = 0f;
            pictFader.Zerro();
            dialog.Y = (int) (dialogStandart.Y + dialogStandart.Height * 1.1f);
        }

        /// <summary>
        /// Ход диалога: выезд и уезд окна, печать текста по буквам, угасание текста и картинки.
        /// </summary>
        private void DialogUpdater(float miliseconds)
        {
            // Nothing in the bottom dialog advances while the box is not drawable, pictFader
            // included.
            if (!isDialogDrawble)
                return;

            pictFader.Update(miliseconds);

            // The slide-up moves dialog.Y up by dialogSpeedFader * ms on each call, then snaps to
            // the rest Y and switches to dialogActive.
            if (dialogBirth)
            {
                dialog.Y -= Helper.TrueResolutionFixInt(dialogSpeedFader * miliseconds);
                if (dialog.Y <= dialogStandart.Y)
                {
                    dialog.Y = dialogStandart.Y;
                    dialogBirth = false;
                    dialogActive = true;
                }
            }
            else if (dialogOut)
            {
                dialog.Y += Helper.TrueResolutionFixInt(dialogSpeedFader * miliseconds);
                if (dialog.Y >= dialogStandart.Y + dialogStandart.Height * 1.1f)
                    HideAllMomental();
            }

            // The portrait and text rows follow dialog.Y on every call, keeping their offsets from
            // the rest layout.
            pict.Y = dialog.Y + pictStandart.Y - dialogStandart.Y;
            for (int i = 0; i < textDialog.Length; i++)
                textDialog[i].Y = dialog.Y + Helper.TrueResolutionFixInt(12) + Helper.TrueResolutionFixInt(18) * i;

            // Typing spends banked time in 20 ms steps: each step adds one character, or, at the
            // end of a row, moves on to the next row and uses up a step itself. With row 0 "Hi"
            // and 50 ms banked, two steps add H and i and 10 ms stays banked. After row 2 ends,
            // typing stops and the text waits.
            if (typingText)
            {
                letterTimer += miliseconds;
                while (typingText && letterTimer > 20)
                {
                    letterTimer -= 20;
                    if (lettCounter < textTextDialogSource[rawCounter].Length)
                    {
                        textTextDialog[rawCounter] += textTextDialogSource[rawCounter][lettCounter];
                        lettCounter++;
                    }
                    else
                    {
                        lettCounter = 0;
                        rawCounter++;
                        if (rawCounter >= textTextDialog.Length)
                        {
                            typingText = false;
                            waitingText = true;
                        }
                    }
                }
            }
            else if (hidingText)
            {
                textAlphaDialog -= fadeDialogSpeed * miliseconds;
                if (textAlphaDialog <= 0)
                {
                    textAlphaDialog = 0;
                    hidingText = false;
                    waitingText = false;
                }
            }

            // HideAll's timer: once it passes 1 / fadeDialogSpeed = 2000 ms it hands over to
            // HideDialogRect.
            if (hidingAll)
            {
                alltimer += miliseconds;
                if (alltimer > 1f / fadeDialogSpeed)
                {
                    hidingAll = false;
                    HideDialogRect();
                }
            }
        }
        #endregion

        bool hidingAll = false, allHided = true, showAll = false;
        float alltimer = 0;
        public void DrawWarning()
        {
            warning.Draw();
        }

        private bool shieldEat = false;

        public void SetShieldEat(float percent)
        {
        }

        public void StopShieldEat()
        {
        }

        private void CalculateDistance(float miliseconds)
        {
        }

        /// <summary>
        /// Moves the shade over the special icon to match the charge: dark.Y = darkC.Y + H * p * r
        /// + (1 - r) * H / 2 - p * r * Scaler1600 * 10. With H = 100, r = 0.6 and scale 1, p = 0
        /// gives +20, p = 0.5 gives +47 and p = 1 gives +74.
        /// </summary>
        public void SetSpellPercent(float percent)
        {
            if (!dead)
            {
                dark.Y = (int) (darkC.Y + darkC.Height * percent * offsetPercent + (1 - offsetPercent) * darkC.Height / 2 - percent * offsetPercent * Game1.Scaler1600 * 10);
                // Readiness changes only on a crossing, through specialRdy: dropping below 1 fades
                // glowFader and lightFader once, and reaching 1 restarts both loops once, so
                // calling this every frame does not restart them. specialRdy starts true, so the
                // first call below 1 fades them.
                if (percent < 1 && specialRdy)
                {
                    glowFader.FadeOut(0.0025f, 0);
                    lightFader.FadeOut(0.0025f, 0);
                    lightFader.FadeOut(200);
                    specialRdy = false;
                }
                if (percent >= 1 && !specialRdy)
                {
                    specialRdy = true;
                    glowFader.Start(0.0025f, true, 0f, 0f, 0.5f, 0.75f);
                    lightFader.Start(0.0025f, true, 0f, 0f, 0.25f, 1);
                }
            }
        }
        /// <summary>
        /// Last percent handed to each bar fader; these start at 1, so a first call with 1 leaves
        /// the bar alone.
        /// </summary>
        float hpPercent = 1, matterPercent = 1, energyPercent = 1;
        bool specialRdy = true;
        /// <summary>
        /// Always stores the number to display, but points the bar fader at a new value only once
        /// matterGlowFader is above 0.65 and the percent has changed. While gated the percent is
        /// not recorded, so the same value sent later still moves the bar. Health always uses rate
        /// 0.002.
        /// </summary>
        public void SetHp(float percent, float absolute = 100)
        {
            if (!dead)
            {
                hpAbs = absolute;

                if (matterGlowFader.Alpha > 0.65f)
                    if (!(percent == hpPercent))
                    {
                        hpFader.FadeOut(0.002f, percent);
                        hpPercent = percent;
                    }
            }
        }
        /// <summary>
        /// Same gate as SetHp, but a change larger than 0.15 uses rate 1 and a smaller one 0.0001;
        /// 0.9 to 0.7 takes the fast rate and 0.9 to 0.8 the slow one.
        /// </summary>
        public void SetMatter(float percent, float absolute = 100)
        {
            if (!dead)
            {
                matterAbs = absolute;

                if (matterGlowFader.Alpha > 0.65f)
                    if (!(percent == matterPercent))
                    {
                        if (Math.Abs(matterPercent - percent) > 0.15f)
                            matterFader.FadeOut(1f, percent);
                        else
                            matterFader.FadeOut(0.0001f, percent);
                        matterPercent = percent;
                    }
            }
        }
        /// <summary>
        /// Works like SetMatter, with 0.00008 for changes of 0.15 or less.
        /// </summary>
        public void SetEnergy(float percent, float absolute = 100)
        {
            if (!dead)
            {
                energyAbs = absolute;

                if (matterGlowFader.Alpha > 0.65f)
                    if (!(percent == energyPercent))
                    {
                        if (Math.Abs(energyPercent - percent) > 0.15f)
                            energyFader.FadeOut(1f, percent);
                        else
                            energyFader.FadeOut(0.00008f, percent);
                        energyPercent = percent;
                    }
            }
        }

        public void Hit()
        {
        }

        public void MatterDrain()
        {
        }

        public void EnergyDrain()
        {
        }

        public void WarningStart()
        {
            warning.Start();
        }

        public void WarningStop()
        {
            warning.Stop();
        }
       /// <summary>
       /// Sets intersect when anything checked overlaps Allrect, testing in this order and stopping
       /// at the first hit: the player, enemies with isInterfaceTransparent, every bonus, then
       /// random objects with isInterfaceTransparent. On a hit it starts transparencyAllFader
       /// unless its inHit is already set, so a lasting overlap does not restart it every frame;
       /// with no overlap it does nothing.
       /// </summary>
       private void Transp()
        {
            intersect = false;
            if (Level.playerCopy.BoundRect.Intersects(Allrect))
                intersect = true;
            
            if(!intersect)
            for (int i = 0; i < Level.StaticEnemyManager.enemies.Count; i++)
            {
                if (Level.StaticEnemyManager.enemies[i].isInterfaceTransparent)
                    if (Level.StaticEnemyManager.enemies[i].BoundRect.Intersects(Allrect))
                    {
                        intersect = true;
                        break;
                     }
            }
            if (!intersect)
                for (int i = 0; i < BonusManager.bonusesList.Count; i++)
                {
                    if (BonusManager.bonusesList[i].boundRect.Intersects(Allrect))
                    {
                        intersect = true;
                        break;
                    }
                       
                }
            if(!intersect)
                for (int i = 0; i < Level.StaticEnemyManager.randomObjects.Count; i++)
                {
                    if (Level.StaticEnemyManager.randomObjects[i].isInterfaceTransparent)
                        if (Level.StaticEnemyManager.randomObjects[i].boundRect.Intersects(Allrect))
                        {
                            intersect = true;
                            break;
                        }
                }

            if (intersect)
            {
                if (!transparencyAllFader.inHit)
                    transparencyAllFader.Start(0.005f,false,100,0);
            }
        }
        /// <summary>
        /// Clears IsSpellReady and calls StopShieldEat; faders, scores and dialog state are kept,
        /// unlike Restart.
        /// </summary>
        public void Reset()
        {
            StopShieldEat();
            IsSpellReady = false;
           
        }
    }

    #pragma warning restore 1591
}
