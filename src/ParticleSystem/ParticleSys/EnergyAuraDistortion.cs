/*
 * Builds an energy aura from a pulsing glow (selector 1) and bursts of small atom sparkles
 * (selectors 5 and 6). InitConstants sets the ranges for a selector and RandomParticle draws each
 * particle from them, with every moving particle decelerating toward rest by the end of its life.
 * UpdateAddon adds the elapsed time to bm and calls Respawn(6) each time bm passes 100. The
 * negative start that selector 1 gives bm delays the first call.
 */
using Microsoft.Xna.Framework;

namespace ParticleSystem.ParticleSys
{
    public class EnergyAuraDistortion : BaseEf
    {
        private int counter = 0;
        /// <summary>
        /// Base grey for selector 6 sparkles; InitConstants scales it to 40–80% brightness.
        /// </summary>
        private Color colorSparkles = new Color(122, 122, 122);
        public EnergyAuraDistortion()
        {
            diferents = 1;
            square = 1;
            // square = 1 makes RandomParticle copy the X scale into Y, so every particle is drawn
            // square.
            texture = EffectManager.Effects1Texture;

            damageType = GameTest.Game1.DamageType.Disable;
        }

        public override void AfterCreate()
        {
        }

        public override void InitConstants(int selector)
        {
            // Zeroing speed and acceleration first means selector 1, which sets neither, produces
            // particles that do not move.
            minAcceleration = maxAcceleration = minSpeed = maxSpeed = Vector2.Zero;
            switch (selector)
            {
                case 1:
                    // bm starts at -900, so UpdateAddon waits about 1000 time units (900 to climb
                    // to zero plus 100 more) before its first Respawn(6).
                    bm = -900f;
                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.9f;
                    minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxParticles = 0;
                    minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0;
                    maxStartTime = 0;
                    // The glow varies between the effect scale and 1.2 times it, with rotation
                    // acceleration between rotationAcceleration and twice that.
                    maxScale = scale * 1.2f;
                    minScale = scale;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 3f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 0f;
                    pMinScale = scale * 0f;
                    maxAlpha = 0f;
                    minAlpha = 0f;
                    color = new Color(125, 125, 255);
                    rectTexture = EffectManager.plusSmothed;
                    break;
                case 5:
                    type = ParticleType.Fire;
                    minPosition = maxPosition = position;
                    maxLifeTime = 1.7f;
                    minLifeTime = 1.7f;
                    maxParticles = 30;
                    minParticles = 30;
                    // Fifteen sparkles spread in a ±90 speed box before the resolution and scale
                    // adjustments below.
                    numberOfParticles = 15;
                    minStartTime = 0;
                    maxStartTime = 0;
                    maxScale = scale * 0.475f;
                    minScale = scale * 0.35f;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 90;
                    maxSpeed.Y = 90;
                    minSpeed.X = -90;
                    minSpeed.Y = -90;
                    rectTexture = EffectManager.atomSparkle;
                    break;
                case 6:
                    type = ParticleType.Fire;
                    minPosition = maxPosition = position;
                    maxLifeTime = 1.7f;
                    minLifeTime = 1.7f;
                    maxParticles = 30;
                    minParticles = 30;
                    // A single larger sparkle, with X speed limited to 0 to 90 while Y still spans
                    // ±90.
                    numberOfParticles = 1;
                    minStartTime = 0;
                    maxStartTime = 0;
                    maxScale = scale * 0.4f;
                    minScale = scale * 0.235f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = minRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 90;
                    maxSpeed.Y = 90;
                    minSpeed.X = 0;
                    minSpeed.Y = -90;
                    rectTexture = EffectManager.atomBig;
                    // The tint is drawn once per InitConstants call, so all particles built from
                    // it share one brightness.
                    color = colorSparkles * GameTest.Utlities.Helper.Rand(0.4f, 0.8f);
                    break;
            }
            // Speeds are first adjusted for resolution, then multiplied by scale over
            // TrueResolutionFix(50); a scale equal to that value keeps them and half of it halves
            // them.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);

            maxSpeed *= scale/GameTest.Utlities.Helper.TrueResolutionFix(50f);
            minSpeed *= scale / GameTest.Utlities.Helper.TrueResolutionFix(50f);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration equals minus velocity over life, so each particle's velocity
                    // would reach zero at the end of its life; speed 90 with life 1.7 gives about
                    // -52.9.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 5:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    // Selector 5 turns each sparkle to face its direction of travel, converting
                    // the Atan2 angle from radians to degrees.
                    pRotation = (float)GameTest.Utlities.Helper.RadiansToDegree(System.Math.Atan2(pVelocity.Y, pVelocity.X));
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Each selector 5 sparkle gets its own faint white, at 10–20% of full
                    // brightness.
                    color = Color.White * GameTest.Utlities.Helper.Rand(0.1f, 0.2f);
                    break;
                case 6:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // While bm is negative, counter is held at 5, so counting restarts from there after
            // the initial delay.
            if (bm < 0) counter = 5;
            bm += miliseconds;
            // Each time bm passes 100 it restarts from 0 and Respawn(6) is called.
            if (bm > 100)
            {
                counter ++;
                bm = 0;
                Respawn(6);
                // counter runs 6, 7, 8, 9 after the delay and wraps to 0 on reaching 9.
                if (counter == 9)
                {
                    counter = 0;
                }
            }
        }
    }
}
