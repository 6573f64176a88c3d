/*
 * One level node on the global map. It holds the node's unlock rules, egg totals, score and map
 * position, and owns a small marker and a big info panel. Update runs every frame and turns
 * PlayerVariables.MapScroll into a screen offset. From that offset it sets the hit rectangle, the
 * drawable and clickable flags, and the positions of the marker and the panel. CheckOpen must run
 * after every node is in LevelInterfaceManager.UILevels with its positionOnMap and Name set. It
 * maps prerequisite level numbers to list indices and computes the line geometry that DrawLines
 * reads. It also decides whether the level is open and copies the egg and score figures into the
 * marker and the panel. Choose and UnChoose drive the selection fade, the panel animation and a
 * delayed video on the shared monitor.
 */
using System;
using System.Collections.Generic;
using GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Player;
using GameTest.Utlities;
using GameTest.LevelManager;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.AudioPlayer;

namespace GameTest.LevelManager.InterfaceLevels
{
    public class InterfaceLevel
    {
        public BrifElement brifElement, dialogElement, completedElement;
        public bool isDeletedFromMap;
        public bool isOpen;
        public int numberLevel;
        public string Name;
        public int goldenEggsNeed;
        public bool Drawable; 
        public bool ClickAble;
        public List<int> prevLevels;
        public List<int> prevLevelsNameNubers;
        public bool isLevelPlayed;
        public bool isNoBrif;
        public bool isLevelDone;
        public int Tech;
        public GlobalMapLevelSmall small;
        public GlobalMapLevelBig big;
        public int moneyTaken = 0;
        public bool avaliables = true;
        public bool noise;
        public bool skipShop;
        public bool skipLog;
        public bool DemoLocked = false;

        public int goldenEggsTakenHidden;
        public int silverEggsTakenHidden;

        public int goldenEggsTakenBonus;
        public int silverEggsTakenBonus;

        public int maxGoldHidden;
        public int maxSilverHidden;

        public int maxGoldBonus;
        public int maxSilverBonus;

        
        public float money;

        /// <summary>
        /// Counts constructed nodes; each constructor increments it and passes the new value to its
        /// GlobalMapLevelSmall, so the third node built gets 3.
        /// </summary>
        public static int allLevelNumber;

        public Vector2 position;
        public Vector2 positionOnMap;
        public int maxScore;

        public int levelScore;
        public int score100;

        /// <summary>
        /// Source rectangle in Game1.MenuDxt for the dot sprite used on the path lines; the origin
        /// is its center (31 / 2 = 15.5).
        /// </summary>
        private Rectangle sparkle = new Rectangle(5, 841, 31, 31);
        private Vector2 sparkleOrigin = new Vector2(15.5f, 15.5f);

        private float videoTimer = 0;
        private bool playVideo = true;
        /// <summary>
        /// Offset from the small marker's corner to the big panel's position, scaled like every
        /// other screen offset here.
        /// </summary>
        private Vector2 bigpp, centerBig = new Vector2(-130, -108) * Game1.Scaler1600;
        private Vector2 nameOffset, percentOffset, goldOffset, silverOffset;

        private float percent;

        /// <summary>
        /// Filled by CheckOpen with one entry per resolved prerequisite; DrawLines indexes them in
        /// step with prevLevels.
        /// </summary>
        private float[] distance, angle;
        private bool[] prevOpen;
        private Vector2 smeshenieSmall = new Vector2(29, 37) * Game1.Scaler1600;

        public Rectangle intersectRect;

        private Rectangle line;
        public Color levelColor;
        private Vector2 p1, p2, scaler,delta=new Vector2(10,0)*Game1.Scaler1600;

        private List<Fader> faders;
        private Fader dorogkaFader = new Fader();

        /// <summary>
        /// Horizontal screen bounds, tested against the node's X in Update: outside the draw range
        /// the node is hidden, outside the narrower click range it ignores input.
        /// </summary>
        public static float leftSideDraw = -50 * Game1.Scaler1600;
        public static float rightSideDraw = 1500 * Game1.Scaler1600;

        public static float leftSideClick = 0 * Game1.Scaler1600;
        public static float rightSideClick = 1000 * Game1.Scaler1600;


        private Color c1 = new Color(100, 150, 255) * 0.8f;
        public bool noGold;


        public enum LevelBrifText
        {
            Brifieng=0,
            DNA=1
        }

        public LevelBrifText BrifText=LevelBrifText.Brifieng;

        public int upKey = -1;
        public int downKey = -1;
        public int leftKey = -1;
        public int rightKey = -1;


        private float scalingSize = 53;
        /// <summary>
        /// PrevLevels holds level numbers, not list indices; they are stored and only resolved to
        /// indices in CheckOpen.
        /// </summary>
        public InterfaceLevel(int NumberLevel, List<int> PrevLevels,int LevelNumberShow)
        {
            DemoLocked = false;
            if(Game1.demo1)DemoLocked = true;

            // Starts empty, so DrawBtm draws nothing until CheckOpen has filled it.
            prevLevels = new List<int>();
            allLevelNumber++;   
            prevLevelsNameNubers = PrevLevels;
            numberLevel = NumberLevel;
           scaler.Y=Game1.Scaler1600;
           faders = new List<Fader>();

           intersectRect.Height=60;
           intersectRect.Width = 60;
           // 60 by 60 hit area in 1600-wide units, converted to the current resolution.
           intersectRect = Helper.FixRect1600(intersectRect);
           
           // Index 0 tracks selection (ChooseSmall, Choose and their undo methods read or restart
           // it); index 1 is started here as a looping fade.
           for (int a = 0; a < 5; a++)faders.Add(new Fader());
           faders[1].Start(0.0025f, true, 0, 0, 0.5f, 1);
           // Both are built while position is still zero; Update moves them every frame.
           small = new GlobalMapLevelSmall(position,allLevelNumber,1);
           big = new GlobalMapLevelBig(position);
          
           // Slow looping fader whose alpha moves the glow along completed path lines in
           // DrawLines.
           dorogkaFader.Start(0.00045f,true,0);
           dorogkaFader.startFrom0 = true;
        }

        public void PlayIn(float miliseconds)
        {
            small.PlayIn(miliseconds);
        }


        public void Update(float miliseconds)
        {
            // Choose clears playVideo when a different level is picked; the video only starts
            // after 750 ms of that state, and UnChoose sets the flag back, which drops a pending
            // start.
            if (!playVideo)
            {
                videoTimer += miliseconds;
                if (videoTimer > 750)
                {
                    videoTimer = 0;
                    playVideo = true;
                    Game1.allSceneBack.monitor.PlayVideo(numberLevel);
                }
            }

            // Scroll maps to a leftward shift: with MapScroll 0.5 the shift is a quarter of the
            // map width times Scaler1600 and SIZEMAP; position.Y is left at zero.
            position.X = -Game1.map.Width*PlayerVariables.MapScroll/2 * Game1.Scaler1600*EkranMap.SIZEMAP;

            // The hit rectangle is centered on the node's screen point, including the map screen's
            // own offset ekran.mapPos.
            intersectRect.X = (int)(positionOnMap.X + position.X - intersectRect.Width * Game1.Scaler1600 / 2 + Game1.globalMapScene.ekran.mapPos.X);
            intersectRect.Y = (int)(positionOnMap.Y + position.Y - intersectRect.Height * Game1.Scaler1600 / 2 + Game1.globalMapScene.ekran.mapPos.Y);
      
            // Example with Scaler1600 = 1: a node at screen X 1200 is drawn (between -50 and 1500)
            // but not clickable (beyond 1000).
            if (position.X+positionOnMap.X < leftSideDraw || position.X + positionOnMap.X > rightSideDraw) Drawable = false; else Drawable = true;
            if (position.X + positionOnMap.X < leftSideClick || position.X + positionOnMap.X > rightSideClick) ClickAble = false; else ClickAble = true;

            // Off-screen nodes skip their fader updates, so those animations pause while hidden.
            if (Drawable)
            {
                for (int a = 0; a < faders.Count; a++)
                {
                    faders[a].Update(miliseconds);
                }
            }

            dorogkaFader.Update(miliseconds);
            small.Update(miliseconds);
            small.position = position + positionOnMap - smeshenieSmall;

            big.Update(miliseconds);
            bigpp = (position + positionOnMap - smeshenieSmall + centerBig);
            // Keeps the big panel from being placed above the top edge of the screen.
            if (bigpp.Y < 0f * Game1.Scaler1600) bigpp.Y = 0f * Game1.Scaler1600; 
            big.position = bigpp;
        }

        public void Draw()
        { 
            if(!isDeletedFromMap)
            if (Drawable) {

                small.Draw();
            }

        }

        /// <summary>
        /// Draws the dotted paths from this node toward each resolved prerequisite.
        /// </summary>
        public void DrawBtm()
        {
            if (!isDeletedFromMap)
            {
                if (prevLevels.Count > 0)
                {
                    for (int a = 0; a < prevLevels.Count; a++)
                    {
                        DrawLines(a);
                    }
                }
            }
        }

        private void DrawLines(int i)
        {
            if (!isDeletedFromMap)
            {
                if (Drawable)
                {
                    scaler.X = distance[i];
                    // One 10-unit step, rotated toward the prerequisite; dot number a sits a steps
                    // from this node.
                    delta = new Vector2(10, 0) * Game1.Scaler1600;
                    delta = Helper.RotateVector(angle[i], Vector2.Zero, delta);
                    // Gradient step per dot: a 300-unit path at Scaler1600 = 1 gives 30 dots and
                    // per = 1 / 50 = 0.02.
                    float per = 1 / (distance[i] / 6 / Game1.Scaler1600);
                    float alpha;

                    for (int a = 0; a < distance[i] / 10 / Game1.Scaler1600; a++)
                    {
                        // Skips the first three dots and about the last three, leaving gaps at
                        // both ends; for 30 dots, indices 3 through 26 are drawn.
                        if (a > 2 && a < distance[i] / 10 / Game1.Scaler1600 - 3)
                        {
                            // Completed prerequisite: each dot is a tinted halo plus a white core,
                            // both grown by the moving gradient alpha. Both shrink with the
                            // marker's play-in fade and vanish as the map noise fader rises.
                            if (LevelInterfaceManager.UILevels[prevLevels[i]].isLevelDone)
                            {
                                alpha = Helper.GradientWithStart(1 - dorogkaFader.Alpha, per * (a + 10) * 0.8f, per * (a + 1 + 10) * 1.2f);

                                Game1.spriteBatch.Draw(Game1.MenuDxt, positionOnMap + position + delta * a,
                                 sparkle, c1, angle[i],
                                 sparkleOrigin, Game1.Scaler1600 * 0.4f * (1 + 0.8f * alpha) * small.playinFader.Alpha * (1f - Game1.PostEffect.noiseMap.fader.Alpha)
                                , SpriteEffects.None, 0f);

                                Game1.spriteBatch.Draw(Game1.MenuDxt, positionOnMap + position + delta * a,
                                 sparkle, Color.White * alpha, angle[i],
                                 sparkleOrigin, Game1.Scaler1600 * 0.1f * (1 + 1.15f * alpha) * small.playinFader.Alpha * (1f - Game1.PostEffect.noiseMap.fader.Alpha)
                                , SpriteEffects.None, 0);


                            }
                            else
                            {
                                // Prerequisite not yet done: only every other dot, dim and static.
                                if (a % 2 == 0) Game1.spriteBatch.Draw(Game1.MenuDxt, positionOnMap + position + delta * a,
                                 sparkle, c1 * 0.35f, angle[i],
                                 sparkleOrigin, Game1.Scaler1600 * 0.35f * small.playinFader.Alpha * (1f - Game1.PostEffect.noiseMap.fader.Alpha)
                                , SpriteEffects.None, 0f);
                            }
                        }

                    }
                }
            }
        }

        public void ChooseSmall()
        {
            // Acts only when the selection fader is fully out, so hovering an already selected
            // node neither restarts the fade nor repeats the sound.
            if (faders[0].Alpha == 0) { 
                  faders[0].Start(0.02f);
                  AudioManager.Play("sfx_interface_select_2");
                  small.ChooseSmall(); 
            }
        }

        public void UnChooseSmall()
        {
            // Acts only when the selection fader has fully reached 1.
            if (faders[0].Alpha == 1) { 
                faders[0].FadeOut(200);
                small.UnChooseSmall();
            }
        }
        public void Choose(bool openBig)
        {
            // The monitor video is stopped and rescheduled only when a different level is chosen;
            // re-choosing the same level leaves it playing.
            if (numberLevel != Game1.allSceneBack.monitor.lastNumber)
            {
                Game1.allSceneBack.monitor.StopVideo(); 
                playVideo = false;
                videoTimer = 0;
            }

            Game1.allSceneBack.monitor.lastNumber = numberLevel;

            faders[0].Start(0.02f);
            small.Choose();

            if (openBig)
            {
                big.PlayIn(0);
            }
        }

        public void UnChoose()
        {
            big.PlayOut(0);
            faders[0].FadeOut(200);
            small.UnChoose();
            videoTimer = 0;
            playVideo = true;
        }

        public void CheckOpen()
        {
            prevLevels.Clear();
            // Each level number is matched to the first node in UILevels with that numberLevel;
            // numbers with no match are dropped, so prevLevels can be shorter than
            // prevLevelsNameNubers.
            for (int a = 0; a < prevLevelsNameNubers.Count; a++)
                for (int b = 0; b < LevelInterfaceManager.UILevels.Count; b++)
                {
                    if (LevelInterfaceManager.UILevels[b].numberLevel == prevLevelsNameNubers[a])
                    {
                        prevLevels.Add(b);
                        break;
                    }
                }

            distance = new float[prevLevels.Count];
            angle = new float[prevLevels.Count];
            prevOpen = new bool[prevLevels.Count];
            // Share of all eggs collected, e.g. (2 + 1 + 0 + 1) / 10 = 0.4.
            percent = (silverEggsTakenHidden + goldenEggsTakenHidden + goldenEggsTakenBonus + silverEggsTakenBonus) / (float)(maxGoldHidden + maxSilverHidden + maxSilverBonus + maxGoldBonus);
            percentOffset.X = -12 * Game1.Scaler1600;
            percentOffset.Y = 10 * Game1.Scaler1600;
            goldOffset.X = -70 * Game1.Scaler1600;
            goldOffset.Y = 25 * Game1.Scaler1600;
            silverOffset.X = -70 * Game1.Scaler1600;
            silverOffset.Y = 40 * Game1.Scaler1600;
            nameOffset.Y = -25 * Game1.Scaler1600;
            // Shifts the label left by 4 units per character, e.g. -40 for a ten-letter name.
            nameOffset.X = -4 * Name.Length * Game1.Scaler1600;

            // Open rules as applied below: open when any prerequisite is done or when there are
            // none. A gold-egg shortfall, removal from the map or a demo lock then force it
            // closed.
            noGold = false;
            isOpen = true;
            levelColor = Color.Green;
            isOpen = false;
            avaliables = false;
            for (int a = 0; a < prevLevels.Count; a++)
            {
                prevOpen[a] = false;
                levelColor = Color.Red;
                p1 = positionOnMap;
                p2 = LevelInterfaceManager.UILevels[prevLevels[a]].positionOnMap;
                angle[a] = (float)Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);

                distance[a] = (float)Helper.Distance(positionOnMap, LevelInterfaceManager.UILevels[prevLevels[a]].positionOnMap);
                if (!LevelInterfaceManager.UILevels[prevLevels[a]].isLevelDone)
                {

                }
                else
                {
                    prevOpen[a] = true;
                    isOpen = true;
                    avaliables = true;
                   
                }
            }
            // A node with no resolved prerequisites is treated as a starting level and is open.
            if (prevLevels.Count == 0) isOpen = true;

            // Example: needing 20 gold eggs with 15 owned closes the level, colors it yellow and
            // marks it noGold.
            if (goldenEggsNeed > PlayerVariables.goldEggs)
            {
                isOpen = false;
                levelColor = Color.Yellow;
                noGold = true;
            }

            if (isDeletedFromMap) isOpen = false;
            small.demoLocked = false;
            // The lock applies only if the node was built in demo1 mode and a demo mode is still
            // active.
            if (DemoLocked&&(Game1.demo1||Game1.demo2))
            {
                noGold = true;
                isOpen = false;
                small.MakeNoGold(goldenEggsNeed);
                small.IsAvaliable = false;
                small.demoLocked = true;
            }

            // Overwrites the value set in the demo branch; in that branch isOpen is false, so the
            // result is the same.
            if (isOpen) small.IsAvaliable = true; else small.IsAvaliable = false;

            small.open = isOpen;

            if(noGold)
            {
                small.MakeNoGold(goldenEggsNeed);
            }else small.GoldOk();

            // Gold and silver ratios count hidden and bonus eggs together.
            small.percGold = (goldenEggsTakenBonus+goldenEggsTakenHidden) / (float)(maxGoldBonus+maxGoldHidden);
            small.percSilver= (silverEggsTakenBonus+silverEggsTakenHidden) / (float)(maxSilverBonus+maxSilverHidden);
            small.avaliables = avaliables;

            big.BonusGoldMax=maxGoldBonus;
            big.BonusGoldTaken=goldenEggsTakenBonus;
            big.needeggs = goldenEggsNeed;

            big.BonusSilverMax = maxSilverBonus;
            big.BonusSilverTaken = silverEggsTakenBonus;

            big.HiddenGoldMax = maxGoldHidden;
            big.HiddenGoldTaken =goldenEggsTakenHidden;
            big.HiddenSilverMax = maxSilverHidden;
            big.HiddenSilverTaken = silverEggsTakenHidden;
            big.points = levelScore; 
            big.name = Name;
            big.tech = Tech;
            // Average of the two ratios as a truncated percentage: gold 0.5 and silver 0.25 give
            // 37.
            big.percent = (int)((small.percGold + small.percSilver) / 2 * 100);


            big.SetPict(numberLevel);
        }

    }
}
