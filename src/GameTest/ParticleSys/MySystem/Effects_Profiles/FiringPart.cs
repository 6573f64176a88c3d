using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горящая деталь: одна часть корабля (shipSmallParts[уровень]) летит со скоростью эффекта, вращается и гаснет
    /// </summary>
    class FiringPart : BaseEf
    {
        public FiringPart()
        {
            diferents = 1;
        }

        public override void InitConstants(int selector)
        {
            type = ParticleType.FadeNoScaleStopAccelerator;
            start = 0f;
            maxLifeTime = 1.6f;
            minLifeTime = 1.2f;
            numberOfParticles = 1;
            maxPosition = minPosition = position;
            maxScale = minScale = scale * 5f;
            maxRotation = 360f;
            minRotation = 0f;
            maxRotationSpeed = minRotationSpeed = rotationSpeed;
            square = 1;
            maxAlpha = 0.22f;
            minAlpha = 0.35f;
            midAlpha = 0.6f;
            rectTexture = EffectManager.shipSmallParts[weaponLevel > 0 && weaponLevel < 124 ? weaponLevel : (int)EffectManager.EffectProfile.Robots];
        }

        protected override void RandomParticle(int selector)
        {
            pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
            pVelocity = pAcceleration = Vector2.Zero;
            pPosition = position;
            pScale = maxScale;
            pRotation = Helper.Rand(minRotation, maxRotation);
            pRotationSpeed = maxRotationSpeed;
            pRotationAcceleration = -pRotationSpeed * 0.25f;
        }
    }
}
