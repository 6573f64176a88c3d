using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Player;
namespace GameTest.GameObjectManager {
    /// <summary>
    /// Holds ten source rectangles in one vertical column, one per score sprite, indexed 0..9.
    /// </summary>
    public class ScoreManager {

        //rectangles for drawing strings by their size
        Rectangle[] sourceRects = new Rectangle[10];

        //a list of all created strings with its info
        List<Points> pointsList = new List<Points>();
        Points tmpPoint;
        int space;
        int w;
        int h;
        int rWidth;
        int rHeight;
        //it needs a texture to draw so I im feeding it this
        public static Texture2D inGameInterface;


        //initialize a point manager
        public ScoreManager(Texture2D text) {
            inGameInterface = text;
            Logger.log(Logger.Log_Type.INFO, "CreatingPointManager",true);


            // At Width 1600 or more the column starts at x 220, y 600, with a step of 100 and a
            // size of 183x100, so slot 3 sits at y 900. Otherwise it starts at 0,0 with a step of
            // 60 and a size of 110x60.
            if (Game1.Width >= 1600) {

                space = 100;
                w = 220;
                h = 600;
                rWidth = 183;
                rHeight = 100;

            }
            else {

                space = 60;
                w = 0;
                h = 0;
                rWidth = 110;
                rHeight = 60;
            }

            // The vertical step equals the rectangle height in both layouts, so the slots touch
            // without overlapping.
            for (int i = 0; i < sourceRects.Length; ++i) {
                sourceRects[i].X = w;
                sourceRects[i].Y = h + space * i;
                sourceRects[i].Width = rWidth;
                sourceRects[i].Height = rHeight;
            }
            
        }


        //this function is used to create a point within point manager
        //it requires an enemy score that will determine what sprite to use
        //Obviously a Vector 2 is required so it knows where to spawn
        public void CreatePoint(Game1.EnemyScore score, Vector2 pos) {
            int type = 0;
            switch (score) {
                // Every listed score maps to 1..10, so after the decrement the index falls in
                // 0..9. s10 and s25 share slot 0.
                case Game1.EnemyScore.s10: { type = 1; } break;
                case Game1.EnemyScore.s25: { type = 1; } break;
                case Game1.EnemyScore.s50: { type = 2; } break;
                case Game1.EnemyScore.s100: { type = 3; } break;
                case Game1.EnemyScore.s250: { type = 4; } break;
                case Game1.EnemyScore.s500: { type = 5; } break;
                case Game1.EnemyScore.s750: { type = 6; } break;
                case Game1.EnemyScore.s1000: { type = 7; } break;
                case Game1.EnemyScore.s2000: { type = 8; } break;
                case Game1.EnemyScore.s5000: { type = 9; } break;
                case Game1.EnemyScore.s10000: { type = 10; } break;
            }
            type--;
            tmpPoint = new Points(pos,sourceRects[type]);
            pointsList.Add(tmpPoint);



        }
        public void Update(float miliseconds) {
            Logger.log(Logger.Log_Type.INFO, "PointManager_Update", false);
            //just updating all instances 
            for (int i = 0; i < pointsList.Count;++i )
            {
                // After RemoveAt, the --i makes the loop re-check the element that shifted into
                // slot i.
                pointsList[i].Update(miliseconds);
                //if for some reason they are set to not active
                //remove them
                if (!pointsList[i].Active) { pointsList.RemoveAt(i); --i; }
            }

        }


        public void Draw(bool isSat) {
        }


    }
}
