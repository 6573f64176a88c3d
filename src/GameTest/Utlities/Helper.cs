/*
 * Static helpers shared across the game: rectangle and vector scaling by Game1's resolution
 * factors, rotation and angle maths, weighted and plain random picks, off-screen tests and border
 * drawing through Game1.spriteBatch. Many methods write into shared static scratch fields before
 * returning them. Vector2 and Rectangle are structs, so callers get copies, but each call
 * overwrites the scratch value. scalerx and the border rectangles are computed once when the class
 * initializes, from the Game1 window values at that moment.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace GameTest.Utlities
{
    static class Helper
    {
        private static Rectangle rectPlus;

        /// <summary>
        /// Returns rect shifted by position, with the float offsets truncated; the size is
        /// unchanged.
        /// </summary>
        public static Rectangle GetRectPlusPos(Vector2 position, Rectangle rect)
        {
            rectPlus = rect;
            rectPlus.X = (int)(rect.X + position.X);
            rectPlus.Y = (int)(rect.Y + position.Y);
            return rectPlus;
        }

        private static float sum;
        private static  float randomSeed;
        /// <summary>
        /// Weights act as percentages summed in order: a draw from 0 to 99.999 is compared with
        /// each running total, so with [30, 70] a draw of 45 fails at 30 and returns index 1 at
        /// 100. An empty list, or a draw above weights that total under 100, returns index 0.
        /// </summary>
        public static int Selector(List<float> a) 
        {
            randomSeed = Rand(0, 100);
            sum = 0;
            for (int i = 0; i < a.Count; i++) 
            {

                sum += a[i];
                if (randomSeed < sum) return i;
            }
            return 0;
        }

        /// <summary>
        /// Returns half the width and height, the origin that centres a sprite drawn from r.
        /// </summary>
        public static Vector2 MidOriginFromRect(Rectangle r)
        {
            tmp.X = r.Width / 2f;
            tmp.Y = r.Height / 2f;
            return tmp;
        }

        static Vector2[] p = new Vector2[4];
        static int intResult;
        static int ii;
        static float gradientResult;
        static Vector2 R;
        static int maxX;
        static int minX;
        static int maxY;
        static int minY;
        static Rectangle defRect;

        /// <summary>
        /// Maps percent within [start, end] onto the bump 4t(1-t), which is 0 at both ends and 1 at
        /// the midpoint, and returns 0 outside the range. For example, start 0, end 1 and percent
        /// 0.25 give t = 0.25 and 4*0.25*0.75 = 0.75.
        /// </summary>
        public static float GradientWithStart(float percent, float start, float end)
        {
            if (percent > end || percent < start) return 0f;
            else
            {
                gradientResult = (percent - start) / (end - start);
                return 4f * gradientResult * (1f - gradientResult);
            }
        }

        /// <summary>
        /// Rotates the four corners of r about its centre (found by integer halving) and returns
        /// their bounding box, truncated to int. A 100×50 rectangle at 90 degrees gives roughly a
        /// 50×100 box around the same centre.
        /// </summary>
        public static Rectangle defineRotatedRect(Rectangle r, float rotationRad)
        {
            // These sentinels assume every corner coordinate lies within ±99999.
            maxX = maxY = -99999;
            minX = minY = 99999;
            //Leftupper
            p[0].X = r.X;
            p[0].Y = r.Y;
            //RIght
            p[1].X = r.X + r.Width;
            p[1].Y = r.Y;
            //Leftdown
            p[2].X = r.X;
            p[2].Y = r.Y + r.Height;
            //Rightdown
            p[3].X = p[1].X;
            p[3].Y = p[2].Y;
            //Center
            R.X = r.X + (r.Width / 2);
            R.Y = r.Y + (r.Height / 2);
            for (int i = 0; i < p.Length; i++)
            {
                p[i] = RotateVector((double)rotationRad, R, p[i]);
                if (maxX <= p[i].X) maxX = (int)p[i].X;
                if (maxY <= p[i].Y) maxY = (int)p[i].Y;
                if (minX >= p[i].X) minX = (int)p[i].X;
                if (minY >= p[i].Y) minY = (int)p[i].Y;
            }
            defRect.X = minX;
            defRect.Y = minY;
            defRect.Width = maxX - minX;
            defRect.Height = maxY - minY;
            return defRect;
        }
        public static Vector2 AbsVector2(Vector2 vect)
        {
            return (new Vector2(Math.Abs(vect.X), Math.Abs(vect.Y)));
        }

        /// <summary>
        /// Scales position and size by value and truncates each to int; multiPlyRect below does the
        /// same computation.
        /// </summary>
        public static Rectangle MultiplyRect(Rectangle rect, float value)
        {
            return new Rectangle((int)(rect.X * value), (int)(rect.Y * value), (int)(rect.Width * value), (int)(rect.Height * value));
        }

        /// <summary>
        /// Half-open test: true for min &lt;= value &lt; max.
        /// </summary>
        public static bool MinValueMax(float value, float min, float max)
        {
            return value < max && value >= min;
        }
        /// <summary>
        /// Extension that scales all four fields by Game1.Scaler1600 and truncates each.
        /// </summary>
        public static Rectangle FixRect1600(this Rectangle rect)
        {
            return (new Rectangle((int)(rect.X * Game1.Scaler1600), (int)(rect.Y * Game1.Scaler1600), (int)(rect.Width * Game1.Scaler1600), (int)(rect.Height * Game1.Scaler1600)));
        }

        public static Rectangle multiPlyRect(Rectangle rect, float m)
        {
            return (new Rectangle((int)(rect.X * m), (int)(rect.Y * m), (int)(rect.Width * m), (int)(rect.Height * m)));
        }

        /// <summary>
        /// Scales all four fields by Game1.FRY; the FixX, FixY and FixXY overloads below apply the
        /// same factor to single values, and the int versions truncate.
        /// </summary>
        public static Rectangle FixRect1280(Rectangle rect)
        {
            return (new Rectangle((int)(rect.X * Game1.FRY), (int)(rect.Y * Game1.FRY), (int)(rect.Width * Game1.FRY), (int)(rect.Height * Game1.FRY)));
        }

        public static int FixX(int X)
        {
            return (int)(X * Game1.FRY);
        }
        public static int FixY(int Y)
        {
            return (int)(Y * Game1.FRY);
        }
        public static float FixX(this float X)
        {
            return (X * Game1.FRY);
        }

        public static float FixY(float Y)
        {
            return (Y * Game1.FRY);
        }
        public static double FixX(double X)
        {
            return (X * Game1.FRY);
        }
        public static double FixY(double Y)
        {
            return (Y * Game1.FRY);
        }
        public static Vector2 FixXY(Vector2 XY)
        {
            return new Vector2(XY.X * Game1.FRY, XY.Y * Game1.FRY);
        }

        static Vector2 tmp;
        /// <summary>
        /// Scales pos by scalerx and scalery, then offsets it by Game1.windowWidth05 and
        /// windowHeight05.
        /// </summary>
        public static Vector2 LevelPositionFix(Vector2 pos)
        {
            tmp = TRueResolutionFixVect(pos);
            tmp.X += Game1.windowWidth05;
            tmp.Y += Game1.windowHeight05;
            return tmp;
        }

        /// <summary>
        /// Wraps an angle into [-π, π] by whole turns, so 4 becomes 4 - 2π ≈ -2.283; each extra
        /// turn in the input costs one loop pass.
        /// </summary>
        public static float CalcAngle(float radians)
        {
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }

            return radians;
        }

        /// <summary>
        /// Bottom letterbox bar: it starts below the top bar plus a 16:9 area (windowWidth /
        /// 1.7777) and is offsetY tall, matching the top bar drawn in DrawBlackBorders.
        /// </summary>
        private static Rectangle btmRect = new Rectangle(0, (int)(Game1.offsetY + Game1.windowWidth / 1.7777f), Game1.windowWidth, (int)Game1.offsetY);
        private static Rectangle filmtoprect = new Rectangle(0, 0, Game1.windowWidth, (int)(155 * Game1.Scaler1600 + Game1.offsetY));
        /// <summary>
        /// The bottom film bar starts 150 scaled units plus offsetY above the lower edge and is 155
        /// units plus offsetY tall, so it ends 5 scaled units below the screen.
        /// </summary>
        private static Rectangle filmbtmrect = new Rectangle(0, (int)(Game1.windowHeight - 150 * Game1.Scaler1600 - Game1.offsetY), Game1.windowWidth, (int)(155 * Game1.Scaler1600 + Game1.offsetY));
        /// <summary>
        /// The border methods draw with Game1.spriteBatch and must run between its Begin and End;
        /// blackDot is stretched to fill each rectangle.
        /// </summary>
        public static void DrawBlackBorders(Texture2D blackDot)
        {
            Game1.spriteBatch.Draw(blackDot, new Rectangle(0, 0, Game1.windowWidth, (int)Game1.offsetY), Color.White);

            Game1.spriteBatch.Draw(blackDot, btmRect, Color.White);

        }
        public static void DrawFilmBorders(Texture2D blackDot)
        {
            Game1.spriteBatch.Draw(blackDot, filmtoprect, Color.White);

            Game1.spriteBatch.Draw(blackDot, filmbtmrect, Color.White);

        }
        /// <summary>
        /// Layout is in 1600-wide units scaled by Game1.Scaler1600: solid bars at the top, bottom
        /// and both sides, then four gradient strips. The last two strips are rotated by 90 and -90
        /// degrees about their top-left corner, so those 100×1300 strips run across the screen
        /// rather than down it.
        /// </summary>
        public static void DrawBlackBordersScenario(Texture2D blackDot)
        {
            


            Game1.spriteBatch.Draw(blackDot, new Rectangle((0), (0), ((int)(Game1.windowWidth * 1.2f)), ((int)(150 * Game1.Scaler1600))), Color.Green);
            Game1.spriteBatch.Draw(blackDot, new Rectangle((0), ((int)(Game1.windowHeight - 200 * Game1.Scaler1600 - Game1.offsetY * 2)), ((int)(Game1.windowWidth + Game1.offsetY)), ((int)(350 * Game1.Scaler1600))), Color.White);
            Game1.spriteBatch.Draw(blackDot, new Rectangle((0), (0), ((int)(250 * Game1.Scaler1600)), ((int)(1000 * Game1.Scaler1600))), Color.Green);
            Game1.spriteBatch.Draw(blackDot, new Rectangle(((int)(Game1.windowWidth - 100 * Game1.Scaler1600)), 0, ((int)(300 * Game1.Scaler1600)), ((int)(1000 * Game1.Scaler1600))), Color.Green);
            Game1.spriteBatch.Draw(Game1.gradientTexture, new Rectangle(((int)(250 * Game1.Scaler1600)), ((int)(130 * Game1.Scaler1600)), ((int)(100 * Game1.Scaler1600)), ((int)(780 * Game1.Scaler1600))), Color.Black);
            Game1.spriteBatch.Draw(Game1.gradientTexture, new Rectangle((int)(1405 * Game1.Scaler1600), (int)(130 * Game1.Scaler1600), (int)(100 * Game1.Scaler1600), (int)(780 * Game1.Scaler1600)), new Rectangle(0, 0, 256, 10), Color.Black, 0f, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
            Game1.spriteBatch.Draw(Game1.gradientTexture, new Rectangle((int)(1505 * Game1.Scaler1600), (int)(140 * Game1.Scaler1600), (int)(100 * Game1.Scaler1600), (int)(1300 * Game1.Scaler1600)), new Rectangle(0, 0, 256, 10), Color.Black, (float)(Helper.DegreeToRadians(90)), Vector2.Zero, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Game1.gradientTexture, new Rectangle((int)(240 * Game1.Scaler1600), (int)(710 * Game1.Scaler1600), (int)(100 * Game1.Scaler1600), (int)(1300 * Game1.Scaler1600)), new Rectangle(0, 0, 256, 10), Color.Black, (float)(Helper.DegreeToRadians(-90)), Vector2.Zero, SpriteEffects.None, 0);
           
        }
        
        
        public static double Distance(Vector2 startPos, Vector2 endPos)
        {
            return System.Math.Sqrt(System.Math.Pow(startPos.X - endPos.X, 2) + System.Math.Pow(startPos.Y - endPos.Y, 2));
        }


        /// <summary>
        /// Squared distance with no square root, for comparisons where only the order matters.
        /// </summary>
        public static double Distance2(Vector2 startPos, Vector2 endPos)
        {
            return (System.Math.Pow(startPos.X - endPos.X, 2) + System.Math.Pow(startPos.Y - endPos.Y, 2));
        }

        /// <summary>
        /// Widens the range to include param, but max is checked only when min was not lowered, so
        /// at most one bound changes per call.
        /// </summary>
        public static void MaxOrMin(ref float max, ref float min, float param) 
        {
            if (min > param) min = param;
            else
                if (max < param) max = param;
        }

        #region Random
       
        /// <summary>
        /// random is seeded from the current millisecond, 0 to 999, so only 1000 distinct sequences
        /// are possible; randomOne uses a fixed seed and repeats the same sequence on every run.
        /// </summary>
        private static DateTime dateTime = DateTime.Now;
        private static Random random = new Random(dateTime.Millisecond);
        private static Random randomOne = new Random(153);
        #endregion

        #region FORSTRONGPC
        /// <summary>
        /// Width scale relative to a 1280-pixel layout; scalery reuses it so both axes scale alike
        /// and the aspect ratio holds.
        /// </summary>
        public static float scalerx = (Game1.windowWidth)/1280f; 
        public static float scalery = scalerx;
        #endregion
        

        public static float ResolutionFixPosX(float value) 
        {
            return (value*scalerx);
        }

        public static float ResolutionFixPosY(float value)
        {
            return (value*scalery);
        }
        public static float TrueResolutionFix(this float value) 
        {
            return (value * scalerx);
        }
        public static int TrueResolutionFixInt(this float value) 
        {
            return (int)(value * scalerx);
        }
        public static float UnResolutionFix(float value) 
        {
            return (value/scalerx);
        }

        public static Vector2 TRueResolutionFixVect(this Vector2 vect) 
        {
            return (new Vector2(vect.X * scalerx, vect.Y * scalery));
        }

        /// <summary>
        /// Works in thousandths: each bound is multiplied by 1000 and truncated, Random.Next
        /// excludes the upper one, and the result is divided back. Rand(2, 412) thus yields 2.000
        /// to 411.999. Swapped bounds are put in order, and equal bounds return that value.
        /// </summary>
        public static float Rand(float x, float y)
        {
            if (y < x)
                return ((random.Next((int)(y * 1000), (int)(x * 1000))) / 1000f);
            else
                return ((random.Next((int)(x * 1000), (int)(y * 1000))) / 1000f);
        }


        /// <summary>
        /// Same as Rand, but drawn from the fixed-seed generator, so the results repeat across
        /// runs.
        /// </summary>
        public static float RandOne(float x, float y)
        {

            if (y < x)
                return ((randomOne.Next((int)(y * 1000), (int)(x * 1000))) / 1000f);
            else
                return ((randomOne.Next((int)(x * 1000), (int)(y * 1000))) / 1000f);
        }

        public static Vector2 RandomVector(Vector2 x, Vector2 y) 
        {
            return new Vector2()
            {
                X = Rand(x.X,y.X),
                Y = Rand(x.Y,y.Y)
            };
        }


        /// <summary>
        /// Resolution fix
        /// </summary>
        /// <param name="vect"></param>
        /// <returns></returns>
        public static Vector2 ResolutionFix(this Vector2 vect)
        {
            return new Vector2(vect.X * Game1.FRY, vect.Y * Game1.FRY);
        }
        /// <summary>
        /// Grows the rectangle by one pixel on each side
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static Rectangle FixRectFlick(this Rectangle r)
        {
            // Rectangle is a struct, so r is a copy and the caller's rectangle is unchanged;
            // FixFlickRect below behaves the same way.
            r.X = r.X - 1;
            r.Y = r.Y - 1;
            r.Width = r.Width + 2;
            r.Height = r.Height + 2;
            return r;
        }
        /// <summary>
        /// Grows the rectangle by one pixel on each side
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static Rectangle FixFlickRect(this Rectangle r)
        {
            r.X = r.X - 1;
            r.Y = r.Y - 1;
            r.Width = r.Width + 2;
            r.Height = r.Height + 2;
            return r;
        }
        /// <summary>
        /// Radian to degree converter
        /// </summary>
        /// <param name="radians"></param>
        /// <returns></returns>
        public static double RadiansToDegree(double radians)
        {
            return 180.0 * radians / System.Math.PI;
        }
        /// <summary>
        /// Degree to radian converter
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        public static double DegreeToRadians(double degree)
        {
            return degree * System.Math.PI / 180;
        }

        static Vector2 result;

        /// <summary>
        /// Rotate Vector with angle
        /// </summary>
        /// <param name="rotateP"></param>
        /// <param name="point"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Vector2 RotateVector(Vector2 rotateP, Vector2 point, double angle)
        {
            // Takes degrees and negates them, so for the same magnitude it turns the opposite way
            // to the radian overload below.
            angle = -DegreeToRadians(angle);
            result.X = rotateP.X + (point.X - rotateP.X) * (float)System.Math.Cos(angle) - (point.Y - rotateP.Y) * (float)System.Math.Sin(angle);
            result.Y = rotateP.Y + (point.X - rotateP.X) * (float)System.Math.Sin(angle) + (point.Y - rotateP.Y) * (float)System.Math.Cos(angle);
            return result;
        }

        public static Vector2 RotateVector(double angleRad, Vector2 rotateP, Vector2 point)
        {

            // Standard 2D rotation of point about rotateP by angleRad; both overloads write the
            // shared static result before returning it.
            result.X = rotateP.X + (point.X - rotateP.X) * (float)System.Math.Cos(angleRad) - (point.Y - rotateP.Y) * (float)System.Math.Sin(angleRad);
            result.Y = rotateP.Y + (point.X - rotateP.X) * (float)System.Math.Sin(angleRad) + (point.Y - rotateP.Y) * (float)System.Math.Cos(angleRad);
            return result;
        }


        /// <summary>
        /// String to color converter
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Color StringToColor(string a)
        {
            switch (a)
            {
                case "White":
                    return Color.White;
                case "Red":
                    return Color.Red;
                // Any other name, including null, falls back to white.
                default:
                    return Color.White;

            }

        }

        public static bool TrueOrFalse()
        {
            // Rand(0, 10) yields 0.000 to 9.999 in 10000 steps, and 4999 of them exceed 5, so true
            // comes up slightly under half the time.
            if (Rand(0, 10) > 5) return true;
            else 
                return false;

        }

        /// <summary>
        /// Переключение выбора: стиком или клавишей/крестовиной.
        /// </summary>
        public static bool Switch(this bool stick, bool key)
        {
            return stick || key;
        }

        public static Rectangle InterfaceRect(Rectangle r)
        {
            // In hd mode each field is divided by 1.5 and truncated, so 300 becomes 200; otherwise
            // r is returned unchanged.
            if(Game1.hd) 
            return new Rectangle((int)(r.X / 1.5f), (int)(r.Y / 1.5f), (int)(r.Width / 1.5f), (int)(r.Height / 1.5f));
            else 
                return r;

        }


        #region Func
        public static bool IsOutOfScreen(Vector2 pos)
        {
            // A point exactly on a bound counts as on screen.
            if (pos.X < Game1.LeftOut || pos.X > Game1.RightOut || pos.Y < Game1.TopOut || pos.Y > Game1.BtmOut) return true;
            else
                return false;

        }
        public static bool IsOutOfScreenBig(Vector2 pos)
        {
            if (pos.X < Game1.LeftOutB || pos.X > Game1.RightOutB || pos.Y < Game1.TopOutB || pos.Y > Game1.BtmOutB) return true;
            else
                return false;

        }
        public static bool IsOutOfScreenForEnemyLasers(Vector2 pos)
        {
            // Like IsOutOfScreen, but the right bound is stretched 1.7 times, so lasers travel
            // further right before counting as out.
            if (pos.X < Game1.LeftOut || pos.X > Game1.RightOut*1.7f || pos.Y < Game1.TopOut || pos.Y > Game1.BtmOut) return true;
            else
                return false;

        }
        #endregion
    }
}
