/*
 * Emits a continuous stream of heat particles around a point while spawning is switched on.
 * InitConstants sets one group's ranges, scaled by scale and Game1.FRX and rotated by rotation,
 * and RandomParticle draws each particle from them. UpdateAddon respawns while spawn is true;
 * SetParametrs toggles spawn, and Destroy clears bp so IsActiveManager reports false.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class SmallHeat : BaseEf
    {
        /// <summary>
        /// Spawning flag, on by default and changed only through SetParametrs.
        /// </summary>
        bool spawn = true;

        public SmallHeat()
            : base()
        {
            diferents = 1;

        }

        public override void InitConstants(int selector)
        {
            // bp backs the IsActiveManager getter; it is set here and cleared only by Destroy.
            bp = true;

            switch (selector)
            {
                case 1:
                    type = ParticleType.Fire;
                    start = 0f;
                    maxLifeTime = 0.75f;
                    minLifeTime = 0.5f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    // The spawn box spans ±4·scale.X horizontally around position; a scale.X of 10
                    // gives ±40.
                    maxPosition.X += (scale.X * 4);
                    minPosition.X -= (scale.X * 4);
                    maxScale = scale * 5;
                    minScale = maxScale * 0.6f;

                    maxRotation = 360f;
                    minRotation = 0f;
                    maxRotationSpeed = 1f;
                    minRotationSpeed = -1;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    square = 1;
                    maxSpeed.X = 20f;
                    maxSpeed.Y = 250f;

                    minSpeed.X = -20f;
                    minSpeed.Y = -250f;


                    rectTexture = EffectManager.fireGun2;
                    break;
            }

            // Speeds are scaled by scale.X/25 and Game1.FRX, so with scale.X 25 and FRX 1 the
            // ranges stay ±20 by ±250.
            maxSpeed *= (scale.X / 25f)*Game1.FRX;
            minSpeed *= (scale.X / 25f)*Game1.FRX;

            // Velocity ranges are rotated about the origin and the spawn box about position, so
            // the whole plume turns with rotation.
            maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);

            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // v + a·t reaches zero exactly at the particle's lifetime, so each particle
                    // slows to a stop as it expires.
                    pAcceleration = -pVelocity / pLifeTime;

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
                // Reports bp instead of the base value, while the setter still forwards to the
                // base.
                return bp;

            }
            set
            {
                base.IsActiveManager = value;
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
           
            
                if (spawn)
                {
                    bm += miliseconds;
                    // With a threshold of 0.1, almost every update respawns while spawn is true.
                    if (bm > 0.1f)
                    {
                        bm = 0f;

                        Respawn();

                    }
                }

            // The base update runs whether or not spawning is on.
            base.UpdateAddon(miliseconds);

        }

        public override void SetParametrs(bool param)
        {
            spawn = param;
        }


        public override void Destroy()
        {
            // Cleared before base.Destroy, so IsActiveManager reports false from then on.
            bp = false;
            base.Destroy();
        }
    }
}
