namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {
        //элементы магазина (GetShop); Polosa берёт RightPolosa1 + позиция, ShopRadio - 110, 120 и 129 подряд
        public enum Shop
        {
            #region Блок питания и диоды для лампочки
            blockSmall, blockBig,
            d0, d1, d2, d3, d4, d5, d6, d7, d8, d9,
            #endregion

            #region Фронтальный генератор
            eggDark, eggBack, eggFront, eggSetka, eggGlow, eggLight1, eggLight2,
            egg1, egg2, egg3, egg4, egg5, egg6,
            Console,
            #endregion

            #region Левая сторона
            LeftTopLigths, LeftButtonSetka, LeftButtonGlow1, LeftButtonGlow1Up, LeftButtonGlow2,
            LeftSideSetkaBig, LeftSideLights, LeftSideChoose, LeftSideChooseLight, LeftSideChooseLightGreen, LeftSideChooseLightRed,
            LeftSideDownArrow, LeftSideDownGlow, LeftSideUpArrow, LeftSideUpGlow,
            LeftSideMain, LeftSideLine1,
            IconEnergy, IconGenerator, IconSpecial, IconDisable, IconKinetic, IconMattery, IconArmor,
            #endregion

            #region Правая сторона
            RightPolosa1 = 54, RightPolosa2, RightPolosa3, RightBigSetka,
            RightI, RightIGlow, RightSmallSetka, RightGlow1, RightGlow2, RightMain,
            RightSparkleButtonShadow, RightSparkleLight,
            #endregion

            #region Верхняя сторона
            TopButtonsSetka, TopButtonsGlow1, TopButtonsGlow2, TopButtonsGlow3, TopButtonsGlow4, TopButtonsMain, TopLamp,
            #endregion

            #region Передняя панель
            RadarBlack, RadarGlow, RadarDark, RadarScaner,
            priborBlack, priborPointer,
            FronPanelMain,
            indicator1, indicator2, indicator3, indicatorGlow1, indicatorGlow2, indicatorGlow3, indicatorBack,
            PanelBack, Black,
            PanelBigLeft, PanelBigRight,
            PanelBigRightGlow1, PanelBigRightGlow2, PanelBigRightGlow3, PanelBigRightGlow4,
            Glass, PorshenLeft1, PorshenLeft2, PorshenRight1, PorshenRight2, CenterLight1, CenterLight2, CenterMain, Door1, Door2, Center,
            MatroxShield,
            #endregion

            #region Аккустика
            radioMain = 110,
            radioButonLeft, radioButonLeftLight, radioButonRight, radioButonLeftRight,
            radioDinamik1, radioDinamik2, radioDinamik3,
            radioAntena, radioAntenaLights,
            rLight1, rLight2, rLight3, rLight4, rLight5, rLight6, rLight7, rLight8, rLight9,
            rEq1, rEq2, rEq3, rEq4, rEq5, rEq6, rEq7, rEq8,
            #endregion
        }
    }
}
