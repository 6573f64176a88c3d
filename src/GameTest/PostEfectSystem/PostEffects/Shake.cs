/*
 * Turns a list of timed shake requests into one shake strength each update, then into a random
 * screen offset. CreateShake adds requests; Update ages each one, drops dead ones, sums the live
 * powers under two limits, scales the sum, may start controller vibration, and finally builds
 * translate and vect from the result. Reset clears all pending shakes.
 */
namespace GameTest.PostEfectSystem.PostEffects
{
    using GameTest.PostEfectSystem.Objects;
    using GameTest.PostEfectSystem.Settings;
    using Microsoft.Xna.Framework;
    using System;
    using System.Collections.Generic;

    public class Shake : MethodClass
    {
        public Matrix translate;
        private Random random = new Random();
        private List<ShakeObject> Shakes = new List<ShakeObject>();
        public float power = 0f;
        /// <summary>
        /// Only ever raised, to the largest single shake power seen.
        /// </summary>
        private float maximal = 0f;
        /// <summary>
        /// Threshold of 10: once the running sum exceeds it, only shakes stronger than 10 still
        /// add.
        /// </summary>
        private float maximumD = 10f;
        public Vector2 vect;
        private ShakeObject shakeObject;

        public Shake(PostEffectManager postEffectManager)
        {
            this.postEffectManager = postEffectManager;
            this.translate = new Matrix();
            this.Start();
        }

        /// <summary>
        /// Each component is NextDouble × power − 1, so it lies in [−1, power − 1); with power 4
        /// that is [−1, 3), and with power 0 it is exactly −1.
        /// </summary>
        private Vector3 CalculateShake() => 
            new Vector3((float) ((this.random.NextDouble() * this.power) - 1.0), (float) ((this.random.NextDouble() * this.power) - 1.0), 0f);

        private Vector2 CalculateShakeVector2() => 
            new Vector2((float) ((this.random.NextDouble() * this.power) - 1.0), (float) ((this.random.NextDouble() * this.power) - 1.0));

        public ShakeObject CreateShake(float startTime, float power, float waitTime, float endTime)
        {
            // The four-argument overload passes max 0, which Update treats as no cap.
            this.shakeObject = new ShakeObject(startTime, power, waitTime, endTime, 0f);
            this.Shakes.Add(this.shakeObject);
            return this.shakeObject;
        }

        public ShakeObject CreateShake(float startTime, float power, float waitTime, float endTime, float max)
        {
            this.shakeObject = new ShakeObject(startTime, power, waitTime, endTime, max);
            this.Shakes.Add(this.shakeObject);
            return this.shakeObject;
        }

        public void Reset()
        {
            this.Shakes.Clear();
        }

        public void Update(float miliseconds)
        {
            if (this.isUpdatable)
            {
                this.power = 0f;
                for (int i = 0; i < this.Shakes.Count; i++)
                {
                    this.Shakes[i].Update(miliseconds);
                    if (this.Shakes[i].dead)
                    {
                        // Stepping i back keeps the element that slid into this index from being
                        // skipped.
                        this.Shakes.RemoveAt(i);
                        i--;
                        continue;
                    }
                    // A capped shake only adds while the running sum is below its cap.
                    if ((this.Shakes[i].maxiPower == 0f) || (this.Shakes[i].maxiPower > this.power))
                    {
                        if (this.maximal < this.Shakes[i].power)
                        {
                            this.maximal = (float)this.Shakes[i].power;
                        }
                        // Example: powers 6, 6 and 3 give 6, then 12; the 3 is skipped because 12
                        // exceeds 10 and 3 does not.
                        if (this.power <= this.maximumD)
                        {
                            this.power += (float)this.Shakes[i].power;
                            continue;
                        }
                        if (this.Shakes[i].power > this.maximumD)
                        {
                            this.power += (float)this.Shakes[i].power;
                        }
                    }
                }
                // The sum is clamped to 0..50 before scaling by Game1.koefAnimation.
                this.power = MathHelper.Clamp(this.power, 0f, 50f) * Game1.koefAnimation;
                if (this.power > 10f)
                {
                    // Vibration is tested before the screeShaking factor is applied, so that
                    // setting does not affect it.
                    GameTest.AudioPlayer.AudioManager.StartVibr(0.2f, 250f);
                }
                this.power *= Game1.screeShaking;
                // With shaking off, translate and vect keep their previous values.
                if (Game1.enableShake)
                {
                    this.vect = this.CalculateShakeVector2();
                    this.translate = Matrix.CreateTranslation(this.CalculateShake());
                }
            }
        }
    }
}
