/*
 * Drives a continuous flame stream that keeps spawning particles until it is stopped.
 * InitConstants builds one layer whose spawn point sits ahead of position along rotation, with
 * speeds pointing the same way and scaled by speedPercent, power and scale.X. RandomParticle gives
 * each particle a random faint alpha. UpdateAddon respawns whenever accumulated time passes 100,
 * as long as neither stop nor disapear is set. SetParametrs, SetPower and SetRotationEffect only
 * store values that InitConstants reads, so they must be called before it to have any effect.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.Utlities;


namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
     class DistortionFlameGun : BaseEf
    {
        /// <summary>
        /// Set once by Die; after that UpdateAddon no longer respawns and further Die calls do
        /// nothing.
        /// </summary>
        bool disapear;
        public DistortionFlameGun()
        {
            diferents = 1;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
                {
                case 1:
                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.3f;
                    maxParticles =2;
                    minParticles = 1;
                    // The cast truncates, so a draw between 1 and 2 gives 1 unless exactly 2 is
                    // returned.
                    numberOfParticles =(int) Helper.Rand(minParticles, maxParticles);


                    // Offset upward by the resolution-adjusted scale.X * 1.35 times speedPercent,
                    // then rotated around position, so the emitter sits in front of the origin in
                    // the facing direction.
                    maxPosition = new Vector2(position.X, position.Y - Helper.TrueResolutionFix(scale.X * 1.35f)*speedPercent);
                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = maxPosition;

                    maxScale.X = (scale.X*2.5f)*speedPercent;
                    maxScale.Y = (scale.Y * 2.5f) * speedPercent;
                    minScale.X = (scale.X * 2)*speedPercent;
                    minScale.Y = (scale.Y * 2) * speedPercent;
                    maxRotation = (1 + rotation) * 360;
                    minRotation = (1 - rotation - 180) * 360;
                    maxRotationSpeed = 5;
                    minRotationSpeed = -5;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;
                    square = 1;

                    // With the default power of 0.5, the vertical range is -175 to -155 and x
                    // spans ±40, before both are multiplied by speedPercent.
                    maxSpeed.Y = -170 - power*10;
                    maxSpeed.X = 40;
                    minSpeed.Y = -150 - power*10;
                    minSpeed.X = -40;
                    minSpeed *= speedPercent;
                    maxSpeed *= speedPercent;
                    rectTexture = EffectManager.fire;
                                  
                    break;
                }
            maxRotationAcceleration = rotationAcceleration * 2;
            minRotationAcceleration = -rotationAcceleration * 2;
            square = 1;

            // The order matters: resolution fix, then scaling by scale.X / FixX(50), then rotation
            // about the origin, so the speeds turn with the same angle as the spawn point.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxSpeed = (maxSpeed / Helper.FixX(50))*(scale.X);
            minSpeed = (minSpeed / Helper.FixX(50))*(scale.X);

            maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                    // color is the effect-wide field and is redrawn before each particle, giving
                    // each one an alpha between 0.1 and 0.4.
                    color = Color.White * (Helper.Rand(0.1f,0.4f));
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Opposes velocity with a quarter of speed over lifetime; velocity (0, -170)
                    // with lifetime 0.4 gives (0, 106.25).
                    pAcceleration = (-pVelocity / pLifeTime)/4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X );
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 2:
                case 3:
                case 6:
                case 7:
                    color = Color.White * (Helper.Rand(0.1f, 0.4f));
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = (-pVelocity / pLifeTime) / 4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;


            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);

            // Accumulates elapsed time; with 16 ms frames the sum first passes 100 on the seventh
            // frame (112), which triggers a respawn and a reset to 0.
            bm += miliseconds;
            if (bm > 100)
            {
                if (!disapear && !stop)
                {
                    Respawn();
                    bm = 0;
                }
            }
        }

        public override void Die()
        {
            if (!disapear)
            {
                disapear = true;
                Destroy();
            }
        }

         public override void SetParametrs(float param)
        {
            this.speedPercent = param;
        }

         public override void SetPower(float power)
        {
            this.power = power;
        }

         public override void StopActivity()
        {
            // Only halts respawning and restarts bm at 0; particles already alive carry on.
            stop = true;
            bm = 0;
        }

         /// <summary>
         /// While stopped this always reports true; otherwise it defers to the base state.
         /// </summary>
         public override bool IsActive
        {
            get
            {
                if (!stop)
                    return base.IsActive;
                else return true;

            }
        }
         /// <summary>
         /// Both branches return true and the setter discards its value, so this flag always reads
         /// true.
         /// </summary>
         public override bool IsActiveManager
        {
            get
            {
                if (!stop)
                    return true;
                else return true;

            }
            set 
            {
            }
        }

          /// <summary>
          /// speedPercent stays 0 until SetParametrs runs; until then InitConstants yields zero
          /// scale, zero spawn offset and zero speed.
          /// </summary>
          float speedPercent;
        float power = 0.5f;

        public override void SetRotationEffect(float angleDegree, float rotationSpeed)
        {
            rotation = angleDegree;
        }
    }
}
