/*
 * An aura whose layers grow with power. SetPower stores power and passes it to SetScale, which
 * sets scale to power times TempScale, so later InitConstants calls size every selector from it.
 * Selectors 4 and 6 also read power directly. UpdateAddon respawns selector 4 each time over 150
 * ms builds up while power is positive. RandomParticle places those sparks on a randomly turned
 * ring around position, moving and accelerating back toward it. SetParticlesPosition forwards
 * moves to SecondEf when there is one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using Microsoft.Xna.Framework.Input;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class SuckAuraTop : BaseEf
    {
        /// <summary>
        /// Starting at 0 means UpdateAddon builds up no time until SetPower or SetScale supplies a
        /// positive value.
        /// </summary>
        private float power = 0;

        float scaler1;
        float scaler2;
        /// <summary>
        /// Holds the ring angle drawn in RandomParticle(4) and is used only within that call.
        /// </summary>
        float randR;

        public SuckAuraTop()
        {

            diferents = 0;
            damageType = Game1.DamageType.Energy;

            // Fixed at construction, so selector 4 sparks span 2× to 2.5× Game1.Scaler1600
            // whatever scale or power become.
            scaler1 = 2.5f * Game1.Scaler1600;
            scaler2 = 2 * Game1.Scaler1600;
        }




        public override void Destroy()
        {
            base.Destroy();
            // bp is cleared only after base.Destroy, so IsActiveManager still reports the old
            // value while the base runs.
            bp = false;
        }

        public override void AddPArticleAddon()
        {
          
            // From here until Destroy, IsActiveManager returns true.
            bp = true;
        }
        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
            set
            {
                base.IsActiveManager = value;
            }
        }

        public override void InitConstants(int selector)
        {

            // Selectors 3 and 5 have no case here, so for them only the ResolutionFix after the
            // switch runs.
            switch (selector)
            {


                case 1:
                    {

                        type = BaseEf.ParticleType.LaserPulsar;
                        maxLifeTime = 1f;
                        minLifeTime = 1f;
                        maxParticles = 4;
                        minParticles = 4;
                        numberOfParticles =1;

                        minPosition = maxPosition = position;


                        minStartTime = 0;
                        maxStartTime = 0;




                        minSpeed = maxSpeed = Vector2.Zero;
                        // Both axes are taken from scale.X, so this layer is square even if
                        // scale.Y differs.
                        maxScale.X = scale.X * 2f;
                        minScale.X = scale.X * 2f;
                        maxScale.Y = scale.X * 2f;
                        minScale.Y = scale.X * 2f;
                        // Selectors 1 and 2 both set pMaxScale and pMinScale to 2.75× scale.
                        pMaxScale = scale * 2.75f;
                        pMinScale = scale * 2.75f;
                        maxRotation = 0;
                        minRotation = 0;
                        maxRotationSpeed = 8;
                        minRotationSpeed = 8;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;

                        rectTexture = EffectManager.tornadoDist;
                        maxAlpha = 0.5f;
                        minAlpha = 0.5f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        color = new Color(255, 255, 255) * 0.5f;
                    }
                    break;

                case 2:
                    {
                        type = BaseEf.ParticleType.BackFlame;
                        maxLifeTime = 1f;
                        minLifeTime = 1f;
                        maxParticles = 4;
                        minParticles = 4;
                        numberOfParticles = 1;

                        minPosition = maxPosition = position;


                        minStartTime = 0;
                        maxStartTime = 0;
                        
                        
                        minSpeed = maxSpeed = Vector2.Zero;
                        maxScale = scale * 1f;
                        minScale = scale * 1f;
                        pMaxScale = scale * 2.75f;
                        pMinScale = scale * 2.75f;
                        maxRotation = 0;
                        minRotation = 360;
                        maxRotationSpeed = 1.5f;
                        minRotationSpeed = -1.5f;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;

                        rectTexture = EffectManager.CircleLighting;
                        maxAlpha = 0.7f;
                        minAlpha = 0.55f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        color = new Color(255, 255, 255) * 0.3f;
                    }
                    break;

                case 6:
                    {
                        type = BaseEf.ParticleType.BackFlame;
                        maxLifeTime = 1.5f;
                        minLifeTime = 1.5f;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = 1;

                        minPosition = maxPosition = position;


                        minStartTime = 0;
                        maxStartTime = 0;




                        minSpeed = maxSpeed = Vector2.Zero;
                        // Size grows with power. Power 0 gives 0.3–0.5 × scale, and power 1 gives
                        // 0.8–1.0 × scale, on top of scale itself already being power-based after
                        // SetScale.
                        maxScale = scale * 0.5f + (scale * 0.5f) * power;
                        minScale = scale * 0.3f + (scale * 0.5f) * power;
                        maxRotation = 360;
                        minRotation = 0;
                        maxRotationSpeed = 0.05f + 1f * power;
                        minRotationSpeed = 0.05f + 1f * power;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;

                        rectTexture = EffectManager.manySphereStars;
                        maxAlpha = 1f;
                        minAlpha = 0.65f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        color = Color.White * 0.75f;
                    }
                    break;

                case 4:
                    {
                        type = BaseEf.ParticleType.FadeNoScale;
                        // Lifetime is 2·power, so power 0.5 gives 1. Because bm only grows while
                        // power is positive, UpdateAddon never respawns this layer with a zero
                        // lifetime.
                        maxLifeTime = 2 * power;
                        minLifeTime = 2 * power;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = 50;
                        // The spawn point sits 0.8·scale.X·power along +X from position, and
                        // RandomParticle later swings it to a random angle. For example, scale.X
                        // 100 and power 0.5 give a ring radius of 40.
                        minPosition = maxPosition = position + new Vector2(scale.X * 0.8f, 0) * power;
                        minStartTime = 0;
                        maxStartTime = 0;
                        minSpeed = maxSpeed = Vector2.Zero;
                        maxScale.X = scaler1;
                        minScale.X = scaler2;
                        maxScale.Y = scaler1;
                        minScale.Y = scaler2;
                        maxRotation = 360;
                        minRotation = 0;
                        maxRotationSpeed = -2;
                        minRotationSpeed = -2;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;

                        minSpeed = maxSpeed = Vector2.Zero;
                        // X speed runs from -15·power to -10·power with Y zero, pointing from the
                        // +X spawn point back toward position. ResolutionFix is applied after the
                        // switch.
                        maxSpeed.X = -15 * power;
                        
                        minSpeed.X = -10 * power;


                        rectTexture = EffectManager.sparkle;
                        maxAlpha = 1f;
                        minAlpha = 0.65f;

                        // Brightness tracks power, reaching 0.75 at power 1.
                        color = new Color(255, 255, 255) * (0.75f * power);
                    }
                    break;
            }


            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }



        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Every selector routed here has zero speed, so this acceleration comes
                        // out zero.
                        pAcceleration = (-pVelocity / pLifeTime) / 4;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);


                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    }
                    break;

                case 4:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        randR = Helper.Rand(0, 360);
                        // The point is pushed along its radius by a factor from 0.8 to 1.2, then
                        // rotated around position by randR. A radius of 40 lands between 32 and
                        // 48.
                        pPosition = Helper.RotateVector(position, pPosition + (pPosition - position) * Helper.Rand(-0.2f, 0.2f), randR);
                        // The velocity is turned by the same angle around the origin, so it still
                        // points toward position after the rotation.
                        pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, randR);
                        // Acceleration is six times the velocity in the same direction, so these
                        // sparks speed up as they fall inward instead of slowing.
                        pAcceleration = pVelocity*6;

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = pScale.X;


                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    }
                    break;

            }
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
            // SecondEf is moved along only when it exists.
            if (SecondEf != null) SecondEf.SetParticlesPosition(pos);
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // bm resets after each respawn. For example, with 16 ms frames and positive power, the
            // tenth frame reaches 160 and respawns selector 4.
            if (power > 0) bm += miliseconds;
            if (bm > 150)
            {
                bm = 0;
                Respawn(4);
            }
        }

        public override void SetPower(float power)
        {
            this.power = power;
            // SetScale assigns the same power again and also recomputes scale.
            SetScale(power);
        }

        public override void SetScale(float percentFromBirth)
        {
            power = percentFromBirth;
            // scale is replaced, not multiplied. With percentFromBirth 0.5 it becomes half of
            // TempScale.
            scale = percentFromBirth * TempScale;
        }
    }
}
