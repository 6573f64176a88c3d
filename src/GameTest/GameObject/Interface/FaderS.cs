/*
 * Moves one opacity value through a repeating cycle: fade in, hold at the maximum, fade out, and
 * an optional hold at the minimum. The Start overloads set speed, limits and waits, and choose
 * which phase to enter from the current one. Update advances only one phase per call, using
 * elapsed seconds. The inHit, waitHit, outHit and inWaitFade flags form the state and are checked
 * in that priority order, and cycle decides whether a finished fade out begins again. Callers read
 * Alpha after Update.
 */
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Interface
{
    class FaderS
    {
        public float Alpha = 0f;
        public float fadeSpeed = 0.000005f;
        private float hitTimer;
        private float waitTimer = 0.25f;
        private float minAlpha = 0f;
        private float maxAlpha = 1f;

        public bool inHit = false;
        public bool waitHit = false;
        public bool outHit = false;
        /// <summary>
        /// cycle also acts as a lock: every Start overload returns unchanged while it is true, so
        /// Stop must come first before reconfiguring a running cycle.
        /// </summary>
        public bool cycle = false, inWaitFade = false;
        /// <summary>
        /// While true, the hold at maxAlpha never ends, because the waitHit branch is skipped and
        /// no later branch matches; Out clears it.
        /// </summary>
        public bool unlimited = false;
        public void Update(float seconds)
        {
            if (IsActive())
            {
                if (inHit)
                {
                    // Alpha rises by fadeSpeed per second, e.g. fadeSpeed 2 over 0.1 s adds 0.2;
                    // the step that crosses maxAlpha is clamped to it.
                    Alpha += fadeSpeed * seconds;
                    if (Alpha > maxAlpha)
                    {
                        Alpha = maxAlpha;
                        inHit = false;
                        waitHit = true;
                        hitTimer = 0f;
                    }
                }
                else if (waitHit && !unlimited)
                {
                    hitTimer += seconds;
                    if (hitTimer > waitTimer)
                    {
                        waitHit = false;
                        outHit = true;
                    }
                }
                else if (outHit)
                {
                    Alpha -= fadeSpeed * seconds;
                    if (Alpha < minAlpha)
                    {
                        Alpha = minAlpha;
                        outHit = false;
                        // A nonzero waitFadedTime makes the cycle rest at minAlpha first, while
                        // zero fades straight back in. Without cycle, every flag ends false and
                        // IsActive returns false.
                        if (waitFadedTime != 0f && cycle)
                        {
                            inWaitFade = true;
                            waitFadedTimer = 0f;
                        }
                        else if (cycle)
                            inHit = true;
                    }
                }
                else if (inWaitFade && waitFadedTime != 0f)
                {
                    waitFadedTimer += seconds;
                    if (waitFadedTimer > waitFadedTime)
                    {
                        inWaitFade = false;
                        inHit = true;
                    }
                    
                }

            }
        }
        public void Start(float speed, bool cycle, float wait, float waitFaded)
        {
            if (!this.cycle)
            {
                unlimited = false;
                this.cycle = cycle;
                fadeSpeed = speed;
                waitTimer = wait;
                waitFadedTime = waitFaded;

                // Restarting during a hold only restarts the hold. During a fade out it reverses
                // into a fade in from the current Alpha, so the value never jumps.
                if (waitHit)
                    hitTimer = 0f;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0f;
                }
                else
                {
                    if (!inHit)
                    {
                        hitTimer = 0f;
                        inHit = true;
                    }
                }
            }
        }
        public void Start(float speed, bool cycle, float wait, float waitFaded, float minAlpha, float maxAlpha)
        {
            if (!this.cycle)
            {
                // The limits are clamped, but the fadeSpeed below uses the arguments as passed.
                this.minAlpha = MathHelper.Clamp(minAlpha, 0, 0.99f);
                this.maxAlpha = MathHelper.Clamp(maxAlpha, 0.001f, 1.1f);
                unlimited = false;
                this.cycle = cycle;
                // speed counts full sweeps per second: speed 1 with limits 0.8 and 1.0 gives
                // fadeSpeed 0.2, so each fade between the limits lasts one second.
                fadeSpeed = speed * (maxAlpha - minAlpha);
                waitTimer = wait;
                waitFadedTime = waitFaded;

                if (waitHit)
                    hitTimer = 0f;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0f;
                }
                else
                {
                    if (!inHit)
                    {
                        hitTimer = 0f;
                        inHit = true;
                    }
                }
            }
        }
        /// <summary>
        /// With the default wait of 0, the hold at the maximum lasts a single Update before the
        /// fade out begins; there is no rest at the minimum.
        /// </summary>
        public void Start(float speed, bool cycle, float wait = 0)
        {
            if (!this.cycle)
            {
                unlimited = false;
                this.cycle = cycle;
                fadeSpeed = speed;
                waitTimer = wait;
                waitFadedTime = 0f;

                if (waitHit)
                    hitTimer = 0f;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0f;
                }
                else
                {
                    if (!inHit)
                    {
                        hitTimer = 0f;
                        inHit = true;
                    }
                }
            }
        }
        /// <summary>
        /// Fades in and then holds at maxAlpha indefinitely. Out lets the 0.05 s hold expire and
        /// start a fade out, while FadeOut starts a timed exit at once.
        /// </summary>
        public void Start(float speed)
        {
            if (!cycle)
            {
                unlimited = true;
                cycle = false;
                fadeSpeed = speed;
                waitTimer = 0.05f;
                waitFadedTime = 0f;

                if (waitHit)
                    hitTimer = 0f;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0f;
                }
                else
                {
                    if (!inHit)
                    {
                        hitTimer = 0f;
                        inHit = true;
                    }
                }
            }
        }
        /// <summary>
        /// The current cycle finishes: the next fade out stops at minAlpha and does not restart.
        /// </summary>
        public void Stop()
        {
            cycle = false;
        }

        /// <summary>
        /// Clears the fade-in, hold and fade-out phases and sets Alpha to 0 immediately; Zerro does
        /// the same.
        /// </summary>
        public void StopOut()
        {
            inHit = false;
            waitHit = false;
            outHit = false;
            unlimited = false;
            cycle = false;
            Alpha = 0f;
        }
        public void Out()
        {
            unlimited = false;
        }
        public void Zerro()
        {
            inHit = false;
            waitHit = false;
            outHit = false;
            unlimited = false;
            cycle = false;
            Alpha = 0f;
        }

        public bool IsActive()
        {
            return inHit || inWaitFade || waitHit || outHit;
        }

        /// <summary>
        /// Fades out from the current Alpha over the given seconds: fadeSpeed = Alpha / seconds, so
        /// Alpha 1 over 0.5 s gives 2 per second. Cycle and waits are cleared so it stops at the
        /// floor, and a minAlpha above 0 is reached sooner.
        /// </summary>
        public void FadeOut(float seconds)
        {
            inHit = false;
            waitHit = false;
            outHit = true;

            waitFadedTime = 0f;
            waitFadedTimer = 0f;

            waitTimer = 0f;

            inWaitFade = false;

            cycle = false;
            fadeSpeed = Alpha / seconds;
        }

        private float waitFadedTimer;
        private float waitFadedTime;
    }
}
