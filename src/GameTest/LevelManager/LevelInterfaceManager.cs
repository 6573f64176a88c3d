using System.Collections.Generic;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using GameTest.LevelManager.InterfaceLevels;



using GameTest.Utlities;


namespace GameTest.LevelManager
{
    static class LevelInterfaceManager
    {

                /// <summary>
                /// Список игровых уровней для внутреннего пользования
                /// </summary>
        public static List<InterfaceLevel> UILevels;

                /// <summary>
                /// Временный список уровней, открывающих следующий уровень
                /// </summary>
        private static List<int> tmp;

                /// <summary>
                /// Иконки на карте
                /// </summary>
        public static  Rectangle Sparcle;

                /// <summary>
                /// Центр уровня
                /// </summary>
        public static  Rectangle Circle;

                /// <summary>
                /// Линия между уровнями
                /// </summary>
        public static Rectangle Line;

                /// <summary>
                /// Отрезок линии прорисованной между уровнями
                /// </summary>
        public static Rectangle LineOtr;

                /// <summary>
                /// Origin для иконок на карте
                /// </summary>
        public static Vector2 SparcleOrigin;

                /// <summary>
                /// Origin для главного уровня
                /// </summary>
        public static Vector2 CircleOrigin;

                /// <summary>
                /// Origin для  линии между уровнями
                /// </summary>
        public static Vector2 LineOrigin;

                /// <summary>
                /// Origin для отрезка линии между уровнями
                /// </summary>
        public static Vector2 LineOtrOrigin;

                /// <summary>
                /// Количество уровней, пройденных на 100%
                /// </summary>
        public static int GoldLevels = 0;


                /// <summary>
                /// Инициализация уровней и сбор из спрайтов на карте
                /// </summary>
        public static void Init()
        {
                        GameTest.GameObject.Player.PlayerVariables.Reset();            
                        InterfaceLevel.allLevelNumber = 0;

                        Sparcle = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.mapPoint);
                        SparcleOrigin = BasicLevelTexture.GetLastOrigin;

                        Circle = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.mapCirlce);
                        CircleOrigin = BasicLevelTexture.GetLastOrigin;

                        Line = new Rectangle(438, 1626, 53, 8);

                        LineOrigin.X = 0;
                        LineOrigin.Y = 4;


                        LineOtr = BasicLevelTexture.GetMainMenu(BasicLevelTexture.MainMenu.mapLineOtrezok);
                        LineOtrOrigin = BasicLevelTexture.GetLastOrigin;




                        int number = 0;


                        #region RobotsLocation

                        UILevels = new List<InterfaceLevel>();


                        number = 0;
                        tmp = new List<int>();
                        UILevels.Add(new InterfaceLevel(0,tmp,number));
                        UILevels[UILevels.Count - 1].Name = "ROB01";

                            UILevels[UILevels.Count - 1].goldenEggsNeed = 0;
                            UILevels[UILevels.Count - 1].maxGoldHidden = 1;
                            UILevels[UILevels.Count - 1].maxSilverHidden = 1;
                            UILevels[UILevels.Count - 1].maxGoldBonus = 6;
                            UILevels[UILevels.Count - 1].maxSilverBonus = 6;
                            UILevels[UILevels.Count - 1].score100 = 1500;
                            UILevels[UILevels.Count - 1].money = 150;
                            UILevels[UILevels.Count - 1].maxScore = 1670;
                            UILevels[UILevels.Count - 1].positionOnMap = new Vector2(200, 400) * Game1.Scaler1600;
                            UILevels[UILevels.Count - 1].Tech = 5;


                            UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_1();
                            UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_1();
                            UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_1();

                            UILevels[UILevels.Count - 1].rightKey = 2;

                            UILevels[UILevels.Count - 1].DemoLocked = false;



                        number = 1;
                        tmp = new List<int>(); tmp.Add(0);
                        UILevels.Add(new InterfaceLevel(2, tmp,number));
                        UILevels[UILevels.Count - 1].Name = "ROB02";
                            UILevels[UILevels.Count - 1].goldenEggsNeed = 2;
                            UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                            UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                            UILevels[UILevels.Count - 1].maxGoldBonus = 4;
                            UILevels[UILevels.Count - 1].maxSilverBonus = 4;
                            UILevels[UILevels.Count - 1].score100 = 2500;
                            UILevels[UILevels.Count - 1].money = 150;
                            UILevels[UILevels.Count - 1].maxScore = 3000;
                            UILevels[UILevels.Count - 1].positionOnMap = new Vector2(550, 400) * Game1.Scaler1600;
                            UILevels[UILevels.Count - 1].Tech = 10;

                            UILevels[UILevels.Count - 1].upKey = 4;
                            UILevels[UILevels.Count - 1].downKey = 15;
                            UILevels[UILevels.Count - 1].leftKey = 0;

                            UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_2();
                            UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_2();
                            UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_2();


                            UILevels[UILevels.Count - 1].DemoLocked = false;


                            number = 3;
                            tmp = new List<int>(); tmp.Add(2);
                            UILevels.Add(new InterfaceLevel(4, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "ROB04";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 5;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 7;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 10;
                                UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                UILevels[UILevels.Count - 1].maxGoldBonus = 4;
                                UILevels[UILevels.Count - 1].maxSilverBonus = 4;
                                UILevels[UILevels.Count - 1].score100 = 2650;
                                UILevels[UILevels.Count - 1].money = 150;
                                UILevels[UILevels.Count - 1].maxScore = 20000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(750, 180) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 25;
                                UILevels[UILevels.Count - 1].leftKey = 2;
                                UILevels[UILevels.Count - 1].upKey = 5;
                                UILevels[UILevels.Count - 1].downKey = 6;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_4();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_4();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_4();

                                UILevels[UILevels.Count - 1].DemoLocked = false;

                           number = 4;
                         tmp = new List<int>(); tmp.Add(2);
                            UILevels.Add(new InterfaceLevel(15, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "HUM01";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy)UILevels[UILevels.Count - 1].goldenEggsNeed = 5;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 7;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 10;
                                
                                    UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                    UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                    UILevels[UILevels.Count - 1].maxGoldBonus = 4;
                                    UILevels[UILevels.Count - 1].maxSilverBonus = 4;
                                    
                                UILevels[UILevels.Count - 1].score100 = 6800;
                                UILevels[UILevels.Count - 1].money = 150;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(820, 450) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 2;
                                UILevels[UILevels.Count - 1].upKey = 16;
                                UILevels[UILevels.Count - 1].downKey = 17;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_15();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_15();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_15();
                             

                                UILevels[UILevels.Count - 1].DemoLocked = false;

                         number = 5;
                                tmp = new List<int>(); tmp.Add(4);
                            UILevels.Add(new InterfaceLevel(5, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "ROB05";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 10;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 14;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 20;
                                    UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                    UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                    UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                    UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                    
                                UILevels[UILevels.Count - 1].score100 = 1600;
                                UILevels[UILevels.Count - 1].money = 100;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(1280, 70) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 4;
                                UILevels[UILevels.Count - 1].rightKey = 7;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_5();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_5();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_5();

                                UILevels[UILevels.Count - 1].DemoLocked = false;

                          number = 6;
                                tmp = new List<int>(); tmp.Add(4);
                            UILevels.Add(new InterfaceLevel(6, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "ROB06";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 14;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 18;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 24;
                                    UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                    UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                    UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                    UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                    
                                UILevels[UILevels.Count - 1].score100 = 3850;
                                UILevels[UILevels.Count - 1].money = 100;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(1280,260) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 4;
                                UILevels[UILevels.Count - 1].rightKey = 7;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_6();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_6();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_6();


                                UILevels[UILevels.Count - 1].DemoLocked = false;

                        number = 7;
                                tmp = new List<int>(); tmp.Add(15);
                                UILevels.Add(new InterfaceLevel(16, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "HUM02";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy)UILevels[UILevels.Count - 1].goldenEggsNeed = 12;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal)UILevels[UILevels.Count - 1].goldenEggsNeed = 16;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 22;
                                    
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 8000;
                                UILevels[UILevels.Count - 1].money = 100;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                    UILevels[UILevels.Count - 1].positionOnMap = new Vector2(1050, 300) * Game1.Scaler1600;
                                    UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 15;
                                UILevels[UILevels.Count - 1].rightKey = 103;

                                UILevels[UILevels.Count - 1].DemoLocked = false;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_16();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_16();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_16();

                        number = 8;

                                tmp = new List<int>(); tmp.Add(15);
                                UILevels.Add(new InterfaceLevel(17, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "HUM03";

                                    if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 16;
                                    else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 20;
                                    else UILevels[UILevels.Count - 1].goldenEggsNeed = 26;
                                
                                UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                    
                                    UILevels[UILevels.Count - 1].score100 = 6500;
                                UILevels[UILevels.Count - 1].money = 100;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(1050, 600) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 15;
                                UILevels[UILevels.Count - 1].rightKey = 103;

                                UILevels[UILevels.Count - 1].DemoLocked = false;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_17();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_17();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_17();

                        number = 9;
                                tmp = new List<int>(); tmp.Add(16); tmp.Add(17);

                                UILevels.Add(new InterfaceLevel(103, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "BOSS";

                                    if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 24;
                                    else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 28;
                                    else UILevels[UILevels.Count - 1].goldenEggsNeed = 38;
                                    
                                UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                UILevels[UILevels.Count - 1].maxGoldBonus = 9;
                                UILevels[UILevels.Count - 1].maxSilverBonus = 9;
                                    
                                    UILevels[UILevels.Count - 1].score100 = 10000;
                                UILevels[UILevels.Count - 1].money = 350;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                    UILevels[UILevels.Count - 1].positionOnMap = new Vector2(1280, 450) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 15;
                                UILevels[UILevels.Count - 1].rightKey = 7;
                                UILevels[UILevels.Count - 1].upKey = 16;
                                UILevels[UILevels.Count - 1].downKey = 17;


                                UILevels[UILevels.Count - 1].DemoLocked = false;
                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_103();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_103();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_103();




                        number = 10;
                        tmp = new List<int>();
                        tmp.Add(103); tmp.Add(5); tmp.Add(6);
                            UILevels.Add(new InterfaceLevel(7, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "ROB07";
                            if (Game1.Difficulty == Game1.GameDifficulty.Easy)UILevels[UILevels.Count - 1].goldenEggsNeed = 27;
                            else if(Game1.Difficulty == Game1.GameDifficulty.Normal)UILevels[UILevels.Count - 1].goldenEggsNeed = 32;
                            else UILevels[UILevels.Count - 1].goldenEggsNeed = 42;
                                UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                    
                                    UILevels[UILevels.Count - 1].score100 = 1800;
                                UILevels[UILevels.Count - 1].money = 150;
                                UILevels[UILevels.Count - 1].maxScore = 3000;
                                    UILevels[UILevels.Count - 1].positionOnMap = new Vector2(1600, 350) * Game1.Scaler1600;
                                    UILevels[UILevels.Count - 1].Tech = 35;
                                    UILevels[UILevels.Count - 1].leftKey = 6;
                                    UILevels[UILevels.Count - 1].rightKey = 8; 
                                    UILevels[UILevels.Count - 1].upKey = 6;
                                    UILevels[UILevels.Count - 1].downKey = 103;

                                    UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_7();
                                    UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_7();
                                    UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_7();

                                    UILevels[UILevels.Count - 1].DemoLocked = false;

                            number = 11;
                            tmp = new List<int>(); tmp.Add(7);
                            UILevels.Add(new InterfaceLevel(8, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "ROB08";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 30;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 35;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 46;
                                    UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                    UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                    UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                    UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                    
                                UILevels[UILevels.Count - 1].score100 = 4350;
                                UILevels[UILevels.Count - 1].money = 150;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(1900, 350) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 7;
                                UILevels[UILevels.Count - 1].rightKey = 9;
                                UILevels[UILevels.Count - 1].upKey = 10;
                                UILevels[UILevels.Count - 1].downKey = 18;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_8();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_8();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_8();

                                UILevels[UILevels.Count - 1].DemoLocked = false;

                            number = 12;
                            tmp = new List<int>(); tmp.Add(8);
                            UILevels.Add(new InterfaceLevel(9, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "ROB09";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 36;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 46;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 58;
                                    UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                    UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                    UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                    UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                    
                                UILevels[UILevels.Count - 1].score100 = 3800;
                                UILevels[UILevels.Count - 1].money = 175;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2100, 350) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 8;
                                UILevels[UILevels.Count - 1].upKey = 104;
                                UILevels[UILevels.Count - 1].downKey = 19;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_9();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_9();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_9();

                                UILevels[UILevels.Count - 1].BrifText = InterfaceLevel.LevelBrifText.DNA;

                            number = 13;
                            tmp = new List<int>(); tmp.Add(8);
                            UILevels.Add(new InterfaceLevel(10, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "ROB10";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 33;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 40;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 53;
                                    UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                    UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                    UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                    UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                    
                                UILevels[UILevels.Count - 1].score100 = 2300;
                                UILevels[UILevels.Count - 1].money = 200;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(1800, 150) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 8;
                                UILevels[UILevels.Count - 1].downKey = 8;
                                UILevels[UILevels.Count - 1].rightKey = 12;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_10();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_10();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_10();

                                UILevels[UILevels.Count - 1].BrifText = InterfaceLevel.LevelBrifText.DNA;

                                number = 14;
                                tmp = new List<int>(); tmp.Add(8);
                                UILevels.Add(new InterfaceLevel(18, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "HUM04";
                                    if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 33;
                                    else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 40;
                                    else UILevels[UILevels.Count - 1].goldenEggsNeed = 53;
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                        
                                UILevels[UILevels.Count - 1].score100 = 1350;
                                UILevels[UILevels.Count - 1].money = 225;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2100, 580) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 8;
                                UILevels[UILevels.Count - 1].rightKey = 19;
                                UILevels[UILevels.Count - 1].upKey = 19;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_18();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_18();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_18();

                            number = 15;
                                tmp = new List<int>(); tmp.Add(10);
                            UILevels.Add(new InterfaceLevel(12, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "ROB12";
                                if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 45;
                                else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 54;
                                else UILevels[UILevels.Count - 1].goldenEggsNeed = 64;
                                    UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                    UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                    UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                    UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                    
                                UILevels[UILevels.Count - 1].score100 = 2200;
                                UILevels[UILevels.Count - 1].money = 225;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2100,50) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 10;
                                UILevels[UILevels.Count - 1].rightKey = 104;
                                UILevels[UILevels.Count - 1].downKey = 104;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_12();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_12();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_12();

                                UILevels[UILevels.Count - 1].BrifText = InterfaceLevel.LevelBrifText.DNA;

                            number = 16;
                            tmp = new List<int>(); tmp.Add(9); tmp.Add(12);
                            UILevels.Add(new InterfaceLevel(104, tmp, number));
                            UILevels[UILevels.Count - 1].Name = "BOSS";
                            if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 41;
                            else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 50;
                            else UILevels[UILevels.Count - 1].goldenEggsNeed = 60;
                                UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                UILevels[UILevels.Count - 1].maxGoldBonus = 9;
                                UILevels[UILevels.Count - 1].maxSilverBonus = 9;
                                
                                    UILevels[UILevels.Count - 1].score100 = 10000;
                                UILevels[UILevels.Count - 1].money = 350;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2300, 200) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].downKey = 9;
                                UILevels[UILevels.Count - 1].rightKey = 11;
                                UILevels[UILevels.Count - 1].upKey = 12;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_104();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_104();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_104();

                                UILevels[UILevels.Count - 1].BrifText = InterfaceLevel.LevelBrifText.DNA;

                                number = 17;
                                tmp = new List<int>(); tmp.Add(9);tmp.Add(18);
                                UILevels.Add(new InterfaceLevel(19, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "HUM05";
                                    if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 45;
                                    else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 54;
                                    else UILevels[UILevels.Count - 1].goldenEggsNeed = 65;
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 5100;
                                UILevels[UILevels.Count - 1].money = 250;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                    UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2300, 400) * Game1.Scaler1600;
                                    UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 9;
                                UILevels[UILevels.Count - 1].rightKey = 20;
                                UILevels[UILevels.Count - 1].upKey = 9;
                                    UILevels[UILevels.Count - 1].downKey = 18;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_19();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_19();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_19();

                            number = 18;
                                tmp = new List<int>(); tmp.Add(19);
                                UILevels.Add(new InterfaceLevel(20, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "HUM06";

                                    if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 50;
                                    else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 61;
                                    else UILevels[UILevels.Count - 1].goldenEggsNeed = 75;

                                        UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 2600;
                                UILevels[UILevels.Count - 1].money = 250;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2500, 580) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 19;
                                UILevels[UILevels.Count - 1].rightKey = 101;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_20();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_20();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_20();

                            number = 19;
                                tmp = new List<int>(); tmp.Add(20);
                                UILevels.Add(new InterfaceLevel(101, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "BOSS";

                                    if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 53;
                                    else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 65;
                                    else UILevels[UILevels.Count - 1].goldenEggsNeed = 83;

                                        UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 9;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 9;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 10000;
                                UILevels[UILevels.Count - 1].money = 350;
                                UILevels[UILevels.Count - 1].maxScore = 5000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2730, 580) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 20;
                                UILevels[UILevels.Count - 1].rightKey = 22;
                                UILevels[UILevels.Count - 1].upKey = 22;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_101();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_101();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_101();


                                number = 20;
                                tmp = new List<int>(); tmp.Add(104);
                                UILevels.Add(new InterfaceLevel(11, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "ROB11";

                                  if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 58;
                                        else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 70;
                                        else UILevels[UILevels.Count - 1].goldenEggsNeed = 82;

                                        
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 3;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 3;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 3;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 3;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 5450;
                                UILevels[UILevels.Count - 1].money = 250;
                                UILevels[UILevels.Count - 1].maxScore = 1500;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2520, 200) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 104;
                                UILevels[UILevels.Count - 1].downKey = 22;
                                UILevels[UILevels.Count - 1].rightKey = 22;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_11();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_11();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_11();

                                number = 21;
                                tmp = new List<int>(); tmp.Add(101); tmp.Add(11);
                                UILevels.Add(new InterfaceLevel(22, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "HUM07";

                                    if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 60;
                                    else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 75;
                                    else UILevels[UILevels.Count - 1].goldenEggsNeed = 90;
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 6;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 6;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 5300;
                                UILevels[UILevels.Count - 1].money = 250;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(2730, 350) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].downKey = 101;
                                UILevels[UILevels.Count - 1].rightKey = 21;
                                UILevels[UILevels.Count - 1].upKey = 14;
                                UILevels[UILevels.Count - 1].leftKey = 11;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_22();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_22();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_22();


                                number = 22;
                                tmp = new List<int>(); tmp.Add(22);
                                UILevels.Add(new InterfaceLevel(14, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "ROB12";

                                        if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 63;
                                        else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 80;
                                        else UILevels[UILevels.Count - 1].goldenEggsNeed = 95;

                                        
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 6;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 6;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 9150;
                                UILevels[UILevels.Count - 1].money = 250;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(3000, 150) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 22;
                                UILevels[UILevels.Count - 1].rightKey = 102;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_14();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_14();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_14();


                                number = 23;
                                tmp = new List<int>(); tmp.Add(22);
                                UILevels.Add(new InterfaceLevel(21, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "HUM08";

                                        if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 63;
                                        else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 80;
                                        else UILevels[UILevels.Count - 1].goldenEggsNeed = 95;

                                        
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 6;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 6;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 7150;
                                UILevels[UILevels.Count - 1].money = 250;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(3000, 550) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 22;
                                UILevels[UILevels.Count - 1].rightKey = 102;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_21();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_21();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_21();


                                number = 24;
                                tmp = new List<int>(); tmp.Add(14); tmp.Add(21);
                                UILevels.Add(new InterfaceLevel(102, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "BOSS";

                                        if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 70;
                                        else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 85;
                                        else UILevels[UILevels.Count - 1].goldenEggsNeed = 100;
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 9;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 9;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 10000;
                                UILevels[UILevels.Count - 1].money = 250;
                                UILevels[UILevels.Count - 1].maxScore = 10000;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(3300, 350) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].upKey = 14;
                                UILevels[UILevels.Count - 1].leftKey = 21;
                                UILevels[UILevels.Count - 1].downKey = 202;
                                UILevels[UILevels.Count - 1].rightKey = 201;

                                UILevels[UILevels.Count - 1].brifElement = new BackGroundManager.HardDecorations.Robots.Brif_102();
                                UILevels[UILevels.Count - 1].dialogElement = new BackGroundManager.HardDecorations.Robots.DairyA_102();
                                UILevels[UILevels.Count - 1].completedElement = new BackGroundManager.HardDecorations.Robots.DairyB_102();

                          
                                number = 25;
                                tmp = new List<int>(); tmp.Add(102);
                                UILevels.Add(new InterfaceLevel(201, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "END";

                                       if (Game1.Difficulty == Game1.GameDifficulty.Easy) UILevels[UILevels.Count - 1].goldenEggsNeed = 70;
                                        else if (Game1.Difficulty == Game1.GameDifficulty.Normal) UILevels[UILevels.Count - 1].goldenEggsNeed = 85;
                                        else UILevels[UILevels.Count - 1].goldenEggsNeed = 100;

                                        UILevels[UILevels.Count - 1].noise = true;
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 0;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 0;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 0;
                                UILevels[UILevels.Count - 1].money = 0;
                                UILevels[UILevels.Count - 1].maxScore = 0;
                                UILevels[UILevels.Count - 1].positionOnMap = new Vector2(3450, 200) * Game1.Scaler1600;
                                UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 102;

                                UILevels[UILevels.Count - 1].skipShop = true;
                                UILevels[UILevels.Count - 1].skipLog = true;
                                UILevels[UILevels.Count - 1].isNoBrif = true;

                                number = 26;
                                tmp = new List<int>(); tmp.Add(102);
                                UILevels.Add(new InterfaceLevel(202, tmp, number));
                                UILevels[UILevels.Count - 1].Name = "END";
                                        
                                        UILevels[UILevels.Count - 1].goldenEggsNeed = 160;
                                        UILevels[UILevels.Count - 1].noise = true;
                                        UILevels[UILevels.Count - 1].maxGoldHidden = 0;
                                        UILevels[UILevels.Count - 1].maxSilverHidden = 0;
                                        UILevels[UILevels.Count - 1].maxGoldBonus = 0;
                                        UILevels[UILevels.Count - 1].maxSilverBonus = 0;
                                        
                                    UILevels[UILevels.Count - 1].score100 = 0;
                                UILevels[UILevels.Count - 1].money = 0;
                                UILevels[UILevels.Count - 1].maxScore = 0;
                                    UILevels[UILevels.Count - 1].positionOnMap = new Vector2(3450, 500) * Game1.Scaler1600;
                                    UILevels[UILevels.Count - 1].Tech = 35;
                                UILevels[UILevels.Count - 1].leftKey = 102;

                                UILevels[UILevels.Count - 1].skipShop = true;
                                UILevels[UILevels.Count - 1].skipLog = true;
                                UILevels[UILevels.Count - 1].isNoBrif = true;









                        #endregion



                        #region Cheat For Debug

#if !RELEASE
                                if (!Program.RELEASE && Game1.OPENLEVELS)
                                {
                                    GameTest.GameObject.Player.PlayerVariables.goldEggs = 4555;
                                    for (int i = 0; i < UILevels.Count; i++)
                                    {
                                        UILevels[i].isLevelDone = true;
                                        UILevels[i].isOpen = true;
                                        UILevels[i].goldenEggsTakenBonus = 3;
                                        UILevels[i].silverEggsTakenBonus = 3;
                                    }
                                    

                                }
#endif
                        #endregion


                                for (int i = 0; i < UILevels.Count; i++)
                                {
                                    UILevels[i].score100 *= ((int)Game1.Difficulty + 1);
                                }

        
                                CheckLevelsOpen();

                    
        }

                /// <summary>
                /// Проверить открытые уровни
                /// </summary>
        public static void CheckLevelsOpen()
        {
#if !RELEASE
            if (!Program.RELEASE && Game1.OPENLEVELS)
                GameTest.GameObject.Player.PlayerVariables.goldEggs = 4555;
#endif      
            for (int i = 0; i < UILevels.Count; i++)
            {
                UILevels[i].CheckOpen();
            }
                    
        }


                /// <summary>
                /// Уровень пройден
                /// </summary>
                /// <param name="numberLevel">Номер уровня</param>
        public static void LevelDone(int numberLevel)
        {
            UILevels[numberLevel].isLevelDone = true;
        }


                /// <summary>
                /// Убрать выбор уровня
                /// </summary>
        public static void UnChooseAll()
        {
            for (int i = 0; i < UILevels.Count; i++)
            {
                UILevels[i].UnChoose();
            }
        }

                /// <summary>
                /// Рассчитать количество уровней 100% пройденых
                /// </summary>
        public static int CalculateGoldLevels()
        {
            GoldLevels = 0;
            for (int i = 0; i < UILevels.Count; i++)
            {
                if (UILevels[i].small.percGold == 1f && UILevels[i].small.percSilver == 1f)
                    GoldLevels++;
            }
            return GoldLevels;
        }

                /// <summary>
                /// Рассчитать доступные яйца
                /// </summary>
        public static void CalculateEggz()
        {
            GameTest.GameObject.Player.PlayerVariables.goldEggs = 0;
            for (int i = 0; i < UILevels.Count; i++)
            {
                GameTest.GameObject.Player.PlayerVariables.goldEggs += UILevels[i].goldenEggsTakenHidden;
                GameTest.GameObject.Player.PlayerVariables.goldEggs += UILevels[i].goldenEggsTakenBonus;
            }
            CheckLevelsOpen();

        }

                /// <summary>
                /// Узнать максимальное количество яиц
                /// </summary>
                /// <returns></returns>
        public static int CalculateMaxEggz()
        {
            int maxEggz = 0;
            for (int i = 0; i < UILevels.Count; i++)
            {
                maxEggz += UILevels[i].maxGoldHidden;
                maxEggz += UILevels[i].maxGoldBonus;
            }
            return maxEggz;

        }


                /// <summary>
                /// Find Level by number
                /// </summary>
                /// <param name="number">Level Number in game levels</param>
                /// <returns></returns>
        public static InterfaceLevel FindLevel(int number)
        {
            if (number >= 1000) number -= 1000;
            for (int i = 0; i < UILevels.Count; i++)
            {
                if (UILevels[i].numberLevel == number)
                {
                    return UILevels[i];
                }
            }
            return null;
        }

                /// <summary>
                /// Find Level index by number
                /// </summary>
                /// <param name="number">Level Number in game levels</param>
                /// <returns></returns>
        public static int FindLevelIndex(int number)
        {
            if (number >= 1000) number -= 1000;
            for (int i = 0; i < UILevels.Count; i++)
            {
                if (UILevels[i].numberLevel == number)
                {
                    return i;
                }
            }
            return 0;
        }


                /// <summary>
                /// Вернуть накопленных баллов пользователя
                /// </summary>
        public static long AllScore()
        {
            long score = 0;
            for (int i = 0; i < UILevels.Count; i++)
            {
                if (UILevels[i].isLevelDone)
                    score += UILevels[i].levelScore;
            }

            return score;
        }


                /// <summary>
                /// Является ли уровень шумом?
                /// </summary>
        public static bool IsLevelNoise()
        {
            return UILevels[Game1.globalMapScene.choosedLevel].noise;
        }


    }
}
