/*
 * Runs the end-of-level score tally. The constructor reads the chosen level's limits and the
 * player's results into shared static fields. PlayIn starts the child panels and a set of
 * staggered faders. Each Update then turns fader progress into counted-up values for score, bonus
 * and hidden eggs, fill percent and money, and hands them to the top panel through SetVars. Each
 * fader's Alpha is used as a 0-to-1 progress value, so a shown count is its final value times that
 * progress. PlayIn must run before Update, because the faders and the sound cue only start there.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Player;
using GameTest.GameObjectManager;
using GameTest.LevelManager;
using static GameTest.Controls;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ScoreBoard : ShopAnimation
    {
        /// <summary>
        /// Public statics hold tally state shared by every instance; the constructor overwrites
        /// most of them from the chosen level each time a board is built.
        /// </summary>
        public static int highScore = 0;
        public static int onLineScore = 67890;
        public static bool newHigh = false;
        public static bool newOnline = false;
        public static int allScore = 30000;
        public static int score100 = 20000;
        public static int hiddenGold = 3;
        public static int hiddenSilver = 3;

        /// <summary>
        /// Values ending in C are the animated, currently shown numbers; the constructor sets them
        /// to zero and Update raises them toward their targets.
        /// </summary>
        public static int allScoreC = 100;
        public static int hiddenGoldC = 0;
        public static int hiddenSilverC = 0;
        public static float percent = 0;
        public static int money = 100;
        public static int maxMoney = 100;

        /// <summary>
        /// Silver egg counts after their money faders are applied; Update compares them with the
        /// previous frame to decide when the top panel's blocks step.
        /// </summary>
        public static int fadedSilverBonus = 0;
        public static int fadedSilverHidden = 0;

        /// <summary>
        /// Percent of the level's money paid per silver egg; at money 100 this gives 10 per egg.
        /// </summary>
        public static float silverEggsPercent = 10;
        public static int pause = 0;

        public ScoreRight right;
        public ScoreLeft left;
        public ScoreTop top;

        public bool ready = false;
        public bool Playing = false;

        private Fader scoreFader;
        private Fader hiddenFader;
        private Fader moneyFader;
        private Fader bonusEgsMoney;
        private Fader hiddenEgsMoney;

        public static int bonusGoldC;
        public static int bonusSilverC;

        public static int moneyC;

        public static int maxPointSilver;
        public static int maxPointGold;
        public static int maxHiddenSilver;
        public static int maxHiddenGold;

        public static int moneyCBonus;
        public static int moneyCHidden;

        public static float sumPointEgs;
        public static float sumHiddenEgs;

        public static float moneyPerEgg;

        public static float pointPerc = 0;
        public static float hiddenPerc = 0;

        private float percOneEgs = 0;

        private Cue trrrSound;
        private bool isPlayingTrrrr;

        private int oldBonus;
        private int oldHidden;

        private float stoptimer = 0;

        /// <summary>
        /// Factor applied to each frame's elapsed time in Update, so a value above 1 speeds up the
        /// whole tally; it goes back to 1 once the last fader finishes.
        /// </summary>
        public static int multiplayer = 1;

        public ScoreBoard()
        {
            maxPointSilver = LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].maxSilverBonus;
            maxPointGold = LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].maxGoldBonus;

            maxHiddenGold = LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].maxGoldHidden;
            maxHiddenSilver = LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].maxSilverHidden;

            sumPointEgs = maxPointSilver + maxPointGold;
            sumHiddenEgs = maxHiddenSilver + maxHiddenGold;

            // Splits the fill bar between point eggs and hidden eggs by their share of all eggs:
            // with 6 point eggs and 4 hidden, pointPerc is 6 / (10 / 100) / 100 = 0.6 and
            // hiddenPerc is 0.4.
            pointPerc = (sumPointEgs / ((sumHiddenEgs + sumPointEgs) / 100)) / 100;
            hiddenPerc = (sumHiddenEgs / ((sumHiddenEgs + sumPointEgs) / 100)) / 100;

            percOneEgs = (sumPointEgs + sumHiddenEgs) / 100f;

            moneyC = 0;
            allScoreC = 0;
            hiddenSilverC = 0;
            hiddenGoldC = 0;
            bonusSilverC = 0;
            bonusGoldC = 0;

            percent = 0;
            allScore = ScoreSpellManager.levelScore;
            money = (int)LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].money;
            score100 = LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].score100;
            highScore = LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].maxScore;

            hiddenGold = PlayerVariables.levelGoldEgz;
            hiddenSilver = PlayerVariables.levelSilverEgz;

            // Collected hidden eggs above the level's maximum are cut down to it, both here and in
            // PlayerVariables, so the shown counts and money stay within the level limits.
            if (hiddenGold > maxHiddenGold)
            {
                hiddenGold = maxHiddenGold;
                PlayerVariables.levelGoldEgz = maxHiddenGold;
            }

            if (hiddenSilver > maxHiddenSilver)
            {
                hiddenSilver = maxHiddenSilver;
                PlayerVariables.levelSilverEgz = maxHiddenSilver;
            }

            newHigh = highScore < allScore;
            if (onLineScore < allScore) newOnline = true;

            // Worked example: money 100 at 10 percent gives 10 per egg; with 5 point silver and 3
            // hidden silver eggs, maxMoney is 100 + 30 + 50 = 180.
            moneyPerEgg = money * silverEggsPercent / 100;
            maxMoney = money + (int)(moneyPerEgg * maxHiddenSilver) + (int)(moneyPerEgg * maxPointSilver);

            moneyFader = new Fader();
            bonusEgsMoney = new Fader();
            hiddenEgsMoney = new Fader();

            right = new ScoreRight();
            left = new ScoreLeft();
            top = new ScoreTop(right);

            scoreFader = new Fader();
            hiddenFader = new Fader();
        }

        public override void PlayIn()
        {
            right.PlayIn();
            left.PlayIn();
            top.PlayIn();
            Playing = true;


            // The waitPause values put the faders in sequence: money at 3750, score at 3950, bonus
            // egg money at 6050, hidden eggs at 10500 and hidden egg money at 13000.
            scoreFader.Start(0.00045f);

            scoreFader.waitPause = 3950;

            // The cue is created without playing; Update starts it when the score starts counting
            // and stops it when the score reaches its total.
            trrrSound = AudioManager.CreateCueNoPlay("sfx_interface_scoreboard_points_achieved");

            // Block stepping in Update stays off until this many scaled milliseconds have passed.
            stoptimer = 2500;

            hiddenFader.Start(0.0005f);
            hiddenFader.waitPause = 10500;

            moneyFader.Start(0.0003f);
            moneyFader.waitPause = 3750;

            bonusEgsMoney.Start(0.0003f);
            bonusEgsMoney.waitPause = 6050;

            hiddenEgsMoney.Start(0.0006f);
            hiddenEgsMoney.waitPause = 13000;
        }

        public override void PlayOut()
        {
            AudioManager.Play("sfx_interface_scoreboard_scoreboard_out");
            right.PlayOut();
            left.PlayOut();
            top.PlayOut();
        }

        public override void Update(float miliseconds)
        {
            miliseconds *= multiplayer;

            // The last fader in the sequence reaching 1 marks the tally as finished.
            if (hiddenEgsMoney.Alpha == 1 && !ready && Playing)
            {
                multiplayer = 1;
                ready = true;
            }



            if (trrrSound != null && !isPlayingTrrrr && scoreFader.Alpha > 0)
            {
                isPlayingTrrrr = true;
                trrrSound.Play();
            }



            if (trrrSound != null && isPlayingTrrrr && scoreFader.Alpha == 1)
            {
                isPlayingTrrrr = false;
                trrrSound.Stop(AudioStopOptions.AsAuthored);
                // Clearing the cue keeps both sound checks false on later frames, so the sound
                // plays once per PlayIn.
                trrrSound = null;
            }

            scoreFader.Update(miliseconds);
            hiddenFader.Update(miliseconds);
            moneyFader.Update(miliseconds);
            bonusEgsMoney.Update(miliseconds);
            hiddenEgsMoney.Update(miliseconds);
            left.Update(miliseconds);
            right.Update(miliseconds);
            top.Update(miliseconds);

            // Fill percent is the score share weighted by pointPerc plus the found hidden egg
            // share weighted by hiddenPerc, with the hidden part growing with hiddenFader: 0.6 *
            // (10000 / 20000) + 0.4 * (2 / 4) * 1 = 0.5. It uses the previous frame's allScoreC,
            // since that is updated further down.
            percent = pointPerc * (MathHelper.Clamp(allScoreC, 0, score100) / (float)score100) + hiddenPerc * ((float)(hiddenGold + (float)hiddenSilver) / sumHiddenEgs) * hiddenFader.Alpha;

            // The hidden term is dropped when the level has no hidden eggs, which avoids dividing
            // by a zero sumHiddenEgs.
            if (sumHiddenEgs > 0) percent = pointPerc * (MathHelper.Clamp(allScoreC, 0, score100) / (float)score100) + hiddenPerc * ((float)(hiddenGold + (float)hiddenSilver) / sumHiddenEgs) * hiddenFader.Alpha;
            else percent = pointPerc * (MathHelper.Clamp(allScoreC, 0, score100) / (float)score100);

            percent = MathHelper.Clamp(percent, 0, 1);

            // Previous frame's values, kept to detect a change.
            oldBonus = fadedSilverBonus;
            oldHidden = fadedSilverHidden;

            fadedSilverBonus = (int)(bonusSilverC * bonusEgsMoney.Alpha);
            fadedSilverHidden = (int)(hiddenSilverC * hiddenEgsMoney.Alpha);

            stoptimer -= miliseconds;
            // After the start delay, each frame in which either faded silver count changes steps
            // the top panel's blocks once.
            if (stoptimer < 0)
                if (oldBonus != fadedSilverBonus || oldHidden != fadedSilverHidden)
                    top.blocks.Plus();



            // Score counts up with scoreFader; every bonus value below comes from its share of
            // score100, clamped so any score past score100 counts as full.
            allScoreC = (int)(allScore * scoreFader.Alpha);
            bonusGoldC = (int)(maxPointGold * (MathHelper.Clamp(allScoreC, 0, score100) / (float)score100));
            bonusSilverC = (int)(sumPointEgs * (MathHelper.Clamp(allScoreC, 0, score100) / (float)score100));

            float scoreCSilverPerc = (MathHelper.Clamp(allScoreC, 0, score100) / (float)score100) * 100;

            // Gold bonus eggs appear in steps, not smoothly: at a 50 percent share the 45 step
            // applies, so 4 gold eggs give (int)(4 * 0.45) = 1, and above 95 percent all are
            // given. At 15 percent or less the proportional value stays.
            if (scoreCSilverPerc > 15) bonusGoldC = (int)(maxPointGold * 0.15f);
            if (scoreCSilverPerc > 30) bonusGoldC = (int)(maxPointGold * 0.3f);
            if (scoreCSilverPerc > 45) bonusGoldC = (int)(maxPointGold * 0.45f);
            if (scoreCSilverPerc > 65) bonusGoldC = (int)(maxPointGold * 0.65f);
            if (scoreCSilverPerc > 80) bonusGoldC = (int)(maxPointGold * 0.8f);
            if (scoreCSilverPerc > 95) bonusGoldC = (int)(maxPointGold * 1f);

            // Silver bonus eggs rise in proportion to the score share and are truncated: 50
            // percent of 5 gives 2.
            float bonusSilverFloat = maxPointSilver * (MathHelper.Clamp(((scoreCSilverPerc)/100), 0, 1));
            bonusSilverC = (int)(bonusSilverFloat);

            // A zero score gives no bonus eggs.
            if (allScore == 0)
            {
                bonusSilverC = 0;
                bonusGoldC = 0;
            }

            // A full share gives every point silver egg.
            if (scoreCSilverPerc == 100) bonusSilverC = maxPointSilver;
            hiddenGoldC = (int)(hiddenGold * hiddenFader.Alpha);
            hiddenSilverC = (int)(hiddenSilver * hiddenFader.Alpha);

            // Each faded silver egg is worth silverEggsPercent of the level money: 3 bonus eggs at
            // money 100 give 3 * 10 * 100 / 100 = 30.
            moneyCBonus = (int)(fadedSilverBonus * silverEggsPercent * money / 100);
            moneyCHidden = (int)(fadedSilverHidden * silverEggsPercent * money / 100);
            

            moneyC = money + (moneyCBonus + moneyCHidden);

            // All shown values reach the top panel only through this call at the end of each
            // Update.
            top.SetVars(percent, allScoreC, score100, bonusGoldC, bonusSilverC, hiddenGoldC, hiddenSilverC, moneyC, maxMoney, moneyPerEgg);
        }

        public override void Draw()
        {


            // Panels draw left, right, then top, so the top panel is drawn over the other two.
            left.Draw();

            right.Draw();
            top.Draw();
        }

        public void DrawEggs()
        {
            top.DrawEggs();
        }

        public void DrawHolders()
        {
        }
    }
}
