/*
 * Defines two shot effects built on the particle base classes. RocketShoot emits two layers.
 * Selector 1 is a black-smoke burst and selector 2 is a fire burst whose spawn point is pushed
 * back along the rotated X axis. After creation it spawns a CannonShootSmoke companion through the
 * effect manager. PlasmaShoot emits a small random number of motionless sphere particles, none on
 * its first initialization. It reports itself active through bp, which InitConstants sets and Die
 * or Destroy clear. In RocketShoot, InitConstants fills min/max ranges from the effect's position,
 * scale and rotation, and RandomParticle draws each particle's values from those ranges.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.Utlities;
using GameTest.ParticleSys.MySystem.Effects_Profiles;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class RocketShoot : BaseEf
    {
        public RocketShoot()
            : base()
        {
            // InitConstants and RandomParticle handle selectors 1 and 2, matching the count set
            // here.
            diferents = 2;
        }
        #region Constants

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.blackSmoke;

                        start = 0.0f;

                        maxLifeTime = 0.4f;
                        minLifeTime = 0.3f;


                        //for Birthing
                        numberOfParticles = 20.0f;

                        // Both bounds equal the effect position, so every smoke particle starts at
                        // one point.
                        maxPosition = minPosition = position;

                        // Square scale taken from the effect's Y scale. With scale.Y 20, max is 16
                        // by 16 and min is about 13.9 by 13.9.
                        maxScale.Y = scale.Y * 0.8f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.15f;

                        maxRotation = 360;
                        minRotation = 0;

                        maxRotationSpeed = -3f;
                        minRotationSpeed = 3f;
                        maxRotationAcceleration = 0.0f;
                        minRotationAcceleration = 0.0f;

                        square = 1;

                        // In the effect's unrotated frame, smoke moves along +X at 50 to 150, with
                        // up to 5 either way in Y. RandomParticle then rotates this by the effect
                        // rotation.
                        maxSpeed.X = 150f;
                        maxSpeed.Y = -5f;
                        minSpeed.X = 50f;
                        minSpeed.Y = 5f;



                        rectTexture = EffectManager.fire;

                        color = Color.White * 0.9f;
                        break;
                    }
                case 2:
                    {
                        type = ParticleType.Fire;

                        start = 0.0f;

                        maxLifeTime = 0.4f;
                        minLifeTime = 0.3f;


                        //for Birthing
                        numberOfParticles = 15.0f;

                        maxPosition = minPosition = position;
                        // Moves the spawn point back along the rotated X axis by (scale.X / 1.5) *
                        // (1 + rotationAcceleration). For example, scale.X 30 and
                        // rotationAcceleration 0.5 give 20 + 10 = 30. Helper.RotateVector turns
                        // the offset by rotation before it is negated and added.
                        maxPosition += -Helper.RotateVector(Vector2.Zero, new Vector2(scale.X / 1.5f, 0) + new Vector2(scale.X / 1.5f, 0) * rotationAcceleration, rotation);
                        minPosition = maxPosition;

                        maxScale.Y = scale.Y * 0.75f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.15f;

                        maxRotation = 360;
                        minRotation = 0;

                        maxRotationSpeed = -3f;
                        minRotationSpeed = 3f;
                        maxRotationAcceleration = 0.0f;
                        minRotationAcceleration = 0.0f;

                        square = 1;

                        // Fire moves along -X in the unrotated frame, opposite the smoke, at 20 to
                        // 160, with up to 8 either way in Y.
                        maxSpeed.X = -160f;
                        maxSpeed.Y = -8;
                        minSpeed.X = -20f;
                        minSpeed.Y = 8f;



                        rectTexture = EffectManager.fire;

                        color = Color.White * 0.9f;

                        break;
                    }
            }

            // Runs after the switch so both selectors' speed ranges go through the same Helper
            // conversion. The literals above are values before conversion.
            maxSpeed = Helper.TRueResolutionFixVect(maxSpeed);
            minSpeed = Helper.TRueResolutionFixVect(minSpeed);
        }
        #endregion

        public override void SetLayerDepth(byte layerDepth)
        {
            base.SetLayerDepth(layerDepth);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                        // Rotating the sampled velocity by the effect rotation aims the unrotated
                        // X range along the shot direction.
                        pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, rotation);
                        // Applies a constant pull against the velocity, sized so that acceleration
                        // times lifetime is a quarter of the starting velocity. For example, speed
                        // 100 with life 0.4 gives -62.5.
                        pAcceleration = (-pVelocity / pLifeTime) * 0.25f;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);

                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                        // Replaces the sampled rotation acceleration with the negated rotation
                        // speed, so the spin is opposed instead of using the zero range set in
                        // InitConstants.
                        pRotationAcceleration = -pRotationSpeed;
                        break;
                    }
            }
        }

        public override void AfterCreate()
        {
            // Saves the manager's last-created effect, creates the companion smoke, then restores
            // it. Afterwards GetLastCreated returns what it did before this call, not the smoke.
            TempEff = effectManager.GetLastCreated();
            effectManager.CreateEffect(EffectManager.Effects.CannonShootSmoke, position, rotation, Color.White, scale * 1.4f, 0f);
            SecondEf = effectManager.GetLastCreated();
            SecondEf.SetLayerDepth(0);
            effectManager.SetLastEffect = TempEff;
        }

        #region Update

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
        }
        #endregion

        public override void Die()
        {
            base.Die();
            bp = false;
        }

        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }
    }
    class PlasmaShoot : PlasmaHit
    {
        /// <summary>
        /// Reads bp only, and the setter discards assignments. Activity therefore follows
        /// InitConstants setting bp and Die or Destroy clearing it.
        /// </summary>
        public override bool IsActive { get { return bp; } set { } }

        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
        }

        public PlasmaShoot()
            : base()
        {
            diferents = 1;
        }
        #region Constants

        public override void InitConstants(int selector)
        {
            bp = true;
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.Fire;

                        start = 0;

                        maxLifeTime = 0.25f;
                        minLifeTime = 0.2f;

                        maxParticles = 2;
                        minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                        maxPosition = position;
                        maxPosition.X = position.X + scale.Y / 5;
                        minPosition.X = position.X - scale.Y / 5;

                        // Min and max position collapse to the effect position, so particles spawn
                        // at one point.
                        maxPosition = minPosition = position;
                        maxPosition.Y = minPosition.Y = position.Y;

                        // Square scale four times the effect's Y scale, with min = max / 1.1. For
                        // example, scale.Y 10 gives 40 and about 36.4.
                        maxScale.Y = scale.Y * 4;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.1f;

                        maxRotation = (1 + rotation) * 360;
                        minRotation = (1 - rotation - 180) * 360;

                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;

                        square = 1;

                        // All speed and rotation-speed bounds are zero, so the spheres stay where
                        // they spawn.
                        maxSpeed.X = 0f;
                        maxSpeed.Y = 0f;

                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;
                        minSpeed.X = 0;
                        minSpeed.Y = 0;


                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);

                        rectTexture = EffectManager.WhitePinkBlueSphere;

                        // Only alpha changes; RGB keeps whatever color already holds.
                        color.A = 175;
                    }
                    break;
            }

            // On the first initialization the particle count is zeroed, so that pass emits
            // nothing. Later calls keep the random count.
            if (firstTime)
            {
                numberOfParticles = 0;
                firstTime = false;
            }
        }
        #endregion

        /// <summary>
        /// Clearing bp after the base teardown makes IsActive and IsActiveManager report false.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }
        public override void Die()
        {
            base.Die();
            bp = false;
        }
    }
}
