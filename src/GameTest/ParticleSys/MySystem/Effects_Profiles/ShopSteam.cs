/*
 * Emits a steam plume that drifts left and rises. InitConstants fills the spawn ranges for
 * selector 1. RandomParticle draws each particle's lifetime, velocity, position, scale, rotation
 * and smoke texture from those ranges. UpdateAddon calls Respawn whenever more than 20 ms have
 * built up in bm, so the plume keeps refilling. InitConstants reads the power that SetPower
 * stores, so SetPower has to come first for a new power to take effect.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;


namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class ShopSteam : ParticleSystem.ParticleSys.BaseEf
    {
        private float power = 1;
        /// <summary>
        /// Base upward pull; each particle gets it multiplied by a random factor between 0.9 and
        /// 1.9.
        /// </summary>
        private float acc = 150 * Game1.Scaler1600;


        public ShopSteam()
        {
            diferents = 1;
        }
        public override void SetPower( float power )
        {
            this.power = power;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FlameM;
                    start = 0;
                    maxLifeTime = 0.9f;
                    minLifeTime = 0.75f;

                    maxParticles = 30;
                    minParticles = 30;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    

                    maxPosition = minPosition = position;
                    // Spawn strip: X stays at position.X while Y runs from position.Y to
                    // position.Y + scale.X.
                    maxPosition.Y += scale.X * 1f;
                    

                    maxScale = scale * 2f;
                    minScale = scale * 1.55f;

                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = rotationSpeed + 4.5f;
                    minRotationSpeed = rotationSpeed - 4.5f;
                    maxRotationAcceleration = rotationAcceleration*2f;
                    minRotationAcceleration = -rotationAcceleration*2f;

                    square = 1;

                    // Leftward speeds scale with power: power 2 gives -640 to -500 instead of -320
                    // to -250, before the resolution scaling after the switch.
                    maxSpeed.X = -250 * power;
                    maxSpeed.Y = 80;
                    minSpeed.X = -320 * power;
                    minSpeed.Y = 90;

                    color = Color.White * 0.5f;
                    minAlpha = 0.420f;
                    maxAlpha = 0.250f;


                    break;


                case 2:
                   

                    break;
            }


            // Runs after the switch, so it also applies for selector 2, which sets no speeds of
            // its own.
            maxSpeed = Helper.TRueResolutionFixVect(maxSpeed);
            minSpeed = Helper.TRueResolutionFixVect(minSpeed);
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // With 16 ms updates bm reads 16, then 32, which passes 20. Respawn then runs on every
            // second update and bm restarts at 0, dropping the extra 12 ms.
            bm += miliseconds;

            if (bm > 20)
            {
                Respawn();
                bm = 0;
            }

        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    if (Helper.TrueOrFalse()) rectTexture = EffectManager.whiteSmoke; else rectTexture = EffectManager.whiteSmokeFill;
                   

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Horizontal acceleration opposes the launch speed at half its size, e.g. a
                    // launch at -300 gets +150, slowing the drift over the particle's life.
                    pAcceleration.X =  -pVelocity.X / 2f;
                    // Negative Y is upward in screen coordinates, so the steam rises, faster for
                    // larger random factors.
                    pAcceleration.Y = -acc * Helper.Rand(0.9f,1.9f);

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

    }
}
