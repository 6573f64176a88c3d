/*
 * Simulates and draws one sprite particle for the effect system. Init loads every parameter and
 * picks a draw origin. Each Update advances the particle clock, derives alpha, size and sometimes
 * colour from a per-type curve, and moves pPosition by two separate velocities. Draw or
 * DrawShadows then render with the plaScale that Update computed last. The percent setters rescale
 * values from copies kept in Init, SetHuntPoint steers the particle toward a target and starts
 * FadeIn, and a static block totals per-effect draw figures in diagList, which CreateList must
 * build before Draw or ClearList touch it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class Particle       
    {
        /// <summary>
        /// Added to pSpeed every Update that it is non-zero; SetHuntPoint and the
        /// FadeNoScaleStopAccelerator branch may rewrite it.
        /// </summary>
        public Vector2 pAcceleration;

        /// <summary>
        /// First of the two velocities added to pPosition each Update; SetHuntPoint and the
        /// rotation setters replace it.
        /// </summary>
        private Vector2 pSpeed;
        /// <summary>
        /// Position the particle is actually drawn at, in the same space as position.
        /// </summary>
        public Vector2 pPosition;

        /// <summary>
        /// Reference point of the emitter: SetPosition, SetRotateVectors, SetRotatePosition and the
        /// travel-distance test in SetHuntPoint all measure pPosition against it.
        /// </summary>
        public Vector2 position;
        /// <summary>
        /// Second velocity, summed with pSpeed when moving pPosition; GiveImpulse overwrites only
        /// this one.
        /// </summary>
        public Vector2 speed;
        public Vector2 acceleration;

        /// <summary>
        /// Size in pixels the scale curves grow toward; for most types Init replaces it with the
        /// scale argument.
        /// </summary>
        public Vector2 maxScale;
        public Vector2 minScale;
        public Vector2 startScale;

        public Rectangle textureRect;

        /// <summary>
        /// Pivot in texture-rect pixels passed to SpriteBatch for rotation and placement.
        /// </summary>
        private Vector2 origin;

        /// <summary>
        /// Current drawn size in pixels; Update divides it by textureRect's size to get the
        /// SpriteBatch scale factor.
        /// </summary>
        public Vector2 scale;

        private float startTime;

        /// <summary>
        /// Time step of the current Update, already multiplied by animationSpeed and 0.2.
        /// </summary>
        private float time;

        private float normalizedLifeTime;
        /// <summary>
        /// Besides alpha limits, several Update branches reuse minAlpha, maxAlpha and midAlpha as
        /// fade durations, colour floors, speed factors or scale fractions.
        /// </summary>
        public float minAlpha;
        public float maxAlpha;
        /// <summary>
        /// Values captured in Init so the percent setters scale from the original limits rather
        /// than compounding on earlier calls.
        /// </summary>
        public float minAlphaTmp;
        public float maxAlphaTmp;

        public float alpha;

        /// <summary>
        /// Alpha removed per scaled millisecond by the FadeIn branch; set by FadeIn.
        /// </summary>
        private float fadeSpeed = 1;

        private Texture2D texture;
        public Color color;

        /// <summary>
        /// Direction of the laser clock, flipped between 1 and -1 so timeElasped runs forward and
        /// back.
        /// </summary>
        private float circle = 1;

        private Vector2 tempMaxScale;
        private Vector2 tempMinScale;
        /// <summary>
        /// Total life in Update time units; Active turns false once timeElasped exceeds it.
        /// </summary>
        public float lifeTime;
        public float timeElasped;

        /// <summary>
        /// lifeTime as given to Init, the base for SetLifeTimePercent.
        /// </summary>
        public float tempLifeTime;

        private Rectangle rect = new Rectangle(-200,-200,1,1);
        public int numberOfWorker;
        private float animationSpeed;
        private float rotation;

        public float rotationSpeed;
        private float tempRotationSpeed;
        private float rotationAcceleration;

        /// <summary>
        /// Multiplied into alpha at the end of every Update.
        /// </summary>
        private float visibility;
        public BaseEf.ParticleType type;
        private float midAlpha;
        /// <summary>
        /// Colour as given to Init; the smoke and fade branches derive their colour and alpha from
        /// it, so the live color can drift while this stays fixed.
        /// </summary>
        private Color tempColor;

        private bool stopOnZerroSpeed;

        /// <summary>
        /// Static running total, added to by every drawn particle and read when effect diagnostics
        /// are on.
        /// </summary>
        public static double pixelsToDraw = 0;

        /// <summary>
        /// Ensures the FadeNoScaleStopAccelerator braking step runs only once per Init.
        /// </summary>
        bool minusAccel = false;

        /// <summary>
        /// Active is true while timeElasped has not passed lifeTime. timeElasped starts at
        /// startTime, so startTime 0.5 with lifeTime 2 begins a quarter of the way through the
        /// curves. Branches that do not advance timeElasped (dead, hunter, FaderThenPulsar) leave
        /// it unchanged, so only a type change or a setter ends them.
        /// </summary>
        public bool Active
        {
            get
            {
                if (lifeTime < timeElasped)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Resets nearly every field so the same instance can be started over. Inside this method
        /// the name scale means the parameter, not the field. So "maxScale = scale" in the switch
        /// makes the scale argument the growth target. Laser, LaserGlow, LaserPulsar, LaserStart,
        /// LaserEnd and FaderThenPulsar keep pMaxScale instead.
        /// </summary>
        public void Init(EffectManager.Effects owner,
                      Vector2 position, Vector2 speed, Vector2 acceleration,
                      Vector2 pPosition,
                      Vector2 scale,
                      Vector2 pSpeed,
                      Color color, Vector2 pAcceleration, float rotation, float rotationSpeed,
                      float rotationAcceleration, float animationSpeed,
                      float lifeTime, int numberOfWorker, Texture2D texture, float visibility,
                      BaseEf.ParticleType type, Rectangle textureRect,
                      float minAlpha, float midAlpha, float maxAlpha,
                      Vector2 pMinScale, Vector2 pMaxScale, float startTime, SpriteEffects fliper, bool stopOnZerroSpeed,
                      Vector2 eOrigin)
        {
            // Starting from zero means FaderThenPulsar fades up from nothing, and Draw skips the
            // particle until Update sets a positive alpha.
            alpha = 0;
            this.owner = owner;
            minusAccel = false;
            this.stopOnZerroSpeed = stopOnZerroSpeed;
            Drawble = true;
            this.speed = speed;
            this.acceleration = acceleration;
            this.texture = texture;
            this.pAcceleration = pAcceleration;
            this.pSpeed = pSpeed;
            this.position = position;
            this.pPosition = pPosition;
            this.minAlpha = minAlphaTmp = minAlpha;
            this.midAlpha = midAlpha;
            this.maxAlpha = maxAlphaTmp = maxAlpha;
            this.startScale = scale;
            this.minScale = tempMinScale = pMinScale;
            this.maxScale = tempMaxScale = pMaxScale;
            this.textureRect = textureRect;
            this.lifeTime = tempLifeTime = lifeTime;
            this.rotationSpeed = tempRotationSpeed = rotationSpeed;
            // The incoming rotation is in degrees; rotation is then kept in radians for
            // SpriteBatch and rotationSpeed.
            this.rotation = (float)GameTest.Utlities.Helper.DegreeToRadians(rotation);
            this.color = tempColor = color;
            this.rotationAcceleration = rotationAcceleration;
            this.startTime = startTime;
            this.numberOfWorker = numberOfWorker;
            this.animationSpeed = animationSpeed;
            this.visibility = visibility;
            this.type = type;
            rect.X = (int)position.X;
            rect.Y = (int)position.Y;

            rect.Width = (int)scale.X;
            rect.Height = (int)scale.Y;
            normalizedLifeTime = 0;
            // The clock starts at startTime, not zero, so a particle can begin partway through its
            // curve.
            timeElasped = startTime;
            // This reads the field maxScale, which already holds pMaxScale here, so the initial
            // size is a quarter of pMaxScale until the first Update replaces it.
            this.scale = maxScale / 4f;
            this.fliper = fliper;
            switch (type)
            {
                case BaseEf.ParticleType.FastFadeNoScaleNoOrigin:
                    maxScale = scale;
                    this.origin = Vector2.Zero;
                    break;
                case BaseEf.ParticleType.Flame:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.ExplosionSmoke:
                case BaseEf.ParticleType.PathSmoke:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FireBullet:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.Sparkle:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FadeIn:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.Fire:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FireBall:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.UndeadBullet:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.LaserStart:
                case BaseEf.ParticleType.LaserEnd:
                    origin.X = textureRect.Height / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.Laser:
                case BaseEf.ParticleType.LaserGlow:
                case BaseEf.ParticleType.LaserPulsar:
                    origin.X = 0;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FaderThenPulsar:
                    origin.X = textureRect.Height / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FadeNoScale:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FastFadeNoScale:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.blackSmoke:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.SmokeMinSpeed:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.VelocityRotator:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FadeNoScaleStopAccelerator:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FlameM:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.BackFlame:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.BackFlameAlphaScale:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.blackSmokeBackScale:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
                case BaseEf.ParticleType.FlameNoAlphaChange:
                    maxScale = scale;
                    origin.X = textureRect.Width / 2;
                    origin.Y = textureRect.Height / 2;
                    break;
            }

            // The origin passed in by the effect takes precedence over any origin chosen above. A
            // coordinate equal to -5000 selects the centre of textureRect on that axis: a 64 by 32
            // rect gives 32 or 16.
            origin = eOrigin;

            if (origin.X == -5000) origin.X = textureRect.Width / 2;
            if (origin.Y == -5000) origin.Y = textureRect.Height / 2;

            // Drawing uses this shared texture together with textureRect, not the texture
            // argument.
            texture1 = GameTest.Game1.Effects;
        }

        public void Update(float miliseconds)
        {
            // Example: miliseconds 16 with animationSpeed 1 gives a step of 3.2; lifeTime,
            // startTime and the fade durations are in these scaled units.
            time = miliseconds * animationSpeed * 0.2f;

            // Most branches advance timeElasped, compute n = timeElasped / lifeTime and build
            // alpha from 4·n·(1−n). That curve is 0 at birth, peaks at 1 when n is 0.5 (0.75 at n
            // 0.25) and turns negative after n passes 1, which Draw treats as invisible.
            switch (type)
            {
                case BaseEf.ParticleType.FireBullet:
                    timeElasped += time;
                    normalizedLifeTime = timeElasped / lifeTime;
                    // Full size and opacity for the first 55% of life. After that, alpha and scale
                    // are multiplied by n on every frame, so they compound: at n 0.6 then 0.65
                    // alpha goes 0.6 then 0.39, before visibility is applied.
                    if (normalizedLifeTime < 0.55f)
                    {
                        alpha = 1;
                        scale = maxScale;
                    }
                    else
                    {
                        alpha *= normalizedLifeTime;
                        scale.X = scale.X * (normalizedLifeTime);
                        scale.Y = scale.Y * (normalizedLifeTime);
                    }
                    break;
                case BaseEf.ParticleType.BackFlame:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        // BackFlame and BackFlameAlphaScale shrink linearly from maxScale to zero
                        // as n goes from 0 to 1.
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        scale.X = (1 - normalizedLifeTime) * maxScale.X;
                        scale.Y = (1 - normalizedLifeTime) * maxScale.Y;
                    }
                    break;
                 case BaseEf.ParticleType.BackFlameAlphaScale:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        scale.X = (1 - normalizedLifeTime) * maxScale.X;
                        scale.Y = (1 - normalizedLifeTime) * maxScale.Y;
                    }
                    break;
                case BaseEf.ParticleType.Flame:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        // Grows linearly from zero to maxScale over the life.
                        scale.X = (normalizedLifeTime) * maxScale.X;
                        scale.Y = (normalizedLifeTime) * maxScale.Y;
                    }
                    break;
                case BaseEf.ParticleType.FlameNoAlphaChange:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 1;
                        scale.X = (normalizedLifeTime) * maxScale.X;
                        scale.Y = (normalizedLifeTime) * maxScale.Y;
                    }
                    break;
                case BaseEf.ParticleType.FlameM:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        // minAlpha is used here as the starting fraction of maxScale. With
                        // minAlpha 0.2, maxScale.X 100 and n 0.5, scale.X is 20 + 0.5·80 = 60.
                        scale.X = (minAlpha * maxScale.X) + (normalizedLifeTime) * (maxScale.X - (minAlpha * maxScale.X));
                        scale.Y = (minAlpha * maxScale.Y) + (normalizedLifeTime) * (maxScale.Y - (minAlpha * maxScale.Y));
                    }
                    break;
                case BaseEf.ParticleType.FadeNoScale:
                case BaseEf.ParticleType.FastFadeNoScaleNoOrigin:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        scale = maxScale;
                    }
                    break;
                case BaseEf.ParticleType.FadeNoScaleStopAccelerator:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        // The parabola result is replaced below by a trapezoid: a linear rise over
                        // the first 0.2 time units, a hold at tempColor.A/255, then a linear fall
                        // over the last 0.2 units.
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime) * tempColor.A / 255f;
                        if (timeElasped < 0.2f)
                            alpha = timeElasped / 0.2f * tempColor.A / 255f;
                        else if (timeElasped > 0.2f && timeElasped < lifeTime - 0.2f)
                            alpha = tempColor.A / 255f;
                        else
                            alpha = (lifeTime - timeElasped) / 0.2f * tempColor.A / 255f;
                        scale = maxScale;
                        // maxAlpha acts as a time here. Once timeElasped passes it, pSpeed is
                        // scaled by minAlpha and pAcceleration is set opposite to pSpeed times
                        // midAlpha. This decelerates the particle through the acceleration step at
                        // the end of Update.
                        if (!minusAccel && timeElasped > maxAlpha)
                        {
                            pSpeed *= minAlpha;
                            pAcceleration = -pSpeed * midAlpha;
                            minusAccel = true;
                        }
                    }
                    break;
                case BaseEf.ParticleType.FastFadeNoScale:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        // minAlpha and maxAlpha are the fade-in and fade-out durations. With
                        // lifeTime 3, minAlpha 0.5, maxAlpha 1 and A 255, alpha is 0.5 at t 0.25,
                        // 1 at t 1.5 and 0.5 at t 2.5 after the division by 255.
                        if (alpha < tempColor.A && timeElasped < minAlpha)
                        {
                            alpha = tempColor.A * (timeElasped / minAlpha);
                        }
                        else if (timeElasped < lifeTime - maxAlpha)
                            alpha = tempColor.A;
                        else
                            alpha = tempColor.A * ((lifeTime - timeElasped) / maxAlpha);
                        alpha /= 255;
                        scale = maxScale;
                    }
                    break;
                case BaseEf.ParticleType.dead:
                    break;
                case BaseEf.ParticleType.ExplosionSmoke:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        scale.X = (normalizedLifeTime) * maxScale.X;
                        scale.Y = (normalizedLifeTime) * maxScale.Y;
                        scale.X = MathHelper.Clamp(scale.X, 0, maxScale.X);
                        scale.Y = MathHelper.Clamp(scale.Y, 0, maxScale.Y);

                        // Greys the particle from 255 down to 55 across its life; at n 0.5 all
                        // three channels are 155.
                        color.G = (byte)(255 - 200 * normalizedLifeTime);
                        color.B = color.G;
                        color.R = color.G;
                    }
                    break;
                case BaseEf.ParticleType.blackSmoke:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        // Starts at half of maxScale and reaches it at n 0.5; the clamps hold it
                        // there afterwards.
                        scale.X = (normalizedLifeTime+0.5f) * maxScale.X;
                        scale.Y = (normalizedLifeTime+0.5f) * maxScale.Y;
                        scale.X = MathHelper.Clamp(scale.X, 0, maxScale.X);
                        scale.Y = MathHelper.Clamp(scale.Y, 0, maxScale.Y);
                        // Darkens each channel by (1 − n·minAlpha) with maxAlpha as the floor.
                        // With minAlpha 0.8, R 200, n 0.5 and a floor of 50, R becomes 120.
                        color.R = (byte)(MathHelper.Clamp((byte)((1-normalizedLifeTime*minAlpha)*tempColor.R),maxAlpha,255));
                        color.G = (byte)(MathHelper.Clamp((byte)((1 - normalizedLifeTime * minAlpha) * tempColor.G), maxAlpha, 255));
                        color.B = (byte)(MathHelper.Clamp((byte)((1 - normalizedLifeTime * minAlpha) * tempColor.B), maxAlpha, 255));


                    }
                    break;
                case BaseEf.ParticleType.blackSmokeBackScale:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        scale.X = (1 - normalizedLifeTime) * maxScale.X;
                        scale.Y = (1 - normalizedLifeTime) * maxScale.Y;
                        // Shrinks from maxScale but never below minAlpha·maxScale, while colour
                        // fades by (1 − n) down to the maxAlpha floor.
                        scale.X = MathHelper.Clamp(scale.X, minAlpha * maxScale.X, maxScale.X);
                        scale.Y = MathHelper.Clamp(scale.Y, minAlpha * maxScale.Y, maxScale.Y);
                        color.R = (byte)(MathHelper.Clamp((byte)((1 - normalizedLifeTime) * tempColor.R), maxAlpha, 255));
                        color.G = (byte)(MathHelper.Clamp((byte)((1 - normalizedLifeTime) * tempColor.G), maxAlpha, 255));
                        color.B = (byte)(MathHelper.Clamp((byte)((1 - normalizedLifeTime) * tempColor.B), maxAlpha, 255));


                    }
                    break;
                case BaseEf.ParticleType.SmokeMinSpeed:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);

                        // While the summed speed magnitudes are under minAlpha, this subtraction
                        // outweighs the generic step below that adds pAcceleration·time. The net
                        // change is pAcceleration·time·(n − 1), so acceleration acts in reverse,
                        // less strongly as n nears 1.
                        if (Math.Abs(pSpeed.X) + Math.Abs(pSpeed.Y) < minAlpha)
                            pSpeed -= pAcceleration * time*(2-normalizedLifeTime);
                        scale.X = (normalizedLifeTime + 0.5f) * maxScale.X;
                        scale.Y = (normalizedLifeTime + 0.5f) * maxScale.Y;
                        scale.X = MathHelper.Clamp(scale.X, 0, maxScale.X);
                        scale.Y = MathHelper.Clamp(scale.Y, 0, maxScale.Y);
                    }                        
                    break;
                case BaseEf.ParticleType.PathSmoke:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        // Starts at 30% of maxScale and reaches it at n 0.7.
                        scale.X = (normalizedLifeTime + 0.3f) * maxScale.X;
                        scale.Y = (normalizedLifeTime + 0.3f) * maxScale.Y;
                        scale.X = MathHelper.Clamp(scale.X, 0, maxScale.X);
                        scale.Y = MathHelper.Clamp(scale.Y, 0, maxScale.Y);
                    }
                    break;
                case BaseEf.ParticleType.Sparkle:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        scale.X = (normalizedLifeTime) * maxScale.X;
                        scale.Y = (normalizedLifeTime) * maxScale.Y;
                    }
                    break;
                case BaseEf.ParticleType.VelocityRotator:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        // Holds maxScale for the first half of life, then scales by 2·n, from 1×
                        // at n 0.5 up to 2× at n 1.
                        if (normalizedLifeTime > 0.5f)
                        {
                            scale.X = 2 * (normalizedLifeTime) * maxScale.X;
                            scale.Y = 2 * (normalizedLifeTime) * maxScale.Y;
                        }
                        else
                            scale = maxScale;
                        // Aligns the sprite with pSpeed's line of travel. Atan of the ratio
                        // returns values between −π/2 and π/2. A zero pSpeed.X with non-zero Y
                        // gives ±π/2 through float infinity.
                        rotation = (float)Math.Atan(pSpeed.Y / pSpeed.X);
                    }
                    break;
                case BaseEf.ParticleType.FadeIn:
                    timeElasped += time;
                    // FadeIn set fadeSpeed to alpha/timeToFade and lifeTime to timeToFade/1000. At
                    // any step size, alpha therefore reaches zero just as timeElasped reaches
                    // lifeTime, before visibility is applied. Example: alpha 0.8, timeToFade 100
                    // and step 0.02 lose 0.16 per Update over 5 Updates.
                    alpha -= fadeSpeed * time * 1000;
                    break;
                case BaseEf.ParticleType.Fire:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        alpha = 4 * normalizedLifeTime * (1 - normalizedLifeTime);
                        // Size follows the same rise-and-fall parabola as alpha, peaking at
                        // maxScale at mid-life.
                        scale.X = 4 * (normalizedLifeTime) * (1 - normalizedLifeTime) * maxScale.X;
                        scale.Y = 4 * (normalizedLifeTime) * (1 - normalizedLifeTime) * maxScale.Y;
                        scale.X = MathHelper.Clamp(scale.X, 0, maxScale.X);
                        scale.Y = MathHelper.Clamp(scale.Y, 0, maxScale.Y);
                    }                           
                    break;
                case BaseEf.ParticleType.Laser:
                case BaseEf.ParticleType.LaserStart:
                case BaseEf.ParticleType.LaserEnd:
                case BaseEf.ParticleType.LaserGlow:
                case BaseEf.ParticleType.LaserPulsar:
                    {
                        // The laser clock runs forward, and once it reaches 95% of lifeTime or
                        // drops to zero it reverses and takes one step back. timeElasped therefore
                        // bounces inside the life, Active stays true, and the laser pulses instead
                        // of expiring.
                        timeElasped += time * circle;
                        normalizedLifeTime = timeElasped / lifeTime;
                        if ((lifeTime * 0.95f <= timeElasped) || timeElasped <= 0f)
                        {

                            circle *= -1;
                            timeElasped += time * circle;
                        }
                        // Alpha and size interpolate linearly between their min and max values
                        // using the bouncing n.
                        alpha = normalizedLifeTime * (maxAlpha - minAlpha) + minAlpha;
                        scale.Y = normalizedLifeTime * (maxScale.Y - minScale.Y) + minScale.Y;
                        scale.X = normalizedLifeTime * (maxScale.X - minScale.X) + minScale.X;
                    }

                    break;
                case BaseEf.ParticleType.FaderThenPulsar:
                    {
                        if (alpha < 1)
                        {
                            // Fades in at minAlpha/0.5 per unit step without advancing
                            // timeElasped. When alpha exceeds minAlpha, the particle becomes
                            // LaserStart with its clock at 1% of lifeTime. Example: minAlpha 0.5
                            // and step 0.1 add 0.1 per Update and switch on about the sixth
                            // Update.
                            alpha += time * minAlpha / 0.5f;
                        }
                        scale = minScale;
                        if (alpha > minAlpha)
                        {
                            type = BaseEf.ParticleType.LaserStart;
                            timeElasped = lifeTime * 0.01f;
                            alpha = minAlpha * 1.01f;
                        }
                    }
                    break;
                case BaseEf.ParticleType.FireBall:
                    {
                        timeElasped += time;
                        normalizedLifeTime = timeElasped / lifeTime;
                        // The factor 15 lifts alpha above 1 for n between roughly 0.072 and 0.928,
                        // with a peak of 3.75 at n 0.5.
                        alpha = 15 * normalizedLifeTime * (1 - normalizedLifeTime);
                        scale = maxScale;
                        scale.X = MathHelper.Clamp(scale.X, 0, maxScale.X);
                        scale.Y = MathHelper.Clamp(scale.Y, 0, maxScale.Y);
                    }
                    break;
                case BaseEf.ParticleType.hunter:
                    // Hunter particles do not advance their clock; they end when SetHuntPoint
                    // calls FadeIn, which switches their type.
                    scale = maxScale;
                    alpha = maxAlpha;
                    break;
            }

            // For branches that build alpha on its previous value (FireBullet, FadeIn,
            // FaderThenPulsar), this factor compounds from frame to frame.
            alpha *= visibility;

            if (pAcceleration.X != 0 || pAcceleration.Y != 0)
            {
                // Each velocity is updated before it moves the position, and both are added to
                // pPosition. Example: pPosition.X 0, pSpeed.X 1, speed.X 2 and step 3.2 move
                // pPosition.X to 9.6 when there is no acceleration.
                pSpeed.X = pSpeed.X + pAcceleration.X * time;
                pSpeed.Y = pSpeed.Y + pAcceleration.Y * time;
            }

            if (acceleration.X != 0 || acceleration.Y != 0)
            {
                speed.X = speed.X + acceleration.X * time;
                speed.Y = speed.Y + acceleration.Y * time;
            }

            pPosition.X = pPosition.X + pSpeed.X * time + speed.X * time;
            pPosition.Y = pPosition.Y + pSpeed.Y * time + speed.Y * time;
            if (rotationAcceleration != 0)
                rotationSpeed += rotationAcceleration * time;

            rotation += rotationSpeed * time;

            rect.X = (int)pPosition.X;
            rect.Y = (int)pPosition.Y;
            rect.Width = (int)scale.X;
            rect.Height = (int)scale.Y;
            // SpriteBatch expects a factor relative to the source rectangle. A 64-pixel scale over
            // a 32-pixel textureRect width gives 2.
            plaScale.X = scale.X / textureRect.Width;
            plaScale.Y = scale.Y / textureRect.Height;

            // Factors above 50000 on both axes, as a zero-sized textureRect produces, are reset to
            // zero.
            if (plaScale.X > 50000 && plaScale.Y > 50000)
            {
                plaScale.X = 0;
                plaScale.Y = 0f;
            }
        }

        /// <summary>
        /// descaler multiplies both the position and the scale factor, shrinking or enlarging the
        /// whole particle field about the screen origin. Color is multiplied by alpha·intencity so
        /// fades apply to every channel.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, float intencity = 1, float descaler = 1f)
        {
            if (Drawble&&alpha > 0)
            {
                if (descaler != 1f)
                    spriteBatch.Draw(texture1, pPosition * descaler, textureRect, color * (alpha * intencity), rotation, origin, plaScale * descaler, fliper, 0);
                else
                    spriteBatch.Draw(texture1, pPosition, textureRect, color * (alpha * intencity), rotation, origin, plaScale, fliper, 0);
                if (GameTest.Game1.EffectDiag)
                {
                    // This measure equals the drawn width plus the drawn height, added to the
                    // static total.
                    pixelsToDraw += plaScale.X * textureRect.Width + plaScale.Y * textureRect.Height;
                    // Indexes diagList by the owner enum value, so CreateList must have run and
                    // every owner value must be below max.
                    diagList[(int)owner].ps +=  pixelsToDraw ;
                    diagList[(int)owner].effect = owner;
                }

            }
        }

        Vector2 ooffP;
        /// <summary>
        /// Renders like Draw but without descaling, optionally shifted by a pixel offset. It adds
        /// to pixelsToDraw whether or not diagnostics are enabled.
        /// </summary>
        public void DrawShadows(SpriteBatch spriteBatch, float intencity = 1,float offsetParticleX=0,float offsetParticleY=0)
        {
            if (Drawble && alpha > 0)
            {
                if(offsetParticleX==0&&offsetParticleY==0)
                    spriteBatch.Draw(texture1, pPosition, textureRect, color * (alpha * intencity), rotation, origin, plaScale, fliper, 0);
                else
                {
                    ooffP.X = offsetParticleX;
                    ooffP.Y = offsetParticleY;
                    spriteBatch.Draw(texture1, pPosition + ooffP, textureRect, color * (alpha * intencity), rotation, origin, plaScale, fliper, 0);
                }
                pixelsToDraw += plaScale.X * textureRect.Width + plaScale.Y * textureRect.Height;
            }
        }

        /// <summary>
        /// Replaces only the second velocity; pSpeed and the accelerations continue unchanged.
        /// </summary>
        public void GiveImpulse(Vector2 newSpeed)
        {
            speed = newSpeed;
        }

        /// <summary>
        /// Converts the particle into a linear fade-out over timeToFade scaled milliseconds,
        /// starting from the current alpha. The clock is reset to zero, and the type change is
        /// permanent until the next Init.
        /// </summary>
        public void FadeIn(float timeToFade)
        {
            fadeSpeed = alpha / timeToFade;
            lifeTime = timeToFade / 1000;
            type = BaseEf.ParticleType.FadeIn;
            timeElasped = 0;
        }

        /// <summary>
        /// The order matters: position takes the new emitter point first, and pPosition then moves
        /// by newPosition minus that point. With newPosition (110,50) and eFpos (100,50), the
        /// particle shifts 10 to the right.
        /// </summary>
        public void SetPosition(Vector2 newPosition, Vector2 eFpos)
        {
            this.position = eFpos;
            this.pPosition += newPosition - position;
        }

        public void SetPositionY(float y)
        {
            this.pPosition.Y = y;
        }

        public static int[] top = null;

        public static void FindMain()
        {
        }

        /// <summary>
        /// Capacity and entry count of the diagnostic lists, which limits the owner values Draw may
        /// index.
        /// </summary>
        static int max = 1000;
        /// <summary>
        /// Accumulated draw measure for one effect, along with the effect it belongs to.
        /// </summary>
        public class EffectDiag
        {
            public double ps;
            public EffectManager.Effects effect;
        }

        public static List<Particle.EffectDiag> diagList = null;

        public static List<Particle.EffectDiag> diagListSorted = null;

        /// <summary>
        /// Must run before Draw records diagnostics or ClearList runs. It fills diagList with max
        /// empty entries so any owner below max can be indexed directly.
        /// </summary>
        public static void CreateList()
        {
            diagList = new List<Particle.EffectDiag>(max);
            diagListSorted = new List<Particle.EffectDiag>(max);
            top = new int[10];
            for (int a = 0; a < max; a++)
            {
                diagList.Add(new Particle.EffectDiag());
            }
        }

        /// <summary>
        /// Snapshots each per-effect total into a fresh diagListSorted, zeroing diagList for the
        /// next round. The sort is ascending and then reversed, so the largest totals come first
        /// while diagList keeps its index-by-owner order.
        /// </summary>
        public static void ClearList()
        {
            diagListSorted = new List<Particle.EffectDiag>(max);
            for (int a = 0; a < diagList.Count; a++)
            {
                diagListSorted.Add(new Particle.EffectDiag());
                diagListSorted[a].ps = diagList[a].ps;
                diagListSorted[a].effect = diagList[a].effect;
                diagList[a].ps = 0;
            }

            diagListSorted.Sort((EffectDiag cl1, EffectDiag cl2) =>
            { return cl1.ps.CompareTo(cl2.ps); });
            diagListSorted.Reverse();
        }

        Vector2 huntPoint;

        float t1;
        float t2;
        float distance;
        float maxDistance;

        /// <summary>
        /// Aims pSpeed at the target at maxHuntSpeed on each axis. It then slows the axis that
        /// would arrive sooner so both arrive together. Example: dx 300, dy 100 and speed 10 give
        /// t1 30 and t2 10, so pSpeed becomes (10, 3.33). An axis already level with the target
        /// keeps its previous speed, and maxHuntSpeed must be non-zero for the ratios.
        /// </summary>
        public void SetHuntPoint(Vector3 huntPointPlus, float range = 2000)
        {
            huntPoint.X = huntPointPlus.X;
            huntPoint.Y = huntPointPlus.Y;

            if (pPosition.X < huntPointPlus.X)
                pSpeed.X = maxHuntSpeed;
            if (pPosition.X > huntPointPlus.X)
                pSpeed.X = -maxHuntSpeed;
            if (pPosition.Y < huntPointPlus.Y)
                pSpeed.Y = maxHuntSpeed;
            if (pPosition.Y > huntPointPlus.Y)
                pSpeed.Y = -maxHuntSpeed;

            t1 = Math.Abs((huntPointPlus.X - pPosition.X) / maxHuntSpeed);
            t2 = Math.Abs((huntPointPlus.Y - pPosition.Y) / maxHuntSpeed);

            if (t1 > t2)
                pSpeed.Y *= t2 / t1;

            if (t1 < t2)
                pSpeed.X *= t1 / t2;


            // Within range of the target, measured by Helper.Distance2 against
            // Helper.TrueResolutionFix(range), the particle starts fading. Each call that meets
            // this test restarts the fade from the current alpha.
            distance = (float)Helper.Distance2(pPosition, huntPoint);


            if (distance < Helper.TrueResolutionFix(range))
                FadeIn(100);

            // huntPointPlus.Z serves as the largest allowed distance from the emitter point;
            // beyond it the particle also fades out.
            distance = (float)Helper.Distance2(position, pPosition);
            

            if (distance > huntPointPlus.Z)
                FadeIn(100);

        }

        /// <summary>
        /// Per-axis speed that SetHuntPoint uses; it stays zero until it is set.
        /// </summary>
        public float maxHuntSpeed = 0;

        /// <summary>
        /// Changes only the live limits, so later percent setters still scale from the values given
        /// to Init.
        /// </summary>
        public void setAlphas(float minAlpha, float maxAlpha)
        {
            this.minAlpha = minAlpha;
            this.maxAlpha = maxAlpha;
        }

        public void setRotation(float rotationRad)
        {
            rotation = rotationRad;
        }

        /// <summary>
        /// Rotates both through Helper.RotateVector by one angle. Vector2.Zero is the first
        /// argument for the speed and the emitter position for pPosition, so heading and placement
        /// turn together.
        /// </summary>
        public void SetRotateVectors(float rotation)
        {
            pSpeed = GameTest.Utlities.Helper.RotateVector(Vector2.Zero, pSpeed, rotation);
            pPosition = GameTest.Utlities.Helper.RotateVector(position, pPosition, rotation);
        }

        public void SetRotatePosition(float rotation)
        {
           
            pPosition = GameTest.Utlities.Helper.RotateVector(position,pPosition,rotation);
        }

        /// <summary>
        /// Scales from the Init pMinScale and pMaxScale copies. For types whose maxScale Init
        /// replaced with the scale argument, this call moves it back to a multiple of pMaxScale.
        /// </summary>
        public void SetScalersPercent(float minX,float minY,float maxX,float maxY)
        {
            maxScale.X = maxX * tempMaxScale.X;
            maxScale.Y = maxY * tempMaxScale.Y;
            minScale.Y = minY * tempMinScale.Y;
            minScale.X = minX * tempMinScale.X;
        }

        /// <summary>
        /// minX scales minAlpha and maxX scales maxAlpha, each from the value given to Init.
        /// </summary>
        public void SetAlhpasPercent(float minX, float minY, float maxX, float maxY)
        {
            maxAlpha = maxX * maxAlphaTmp;
            minAlpha = minX * minAlphaTmp;
        }

        /// <summary>
        /// Reducing lifeTime below the current timeElasped makes Active false at once.
        /// </summary>
        public void SetLifeTimePercent(float percent)
        {
            lifeTime = percent*tempLifeTime;
        }

        public void SetAlhpasPercent(float percent)
        {
            maxAlpha = percent * maxAlphaTmp;
            minAlpha = percent * minAlphaTmp;
        }

        public void SetRotationSpeedPercent(float percent)
        {
            rotationSpeed = tempRotationSpeed * percent;
        }

        /// <summary>
        /// percent is expected between 0 and 1 so the product stays within a byte.
        /// </summary>
        public void SetColorAlpha(float percent)
        {
            color.A = (byte)(tempColor.A * percent);
        }

        void Info(int who)
        {
            if (numberOfWorker == who)
            {
            }
        }

        void Info()
        {

        }

        /// <summary>
        /// Draw and DrawShadows render only while this is true and alpha is positive; Init sets it
        /// back to true.
        /// </summary>
        public bool Drawble = true;
        /// <summary>
        /// Per-axis SpriteBatch scale, recomputed at the end of each Update from scale and
        /// textureRect.
        /// </summary>
        private Vector2 plaScale;
        public Texture2D texture1;
        public SpriteEffects fliper;

        /// <summary>
        /// Effect this particle belongs to, used as the diagList index.
        /// </summary>
        private EffectManager.Effects owner;

    }
}
