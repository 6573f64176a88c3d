/*
 * Builds a player's cannon muzzle flash: a burst of flame particles thrown along the firing
 * direction, plus a smoke effect that is created once and then moved, respawned and killed
 * together with this one. InitConstants sets the ranges for two flame layers. On its first run it
 * also creates the smoke through the effect manager, keeps it as SecondEf, and puts the two on
 * layer depths 4 and 6. RandomParticle turns each flame's velocity by the effect's rotation and
 * slows it over its life. The bp flag, set in AfterCreate and cleared by Die or Destroy, keeps the
 * effect reported as active.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    internal class CannonShootPlayer : BaseEf
    {
        public CannonShootPlayer()
        {
            diferents = 1;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // Layer 1 is twelve large flames at speeds of 50 to 300, facing 180 minus
                // rotation; a blue TempColor selects the blue texture.
                case 1:
                    type = ParticleType.Fire;
                    start = 0;
                    maxLifeTime = 0.30f;
                    minLifeTime = 0.2f;
                    numberOfParticles = 12;

                    maxPosition = minPosition = position;

                    maxScale.Y = scale.Y * 2;
                    maxScale.X = maxScale.Y;
                    // minScale is maxScale divided by 1.1, so flame sizes vary by about 9 percent.
                    minScale = maxScale / 1.1f;

                    maxRotation = (180 - rotation);
                    minRotation = (180 - rotation);
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    // The spin acceleration drawn from these bounds is replaced in RandomParticle,
                    // so these bounds never reach the particles.
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;

                    square = 1;

                    maxSpeed.X = 300;
                    maxSpeed.Y = 0;
                    minSpeed.X = 50;
                    minSpeed.Y = 0;

                    rectTexture = EffectManager.CannonSHot;

                    if (TempColor == Color.Blue) rectTexture = EffectManager.CannonShotBlue;

                    color = Color.White*0.6f;
                    break;
                // Layer 2 is two smaller, slower flames facing minus rotation; it sets no texture,
                // so rectTexture keeps its previous value.
                case 2:
                    type = ParticleType.Fire;
                    start = 0;
                    maxLifeTime = 0.45f;
                    minLifeTime = 0.2f;
                    numberOfParticles = 2;

                    maxPosition = minPosition = position;

                    maxScale.Y = scale.Y * 1.5f;
                    maxScale.X = maxScale.Y;
                    minScale = maxScale / 1.1f;

                    maxRotation = (-rotation);
                    minRotation = (-rotation);
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;

                    square = 1;

                    maxSpeed.X = 200;
                    maxSpeed.Y = 0;
                    minSpeed.X = 50;
                    minSpeed.Y = 0;

                    color = Color.White*0.8f;
                    break;
            }
            // The smoke companion is created only once, and setting numberOfParticles to zero
            // means this first pass emits no flames.
            if (firstTime)
            {
                firstTime = false;
                numberOfParticles = 0; // it will not create  but it will updat e

                // Saves the manager's last-created reference before the smoke is created; writing
                // it back at the end stops the smoke from replacing it.
                TempEff = effectManager.GetLastCreated();

                effectManager.CreateEffect(EffectManager.Effects.CannonShootSmokePlayer, position, rotation,
                                           Color.White, scale/Game1.FRY, 0f);
                SecondEf = effectManager.GetLastCreated();
                // Depth 6 for the smoke and 4 for the flames sets their relative draw order.
                SecondEf.SetLayerDepth(6);
                SetLayerDepth(4);
                effectManager.SetLastEffect = TempEff;
            }

            maxSpeed = (maxSpeed.TRueResolutionFixVect());
            minSpeed = (minSpeed.TRueResolutionFixVect());
        }

        /// <summary>
        /// Both of these overloads respawn the smoke before the flames so the pair restarts
        /// together; the speed-and-position overload respawns only the flames.
        /// </summary>
        public override void Respawn(float DegreeAngle)
        {
            SecondEf.Respawn(DegreeAngle);

            base.Respawn(DegreeAngle);
        }

        public override void Respawn()
        {
            SecondEf.Respawn();
            base.Respawn();
        }

        public override void Respawn(Vector2 rSpeed, Vector2 rPos) //respawn is only for non static effects
        {
            base.Respawn(rSpeed, rPos);
        }

        public override void SetLayerDepth(byte layerDepth)
        {
            base.SetLayerDepth(layerDepth);
        }

        #region physic

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                    #region 1

                case 1:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    //---------speed

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Velocity is drawn along X and then rotated by the effect's rotation, so
                    // flames leave along the firing direction.
                    pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, rotation);

                    // Constant deceleration that removes a quarter of the start speed over the
                    // lifetime. Example: a 300-speed flame living 0.3 gets 250 per unit time
                    // squared against it and ends near 225.
                    pAcceleration = -pVelocity/pLifeTime*0.25f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    //---------scale

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // Spin acceleration is set to cancel the spin speed, replacing the value drawn
                    // just above; both spin bounds are 0, so the result is 0.
                    pRotationAcceleration = -pRotationSpeed;

                    break;

                    #endregion

                    #region 2

                case 2:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    //---------speed

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, rotation);

                    pAcceleration = -pVelocity/pLifeTime*0.25f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    //---------scale

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    pRotationAcceleration = -pRotationSpeed;

                    break;
                    #endregion
            }
        }

        #endregion

        public override bool IsActiveManager
        {
            // The effect is reported active while bp is set, even when the base reports it
            // inactive.
            get { return bp || base.IsActiveManager; }
        }

        public override void AfterCreate()
        {
            bp = true;
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            // Moves the smoke and the flames together.
            SecondEf.SetParticlesPosition(pos);
            base.SetParticlesPosition(pos);
        }

        public override void Die()
        {
            // Die and Destroy both clear bp and kill the smoke, so the pair ends together.
            base.Die();
            bp = false;
            SecondEf.Die();
        }

        public override void Destroy()
        {
            base.Destroy();
            bp = false;

            SecondEf.Die();
        }
    }
}
