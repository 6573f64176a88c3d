/*
 * Precomputes a laser path as a list of dot positions in the constructor, then reveals and fades
 * it over time. Dots start at (1295, 505) design units and step 15 scaled units along the given
 * angle plus 180. The path mirrors its direction when it reaches the static top or btm bounds. It
 * stops when it leaves the left to right range, or at the first bound touch when miror is false.
 * The bounds are static and shared by every instance, so they must be set before construction, or
 * the loop may end at once or not at all. Update turns faderMain and faderGlow into two colours,
 * and Draw shows a growing prefix of the dots.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
    class SawBossLaserShow
    {
        private static Rectangle pointRect = new Rectangle(499, 695, 13, 13);
        private static Vector2 pointOrigin = new Vector2(6f, 6f);
        /// <summary>
        /// dist is the fixed length of one step between dots, scaled once for all instances.
        /// </summary>
        private static Vector2 dist = new Vector2(15f, 0f) * Game1.Scaler1600;

        public Fader faderMain;
        public Fader faderGlow;
        public Fader faderPoints;
        private float angle;
        private List<Vector2> points;
        public static float top;
        public static float btm;
        public static float left;

        public static float right;
        public static Vector2 startPoint;
        private Vector2 tmpPoint;
        private Vector2 curentPos;
        /// <summary>
        /// active becomes false once faderMain has faded out; after that, neither Update nor Draw
        /// does anything.
        /// </summary>
        public bool active = true;

        private bool stop = false;
        private float[] p;

        private bool miror;

        private Color color;
        private Color color2;
        public static int countsDraws;

        public SawBossLaserShow(float angle, float pause, bool miror = true, float p1 = 0, float TimeShowing = 0, float p2 = 0, float p3 = 0, float p4 = 0, float p5 = 0)
        {
            // Adding 180 reverses the given direction; an angle of 30 starts the path heading at
            // 210.
            this.angle = angle + 180;
            faderMain = new Fader();
            faderPoints = new Fader();
            faderGlow = new Fader();
            faderGlow.Start(0.005f, true, 0f, 0f, 0.4f, 0.7f);
            faderMain.Start(0.002f, false, TimeShowing, 0f);
            faderMain.waitPause = pause;

            faderPoints.Start(0.002f);
            faderPoints.waitPause = pause;
            points = new List<Vector2>();
            tmpPoint = new Vector2(1295, 505) * Game1.Scaler1600;
            p = new float[6];
            p[0] = p1;
            p[1] = p2;
            p[2] = p3;
            p[3] = p4;
            p[4] = p5;

            // Only p[0] is read in the path loop, as the sideways shift added to X at each bounce.
            for (int i = 0; i < 5; i++)
            {
                p[i]*= Game1.Scaler1600;
            }

            while (!stop)
            {


                // The bound test runs before the step. Negating the angle mirrors the vertical
                // part of the direction, so 210 becomes -210 and the path heads back between top
                // and btm.
                if (tmpPoint.Y <= top || tmpPoint.Y >= btm)
                {
                    this.angle*=-1f;
                    tmpPoint.X += p[0];
                    if (!miror )
                        stop = true;
                }
                
               
                if (!stop)
                {
                    tmpPoint += Helper.RotateVector(Vector2.Zero, SawBossLaserShow.dist, this.angle);
                    points.Add(tmpPoint);
                    // The point outside left or right is still added before the loop ends, so the
                    // last dot lies just past the edge.
                    if (tmpPoint.X < left || tmpPoint.X > right)
                    {
                        stop = true;
                    }
                }
            }
           
            this.miror = miror;
        }

        public void Update(float miliseconds)
        {
            if (active)
            {
                this.faderMain.Update(miliseconds);
                this.faderGlow.Update(miliseconds);
                this.faderPoints.Update(miliseconds);
                if (faderMain.Alpha == 0 && faderMain.waitPause <= 0
                    && faderMain.IsActive() == false)
                    active = false;
                // The blue glow uses faderGlow and the white core uses its complement; with main 1
                // and glow 0.4, blue is drawn at 0.4 and white at 0.6.
                color = new Color(0, 24, 255) * (faderMain.Alpha * faderGlow.Alpha);
                color2 = Color.White * (faderMain.Alpha * (1f - faderGlow.Alpha));
            }
        }

        public void Draw()
        {
            if (active && faderMain.Alpha > 0)
            {

        
                
                        // The visible count is truncated, so 80 points at faderPoints alpha 0.5
                        // draw 40 dots, and the last dot appears only at alpha 1.
                        for (int i = 0; i < ((int)(points.Count * faderPoints.Alpha));  i++)
                        {
                            // Each dot is drawn twice: a full-size blue glow, then a half-size
                            // white core on top.
                            Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, points[i], pointRect,
                                 color, 0f, pointOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
                            Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, points[i], pointRect, 
                                color2, 0f, pointOrigin, Game1.Scaler1600 * 0.5f, SpriteEffects.None, 0f);


                        }

                 
                  
            }
        }
    }
}
