/*
 * Builds an explosion wave out of smoke trails. InitConstants sets the particle count and scale
 * ranges from the effect's rotationSpeed, rotationAcceleration and damage values. RandomParticle
 * samples square particles whose spin slows down. AddPArticleAddon launches a SmokeTrail effect at
 * an angle drawn from the range that visibility and animationSpeed held.
 */
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using Effect = ParticleSystem.ParticleSys.BaseEf;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class TrailExplosionPartWave : Effect
    {
        private float startD, endD;
        private Vector2 vectorSpeed;
        private int next = 0;

        public TrailExplosionPartWave () : base()
        {
            diferents = 2;
        }

        public override void AddPArticleAddon ()
        {
            // Both fields are read as the angle range before they are reset to 5 and 1, so this
            // order must be kept.
            endD = visibility;
            startD = animationSpeed;
            animationSpeed = 5;
            visibility = 1;
            pRotation = Helper.Rand (startD, endD);
            pVelocity = Helper.RotateVector(Vector2.Zero, vectorSpeed, pRotation)*Helper.Rand(0.75f, 1.0f);
            pAcceleration = -pVelocity * 0.3f;
            pRotation += 90;
            pVelocity.Y *= -1;

            // Each color channel is shifted randomly by up to 15 either way. The weapon level
            // passed on is a random int from weaponLevel up to weaponLevel + 6. The trail moves
            // with pVelocity plus the effect's own speed.
            Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeTrail, pPosition, pScale * damage, 3, pVelocity + speed,
                new Color((byte)(color.R + Helper.Rand(-15f, 15f)), (byte)(color.G + Helper.Rand(-15f, 15f)), (byte)(color.B + Helper.Rand(-15f, 15f))), pAcceleration, pRotationSpeed, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, (int)Helper.Rand(weaponLevel, weaponLevel + 6));

            // GetLastCreated must still return this SmokeTrail, so no other effect may be created
            // between these two calls.
            Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
        }        

        // Вызывается однозначно! Инициализация всех параметров
        public override void InitConstants (int selector)
        {
            numberOfParticles = detalisation;
            if (rotationAcceleration != 0) { minScale *= rotationAcceleration; maxScale *= rotationAcceleration; }

            // rotationSpeed sets the particle count, which falls back to 5 when rotationSpeed is
            // zero.
            numberOfParticles = rotationSpeed;
            if (rotationSpeed == 0) numberOfParticles = 5.0f;

            maxScale.X = Helper.FixX(50);
            minScale.X = Helper.FixX(30);

            // X was just reset, so it gets only the damage factor, while Y gets both factors. With
            // rotationAcceleration 2 and damage 1.5, a minScale.Y of 10 becomes 30, and minScale.X
            // becomes FixX(30) times 1.5.
            if (rotationAcceleration != 0) { minScale *= damage; maxScale *= damage; }
        }

        // Вызывается при создании каждой частицы
        override protected void RandomParticle (int selector)
        {
            switch (selector)
            {
                case 1: case 2:
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds equal pScale.X, so every particle is square.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    // The slowdown is a quarter of the spin in the opposite direction, so a spin
                    // of 2 gets -0.5.
                    pRotationAcceleration = -pRotationSpeed*0.25f;
                    break;
            }
        }

        // Вызывается после создания всех частиц
        public override void AfterCreate ()
        {
        }
    }
}
