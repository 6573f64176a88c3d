/*
 * Drives a bloom pass over the current frame and animates its parameters over time. Callers start
 * timed ramps with BloomFadeInFadeOut, SaturationFadeInOut or the two fade-out methods. Each
 * Update advances the bloom and saturation phases from birth through wait to die, moving
 * bloomThreshold, blurAmount and baseIntensity, and then takes both saturations from satFader.
 * Draw reads those fields: it extracts bright areas of finalRender, blurs them horizontally then
 * vertically with weights rebuilt from blurAmount, combines the result with the original into
 * renderTargetHd2, and makes that target the new finalRender.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.PostEfectSystem.Settings;

using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.PostEfectSystem;

namespace GameTest.PostEfectSystem.PostEffects {
    public class Bloom : MethodClass {
        float maxAmountSat = 0;        
        /// <summary>
        /// bloomADD is the resting threshold: bloom ramps start from it, the die phase clamps back
        /// to it and Reset restores it.
        /// </summary>
        public float bloomADD = 1f;        
        float satTimer = 0;
        float satTimerBirth;
        float satTimerDie;

        float maxAmountBloom = 0;
        bool parse = false;

        /// <summary>
        /// The value baseIntensity returns to when the bloom die phase ends.
        /// </summary>
        float baseIntensityTemp = 1f;
        public float bloomThreshold = 1f;

        //data settings

        BloomSettings profile = BloomSettings.PresetSettings[1];

        float blurAmount = 1f;
        float bloomIntensity = 1f;
        public float baseIntensity = 1f;
        float bloomSaturation = 1f;
        float baseSaturation = 1f;

        //saturation sub class settings

        bool birthSat = false;
        bool waitSat = false;
        bool dieSat = false;

        float speedBirthSat = 0;
        float speedDieSat = 0;
        float waitTimeSat = 0;

        //bloom pause sub class settings

        bool birthBloom = false;
        bool waitBloom = false;
        bool dieBloom = false;

        float speedBirthBloom = 0;
        float speedDieBloom = 0;
        float waitTimeBloom = 0;

        /// <summary>
        /// Update sets both saturations to 1 minus this fader's Alpha after the phase logic, so the
        /// fader decides the saturation values that Draw sends.
        /// </summary>
        public Fader satFader = new Fader();

        float tempBaseSat = 1;
        float tempBloomSat = 1;

        public Bloom(PostEffectManager postEffectManager) {
            this.postEffectManager = postEffectManager;
        }

        /// <summary>
        /// Setta le impostazioni generali
        /// </summary>
        public void SetSettings(int index){
            profile = BloomSettings.PresetSettings[index];
        }        

        #region Metodi per Saturation

        /// <summary>
        /// Setta i parametri di Saturazione : Birth - Wait - Die   
        /// </summary>
        public void SaturationFadeInOut(float secondsToBirth, float maxAmount, float secondsWait, float secondsToDie) {
            // A call made while any saturation phase is running is ignored, so it cannot restart a
            // ramp in progress.
            if (!birthSat && !waitSat && !dieSat) {
                maxAmountSat = maxAmount+0.0001f;
                speedBirthSat = maxAmountSat / secondsToBirth;
                speedDieSat = maxAmountSat / secondsToDie;

                // Below 1 the speeds are negative, so the birth phase lowers saturation; e.g.
                // maxAmount 0.4 with secondsToBirth 2 gives -0.3 per second, 0.6 in total.
                if (maxAmount < 1) {
                    speedBirthSat = -(1 - maxAmount) / secondsToBirth;
                    speedDieSat = -(1 - maxAmount) / secondsToDie;
                }
                else {
                    speedBirthSat = maxAmountSat / secondsToBirth;
                    speedDieSat = maxAmountSat / secondsToDie;
                }

                // The birth and die phases end once satTimer passes these times, not when a target
                // value is reached.
                satTimerBirth = secondsToBirth;
                satTimerDie = secondsToDie;
                waitTimeSat = secondsWait;
                birthSat = true;
                satTimer = 0;
                Start();
            }
        }

        #endregion

        #region Metodi per Bloom

        /// <summary>
        /// Setta i parametri di aumento-mantenimento-diminizione dell'Intensità del Bloom       
        /// </summary>
        public void BloomFadeInFadeOut(float secondsToBirth, float maxAmount, float secondsWait, float secondsToDie) {
            // Only a running birth phase blocks a new request; during wait or die this restarts
            // the ramp from the current values.
            if (!birthBloom) {
                // maxAmount is divided by 10 to give the threshold drop; e.g. maxAmount 5 lowers
                // the threshold to 0.5 below bloomADD, and with secondsToBirth 2 the speed is 0.25
                // per second.
                maxAmountBloom = maxAmount / 10f;

                speedBirthBloom = maxAmountBloom / secondsToBirth;
                speedDieBloom = maxAmountBloom / secondsToDie;
                waitTimeBloom = secondsWait;

                birthBloom = true;
                waitBloom = false;
                dieBloom = false;
                Start();
            }
        }

        #endregion

        #region Metodi per FadeOut

        /// <summary>
        /// Setta i parametri di diminuizione di bloom
        /// </summary>
        public void BloomFadeOut(float seconds) {
            birthBloom = false;
            waitBloom = false;
            dieBloom = true;
            waitTimeBloom = 0;

            // The speed comes from the current blurAmount, and Update lowers blurAmount at five
            // times this rate; e.g. blurAmount 2 over 1 second gives speed 0.4, so the threshold
            // rises 0.4 per second while blur falls 2 per second.
            speedDieBloom = blurAmount / seconds / 5;
        }
        /// <summary>
        /// Setta i parametri di diminuizione di saturazione
        /// </summary>
        public void SaturationFadeOut(float seconds) {
            birthSat = false;
            waitSat = false;
            dieSat = true;
            waitTimeSat = 0;

            // With baseSaturation below 1 this speed is negative, and the die phase subtracts it,
            // so saturation climbs back toward 1; satTimer is not reset here.
            speedDieSat = -(1 - baseSaturation) / seconds / 5;
        }

        #endregion

        /// <summary>
        /// Stops the fader, clears every phase flag and restores threshold, blur amount and base
        /// intensity; the saturations follow the fader on the next Update.
        /// </summary>
        public void Reset() {
            satFader.StopOut();        
            birthSat = false;
            waitSat = false;
            dieSat = false;
            waitTimeSat = 0;

            birthBloom = false;
            waitBloom = false;
            dieBloom = false;
            waitTimeBloom = 0;

            bloomThreshold = bloomADD;
            blurAmount = 1f;
            baseIntensity = 1f;
        }

        public void Update(float miliseconds) {
            satFader.Update(miliseconds);

            // This check runs before the frame's phase logic, so the effect stops on the Update
            // after the last phase ends.
            if (!(birthSat || birthBloom || waitBloom || waitSat || dieSat || dieBloom)) //se non sta avvenendo nulla allora stop
                Stop();

            // Phase speeds are per second, so the elapsed milliseconds are converted before any
            // phase runs.
            miliseconds /= 1000;

            #region Bloom case
            if (birthBloom) {
                bloomThreshold -= speedBirthBloom * miliseconds;
                // Blur grows five times as fast as the threshold falls; with maxAmount 5 (a 0.5
                // drop) a full birth raises blurAmount by 2.5 and baseIntensity by 0.5.
                blurAmount += (speedBirthBloom * 5) * miliseconds;
                baseIntensity += speedBirthBloom * miliseconds;

                // The clamp removes any overshoot from a long frame before the wait phase starts.
                if (bloomThreshold < bloomADD - maxAmountBloom) {
                    bloomThreshold = bloomADD - maxAmountBloom;
                    birthBloom = false;
                    waitBloom = true;
                }
            }
            // The phases are checked in order within one Update, so a phase that ends can hand
            // over to the next one in the same frame.
            if (waitBloom) {
                waitTimeBloom -= miliseconds;

                if (waitTimeBloom < 0) {
                    waitBloom = false;
                    dieBloom = true;
                }
            }
            if (dieBloom) {
                bloomThreshold += speedDieBloom * miliseconds;
                blurAmount -= (speedDieBloom * 5) * miliseconds;
                baseIntensity -= speedDieBloom * miliseconds;

                // At the end of the die phase only threshold and base intensity are restored;
                // blurAmount keeps whatever value the ramp left.
                if (bloomThreshold > bloomADD) {
                    bloomThreshold = bloomADD;             
                    baseIntensity = baseIntensityTemp;
                    
                    bloomThreshold = bloomADD;             
                    dieBloom = false;
                }
            }

            #endregion

            #region Saturation Case

            if (birthSat) {
                bloomSaturation += speedBirthSat * miliseconds;
                baseSaturation += speedBirthSat * miliseconds;               
                
                // For both birth and die satTimer counts from 0, since the birth-to-wait
                // transition resets it.
                satTimer += miliseconds;
                if (satTimer>satTimerBirth) {                    
                    birthSat = false;
                    waitSat = true;
                    satTimer = 0;
                }
            }
            if (waitSat) {
                waitTimeSat -= miliseconds;

                if (waitTimeSat < 0) {
                    waitSat = false;
                    dieSat = true;
                }
            }
            if (dieSat) {                
                bloomSaturation -= speedDieSat * miliseconds;
                baseSaturation -= speedDieSat * miliseconds;

                satTimer += miliseconds;                
                if (satTimer > satTimerDie) {                    
                    dieSat = false;
                }
            }

            #endregion

            // This runs last, so Draw sends 1 minus the fader's Alpha for both saturations; e.g.
            // Alpha 0.3 gives 0.7.
            bloomSaturation = baseSaturation = 1 - satFader.Alpha;
        }
        /// <summary>
        /// Sets only the sampler state for texture slot 1, without drawing anything.
        /// </summary>
        public void DrawFake() {
            graphicDevice.SamplerStates[1] = SamplerState.LinearClamp;
        }
        public void Draw() {
            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_bloom");

            #region Common Code
            // Slot 1 is sampled with linear filtering and clamped edges; the combine pass binds
            // renderTargetHd3 there.
            graphicDevice.SamplerStates[1] = SamplerState.LinearClamp;

            // Bright pass: the scene is drawn into renderTarget1 through bloomEffect with the
            // current threshold.
            Game1.bloomEffect.Parameters["BloomThreshold"].SetValue(bloomThreshold);

            graphicDevice.SetRenderTarget(renderTarget1);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, Game1.bloomEffect);
            spriteBatch.Draw(finalRender, new Rectangle(0, 0, renderTarget1.Width, renderTarget1.Height), Color.White);
            spriteBatch.End();

            
            // Separable blur: a horizontal pass into renderTarget2, then a vertical pass back into
            // renderTarget1; both use renderTarget1's size for one texel.
            SetBlurEffectParameters(1.0f / renderTarget1.Width, 0);
            DrawFromTo(renderTarget1, renderTarget2, Game1.gaussianBlurEffect);

            SetBlurEffectParameters(0, 1.0f / renderTarget1.Height);
            DrawFromTo(renderTarget2, renderTarget1, Game1.gaussianBlurEffect);

            EffectParameterCollection parameters = Game1.bloomCombineEffect.Parameters;

            parameters["BloomIntensity"].SetValue(bloomIntensity);
            parameters["BaseIntensity"].SetValue(baseIntensity);
            parameters["BloomSaturation"].SetValue(bloomSaturation);
            parameters["BaseSaturation"].SetValue(baseSaturation);

            // Slot 0 holds the unblurred scene and slot 1 holds renderTargetHd3, which
            // RadialBlur.Draw renders into; the blurred bloom is the texture being drawn.
            graphicDevice.Textures[0] = finalRender;
            graphicDevice.Textures[1] = renderTargetHd3;

            DrawFromTo(renderTarget1, renderTargetHd2, Game1.bloomCombineEffect);            

            // Later effects read renderTargetHd2 as their input.
            finalRender = renderTargetHd2;
            #endregion
        }

        /// <summary>
        /// Fills the blur shader's weight and offset arrays for one direction; dx or dy is one
        /// texel and the other is 0.
        /// </summary>
        void SetBlurEffectParameters(float dx, float dy) {
            EffectParameter weightsParameter, offsetsParameter;
            weightsParameter = Game1.gaussianBlurEffect.Parameters["SampleWeights"];
            offsetsParameter = Game1.gaussianBlurEffect.Parameters["SampleOffsets"];

            // The shader sets the array length; the center tap plus sampleCount/2 mirrored pairs
            // exactly fills an odd count, e.g. 15 gives 7 pairs.
            int sampleCount = weightsParameter.Elements.Count;

            float[] sampleWeights = new float[sampleCount];
            Vector2[] sampleOffsets = new Vector2[sampleCount];

            sampleWeights[0] = ComputeGaussian(0);
            sampleOffsets[0] = new Vector2(0);

            float totalWeights = sampleWeights[0];

            for (int i = 0; i < sampleCount / 2; i++) {
                float weight = ComputeGaussian(i + 1);

                sampleWeights[i * 2 + 1] = weight;
                sampleWeights[i * 2 + 2] = weight;

                totalWeights += weight*2;

                // Offsets fall between texels (1.5, 3.5, 5.5, ...) so linear filtering averages
                // two texels per tap; each pair samples both directions with the same weight.
                float sampleOffset = i * 2 + 1.5f;

                Vector2 delta = new Vector2(dx, dy) * sampleOffset;

                sampleOffsets[i * 2 + 1] = delta;
                sampleOffsets[i * 2 + 2] = -delta;
            }

            // Normalizing makes the weights sum to 1, so the blur does not change overall
            // brightness.
            for (int i = 0; i < sampleWeights.Length; i++) {
                sampleWeights[i] /= totalWeights;
            }

            weightsParameter.SetValue(sampleWeights);
            offsetsParameter.SetValue(sampleOffsets);
        }
        /// <summary>
        /// Gaussian weight for distance n with blurAmount as the spread; the constant factor
        /// cancels in normalization, so only the exponent shapes the blur: with blurAmount 1 a
        /// distance of 1 weighs exp(-0.5), about 0.61 of the center, and with 2 it weighs
        /// exp(-0.125), about 0.88.
        /// </summary>
        float ComputeGaussian(float n) {
            float theta = blurAmount;

            return (float)((1.0 / Math.Sqrt(2 * Math.PI * theta))* Math.Exp(-(n * n) / (2 * theta * theta)));
        }
    }
}
