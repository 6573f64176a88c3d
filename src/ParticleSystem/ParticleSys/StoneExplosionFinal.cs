/*
 * Configures a meteor explosion in four selector cases: seven brown smoke-fill sprites (1), a
 * soft, long-lived stone-dust cloud (2), small hit fragments with random meteorHit textures (3),
 * and seven more brown sprites like case 1 but of type FastFadeNoScale with an explicit opaque
 * alpha (4). InitConstants sets the shared ranges for one case, and RandomParticle draws each
 * particle from them using the same selector. Cases 1, 2 and 4 also pick a random sprite flip per
 * particle, while case 3 picks a random texture per particle.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;

namespace ParticleSystem.ParticleSys
{
    /// <summary>
    /// Const:1 Создает взрыв метеорита. ver2.0
    /// </summary>
    public class StoneExplosionFinal:BaseEf
	{
        /// <summary>
        /// Index of the meteorHit texture drawn for the current case-3 particle.
        /// </summary>
        private int rnd;

        public StoneExplosionFinal()
		{
			diferents = 4;
            square = 1;
            texture =EffectManager.Effects1Texture;

		}

		/// <summary>
		/// Добавьте эту функцию в каждый класс как шаблон для каждого эффекта.Изменяет необходимые константы
		/// для создания неповторимого эффекта.
		/// </summary>
		public override void InitConstants(int selector)
		{
			switch (selector)
			{
				case 1: //Огонь
					type = ParticleType.Flame;
					start = 0f;
					maxLifeTime = 0.6f;
					minLifeTime = 0.3f;


					// Seven particles, and Particlesleft starts at the same count.
					maxParticles = 7f;
					minParticles = 7f;
					numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
					Particlesleft = (int)numberOfParticles;

					minPosition = maxPosition = position;

					// Sprites are wider than tall: scale.X 10 gives a maximum of 15.5×12.4 and a
					// minimum of 12.4×9.92. Y is derived from X, so scale.Y plays no part.
					maxScale.X = scale.X * 1.55f;
					maxScale.Y = maxScale.X * 0.8f;
					minScale =maxScale*0.8f;

					// Rotation stays within ±15 of the effect's rotation and spins at the effect's
					// own rotationSpeed, with no angular acceleration.
					maxRotation = rotation + 15f;
					minRotation = rotation - 15;
					maxRotationSpeed = rotationSpeed;
					minRotationSpeed = rotationSpeed;
					maxRotationAcceleration = 0f;
					minRotationAcceleration = 0f;

					// With square at 0, RandomParticle keeps separate X and Y draws, which
					// preserves the 0.8 aspect.
					square = 0;



					maxSpeed.X = 0;
					maxSpeed.Y = 0;
					minSpeed.X = 0;
					minSpeed.Y = 0;

					color = new Color(81, 60, 46);

					rectTexture = EffectManager.smokeTextureFill;
					break;
                        case 2: //МЯГКИЙ ДЫМ
					type = ParticleType.FlameM;
					maxLifeTime = 1.9f;
					minLifeTime = 1.15f;


					 rectTexture = EffectManager.manyStoneDust;
        

					maxParticles = 8f;
					minParticles = 5f;

					minAlpha = 0.65f;


					maxScale = scale * 1.4f;
					minScale = maxScale * 1.2f;

					maxRotation = 0f;
					minRotation = 360;
					maxRotationSpeed = -0.5f;
					minRotationSpeed = 0.5f;

					 color = Color.White;
					break;
	 
				case 3: //Искры когда попал в обьект
					maxRotationSpeed= -0.5f;
					minRotationSpeed = 0.5f;

					type = ParticleType.Flame;
					maxPosition = position;
					minPosition = position;
					maxLifeTime = 3f;
					minLifeTime = 2f;


					numberOfParticles = 4f;

					// Fragments range from 5% to 25% of scale.
					maxScale = scale * 0.25f;
					minScale = scale * 0.05f;
					color *= 0.7f;

					maxSpeed.X =  25;
					maxSpeed.Y = 25;
					minSpeed.X = -25;
					minSpeed.Y = -25;

					// The ±25 speed goes through Helper.ResolutionFix first, then is multiplied
					// per axis by scale and divided by Helper.TrueResolutionFix(35).
					maxSpeed = Helper.ResolutionFix(maxSpeed);
					minSpeed = Helper.ResolutionFix(minSpeed);


                    maxSpeed = (maxSpeed * scale) / Helper.TrueResolutionFix(35);
                    minSpeed = (minSpeed * scale) / Helper.TrueResolutionFix(35);
					 // Case 3 ends with this type.
					 type = ParticleType.FastFadeNoScale;

					color = Color.White;

					// Fragment alpha is bounded between 0.03 and 0.5.
					minAlpha = 0.03f;
					maxAlpha = 0.5f;
					break;
				case 4:

					type = ParticleType.FastFadeNoScale;
					start = 0;
					maxLifeTime = 3f;
					minLifeTime = 2f;


					maxParticles = 7;
					minParticles = 7;
					numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
					Particlesleft = (int)numberOfParticles;

					minPosition = maxPosition = position;

					maxScale.X = scale.X * 1.55f;
					maxScale.Y = maxScale.X * 0.8f;
					minScale = maxScale * 0.8f;

					maxRotation = rotation + 15f;
					minRotation = rotation - 15;
					maxRotationSpeed = rotationSpeed;
					minRotationSpeed = rotationSpeed;
					maxRotationAcceleration = 0f;
					minRotationAcceleration = 0f;

					square = 0;



					maxSpeed.X = 0;
					maxSpeed.Y = 0;
					minSpeed.X = 0;
					minSpeed.Y = 0;

					// The same brown as case 1, with alpha given explicitly as 255.
					color = new Color(81, 60, 46,255);

					rectTexture = EffectManager.smokeTextureFill;

					break;
			}
		}

		protected override void RandomParticle(int selector)
		{
			switch (selector)
			{
				case 1://Огонь
					//FIRE и 2 дым
				case 2:
				case 4://Дым гаснет ,появляется
					// A flip is chosen for each particle: None on the first true result, otherwise
					// FlipVertically on a second true result, else FlipHorizontally. With even
					// coin flips that is ½, ¼ and ¼.
					if (Helper.TrueOrFalse()) fliper = SpriteEffects.None;
					else if (Helper.TrueOrFalse()) fliper = SpriteEffects.FlipVertically;
					else fliper = SpriteEffects.FlipHorizontally;

					pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
					pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
					pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
					// Cases 1 and 4 have zero speed bounds, so both velocity and acceleration come
					// out zero and those sprites stay at position.
					pAcceleration = -pVelocity/pLifeTime;

					pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
					pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
					pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
					// When square is 1, X is copied to Y so the sprite is round.
					if (square == 1) pScale.Y = pScale.X;

					pParticles = Helper.Rand(minParticles, maxParticles);
					pRotation = Helper.Rand(minRotation, maxRotation);
					pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
					pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);


					break;
			    case 3:
                    // Truncating a draw between 0 and 5 gives indices 0 to 4 into meteorHit. The
                    // choice is stored in the shared rectTexture field, so it holds the index from
                    // the latest draw.
                    rnd = (int)Helper.Rand(0f, 5f);
                    rectTexture = EffectManager.meteorHit[rnd];
                    

			        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
					pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
					pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

					// This is half braking, so each fragment is at half its start speed when its
					// lifetime ends: 20 becomes 10 over 2.5.
					pAcceleration = -pVelocity/pLifeTime/2;
			       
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
