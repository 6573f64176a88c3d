/*
 * Configures a two-layer burst of upward-moving sprites whose size and spread follow the value
 * passed to SetPower. InitConstants(selector) fills the shared min/max fields for layer 1 (Fire
 * type, sparkle texture) or layer 2 (Flame type, thin streaks). RandomParticle(selector) then
 * draws each particle's lifetime, velocity, position, scale and rotation from those fields, so
 * both need the same selector and InitConstants must run first. In both layers a particle's
 * acceleration is its velocity divided by its lifetime and negated, so a constant acceleration
 * brings it to rest exactly when its lifetime ends.
 */
using System;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Создает фейерверк из искр(0)
    /// </summary>
    class LaserScrollBirth : BaseEf
    {
        public LaserScrollBirth()
        {
            // diferents is set to 2, the number of selector cases handled by InitConstants and
            // RandomParticle.
            diferents = 2;
        }

        /// <summary>
        /// Добавьте эту функцию в каждый класс как шаблон для каждого эффекта.Изменяет необходимые константы
        /// для создания неповторимого эффекта.
        /// </summary>
        public override void InitConstants(int selector)
        {
            switch (selector)
			{
			    case 1:
			        type = ParticleType.Fire;
			        start = 0f;
			        maxLifeTime = 0.25f;
			        minLifeTime = 0.2f;


			        // The count comes straight from detalisation, and min and max are equal, so it
			        // does not vary between launches.
			        maxParticles = detalisation * 1f;
			        minParticles = detalisation * 1f;
			        numberOfParticles = (int) Helper.Rand(minParticles, maxParticles);

			        // Before rotation the emitter is a horizontal strip of ±scale.Y/5 around
			        // position at a single Y. Power 10 gives X from position.X−2 to position.X+2.
			        maxPosition = position;
			        maxPosition.X = position.X + scale.Y / 5f;
			        minPosition.X = position.X - scale.Y / 5f;
			        maxPosition.Y = minPosition.Y = position.Y;

			        // Square sprites: power 10 gives a maxScale of 25×25 and a minScale of
			        // 12.5×12.5.
			        maxScale.Y = scale.Y*2.5f;
			        maxScale.X = maxScale.Y;
			        minScale = maxScale/2f;

			        maxRotation = (1f + rotation)*360;
			        minRotation = (1f - rotation - 180)*360;
			        maxRotationSpeed = 0f;
			        minRotationSpeed = 0f;
			        maxRotationAcceleration = rotationAcceleration*2f;
			        minRotationAcceleration = -rotationAcceleration*2f;

			        square =1;

			       

			        // The base velocity range, before the resolution and rotation fixes, is X from
			        // −125 to 125 and Y from −500 to −450, which is upward in screen coordinates.
			        maxSpeed.X = 125;
			        maxSpeed.Y = -500;
			        minRotationSpeed = 0;
			        maxRotationSpeed = 0;
			        minSpeed.X = -125;
			        minSpeed.Y = -450;

			        maxSpeed = Helper.ResolutionFix(maxSpeed);
			        minSpeed = Helper.ResolutionFix(minSpeed);

			        // Speeds are rotated about the origin because they are directions. The
			        // position bounds are rotated about the emitter position, so the strip turns
			        // with the effect.
			        maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
			        minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
			        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
			        minPosition = Helper.RotateVector(position, minPosition, rotation);

			        // Speed scales inversely with animationSpeed: 5 leaves it unchanged, 10 halves
			        // it and 2.5 doubles it.
			        maxSpeed *= 5f/animationSpeed;

			        minSpeed *= 5f / animationSpeed;

			        rectTexture = EffectManager.sparkle;
					break;
                case 2:
					maxLifeTime = 0.2f;
					minLifeTime = 0.15f;


					maxParticles = detalisation * 1f;
					minParticles = detalisation * 1f;
					numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);


					maxScale.X = scale.Y *4;
					maxScale.Y = maxScale.X;
					minScale = maxScale / 2f;


					// Horizontal spread grows with power: power 15 gives X from −200 to 200, while
					// Y stays between −750 and −500.
					maxSpeed.X = 200 * scale.Y / 15f;
					maxSpeed.Y = -500;
					minRotationSpeed = 0;
					maxRotationSpeed = 0;
					minSpeed.X = -200 * scale.Y / 15f;
					minSpeed.Y = -750;

					type = ParticleType.Flame;

					maxSpeed = Helper.ResolutionFix(maxSpeed);
					minSpeed = Helper.ResolutionFix(minSpeed);

					maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
					minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
					// This case does not assign the position bounds itself, so it rotates whatever
					// maxPosition and minPosition already hold.
					maxPosition = Helper.RotateVector(position, maxPosition, rotation);
					minPosition = Helper.RotateVector(position, minPosition, rotation);

					break;

			}
		}
        protected override void RandomParticle(int selector)
        {
            switch (selector)
			{
			    case 1:
					pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
					pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
					pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
					// For a velocity of (0, −480) and a lifetime of 0.24, the acceleration is (0,
					// 2000), which cancels the velocity after 0.24.
					pAcceleration = -pVelocity / pLifeTime;

					pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
					pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
					pScale.X = Helper.Rand(minScale.X, maxScale.X);
					pScale.Y = Helper.Rand(pScale.X, pScale.X);
					pParticles = Helper.Rand(minParticles, maxParticles);
					// The sprite faces along its velocity. Math.Atan sees only the ratio, so a
					// velocity and its reverse give the same angle.
					pRotation = (float) Helper.RadiansToDegree(Math.Atan(pVelocity.Y/pVelocity.X));
					pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
					pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
			        pRotationAcceleration = -pRotationSpeed;

			        break;

                case 2:
			        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
					pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
					pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
					pAcceleration = -pVelocity / pLifeTime;

					pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
					pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
					pScale.X = Helper.Rand(minScale.X, maxScale.X);
			        // Layer 2 particles are five times longer than tall: an X scale of 30 gives a
			        // Y scale of 6.
			        pScale.Y = Helper.Rand(pScale.X/5, pScale.X/5);
			        pParticles = Helper.Rand(minParticles, maxParticles);
					pRotation = (float)Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
					pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
					pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
					pRotationAcceleration = -pRotationSpeed;
			        break;

			}
		}

        public override void SetPower(float power)
        {
            // Power is stored only in scale.Y, which both cases read for size and spread, so it
            // must be set before InitConstants to take effect.
            scale.Y = power;
        }

        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);

        }

        public override void SetColor(Color color)
        {
            base.SetColor(color);

        }
    }

}
