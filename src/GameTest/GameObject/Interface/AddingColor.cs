using Microsoft.Xna.Framework;



namespace GameTest.GameObject.Interface
{
    public class Fader
    {
     
        public float Alpha = 0;
        public float minAlpha = 0;
        public float maxAlpha = 1;
        public float fadeSpeed = 0.005f;
        public float hitTimer;
        public float waitTimer = 250;
        public bool inHit;
        public bool waitHit;
        public bool outHit;
        public bool cycle;
        public bool inWaitFade;
        public float waitPause = 0;
        public bool Paused = false;
        public bool unlimited;
        float waitFadedTimer;
        float waitFadedTime;

      
        public bool startFrom0;

        float workTime;
        bool stopAfeterWork;
        float timeFadeAfterWork;

       public bool slowSoft;
       public float Speeder;
       public float SpeedIncreaseBirth;
       public float SpeedIncreaseDie;

       float delta;

       public float minimalSlowSoft = 0.005f;

       public float DefaultMinimalSlowSoft = 0.005f;

       public float dieFadeSpeed;
       
       bool minAlphaWorks;
       float afterWorksMinAlpha = 0;

        public void Update(float miliseconds)
        {
            minimalSlowSoft = DefaultMinimalSlowSoft*miliseconds / 16;

            if (IsActive())
            {
                fadeSpeed += SpeedIncreaseBirth * miliseconds;
                dieFadeSpeed += SpeedIncreaseDie * miliseconds;

                if (stopAfeterWork)
                {
                    workTime -= miliseconds;
                    if (workTime < 0)
                        {
                        FadeOut(timeFadeAfterWork);
                        stopAfeterWork = false;
                            if (minAlphaWorks)
                                minAlpha = afterWorksMinAlpha;
                            }                         
                }

                if (waitPause <= 0 && !Paused)
                    {
                        if (inHit)
                        {
                            if (!slowSoft)
                                Alpha += fadeSpeed * miliseconds;
                            else
                            {
                                Speeder = MathHelper.Clamp(fadeSpeed * miliseconds*(4*Alpha*(1-Alpha)), minimalSlowSoft, 0.9f);
                                Alpha += Speeder;
                            }

                            if (Alpha > maxAlpha)
                            {
                                Alpha = maxAlpha;
                                inHit = false;
                                waitHit = true;
                                hitTimer = 0;
                            }
                           
                        }
                        else if (waitHit && !unlimited)
                        {
                            hitTimer += miliseconds;
                            if (hitTimer > waitTimer)
                            {
                                waitHit = false;
                                outHit = true;
                            }
                        }
                        else if (outHit)
                        {
                            if (startFrom0 && cycle)
                            {
                                outHit = false;
                                Alpha = 0;
                            }


                            if (!slowSoft)
                                Alpha -= dieFadeSpeed * miliseconds;
                            else
                            {
                                Speeder = MathHelper.Clamp(fadeSpeed * miliseconds * (4 * Alpha * (1 - Alpha)), minimalSlowSoft, 1);
                                Alpha -= Speeder;
                            }

                            if (Alpha < minAlpha)
                            {
                                Alpha = minAlpha;
                                outHit = false;
               

                                if ((waitFadedTime != 0) && cycle)
                                {
                                    inWaitFade = true;
                                    waitFadedTimer = 0;
                                }
                                else if (cycle)
                                {
                                    inHit = true;
                                }
                            }
                        }
                        else if (inWaitFade && waitFadedTime != 0)
                        {
                            waitFadedTimer += miliseconds;
                            if (waitFadedTimer > waitFadedTime)
                            {
                                inWaitFade = false;
                                inHit = true;
                            }
                        }
                       
                    }
                    else if (!Paused)
                        waitPause -= miliseconds;
            }
        }
        public void Start(float speed, bool cycle, float wait, float waitFaded)
        {
            if (!this.cycle)
            {
                unlimited = false;
                this.cycle = cycle;
                dieFadeSpeed = fadeSpeed = speed;
                waitTimer = wait;
                waitFadedTime = waitFaded;

                if (waitHit)
                    hitTimer = 0;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0;

                }
                else if (!inHit)
                {
                    hitTimer = 0;
                    inHit = true;
                }

            }
        }
        public void Start(float speed, bool isFadeInOut, float timeDelta = 0, float waitPause = 0, float target = 0, float end = 1)
        {
            if (!this.cycle)
            {
                this.minAlpha = MathHelper.Clamp(target,0,0.99f);
                this.maxAlpha = MathHelper.Clamp(end, 0.001f, 1.1f);
                unlimited = false;
                this.cycle = isFadeInOut;
                dieFadeSpeed = fadeSpeed = speed * (end - target);
                waitTimer = timeDelta;
                waitFadedTime = waitPause;

                if (waitHit)
                    hitTimer = 0;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0;

                }
                else if (!inHit)
                {
                    hitTimer = 0;
                    inHit = true;
                }
            }
        }

        public void Start(bool cycle,float speed, float wait, float waitFaded, float minAlphaAny, float maxAlphaAny)
        {
            if (!this.cycle)
            {
                this.minAlpha = minAlphaAny;
                this.maxAlpha = maxAlphaAny;
                unlimited = false;
                this.cycle = cycle;
                dieFadeSpeed = fadeSpeed = speed * (maxAlpha - minAlpha);
                waitTimer = wait;
                waitFadedTime = waitFaded;

                if (waitHit)
                    hitTimer = 0;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0;

                }
                else if (!inHit)
                {
                    hitTimer = 0;
                    inHit = true;
                }
            }
        }

        public void Start(float speed, bool cycle, float wait, float waitFaded, float minAlpha, float maxAlpha,float dieSpeed)
        {
            if (!this.cycle)
            {
                this.minAlpha = MathHelper.Clamp(minAlpha, 0, 0.99f);
                this.maxAlpha = MathHelper.Clamp(maxAlpha, 0.001f, 1.1f);
                unlimited = false;
                this.cycle = cycle;
                fadeSpeed = speed * (maxAlpha - minAlpha);
                dieFadeSpeed = dieSpeed * (maxAlpha - minAlpha);
                waitTimer = wait;
                waitFadedTime = waitFaded;

                if (waitHit)
                    hitTimer = 0;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0;

                }
                else if (!inHit)
                {
                    hitTimer = 0;
                    inHit = true;
                }
            }
        }



        public void Start(float speed, bool cycle, float wait)
        {
            if (!this.cycle)
            {

                unlimited = false;
                this.cycle = cycle;
                dieFadeSpeed = fadeSpeed = speed;
                waitTimer = wait;
                waitFadedTime = 0;

                if (waitHit)
                    hitTimer = 0;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0;

                }
                else if (!inHit)
                {
                    hitTimer = 0;
                    inHit = true;
                }
            }
        }

        public void StartNoChangeSpeedIfInHit(float speed, bool cycle, float wait)
        {
            if (!this.cycle)
            {
                unlimited = false;
                this.cycle = cycle;
                if (!inHit)
                    dieFadeSpeed = fadeSpeed = speed;
                waitTimer = wait;
                waitFadedTime = 0;

                if (waitHit)
                    hitTimer = 0;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0;

                }
                else if (!inHit)
                {
                    hitTimer = 0;
                    inHit = true;
                }
            }
        }

        public void Start(float speed)
        {
            if (!cycle)
            {
                unlimited = true;
                cycle = false;
                dieFadeSpeed = fadeSpeed = speed;
                waitTimer = 50;
                waitFadedTime = 0;

                if (waitHit)
                    hitTimer = 0;
                else if (outHit)
                {
                    outHit = false;
                    inHit = true;
                    hitTimer = 0;

                }
                else if (!inHit)
                {
                    hitTimer = 0;
                    inHit = true;
                }
            }

        }
        public void Stop()
        {
            cycle = false;
        }
        public void StopOut()
        {
            inHit = false;
            waitHit = false;
            outHit = false;
            unlimited = false;
            cycle = false;
            stopAfeterWork = false;
            timeFadeAfterWork = 0;
            workTime = 0;
            Alpha = 0;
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
            Alpha = 0;
            stopAfeterWork = false;
            timeFadeAfterWork = 0;
            workTime = 0;
        }


        public void MakeTimeWorkable(float workTime, float fadeTimeAfterWork)
        {
            this.workTime = workTime;
            this.timeFadeAfterWork = fadeTimeAfterWork;
            stopAfeterWork = true;
        }

        public void MakeTimeWorkable(float workTime, float fadeTimeAfterWork, float minAlpha)
        {
            afterWorksMinAlpha = minAlpha;
            this.workTime = workTime;
            this.timeFadeAfterWork = fadeTimeAfterWork;
            stopAfeterWork = true;
            minAlphaWorks = true;
        }

        public bool IsActive()
        {
            return !OnPause && (inHit || inWaitFade || waitHit || outHit);
        }
        public bool IsActiveWaitPause()
        {
            return !OnPause && (inHit || inWaitFade || waitHit || outHit || waitPause != 0);
        }

        public bool OnPause = false;

        public void FadeOut(float miliseconds)
        {
            inHit = false;
            waitHit = false;
            outHit = true;

            waitFadedTime = 0;
            waitFadedTimer = 0;
            waitTimer = 0;
            inWaitFade = false;
            
            cycle = false;
            dieFadeSpeed =  fadeSpeed = Alpha / miliseconds;
        }

        float defDieSpeed;
        float defFadeSpeed;
        public void SaveBaseSpeed()
        {
            defDieSpeed = dieFadeSpeed;
            defFadeSpeed = fadeSpeed;
        }

        public void SetAllSpeedPercent(float power)
        {
            dieFadeSpeed = defDieSpeed * power;
            fadeSpeed = defFadeSpeed * power;
        }

        public void FadeOut(float fadeSpeed,float minAlpha)
        {
            inHit = false;
            waitHit = false;
            outHit = true;
            this.minAlpha = minAlpha;
            waitFadedTime = 0;
            waitFadedTimer = 0;
            waitTimer = 0;
            inWaitFade = false;

            cycle = false;
            dieFadeSpeed = this.fadeSpeed = fadeSpeed;
        }

        public static float TimeToSpeed(float miliseconds)
        {
            return 1 / miliseconds;
        }
    }
}
