namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {
        //элементы табло очков (GetScoreBoard); ScoreTop берёт 12 подряд с 31 (Mid1..Mid12)
        public enum ScoreBoard
        {
            Right1Holder1, Right2Holder2, Right3Main, Right4Glow, Right5Setka, Right6Lights,
            Left1Holder1, Left2Holder2, Left3Main, Left4Glow, Left5Setka,
            LeftButton2Main, LeftButton2Glow, LeftButton2Setka,
            Money1Main, Money2Setka,
            Hidden1Main, Hidden1Lgihts, Hidden3Setka,
            Bonus1Main, Bonus1Lgihts, Bonus3Setka,
            Score1Main, Score3Setka,
            HighMain, HighGlow, HighGlowGreen, HighSetka,
            OnLineMain, OnlineGlow, OnlineSetka,

            Mid1Diod = 31, Mid2Fon, Mid3Progress, Mid4Slider, Mid5ProgresSetka, Mid6ProgresAnimation1,
            Mid7ProgresAnimation2, Mid8ProgresAnimation3, Mid9ProgresAnimation4, Mid10End, Mid11Main, Mid12Setka,

            tablichkaHi, BonusGoldEgg, BonusSilverEgg,
        }
    }
}
