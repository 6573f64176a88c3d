/*
 * Configures a bluish flash from four selector cases: small particles with speeds up to ±120 on
 * both axes (1), one large static glow (2), one fixed-size black-and-white circle (3) and seven
 * faint, slowly turning fire sprites (4). InitConstants sets the shared ranges for one case and
 * then, whatever the case, passes both speed bounds through Helper.ResolutionFix. RandomParticle
 * draws each particle from those ranges and brakes it harder or softer depending on the case.
 * AfterCreate takes the effect just created, increments BlueExplosion.explos and sets that effect
 * as the manager's last effect.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class LightingDiskExpl : BaseEf
    {
        public LightingDiskExpl()
        {
            diferents = 3;
            maxEffectTimeMiliseconds = 0.7f;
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
					type = ParticleType.Flame;
					start = 0f;

					maxLifeTime = 0.5f;
					minLifeTime = 0.2f;

					numberOfParticles =0f;

					minPosition = maxPosition = position;

					// Sizes follow the effect's scale: a scale of 2 gives up to 30.5 and down to
					// 21.35 on each axis.
					maxScale = scale * 15.25f;
				    minScale = maxScale*0.7f;

					maxRotation = 0f;
					minRotation = 360;
					maxRotationSpeed = -3f;
					minRotationSpeed = 3;
					maxRotationAcceleration = rotationAcceleration * 2;
					minRotationAcceleration = -rotationAcceleration * 2;

					square = 1;



					maxSpeed.X = -120;
					maxSpeed.Y = -120;
					minSpeed.X = 120;
					minSpeed.Y = 120;

			        // The speed spread grows with scale.X relative to Helper.FixX(23). When
			        // scale.X equals that value, the range stays ±120 until the resolution fix at
			        // the end of InitConstants.
			        maxSpeed = maxSpeed*scale.X/Helper.FixX(23);
                    minSpeed = minSpeed*scale.X / Helper.FixX(23);

					rectTexture = EffectManager.SmallParticleBlue;

					color = Color.White*0.6f;
			        break;
			        case 2:
					type = ParticleType.Flame;
			        minPosition = maxPosition = position;
					start = 0f;

					maxLifeTime = 0.4f;
					minLifeTime = 0.3f;

					// Cases 2 and 3 emit a single particle with zero speed, so it stays at
					// position and only its lifetime, scale and color shape it.
					numberOfParticles = 1f;

					maxScale = scale * 20f;
					minScale = maxScale * 0.9f;

					square = 1;
			        maxSpeed.X = 0;
					maxSpeed.Y = 0;
					minSpeed.X = 0;
					minSpeed.Y = 0;

					rectTexture = EffectManager.SmallParticleBlue;

					color = Color.White*0.7f;
					break;
			    case 3:
					type = ParticleType.Flame;
					start = 0f;

					maxLifeTime = 0.3f;
					minLifeTime = 0.3f;

			        minPosition = maxPosition = position;
					

					numberOfParticles = 1f;

					// Scale and lifetime bounds are equal, giving a circle of exactly eight times
					// scale that lasts 0.3.
					maxScale = scale * 8;
					minScale = maxScale;

					square = 1;



			        maxSpeed.X = 0;
					maxSpeed.Y = 0;
					minSpeed.X = 0;
					minSpeed.Y = 0;

					rectTexture = EffectManager.ExplosionBlackWhiteCircle;

					color = new Color(220, 220, 255) * 0.8f;
					break;

                case 4:
			        type = ParticleType.Flame;
			        start = 0f;

			        maxLifeTime = 0.6f;
			        minLifeTime = 0.5f;

			        

			        // Seven particles with a slow ±20 speed, drawn at 0.15 alpha over the blueFire
			        // texture.
			        numberOfParticles = 7f;
			        minPosition = maxPosition = position;

			        maxScale = scale*3.25f;
			        minScale = maxScale*0.9f;

			        maxRotation = 0f;
			        minRotation = 360;
			        maxRotationSpeed = -4f;
			        minRotationSpeed = 4;
			        maxRotationAcceleration = rotationAcceleration*2;
			        minRotationAcceleration = -rotationAcceleration*2;

			        square = 1;


			        maxSpeed.X = -20;
			        maxSpeed.Y = -20;
			        minSpeed.X = 20;
			        minSpeed.Y = 20;

			        rectTexture = EffectManager.blueFire;

			        color = Color.White*0.15f;
			        break;

			}
			// This runs after every case, so each case's speed bounds, including the zero ones,
			// are converted the same way.
			maxSpeed = Helper.ResolutionFix(maxSpeed);
			minSpeed = Helper.ResolutionFix(minSpeed);

		}
		protected override void RandomParticle(int selector)
		{
		    switch (selector)
			{
			    case 4:
					pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
					pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
					pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
					// This is half the usual braking, so velocity falls linearly to half its start
					// value by the end of the lifetime: 20 becomes 10 over 0.55.
					pAcceleration = -pVelocity / pLifeTime / 2f;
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
			    case 1:
			    case 2:
			    case 3:
			    case 5:
			    case 6:
					pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
					pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
					pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
					// Operators bind left to right, so this is −v/L×1.5. The particle stops at two
					// thirds of its lifetime and ends moving backward at half its start speed: v
					// 120 and L 0.3 give −600, stopping at 0.2.
					pAcceleration = -pVelocity / pLifeTime*1.5f;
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

        public override void AfterCreate()
        {
            // Takes the effect just created by the manager, increments the shared
            // BlueExplosion.explos counter and sets that effect as the manager's last effect.
            TempEff = Game1.effectManager.GetLastCreated();
			BlueExplosion.explos++;
            effectManager.SetLastEffect = TempEff;
        }
       
	}

}
