/*
 * Draws a grid of 128-pixel tiles over the screen, each showing a randomly picked 128×128 patch of
 * one texture, and re-picks the patches over time so the overlay flickers. Tile opacity is the
 * fader's alpha plus power, the clamped sum of all live ShakeObject envelopes added through
 * CreateNoise. StartNoise and CreateNoise set active. Update advances the shakes and the fader and
 * clears active once both have died out. Draw renders only while active and must run inside a
 * begun Game1.spriteBatch.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using ZalsaVan;
namespace GameTest.PostEfectSystem.Objects
{
    public class Noise
    {
        public Fader fader;
        private Rectangle[,] rectSource;
        private Rectangle[,] rect;
        private int howManyRectsX;
        private int howManyRectsY;
        /// <summary>
        /// randomTimer starts very large so the first active Update re-picks patches at once;
        /// updateTime is 1 ms, so with frames of about 16 ms the patches change every frame.
        /// </summary>
        private float updateTime, maxAlpha, randomTimer = 999999;
        public bool active = false;
        private Texture2D text;
        private ShakeObject shakeObject;
        private List<ShakeObject> Shakes ;
        public float power = 0;

        public Noise(Texture2D noiseText,float scale,int x = 0,int y = 0)
        {
            text = noiseText;
            Shakes = new List<ShakeObject>();
            updateTime = 1f;
         

            float areatmp = 1;
            if (x == 0)
            {
                // Default grid: for a 1600-pixel window, 1600/128 = 12 (integer division) plus 2
                // gives 14 columns, and 14*6/10 + 1 = 9 rows, so 1792×1152 pixels of tiles.
                // areatmp is 1, so dividing or multiplying by it changes nothing.
                howManyRectsX = (int)((Game1.windowWidth / 128 + 2) / areatmp);
                howManyRectsY = (int)((howManyRectsX * 6 / 10 + 1) / areatmp);
            }
            else 
            {

                // Explicit counts are scaled by Game1.Scaler1600 and truncated.
                howManyRectsX = (int)(x * Game1.Scaler1600);
                howManyRectsY = (int)(y * Game1.Scaler1600);
            }
            maxAlpha = 0.3f;
            rectSource = new Rectangle[howManyRectsX, howManyRectsY];
            rect = new Rectangle[howManyRectsX, howManyRectsY];
            TakeRandomNoise();
            for (int i = 0; i < howManyRectsX; i++) 
            {
                for (int j = 0; j < howManyRectsY; j++) 
                {
                    rect[i, j].X = (int)(i * 128 * areatmp);
                    rect[i, j].Y = (int)(j * 128 * areatmp);
                    rect[i, j].Width =(int)(128 * areatmp);
                    rect[i, j].Height = (int)(128 * areatmp);
                }
            }
            fader = new Fader();
           
           

        }

        private void TakeRandomNoise() 
        {
            for (int i = 0; i < howManyRectsX; i++) 
            {
                for (int j = 0; j < howManyRectsY; j++) 
                {
                    // Helper.Rand works in thousandths below its upper bound, so after truncation
                    // X is 2..411 and Y is 1605..1914; the texture must be at least 539 by 2042
                    // pixels for every 128-pixel patch to stay inside it.
                    rectSource[i, j].X =(int)Helper.Rand(2, 412);
                    rectSource[i, j].Y = (int)Helper.Rand(1605, 1915);
                    rectSource[i, j].Width = 128;
                    rectSource[i, j].Height = 128;
                    
                }
            }

           
           
        }

        public void StartNoise(float fadeSpeed, float waitTime,bool cycle,float waitCycleTime,float minAlpha,float maxAlpha)
        {
            // The arguments are reordered for Fader.Start, and the maxAlpha parameter goes to the
            // fader rather than to the field of the same name.
            fader.Start(fadeSpeed, cycle, waitTime, waitCycleTime, minAlpha,maxAlpha);
            active = true;


        }

        public void Reset() 
        {
            // active is left as is; Update clears it once the fader reports inactive and power is
            // zero.
            fader.StopOut();
            Shakes.Clear();
        }

        public void StopNoise()
        {
            fader.FadeOut(500);
        }
        public void Out(float seconds) 
        {
            // Converts seconds to the milliseconds FadeOut takes, so 0.5 gives 500, the same as
            // StopNoise; minAlpha is zeroed after the fade starts.
            fader.FadeOut(seconds * 1000);
            fader.minAlpha = 0;

        }
        /// <summary>
        /// Returns the new envelope so the caller can end it early with Die; the shakeObject field
        /// holds only the latest one.
        /// </summary>
        public ShakeObject CreateNoise(float startTime, float power, float waitTime, float endTime,float max = 0) {
            active = true;
            shakeObject = new ShakeObject(startTime, power, waitTime, endTime,max);
            Shakes.Add(shakeObject);
            return shakeObject;
        
        
        }


        public void Update(float miliseconds)
        {

            if (active)
            {
                power = 0;
                for (int i = 0; i < Shakes.Count; i++) 
                {
                    Shakes[i].Update(miliseconds);
                    if (Shakes[i].dead)
                    {
                        // Stepping i back stops the element that slid into slot i from being
                        // skipped.
                        Shakes.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // A shake with a nonzero cap adds only while the running sum is below that
                        // cap. With caps 0 and 0.5 and powers 0.4 and 0.3, the sum reaches 0.4,
                        // and since 0.4 < 0.5 it becomes 0.7.
                        if (Shakes[i].maxiPower == 0 || Shakes[i].maxiPower > power) power += (float)Shakes[i].power;
                    
                    
                    }
                }

                power = MathHelper.Clamp(power, 0, 1);




                randomTimer += miliseconds;
                if (randomTimer > updateTime)
                {
                    TakeRandomNoise();
                    randomTimer = 0;
                }
                fader.Update(miliseconds);
                if (!fader.IsActive() && power <= 0) active = false;
            }
            
                    
            
           



        }



        
            Color c;
        public void Draw()
        {
            if (active)
            {
                Logger.log(Logger.Log_Type.INFO, "PostEffect_NoiseObjectDraw", false);

                // Color * float scales every channel, alpha included, so a factor of 0.3 gives
                // alpha about 76; the tiles are skipped when that byte is 0 or 1.
                c = Color.White * (fader.Alpha + power);

                if (c.A > 1)
                {
                    for (int i = 0; i < howManyRectsX; i++)
                    {
                        for (int j = 0; j < howManyRectsY; j++)
                        {
                            Game1.spriteBatch.Draw(text, rect[i, j], rectSource[i, j], c);

                        }
                    }
                }
            }
        }
    }
}
