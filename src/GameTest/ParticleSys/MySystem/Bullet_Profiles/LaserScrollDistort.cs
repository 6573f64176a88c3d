/*
 * Draws a distortion beam from a start point to a hit point. InitConstants works out the beam's
 * length and angle from position and hitPoint and fills the selector-1 ranges. RandomParticle then
 * draws each particle's values from those ranges. SetStatEndPoints, called directly or through Hit
 * and SetEffectPosition, recomputes the length and alpha and moves the live particles, and
 * SetPower rescales their thickness. On every update UpdateAddon overwrites the width of Laser
 * particles with currentRangeX, which SetParametrs sets and any write to IsDrawble resets to 1.
 */
using System;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Bullet_Profiles
{
    class LaserScrollDistort : BaseEf
    {
        /// <summary>
        /// X holds the start-to-hit distance and Y the beam thickness. SetPower divides by Y, so Y
        /// must be nonzero when SetPower runs or the ratios become infinite or NaN.
        /// </summary>
        private Vector2 range = new Vector2(100, 35);
        private Vector2 hitPoint = new Vector2(0, 0);
        /// <summary>
        /// End point from the previous SetStatEndPoints call, handed to LaserEnd particles as their
        /// old position.
        /// </summary>
        private Vector2 oldHitPoint = new Vector2(0, 0);

        private float laserSpeed = 700;

        /// <summary>
        /// Width forced onto Laser particles on every update. It is set separately from range.X and
        /// does not follow it.
        /// </summary>
        private float currentRangeX = 0;

        /// <summary>
        /// Scratch reference reused by each particle loop below.
        /// </summary>
        private Particle tmpParticle;

        private int end = 400;

        public LaserScrollDistort()
        {
            diferents = 1;
            texture = EffectManager.Effects1Texture;
        }

        public override bool IsDrawble
        {
            get
            {
                return base.IsDrawble;
            }
            set
            {
                base.IsDrawble = value;
                // Either value resets the width to 1, so the beam stays at width 1 until
                // SetParametrs supplies a new width.
                if (value == false)
                {
                    currentRangeX = 1;
                }
                else
                {
                    currentRangeX = 1;
                }


            }
        }


        public override void InitConstants(int selector)
        {
            range.Y = scale.Y;
            // Forcing hitPoint.Y to position.Y makes the test below depend on position.Y and
            // hitPoint.X. hitPoint.X stays 0 until SetStatEndPoints supplies an end point, and
            // while it is 0 range.X stays 0.
            hitPoint.Y = position.Y;
            range.X = 0;
            boundrectScalerX = 1;
            boundrectScalerY = 1;
            if (hitPoint.X > 0 && hitPoint.Y > 0)
            {
                // Because hitPoint.Y equals position.Y here, both atan arguments are 0. An end to
                // the right gives rotation as the converted atan of 0, and an end to the left
                // gives its negation minus 180. range.X becomes the horizontal gap, for example
                // 300 for X values 100 and 400.
                range.X = (float)Math.Sqrt(Math.Pow(hitPoint.X - position.X, 2) + Math.Pow(hitPoint.Y - position.Y, 2));
                if (hitPoint.X > position.X)
                    rotation = (float)Helper.RadiansToDegree(Math.Atan((position.Y - hitPoint.Y) / Math.Abs(hitPoint.X - position.X)));
                else
                    rotation = -(float)Helper.RadiansToDegree(Math.Atan((position.Y - hitPoint.Y) / Math.Abs(-hitPoint.X + position.X))) - 180;
            }

            switch (selector)
            {
                case 1:
                    //effect profile
                    type = BaseEf.ParticleType.Laser;

                    maxLifeTime = .35f;
                    minLifeTime = .3f;

                    maxParticles = 6;
                    minParticles = 6;

                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    //here particle will be position on a point for creation
                    maxPosition = new Vector2(position.X, position.Y);
                    minPosition = maxPosition;

                    // Both bounds equal position, and rotating a point about itself leaves it
                    // unchanged, so every particle spawns at the start point.
                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = Helper.RotateVector(position, minPosition, rotation);

                    // if you need bigger points in diferent time
                    minStartTime = 1; // max time for the particle to go a half       
                    maxStartTime = 0; // min time

                    // X is the beam length and Y its thickness. UpdateAddon later replaces the X
                    // scale of Laser particles with currentRangeX.
                    maxScale.X = range.X;
                    minScale.X = range.X;

                    maxScale.Y = range.Y;
                    minScale.Y = range.Y;

                    pMaxScale.Y = range.Y * 2;
                    pMaxScale.X = range.X;

                    
                    pMinScale.Y = range.Y;
                    pMinScale.X = range.X;
                    // Particle rotation is the negated beam angle, with no spread between the
                    // bounds.
                    maxRotation = -rotation;
                    minRotation = -rotation;
                    maxRotationSpeed = minRotationSpeed = 0;

                    
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    rectTexture = EffectManager.DistortLaser;
                    maxAlpha = 0.02f;
                    minAlpha = 0.01f;
                    origin.X = 0;
                    // Origin sits at the texture's left edge and vertical middle.
                    origin.Y = rectTexture.Height / 2;
                    break;
            }
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pStartTime = Helper.Rand(pLifeTime * minStartTime, pLifeTime * maxStartTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration is minus twice the velocity over the lifetime. A velocity of 10
                    // with a lifetime of 0.3 gives about -66.7.
                    pAcceleration = - 2*  pVelocity / pLifeTime;

                    //min, max position for partiles 
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    // randomize rotation
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
            }
        }

        public override void SetStatEndPoints(Vector2 startPoint, Vector2 endPoint)
        {
            hitPoint = endPoint;
            // range.X is recomputed only when both end coordinates are above 0; otherwise the
            // previous length is kept.
            if (hitPoint.X > 0 && hitPoint.Y > 0)
            {
                range.X = (float)Math.Sqrt(Math.Pow(hitPoint.X - position.X, 2) + Math.Pow(hitPoint.Y - position.Y, 2));
            }
            // Alpha grows with beam length up to the threshold and then clamps at 0.3 and 0.5.
            // With a threshold of 300 and a length of 150, the alphas are 0.15 and 0.25.
            if (range.X > Helper.TrueResolutionFix(300))
                SetAlphas(0.3f, 0.5f);
            else
                SetAlphas(range.X / (float)Helper.TrueResolutionFix(300) * 0.3f, range.X / (float)Helper.TrueResolutionFix(300) * 0.5f  );

            
            // Non-end particles move from the old position to startPoint, and LaserEnd particles
            // move from oldHitPoint to hitPoint. position and oldHitPoint are updated only after
            // this loop because the loop needs their previous values.
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                tmpParticle = particles[ListOfBusy[i]];
                if (tmpParticle.type != ParticleType.LaserEnd)
                    tmpParticle.SetPosition(startPoint, position);
                else
                {
                    tmpParticle.SetPosition(hitPoint, oldHitPoint);
                }
            }
            position = startPoint;
            oldHitPoint = hitPoint;
        }




        protected override void UpdateAddon(float miliseconds)
        {
            

            // Sets the scale and both scale bounds of every Laser particle to currentRangeX. The X
            // scale drawn in RandomParticle therefore lasts only until the next update.
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                tmpParticle = particles[ListOfBusy[i]];
                if (tmpParticle.type == ParticleType.Laser)
                {
                    tmpParticle.scale.X = currentRangeX;
                    tmpParticle.maxScale.X = tmpParticle.minScale.X = currentRangeX;
                }
            }
        }

        public override void SetPower(float power)
        {

            // Each Y scale is multiplied by the ratio of the new power to the old range.Y. With
            // range.Y at 35 and maxScale.Y at 70, a power of 50 gives 100.
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                tmpParticle = particles[ListOfBusy[i]];
                // Start and end caps are made square, and their current, min and max scales are
                // all set to the same value.
                if (tmpParticle.type == ParticleType.LaserEnd || tmpParticle.type == ParticleType.LaserStart)
                {
                    tmpParticle.maxScale.Y = power * (tmpParticle.maxScale.Y / range.Y);
                    tmpParticle.maxScale.X = tmpParticle.maxScale.Y;
                    tmpParticle.scale = tmpParticle.minScale = tmpParticle.maxScale;
                }

                else
                {
                    tmpParticle.maxScale.Y = power * (tmpParticle.maxScale.Y / range.Y);
                    tmpParticle.minScale.Y = power * (tmpParticle.minScale.Y / range.Y);
                }
            }
            // Stored last, so the next call divides by this power.
            range.Y = power;
        }

        public override void Hit(Vector2 HitPoint)
        {
            // Keeps the current start and replaces only the end point.
            SetStatEndPoints(position, HitPoint);
        }


        public override void SetEffectPosition(Vector2 pos)
        {
            // The end point keeps its X and takes the new start's Y.
            hitPoint.Y = pos.Y;
            SetStatEndPoints(pos, hitPoint);
        }

        public override void StopActivity()
        {
            base.StopActivity();
            // After the base stop, every busy particle gets FadeIn(0.1f). numberOfWorker holds the
            // index of the particle being faded.
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                numberOfWorker = ListOfBusy[i];
                particles[numberOfWorker].FadeIn(0.1f);
            }
        }

        // param - speed of expand
        public override void SetParametrs(float param)
        {
            currentRangeX = param;
        }
    }
}
