/*
 * Sets up a three-layer reflection flash made of single LaserStart sprites at position, each
 * turned to the negated effect rotation. Layers 1 and 2 draw DistortionShield2 spinning in
 * opposite directions at 20, with the second layer shorter-lived and smaller. Layer 3 draws a
 * DistortionMatrix sprite that barely turns but has the highest alpha range. InitConstants fills a
 * layer's ranges, and RandomParticle samples one particle from them with an acceleration of minus
 * twice its velocity over its lifetime.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ParticleSystem.ParticleSys;
using GameTest;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class ShieldDistortReflect : BaseEf
    {
        public ShieldDistortReflect()
        {
            // Set to 3, matching the three selector cases in InitConstants.
            diferents = 3;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Disable;
        }
        public override void InitConstants(int selector)
        {
            /*
                 * start times // dies times
                 */
            switch (selector)
            {
                case 1:
                    type = ParticleType.LaserStart;

                    minPosition =
                    maxPosition = position;
                    // Layer 1 lives 0.4 and spins at -20; its pulse scale runs from scale/1.05 to
                    // scale, e.g. from about 95.2 to 100 for a scale of 100.
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    // The start-time range is set twice, and the later assignment leaves both
                    // bounds at 0.
                    minStartTime = 0.9f;
                    maxStartTime = 0f;
                    maxParticles = 0f;
                    minParticles = 0f;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    // Both bounds are the negated rotation, so every particle is drawn at
                    // -rotation, e.g. rotation 30 gives -30.
                    maxRotation = -rotation;
                    minRotation = -rotation;
                    maxRotationSpeed =
                    minRotationSpeed = -20f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale;
                    pMinScale = scale / 1.05f;
                    maxAlpha = 0.3f;
                    minAlpha = 0.2f;
                    rectTexture = EffectManager.DistortionShield2;
                    break;
                case 2:
                    type = ParticleType.LaserStart;

                    minPosition =
                    maxPosition = position;
                    // Layer 2 lives only 0.25, spins the other way at 20, and pulses at a fixed
                    // 0.8 of scale.
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    minStartTime = 0.9f;
                    maxStartTime = 0f;
                    maxParticles = 0f;
                    minParticles = 0f;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = -rotation;
                    minRotation = -rotation;
                    maxRotationSpeed =
                    minRotationSpeed = 20f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 0.8f;
                    pMinScale = scale * 0.8f;
                    maxAlpha = 0.3f;
                    minAlpha = 0.3f;
                    rectTexture = EffectManager.DistortionShield2;
                    break;
                case 3:
                    type = ParticleType.LaserStart;

                    minPosition =
                    maxPosition = position;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    minStartTime = 0.9f;
                    maxStartTime = 0f;
                    maxParticles = 0f;
                    minParticles = 0f;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = -rotation;
                    minRotation = -rotation;
                    // Layer 3 turns at only 0.5, with a fixed pulse scale of scale/1.8 (about 55.6
                    // for 100) and alpha from 0.7 to 0.9.
                    maxRotationSpeed =
                    minRotationSpeed = 0.5f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale / 1.8f;
                    pMinScale = scale / 1.8f;
                    maxAlpha = 0.9f;
                    minAlpha = 0.7f;

                    rectTexture = EffectManager.DistortionMatrix;
                    break;
            }
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        // This class sets no speed range, so the velocity comes from whatever
                        // values minSpeed and maxSpeed already hold.
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // E.g. a velocity of 10 over a 0.4 lifetime gives -50, twice the rate of
                        // 25 that would cancel the velocity over that lifetime.
                        pAcceleration = -2 * pVelocity / pLifeTime; // ускорение
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        // square is set to 1 in the constructor and never changed in this class,
                        // so the Y scale always copies X.
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    }
            }
        }

    }
}
