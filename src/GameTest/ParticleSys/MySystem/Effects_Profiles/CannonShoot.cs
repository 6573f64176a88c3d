/*
 * Builds a cannon muzzle flash from two particle setups: a wide fire burst and a pair of exhaust
 * sparks. It also ties a separate smoke effect to the flash. On the first InitConstants call it
 * emits nothing of its own, but creates the CannonShootSmoke effect through the shared effect
 * manager and keeps it in SecondEf. After that, respawning, moving, killing or destroying the
 * flash is passed on to the smoke, so the two run together. The bp flag is set in AfterCreate and
 * cleared in Die and Destroy, and it keeps the flash reported as active to its manager.
 */
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.Core;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;


namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class CannonShoot : ParticleSystem.ParticleSys.BaseEf
    {

        public CannonShoot()
            : base()
        {
            diferents = 1;
        }

        public override void InitConstants(int selector)
        {

            #region
            // Each case rebuilds the ranges for one setup from the current position, scale,
            // rotation and rotationAcceleration. The per-particle values are drawn from these
            // ranges later, in RandomParticle.
            switch (selector)
            {

                #region Огонь вспышки
                case 1:
                    {
                        type = ParticleType.Fire;



                        start = 0;
                        maxLifeTime = 0.45f;
                        minLifeTime = 0.2f;

                        numberOfParticles = 12;
                        // The spawn box has zero width, so every particle starts at the effect
                        // position.
                        maxPosition = minPosition = position;




                        // Size comes from scale.Y on both axes. For scale.Y = 1 the max is 2 and
                        // the min is about 1.82.
                        maxScale.Y = scale.Y * 2;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.1f;



                        // The sprite angle is fixed at 180 minus the effect rotation, so rotation
                        // 30 gives 150.
                        maxRotation = 180 - rotation;
                        minRotation = 180 - rotation;

                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;

                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;



                        square = 1;

                        // The speed range lies on X only. RandomParticle turns the sampled vector
                        // by rotation, so particles move along the firing direction at 50 to 300
                        // units per second before the resolution fix.
                        maxSpeed.X = 300f;
                        maxSpeed.Y = 0;
                        minSpeed.X = 50f;
                        minSpeed.Y = 0;
                        rectTexture = ParticleSystem.ParticleSys.EffectManager.CannonSHot;
                        // A blue TempColor swaps in the blue flash texture; any other color keeps
                        // the default one.
                        if (TempColor == Color.Blue) rectTexture = ParticleSystem.ParticleSys.EffectManager.CannonShotBlue;

                        color = Color.White*0.6f;
                    }
                    break;
                #endregion

                #region искры выхлопа

                case 2:
                    {
                        type = ParticleType.Fire;



                        start = 0;
                        maxLifeTime = 0.45f;
                        minLifeTime = 0.2f;

                        numberOfParticles = 2;
                        maxPosition = minPosition = position;




                        maxScale.Y = scale.Y * 1.5f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.1f;



                        // Sparks use minus rotation, where the flash uses 180 minus rotation.
                        maxRotation = -rotation;
                        minRotation = -rotation;

                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;

                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;



                        square = 1;

                        maxSpeed.X = 200f;
                        maxSpeed.Y = 0;
                        minSpeed.X = 50f;
                        minSpeed.Y = 0;
                        
                        

                        color = Color.White * 0.8f;
                    }
                    break;
                #endregion
            }

            // если эффект только создался - не позволяет воспроизвости эффект
            if (firstTime)
            {
                firstTime = false;
                numberOfParticles = 0;

                
                // Saves the manager's last-created effect, so creating the smoke does not change
                // what GetLastCreated returns to the code that created this flash. It is restored
                // once the smoke is set up.
                TempEff = effectManager.GetLastCreated();
                // The smoke gets the same position and rotation, with scale divided by Game1.FRY.
                effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.CannonShootSmoke, position, rotation, Microsoft.Xna.Framework.Color.White, scale/Game1.FRY, 0);
                SecondEf = effectManager.GetLastCreated();
                // The smoke is drawn one layer depth below the flash. A layerDepth of 0 wraps to
                // 255 through the byte cast.
                SecondEf.SetLayerDepth((byte)(layerDepth-1));
                effectManager.SetLastEffect = TempEff;
            }
            // This runs after the switch on every call. For selectors 1 and 2 the speeds were just
            // reassigned, so the fix does not build up across calls.
            maxSpeed = Helper.TRueResolutionFixVect(maxSpeed);
            minSpeed = Helper.TRueResolutionFixVect(minSpeed);
            #endregion

        }

        public override void Respawn(float DegreeAngle)
        {
            // Respawning the flash also restarts the smoke with the same angle.
            SecondEf.Respawn(DegreeAngle);
            base.Respawn(DegreeAngle);
        }
        public override void Respawn()
        {
            SecondEf.Respawn();
            base.Respawn();
        }

        /// <summary>
        /// Only the flash respawns here; the smoke is not restarted.
        /// </summary>
        public override void Respawn(Vector2 rSpeed, Vector2 rPos)
        {
            base.Respawn(rSpeed, rPos);
        }

        public override void SetLayerDepth(byte layerDepth)
        {
            base.SetLayerDepth(layerDepth);
            
        }

        protected override void RandomParticle(int selector)
        {



            switch (selector)
            {

                case 1:// Огонь вспышки
                case 2:// искры выхлопа
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The sampled speed is turned by the effect rotation around the origin.
                    pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, rotation);
                    // The deceleration is a quarter of velocity divided by lifetime. For example,
                    // 200 units/s with a 0.4 s life gives -125 along the motion.
                    pAcceleration = -pVelocity / pLifeTime*0.25f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    pRotationAcceleration = -pRotationSpeed;
                    break;
            }

        }

        public override bool IsActiveManager
        {
            get
            {
                // The flash stays active while bp is set, even after the base reports it inactive.
                if (bp || base.IsActiveManager == true)
                    return true;
                else return false;
            }
            



        }

        public override void AfterCreate()
        {
            bp = true;

        }
        public override void SetParticlesPosition(Vector2 pos)
        {
            // The smoke is moved together with the flash.
            SecondEf.SetParticlesPosition(pos);
            base.SetParticlesPosition(pos);
        }

        public override void Die()
        {
            base.Die();
            bp = false;
            SecondEf.Die();
        }

        public override void Destroy()
        {
            base.Destroy();
            bp = false;
            // Destroy also ends the smoke through Die.
            SecondEf.Die();
        }
    }
}
