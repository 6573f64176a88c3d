/*
 * Applies a two-pass Gaussian blur to the current frame and ramps its strength over time. The
 * constructor builds a kernel and texel offsets for radius 7. FadeInFadeOut, FadeInPause and
 * FadeOut set up birth, wait and die phases, which Update advances while rebuilding the kernel
 * from the current amount. Draw blurs finalRender horizontally into renderTargetHd1, then
 * vertically into renderTargetHd2, and makes that target the new finalRender. The public
 * BlurAmount is stored inverted: the field holds 10 minus it, and sigma is radius divided by that
 * field, so a higher BlurAmount gives a wider blur.
 */
using System;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.PostEfectSystem.Settings;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.PostEfectSystem.PostEffects {
    public class Blur : MethodClass {
        int blurRadius = 7;
        float blurAmount = 10;

        int radius;
        public int Radius { get { return radius; } }

        float amount;
        public float Amount { get { return amount; } }

        float sigma;
        public float Sigma { get { return sigma; } }

        private float[] kernel;
        public float[] Kernel { get { return kernel; } }

        private Vector2[] offsetsHoriz;
        public Vector2[] TextureOffsetsX { get { return offsetsHoriz; } }

        private Vector2[] offsetsVert;
        public Vector2[] TextureOffsetsY { get { return offsetsVert; } }

        Effect effect;        

        float SpeedBirth = 0;
        float SpeedDie = 0;

        float maxBlurAmount = 10;
        float minBlurAmount = 1;

        bool birth = false;
        bool wait = false;
        bool die = false;

        float waitTimer = 0;

        public Blur(PostEffectManager postEffectManager) {
            this.postEffectManager = postEffectManager;
            effect = Game1.gaussianBlurEffect2;
            ComputeKernel(blurRadius, blurAmount);
            // Offsets are built once, for the radius at construction; horizontal steps use
            // renderTargetHd1's width and vertical steps use renderTargetHd2's height.
            ComputeOffsets(renderTargetHd1.Width, renderTargetHd2.Height);            
        }

        public int BlurRadius {
            get { return blurRadius; }
            set { blurRadius = value; }            
        }
        /// <summary>
        /// Inverted view of the field: BlurAmount 1 stores 9 (sigma 7/9, about 0.78), and
        /// BlurAmount 8 stores 2 (sigma 3.5).
        /// </summary>
        public float BlurAmount {
            get { return 10 - blurAmount; }
            set { blurAmount = 10 - value; }
        }

        public void FadeInFadeOut(float secondsToBirth, float maxBlurAmount, float secondsWait, float secondsToDie) {
            // A call made while any phase runs is ignored; BlurAmount restarts at minBlurAmount
            // and both speeds are per second, e.g. a max of 6 over 2 seconds gives 2.5 per second.
            if (!birth && !die && !wait) {
                this.maxBlurAmount = maxBlurAmount;
                BlurAmount = minBlurAmount;
                SpeedBirth = (maxBlurAmount-minBlurAmount) / secondsToBirth;
                SpeedDie = (maxBlurAmount - minBlurAmount) / secondsToDie;
                waitTimer = secondsWait;
                birth = true;
                Start();
            }
        }

        /// <summary>
        /// Unlike FadeInFadeOut, this starts even while a phase is running.
        /// </summary>
        public void FadeInPause(float secondsToBirth, float maxBlurAmount) {
            this.maxBlurAmount = maxBlurAmount;
            BlurAmount = minBlurAmount;
            SpeedBirth = (maxBlurAmount - minBlurAmount) / secondsToBirth;
            // A wait this long in practice holds the blur until FadeOut switches to the die phase.
            waitTimer = 100000000;
            birth = true;
            Start();
        }

        public void FadeOut(float secondsToDie) {
            // Takes the speed from the maxBlurAmount of the last fade-in and jumps straight to die
            // from any phase.
            SpeedDie = (maxBlurAmount - minBlurAmount) / secondsToDie;
            birth = false;
            wait = false;
            die = true;
            Start();
        }

        public void Update(float miliseconds) {
            if (isUpdatable) {
                if (birth) {
                    BlurAmount += SpeedBirth * miliseconds/ 1000;
                    // The peak is capped at 10 - minBlurAmount (9), which keeps the stored field
                    // at 1 or more and sigma at most the radius.
                    if (BlurAmount > Math.Min(maxBlurAmount, 10 - minBlurAmount)) {
                        BlurAmount = Math.Min(maxBlurAmount, 10 - minBlurAmount);
                        birth = false;
                        wait = true;
                    }
                }
                if (wait) {
                    waitTimer -= miliseconds / 1000;
                    if (waitTimer < 0) {
                        wait = false;
                        die = true;
                    }
                }
                if (die) {
                    BlurAmount -= SpeedDie * miliseconds/1000;
                    if (BlurAmount < minBlurAmount) {
                        blurAmount = minBlurAmount;
                        die = false;
                        Stop();
                    }
                }

                // The kernel is rebuilt on every update, so changes to the amount and to
                // BlurRadius reach the next Draw.
                ComputeKernel(blurRadius, blurAmount);
            }
        }
        public void Draw() {
            if (isDrawable) {
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_blur");

                Texture2D temp = null;

                Rectangle pointRigth = new Rectangle(0, 0, renderTargetHd1.Width, renderTargetHd1.Height);
                Rectangle pointCenter = new Rectangle(0, 0, renderTargetHd2.Width, renderTargetHd2.Height);

                graphicDevice.SetRenderTarget(renderTargetHd1);

                //##############################################################
                effect.CurrentTechnique = effect.Techniques["GaussianBlur"];
                effect.Parameters["weights"].SetValue(kernel);
                // The source is passed both as the shader's colorMapTexture parameter and as the
                // sprite's texture.
                effect.Parameters["colorMapTexture"].SetValue(finalRender);
                effect.Parameters["offsets"].SetValue(offsetsHoriz);

                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);

                spriteBatch.Draw(finalRender, pointRigth, Color.White);

                spriteBatch.End();
                //##############################################################
                graphicDevice.SetRenderTarget(renderTargetHd2);
                // The vertical pass reads the horizontal result, so together the two passes give a
                // full 2D blur.
                temp = renderTargetHd1;

                effect.Parameters["colorMapTexture"].SetValue(temp);
                effect.Parameters["offsets"].SetValue(offsetsVert);

                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);
                spriteBatch.Draw(temp, pointCenter, Color.White);
                spriteBatch.End();

                finalRender = renderTargetHd2;
            }            
        }

        /// <summary>
        /// Builds 2r+1 Gaussian weights, indexed i + radius for i from -r to r, then normalizes
        /// them to sum to 1. With radius 7 and amount 10, sigma is 0.7 and a neighbor at distance 1
        /// weighs exp(-1/0.98), about 0.36 of the center.
        /// </summary>
        public void ComputeKernel(int blurRadius, float blurAmount){
            radius = blurRadius;
            amount = blurAmount;

            kernel = null;
            kernel = new float[radius * 2 + 1];

            sigma = radius / amount;

            float twoSigmaSquare = 2.0f * sigma * sigma;
            float sigmaRoot = (float)Math.Sqrt(twoSigmaSquare * Math.PI);
            float total = 0.0f;
            float distance = 0.0f;
            int index = 0;

            for (int i = -radius; i <= radius; ++i) {
                distance = i * i;

                index = i + radius;
                kernel[index] = (float)Math.Exp(-distance / twoSigmaSquare) / sigmaRoot;

                total += kernel[index];
            }

            for (int i = 0; i < kernel.Length; ++i) kernel[i] /= total;
        }

        /// <summary>
        /// Offsets are whole texel steps: for i from -r to r, entry i + r is i / width horizontally
        /// and i / height vertically.
        /// </summary>
        private void ComputeOffsets(float textureWidth, float textureHeight){
            offsetsHoriz = null;
            offsetsHoriz = new Vector2[radius * 2 + 1];

            offsetsVert = null;
            offsetsVert = new Vector2[radius * 2 + 1];

            int index = 0;

            float xOffset = 1.0f / textureWidth;
            float yOffset = 1.0f / textureHeight;

            for (int i = -radius; i <= radius; ++i) {
                index = i + radius;
                offsetsHoriz[index] = new Vector2(i * xOffset, 0);
                offsetsVert[index] = new Vector2(0, i * yOffset);
            }
        }
    }
}
