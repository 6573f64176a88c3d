/*
 * Animates a score summary board: a stack of panels for score, bonus eggs, hidden eggs and money,
 * plus high and online record markers, that slide in on timed faders, show their numbers, then
 * slide back out. The constructor looks up each sprite rectangle and screen position once. PlayIn
 * gives every fader a start and a waitPause and adds it to the faders list. Update advances that
 * list each frame and spawns or resizes egg effects as fader alphas cross thresholds; Draw and
 * DrawEggs turn the current alphas into slide offsets, text opacity and badge scale. Plus flashes
 * the per-egg money gain in multiplayer mode 1, and PlayOut reverses the faders PlayIn started.
 */
using System.Collections.Generic;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    /// <summary>
    /// Every fader, flag and sprite lookup belongs to the instance. The only outside state it reads
    /// is ScoreBoard flags and totals and Game1's scaling, fonts and effect manager.
    /// </summary>
    class ScoreBlocks : ShopAnimation
    {
        /// <summary>
        /// Opacity of the score and bonus-egg numbers. PlayIn starts it with waitPause 3650, after
        /// the score panel's slide (1735) and the bonus panel's slide (2735).
        /// </summary>
        Fader glowFaderScore = new Fader();
        /// <summary>
        /// Start offset of the score panel. In Draw it is scaled by (1 - distanceFader.Alpha), so
        /// at alpha 0 the panel sits 150 scaled units above its rest place (negative y is up) and
        /// it lands when the alpha reaches 1.
        /// </summary>
        Vector2 distance = new Vector2(0, -150*Game1.Scaler1600);
        /// <summary>
        /// Only faders in this list are advanced by Update. PlayIn, Update and PlayOut add to it,
        /// and nothing in the class removes from it.
        /// </summary>
        private List<Fader> faders = new List<Fader>();
        /// <summary>
        /// Draw shows "scoreP / maxScoreP" while scoreP is below maxScoreP, and scoreP alone,
        /// shifted right, once it reaches or passes it.
        /// </summary>
        public int maxScoreP;
        public int scoreP;
        /// <summary>
        /// moneyP is shown alone while glowFader4 is visible, and as "moneyP / maxMoney" once
        /// glowFader6 has any alpha.
        /// </summary>
        public int moneyP;
        public int maxMoney;
        public int bonusGold;
        public int bonusSilver;
        public int hiddenGold;
        public int hiddenSilver;
        /// <summary>
        /// Shown as "+moneyPerEgg" under the money panel, with faderPlus as its opacity. It stays
        /// invisible until Plus starts that fader.
        /// </summary>
        public float moneyPerEgg;
        public int highScore;
        public int onlineScore;

        #region display
        Rectangle goldEgg;
        /// <summary>
        /// The egg offsets carry no Game1.offsetY. They are always added to eggsScorePos or
        /// hiddenPos, which already include it.
        /// </summary>
        Vector2 goldEggOffset;
        Rectangle silverEgg;
        Vector2 silverEggOffset;

        Rectangle score;
        Vector2 scorePos;
        Rectangle scoreSetka;
        Vector2 scoreSetkaPos;

        Rectangle eggsScore;
        Vector2 eggsScorePos;
        Rectangle eggsScoreSetka;
        Vector2 eggsScoreSetkaPos;
        Rectangle eggsScoreGlow;
        Vector2 eggsScoreGlowPos;

        Rectangle hidden;
        Vector2 hiddenPos;
        Rectangle hiddenSetka;
        Vector2 hiddenSetkaPos;
        Rectangle hiddenGlow;
        Vector2 hiddenGlowPos;

        Rectangle money;
        Vector2 moneyPos;
   
        Rectangle moneySetka;
        Vector2 moneySetkaPos;

        Rectangle high;
        Vector2 highPos;
        Rectangle highSetka;
        Vector2 highSetkaPos;
        Rectangle highGlow;
        Vector2 highGlowPos;

        Rectangle online;
        Vector2 onlinePos;
        Rectangle onlineSetka;
        Vector2 onlineSetkaPos;
        Rectangle onlineGlow;
        Vector2 onlineGlowPos;

        /// <summary>
        /// Badge drawn by DrawEggs. It scales around tablichkaOrigin, driven by the newHighScore
        /// fader.
        /// </summary>
        Rectangle tablichka;
        Vector2 tablichkaPos;
        Vector2 tablichkaOrigin;


        #endregion
        

        #region faders
        Fader distanceFader = new Fader();
        Fader distanceFader2 = new Fader();
        Fader distanceFader3 = new Fader();
        Fader distanceFader4 = new Fader();
        Fader distanceFader5 = new Fader();
        Fader highDist = new Fader();
        Fader onlineDist = new Fader();
        Fader eggsFadaer1 = new Fader();
        Fader eggsFadaer2 = new Fader();
        Fader glowFader1 = new Fader();
        Fader glowFader2 = new Fader();
        Fader glowFader3 = new Fader();
        Fader glowFader4 = new Fader();
        Fader glowFader5 = new Fader();
        Fader glowFader6 = new Fader();
        Fader faderPlus = new Fader();
        /// <summary>
        /// Dims the gold counts of the score and hidden rows to 20% at full alpha (factor 1 - 0.8 ×
        /// alpha). Plus restarts it once the hidden panel is fully in.
        /// </summary>
        Fader faderAllOff = new Fader();
        /// <summary>
        /// Drives the badge's scale and flash. Update starts it only when a new high score passes
        /// 65% of the old one.
        /// </summary>
        Fader newHighScore = new Fader();
        Fader newOnlineScore = new Fader();

        Fader faderHighText = new Fader();
        Fader faderOnlineText = new Fader();
        Fader faderHelperHigh = new Fader();
        Fader faderHelperOnline = new Fader();
        Fader highGlowFader = new Fader();
        Fader onlineGlowFader = new Fader();

        /// <summary>
        /// Master multiplier on text and glow opacity. PlayIn sets it to 1, and it is not in the
        /// faders list until PlayOut adds it and fades it out.
        /// </summary>
        Fader allOff = new Fader();
        #endregion

        #region bool
        /// <summary>
        /// Makes Plus restart faderAllOff only on the first egg after the hidden panel is fully in.
        /// </summary>
        bool startFader = false;
        /// <summary>
        /// Each flag makes Update spawn its pair of egg effects once; PlayOut clears them.
        /// </summary>
        bool createEgz1 = false;
        bool createEgz2 = false;
        /// <summary>
        /// One-shot guards, so the record reveal in Update runs once even though its score
        /// condition stays true.
        /// </summary>
        bool highGo = false;
        bool onlineGo = false;
        float respawner = 0;
        bool saluting = false;
        #endregion

        #region particles
        private List<BaseEf> efs = new List<BaseEf>();
        float delay = 0.035f;
        float salutTimer = 0;
        /// <summary>
        /// These stay null until the matching egg fader passes 0.3 in Update, which is why PlayOut
        /// and Plus null-check them.
        /// </summary>
        BaseEf goldEgg1, silverEgg1, goldEgg2, silverEgg2;
        Vector2 corrector;
        private BaseEf salutEf;
        Color textcolor = new Color(245 ,145,0);
        /// <summary>
        /// Red by default. The constructor turns it green when ScoreBoard.newHigh is set, and
        /// onlineColor likewise for newOnline.
        /// </summary>
        Color highColor = new Color(255,0,0) * 0.85f;
        Color onlineColor = new Color(255, 0, 0) * 0.85f;
        #endregion
        
        #region offsets
        Vector2 offset;
        Vector2 offset2;
        Vector2 offset3;
        Vector2 offset4;
        Vector2 offset5;
        Vector2 offset6;
        Vector2 tmpOffset;
        #endregion

        /// <summary>
        /// Looks up every panel piece up front, so Draw only does arithmetic on stored rectangles
        /// and positions.
        /// </summary>
        public ScoreBlocks()
        {
            glowFaderScore = new Fader();
            faders = new List<Fader>();
            distanceFader = new Fader();
            distanceFader2 = new Fader();
            distanceFader3 = new Fader();
            distanceFader4 = new Fader();
            distanceFader5 = new Fader();
            highDist = new Fader();
            onlineDist = new Fader();
            eggsFadaer1 = new Fader();
            eggsFadaer2 = new Fader();
            glowFader1 = new Fader();
            glowFader2 = new Fader();
            glowFader3 = new Fader();
            glowFader4 = new Fader();
            glowFader5 = new Fader();
            glowFader6 = new Fader();
            faderPlus = new Fader();
            faderAllOff = new Fader();
            newHighScore = new Fader();
            newOnlineScore = new Fader();

            faderHighText = new Fader();
            faderOnlineText = new Fader();
            faderHelperHigh = new Fader();
            faderHelperOnline = new Fader();
            highGlowFader = new Fader();
            onlineGlowFader = new Fader();
            allOff = new Fader();

            efs = new List<BaseEf>();
            #region tablichka
            // Each GetLastPlacement and GetLastOrigin read comes right after the GetScoreBoard
            // call for the same piece. Every pair in this constructor keeps that order.
            tablichka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.tablichkaHi);
            // Placements are scaled and then shifted down by offsetY. For example, placement (100,
            // 200) with Scaler1600 0.5 and offsetY 40 gives (50, 140).
            tablichkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0,Game1.offsetY);
            tablichkaOrigin = BasicLevelTexture.GetLastOrigin;
            #endregion

            #region highScore
            high = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.HighMain);
            highPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0,Game1.offsetY);
            highSetka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.HighSetka);
            highSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            highGlow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.HighGlow);
            highGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            online = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.OnLineMain);
            onlinePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            onlineSetka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.OnlineSetka);
            onlineSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            onlineGlow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.OnlineGlow);
            onlineGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            // A new high score swaps the glow to the green asset and the color to green. Otherwise
            // the red glow and color loaded above stay.
            if (ScoreBoard.newHigh == true)
            {
                highGlow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.HighGlowGreen);
                highColor = new Color(0,255,0) * 0.85f;
            }
            if (ScoreBoard.newOnline == true)
            {
                onlineGlow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.HighGlowGreen);
                onlineColor = new Color(0, 255, 0) * 0.85f;
            }
            #endregion
            #region moneyScore

            money = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Money1Main);
            moneyPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            moneySetka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Money2Setka);
            moneySetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            #endregion
            #region scoreDisplays
            goldEgg = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.BonusGoldEgg);
            // Only the placement is scaled here; the panel position it is added to supplies the
            // vertical shift.
            goldEggOffset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            silverEgg = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.BonusSilverEgg);
            silverEggOffset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            score = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Score1Main);
            scorePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0,Game1.offsetY);
            scoreSetka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Score3Setka);
            scoreSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            eggsScore = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Bonus1Main);
            eggsScorePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            eggsScoreSetka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Bonus3Setka);
            eggsScoreSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            eggsScoreGlow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Bonus1Lgihts);
            eggsScoreGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0,Game1.offsetY);

            hidden = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Hidden1Main);
            hiddenPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0,Game1.offsetY);
            hiddenSetka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Hidden3Setka);
            hiddenSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            hiddenGlow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Hidden1Lgihts);
            hiddenGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            #endregion
        }

        /// <summary>
        /// Sets up the timeline. Each fader gets Start parameters and a waitPause and joins the
        /// faders list, and three slides get a panel sound delayed by the same waitPause so each
        /// sound lines up with its slide.
        /// </summary>
        public override void PlayIn()
        {
            #region Scores Start In

            #region score

            // Text and glow alphas are multiplied by this, so it must be 1 for anything to show
            // during play-in.
            allOff.Alpha = 1;
            distanceFader.Start(0.001f);
            distanceFader.waitPause = 1735;
            faders.Add(distanceFader);

            distanceFader2.Start(0.001f);
            distanceFader2.waitPause = 2735;
            faders.Add(distanceFader2);
            AudioPlayer.AudioManager.PlayDelaySound(distanceFader2.waitPause,"sfx_interface_scoreboard_single_box");

            glowFader1.Start(0.003f,true,0,100,0.35f,1);
            glowFader1.waitPause = 2135;
            faders.Add(glowFader1);

            glowFaderScore.Start(0.002f,true,0,0,0.75f,1);
            glowFaderScore.waitPause = 3650;
            faders.Add(glowFaderScore);

            eggsFadaer1.Start(0.001f);
            eggsFadaer1.waitPause = 3935;
            faders.Add(eggsFadaer1);
            #endregion
            #region hidden

            // The hidden panel slides in last of the four (pause 10000).
            distanceFader3.Start(0.002f);
            distanceFader3.waitPause = 10000;
            faders.Add(distanceFader3);
            AudioPlayer.AudioManager.PlayDelaySound(distanceFader3.waitPause, "sfx_interface_scoreboard_single_box");


            // glowFader2 is only drawn inside Draw's distanceFader3.Alpha > 0 block, so its
            // earlier pause (6500) cannot show the glow before the hidden panel starts moving.
            glowFader2.Start(0.003f,true,0,100,0.35f,1);
            glowFader2.waitPause = 6500;
            faders.Add(glowFader2);


            glowFader3.Start(0.003f,true,0,0,0.75f,1);
            glowFader3.waitPause = 10500;
            faders.Add(glowFader3);

            eggsFadaer2.Start(0.003f);
            eggsFadaer2.waitPause = 10500;
            faders.Add(eggsFadaer2);
            #endregion
            #region money

            distanceFader4.Start(0.001f);
            distanceFader4.waitPause = 3800;
            AudioPlayer.AudioManager.PlayDelaySound(distanceFader4.waitPause, "sfx_interface_scoreboard_single_box_2");
            faders.Add(distanceFader4);

            glowFader4.Start(0.003f, true, 0, 0, 0.75f, 1);
            glowFader4.waitPause = 4600;
            faders.Add(glowFader4);

            glowFader6.Start(0.003f, true, 0, 0, 0.75f, 1);
            glowFader6.waitPause = 16000;
            faders.Add(glowFader6);

            // Restarted by Plus with a shorter third argument (2000 instead of 3300) the first
            // time an egg counts on the fully shown hidden panel.
            faderAllOff.Start(0.0025f,false,3300,0,0,1);
            faderAllOff.waitPause = 6000;
            faders.Add(faderAllOff);
            #endregion
            #endregion
            #region high

            // For a new record the reveal is left to Update, which starts these faders with no
            // pause once the run's score passes 65% of the record.
            if (ScoreBoard.newHigh == false)
            {
                highDist.Start(0.001f);
                highDist.waitPause = 16000;
                faders.Add(highDist);
                highGlowFader.Start(0.003f, true, 0, 0, 0.75f, 1);
                highGlowFader.waitPause = 17000;
                faders.Add(highGlowFader);
                faderHelperHigh.Start(0.001f);
                faderHelperHigh.waitPause = 17000;
                faders.Add(faderHelperHigh);
            }

            #endregion
            #region online

            if (ScoreBoard.newOnline == false)
            {
                onlineDist.Start(0.001f);
                onlineDist.waitPause = 16000;
                faders.Add(onlineDist);
                onlineGlowFader.Start(0.003f, true, 0, 0, 0.75f, 1);
                onlineGlowFader.waitPause = 17000;
                faders.Add(onlineGlowFader);
                faderHelperOnline.Start(0.001f);
                faderHelperOnline.waitPause = 17000;
                faders.Add(faderHelperOnline);
            }

            #endregion
            #region moneyPlus

            // faderPlus is listed without a Start so that Plus can start it later and Update will
            // advance it.
            faders.Add(faderPlus);

            #endregion
        }

        /// <summary>
        /// Undoes PlayIn. It kills the effects, fades text and glow through allOff, and staggers
        /// the slides so the panels leave in a fixed order.
        /// </summary>
        public override void PlayOut()
        {
            for (int i = 0; i < efs.Count; i++)
            {
                efs[i].Die(500);
            }
            // Adding allOff here is what lets it change at all, since PlayIn never put it in the
            // list.
            faders.Add(allOff);
            allOff.FadeOut(150);
            // The pauses stagger the exit: money (0), hidden (150), bonus (300), score (450). The
            // money panel leaves first and the score panel last.
            distanceFader.FadeOut(150);
            distanceFader.waitPause = 450;
            distanceFader2.FadeOut(150);
            distanceFader2.waitPause = 300;
            distanceFader3.FadeOut(150);
            distanceFader3.waitPause = 150;
            distanceFader4.FadeOut(150);
            distanceFader4.waitPause = 0;
            eggsFadaer1.FadeOut(150);
            eggsFadaer2.FadeOut(150);
            // The record markers use a slower fade-out (650) after a 300 pause.
            highDist.FadeOut(650);
            highDist.waitPause = 300;
            onlineDist.FadeOut(650);
            onlineDist.waitPause = 300;
            // The egg effects exist only if their fader passed 0.3 during play-in, hence the null
            // checks.
            if (silverEgg1 != null) silverEgg1.Die(150);
            if (silverEgg2 != null) silverEgg2.Die(150);
            if (goldEgg1 != null) goldEgg1.Die(150);
            if (goldEgg2 != null) goldEgg2.Die(150);
            faderHighText.FadeOut(150);
            faderOnlineText.FadeOut(150);
            faderPlus.FadeOut(150);
            // Clearing the flags lets a later PlayIn spawn the egg effects again once its egg
            // faders pass 0.3.
            createEgz1 = false;
            createEgz2 = false;
        }

        /// <summary>
        /// Called per collected egg. It does anything only when ScoreBoard.multiplayer is 1.
        /// </summary>
        public void Plus()
        {
            if (ScoreBoard.multiplayer == 1)
            {
                // Flashes the "+moneyPerEgg" text drawn in Draw.
                faderPlus.Start(0.0075f, false, 150, 0);
                AudioPlayer.AudioManager.Play("sfx_interface_scoreboard_egg_achieve_1");
                // Which egg effect reacts depends on the hidden panel. Before it is fully in
                // (alpha below 1) the bonus panel's silver egg animates; once its alpha is exactly
                // 1 the hidden panel's silver egg does.
                if (distanceFader3.Alpha < 1)
                    if(silverEgg1 !=null)silverEgg1.StartActivity();
                if (distanceFader3.Alpha == 1)
                {
                    // Only the first egg after the hidden panel lands restarts faderAllOff. Later
                    // eggs skip this, so its timing is not reset again.
                    if (startFader == false)
                    {
                        startFader = true;
                        faderAllOff.StopOut();
                        faderAllOff.Start(0.0025f, false, 2000, 0, 0, 1);
                    }
                    if(silverEgg2 !=null)silverEgg2.StartActivity();
                }
            }
        }

        private void Salut()
        {
        }
        
        /// <summary>
        /// Advances timers, triggers record reveals and egg effects from thresholds, then updates
        /// all listed faders.
        /// </summary>
        public override void Update(float miliseconds)
        {
            // After 3000 accumulated milliseconds of saluting the flag clears.
            if (saluting)
            {
                salutTimer += miliseconds;
                if (salutTimer > 3000)
                {
                    saluting = false;
                }
            }
            // The reveal fires the first frame the run's total passes 65% of the stored high
            // score. For example, with a high score of 10000 it fires once allScoreC exceeds 6500.
            if (ScoreBoard.newHigh == true)
                if (highGo == false)
                    if (ScoreBoard.allScoreC > ScoreBoard.highScore * 0.65f)
                    {
                        highDist.Start(0.001f);
                        highDist.waitPause = 0;
                        faders.Add(highDist);
                        highGlowFader.Start(0.003f, true, 0, 0, 0.75f, 1);
                        highGlowFader.waitPause = 0;
                        faders.Add(highGlowFader);
                        // The text and helper faders wait 400 behind the slide and glow, which
                        // start at once.
                        faderHighText.Start(0.0075f, true, 750, 750, 0, 1);
                        faderHighText.waitPause = 400;
                        faders.Add(faderHighText);
                        faderHelperHigh.Start(0.001f);
                        faderHelperHigh.waitPause = 400;
                        faders.Add(faderHelperHigh);
                        // Starts the badge that DrawEggs scales and flashes.
                        newHighScore.Start(0.00065f);
                        faders.Add(newHighScore);
                        highGo = true;
                        Salut();
                    }
            if (ScoreBoard.newOnline == true) 
                if (onlineGo == false) 
                    if (ScoreBoard.allScoreC > ScoreBoard.onLineScore*0.65f)
                    {
                        onlineDist.Start(0.001f);
                        onlineDist.waitPause = 0;
                        faders.Add(onlineDist);
                        onlineGlowFader.Start(0.003f, true, 0, 0, 0.75f, 1);
                        onlineGlowFader.waitPause = 0;
                        faders.Add(onlineGlowFader);
                        faderOnlineText.Start(0.0075f, true, 750, 750, 0, 1);
                        faderOnlineText.waitPause = 400;
                        faders.Add(faderOnlineText);
                        faderHelperOnline.Start(0.001f);
                        faderHelperOnline.waitPause = 400;
                        faders.Add(faderHelperOnline);
                        onlineGo = true;
                        Salut();
                    }



            // Spawns the bonus panel's egg effects once the egg sprites are about a third faded in
            // (alpha above 0.3).
            if (createEgz1 == false)
                if (eggsFadaer1.Alpha > 0.3f)
                {
                    createEgz1 = true;
                    
                    // The effect is placed at the centre of the egg sprite: panel position plus
                    // egg offset plus half the gold egg's scaled width and height.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.GoldEggShop, eggsScorePos + goldEggOffset + new Vector2(goldEgg.Width/2, goldEgg.Height/2)*Game1.Scaler1600, 30, Color.White);
                    goldEgg1 = Game1.effectManager.GetLastCreated();
                    goldEgg1.SetLayerDepth(100);

                    // The silver effect is centred with the gold egg's size as well.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MetalEggShop, eggsScorePos + silverEggOffset + new Vector2(goldEgg.Width/2, goldEgg.Height/2)*Game1.Scaler1600, 30, Color.White);
                    silverEgg1 = Game1.effectManager.GetLastCreated();
                    silverEgg1.SetLayerDepth(100);
                }
            if (createEgz2 == false)
                if (eggsFadaer2.Alpha > 0.3f)
                {
                    createEgz2 = true;
                   
                    Game1.effectManager.CreateEffect(EffectManager.Effects.GoldEggShop, hiddenPos + goldEggOffset + new Vector2(goldEgg.Width / 2, goldEgg.Height / 2) * Game1.Scaler1600, 30, Color.White);
                    goldEgg2 = Game1.effectManager.GetLastCreated();
                    goldEgg2.SetLayerDepth(100);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.MetalEggShop, hiddenPos + silverEggOffset + new Vector2(goldEgg.Width / 2, goldEgg.Height / 2) * Game1.Scaler1600, 30, Color.White);
                    silverEgg2 = Game1.effectManager.GetLastCreated();
                    silverEgg2.SetLayerDepth(100);
                }
            // While the egg fader is below 0.8 the effects' scale follows its alpha. Past that the
            // scale is no longer set, so it keeps the last value written. silverEgg1 is set in the
            // same step as goldEgg1.
            if (goldEgg1 != null)
                if (eggsFadaer1.Alpha < 0.8f)
                {
                    goldEgg1.SetScale(eggsFadaer1.Alpha);
                    silverEgg1.SetScale(eggsFadaer1.Alpha);
                }
            if (goldEgg2 != null)
                if (eggsFadaer2.Alpha < 0.8f)
                {
                    goldEgg2.SetScale(eggsFadaer2.Alpha);
                    silverEgg2.SetScale(eggsFadaer2.Alpha);
                }

            // Runs after the checks above, so faders started this frame also advance this frame.
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
        }

        /// <summary>
        /// Builds slide offsets from the fader alphas, then draws money, hidden, bonus and score
        /// panels in that order, each as main sprite, text, grid sprite and glow.
        /// </summary>
        public override void Draw()
        {
            // Example with Scaler1600 1: a distanceFader alpha of 0.25 gives offset (0, -112.5),
            // and alpha 1 gives zero.
            offset = distance * (1-distanceFader.Alpha);
            // The bonus panel rides the score panel's offset plus its own 112 units, so it hangs
            // back until both faders finish.
            offset2 = offset +new Vector2(0, -112) * Game1.Scaler1600 * (1 - distanceFader2.Alpha);
            offset3 = new Vector2(0, -112) * Game1.Scaler1600 * (1 - distanceFader3.Alpha);
            // The money panel rides the hidden panel's offset plus 115, so the two slide as a
            // chain.
            offset4 = new Vector2(0, -115) * Game1.Scaler1600 * (1 - distanceFader4.Alpha) + offset3;
            offset5 = new Vector2(0, 110) * Game1.Scaler1600 * (1 - highDist.Alpha);
            offset6 = new Vector2(0, 110) * Game1.Scaler1600 * (1 - onlineDist.Alpha);

            if (highDist.Alpha > 0)
            {
            }
            // The money panel draws nothing until its slide fader has started.
            if (distanceFader4.Alpha > 0)
            {
                Game1.spriteBatch.Draw(ShopScene.Shop2, moneyPos + offset4, money, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                // Right-aligns the number assuming 15 units per character. For moneyP 250, 73.75 -
                // 45 = 28.75 gives x 122.75; for 12 it gives x 137.75, so both end at the same
                // place.
                tmpOffset = new Vector2(73.75f - moneyP.ToString().Length*15,0);
                // Once glowFader6 (pause 16000) has any alpha, the "moneyP / maxMoney" form takes
                // over from the single number.
                if(glowFader6.Alpha > 0)
                {
                    Game1.spriteBatch.DrawString(Game1.Briz27, moneyP.ToString(), offset4 + tmpOffset * Game1.Scaler1600 + moneyPos + new Vector2(94, 61) * Game1.Scaler1600, textcolor * (glowFader6.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.Briz27, "/", offset4 + moneyPos + new Vector2(201, 61) * Game1.Scaler1600, textcolor * (glowFader6.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.Briz27, maxMoney.ToString(), offset4 + moneyPos + new Vector2(245, 61) * Game1.Scaler1600, textcolor * (glowFader6.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
                }
                else if (glowFader4.Alpha > 0)
                {
                    // The single-number form uses its own alignment base (100 - 15 per character,
                    // at x 125), replacing the value set above.
                    tmpOffset = new Vector2(100 - moneyP.ToString().Length*15, 0);
                    Game1.spriteBatch.DrawString(Game1.Briz27, moneyP.ToString(), offset4 + tmpOffset * Game1.Scaler1600 + moneyPos + new Vector2(125, 61) * Game1.Scaler1600, textcolor * (glowFader4.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
                }

                Game1.spriteBatch.Draw(ShopScene.Shop2, moneySetkaPos + offset4, moneySetka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            // Drawn outside the money block with faderPlus as opacity, so it is invisible until
            // Plus runs. The alignment counts only moneyPerEgg's characters, not the "+".
            tmpOffset = new Vector2(100 - moneyPerEgg.ToString().Length*15, 0);
            Game1.spriteBatch.DrawString(Game1.Briz27, "+"+moneyPerEgg.ToString(), offset4 + tmpOffset * Game1.Scaler1600 + moneyPos + new Vector2(180, 61) * Game1.Scaler1600, textcolor * (faderPlus.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
            // The numbers below use hiddenPos without offset3, so they do not slide; glowFader3
            // (10500) fades them in after the slide's start.
            if (distanceFader3.Alpha > 0)
            {

                Game1.spriteBatch.Draw(ShopScene.Shop2, hiddenPos + offset3, hidden, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                // Gold counts are dimmed by faderAllOff. At faderAllOff alpha 1 and glowFader3
                // alpha 1 their opacity is 1 - 0.8 = 0.2, while the silver counts stay at full.
                Game1.spriteBatch.DrawString(Game1.Briz27, hiddenGold.ToString(), hiddenPos + new Vector2(60, 70) * Game1.Scaler1600, textcolor * (glowFader3.Alpha * 1f * (1 - faderAllOff.Alpha * 0.8f) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.Briz27, "/", hiddenPos + new Vector2(78, 70) * Game1.Scaler1600, textcolor * (glowFader3.Alpha * 1f * (1 - faderAllOff.Alpha * 0.8f) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.Briz27, ScoreBoard.maxHiddenGold.ToString(), hiddenPos + new Vector2(100, 70) * Game1.Scaler1600, textcolor * (glowFader3.Alpha * 1f * (1 - faderAllOff.Alpha * 0.8f) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.Briz27, hiddenSilver.ToString(), hiddenPos + new Vector2(300, 70) * Game1.Scaler1600, textcolor * (glowFader3.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.Briz27, "/", hiddenPos + new Vector2(318, 70) * Game1.Scaler1600, textcolor * (glowFader3.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.Briz27, ScoreBoard.maxHiddenSilver.ToString(), hiddenPos + new Vector2(340, 70) * Game1.Scaler1600, textcolor * (glowFader3.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);

                // The grid sprite is drawn after the numbers, so it lies over them.
                Game1.spriteBatch.Draw(ShopScene.Shop2, hiddenSetkaPos + offset3, hiddenSetka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(ShopScene.Shop2, hiddenGlowPos + offset3, hiddenGlow, Color.White * (glowFader2.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);



            }
            // The bonus panel's sprites wait for distanceFader2, but its numbers further down are
            // drawn at eggsScorePos and gated only by glowFaderScore.
            if (distanceFader2.Alpha > 0)
            {
                Game1.spriteBatch.Draw(ShopScene.Shop2, eggsScorePos + offset2, eggsScore, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(ShopScene.Shop2, eggsScoreSetkaPos + offset2, eggsScoreSetka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(ShopScene.Shop2, eggsScoreGlowPos + offset2, eggsScoreGlow, Color.White * (glowFader1.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }

            // The score panel is always drawn; at distanceFader alpha 0 it is simply 150 scaled
            // units above its place.
            Game1.spriteBatch.Draw(ShopScene.Shop2, scorePos + offset, score, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            tmpOffset = new Vector2(73.75f - scoreP.ToString().Length*15, 0);
            // While scoreP is below the target, "scoreP / maxScoreP" is drawn. Otherwise scoreP
            // alone is drawn, pushed 70 units right (143.75 instead of 73.75).
            if (scoreP < maxScoreP)
            {
                Game1.spriteBatch.DrawString(Game1.Briz27, scoreP.ToString(), tmpOffset * Game1.Scaler1600 + scorePos + new Vector2(89, 61) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * (1 - faderAllOff.Alpha * 0.8f) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.Briz27, "/", scorePos + new Vector2(196, 61) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * (1 - faderAllOff.Alpha * 0.8f) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.Briz27, maxScoreP.ToString(), scorePos + new Vector2(220, 61) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * (1 - faderAllOff.Alpha * 0.8f) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
            }
            else
            {
                tmpOffset = new Vector2(143.75f - scoreP.ToString().Length*15, 0);
                Game1.spriteBatch.DrawString(Game1.Briz27, scoreP.ToString(), tmpOffset * Game1.Scaler1600 + scorePos + new Vector2(89, 61) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * (1 - faderAllOff.Alpha * 0.8f) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 1f, SpriteEffects.None, 0);
            }
            // The bonus egg counts share glowFaderScore with the score text. Gold is dimmed by
            // faderAllOff; silver is not.
            Game1.spriteBatch.DrawString(Game1.Briz27, bonusGold.ToString(), eggsScorePos + new Vector2(60, 70) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * (1 - faderAllOff.Alpha * 0.8f) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.Briz27, "/", eggsScorePos + new Vector2(78, 70) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * (1 - faderAllOff.Alpha * 0.8f*allOff.Alpha) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.Briz27, ScoreBoard.maxPointGold.ToString(), eggsScorePos + new Vector2(100, 70) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * (1 - faderAllOff.Alpha * 0.8f*allOff.Alpha) * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.Briz27, bonusSilver.ToString(), eggsScorePos + new Vector2(300, 70) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.Briz27, "/", eggsScorePos + new Vector2(318, 70) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.Briz27, ScoreBoard.maxPointSilver.ToString(), eggsScorePos + new Vector2(340, 70) * Game1.Scaler1600, textcolor * (glowFaderScore.Alpha * allOff.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopScene.Shop2, scoreSetkaPos + offset, scoreSetka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            
        }

        /// <summary>
        /// Draws the four static egg sprites, faded by their panels' egg faders, and the record
        /// badge.
        /// </summary>
        public void DrawEggs()
        {
            Game1.spriteBatch.Draw(ShopScene.Shop2, eggsScorePos + goldEggOffset, goldEgg, Color.White * eggsFadaer1.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopScene.Shop2, eggsScorePos + silverEggOffset, silverEgg, Color.White * eggsFadaer1.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(ShopScene.Shop2, hiddenPos + goldEggOffset, goldEgg, Color.White * eggsFadaer2.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopScene.Shop2, hiddenPos + silverEggOffset, silverEgg, Color.White * eggsFadaer2.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);


            // The badge scales with newHighScore's alpha a, and its tint is 6a(1-a). That is zero
            // at a 0 and 1 and peaks at a 0.5 (6 × 0.5 × 0.5 = 1.5), so it flashes while growing
            // to full size.
            Game1.spriteBatch.Draw(ShopScene.Shop2, tablichkaPos, tablichka, Color.White * (6*newHighScore.Alpha * (1 - newHighScore.Alpha)), 0, tablichkaOrigin, Game1.Scaler1600 * newHighScore.Alpha, SpriteEffects.None, 0);
        }
    }
}
