using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Брифинги и дневники, чьи тексты утеряны: пустая панель на месте текста

    class Brif_4 : BrifElement
    {
        public Brif_4()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class Brif_5 : BrifElement
    {
        public Brif_5()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class Brif_11 : BrifElement
    {
        public Brif_11()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class Brif_12 : BrifElement
    {
        public Brif_12()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyA_2 : BrifElement
    {
        public DairyA_2()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyA_15 : BrifElement
    {
        public DairyA_15()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyA_16 : BrifElement
    {
        public DairyA_16()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyA_17 : BrifElement
    {
        public DairyA_17()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyA_102 : BrifElement
    {
        public DairyA_102()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyB_6 : BrifElement
    {
        public DairyB_6()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyB_7 : BrifElement
    {
        public DairyB_7()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyB_15 : BrifElement
    {
        public DairyB_15()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyB_16 : BrifElement
    {
        public DairyB_16()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyB_17 : BrifElement
    {
        public DairyB_17()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyB_18 : BrifElement
    {
        public DairyB_18()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyB_20 : BrifElement
    {
        public DairyB_20()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }

    class DairyB_21 : BrifElement
    {
        public DairyB_21()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;
        }
    }
}
