/*
 * Sets up a two-layer distortion effect in which both layers are spinning DistortionShield2
 * sprites. InitConstants fills the spawn ranges for a given selector, and RandomParticle draws
 * each particle's values from those ranges. Layer 1 spins at 50 and layer 2 at -50, so the two
 * overlays turn in opposite directions. After either layer is set up, a nonzero rotation also
 * multiplies both lifetimes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.ParticleSys;
namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class EmpBulletDistort : ParticleSystem.ParticleSys.BaseEf
    {
        public EmpBulletDistort()
        {
            // Set to 2, the same as the number of selector cases InitConstants handles.
            diferents = 2;
        }
        public override void InitConstants(int selector)
        {
            /*
                 * start times // dies times
                 */
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;
                    maxLifeTime = 1.2f;
                    minLifeTime = 1.2f;
                    maxParticles = 2f;
                    minParticles = 2f;
                    // Both bounds are 2, so the count is drawn from the range 2 to 2 and then cast
                    // to int.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    maxPosition = new Vector2(position.X, position.Y);
                    minPosition = maxPosition;

                    // поворачивали из локальных координат, в глобальные. как будто бы -.-

                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = Helper.RotateVector(position, minPosition, rotation);
                    minStartTime = 0.3f;
                    maxStartTime = 0f;
                    // Every one of these scale bounds is built from scale.X, so both axes match
                    // even when scale.Y differs; e.g. scale.X 0.5 gives 9.5 on both axes.
                    maxScale.X = scale.X * 19;
                    minScale.X = scale.X * 19;
                    maxScale.Y = scale.X * 19;
                    minScale.Y = scale.X * 19;
                    pMaxScale.Y = scale.X*7.5f;
                    pMaxScale.X = scale.X* 7.5f;
                    pMinScale.Y = scale.X* 7.5f;
                    pMinScale.X = scale.Y* 7.5f;
                    maxRotation = 360f;
                    minRotation = 0f;
                    maxRotationSpeed =
                        minRotationSpeed = 50;
                    maxRotationAcceleration =
                        minRotationAcceleration = 0;
                    rectTexture = EffectManager.DistortionShield2;
                    color = Color.White * 1f;
                    maxAlpha = 0f;
                    minAlpha = 0f;

                    // Case 1 assigns no speed range, so these calls convert whatever values the
                    // speed fields already hold.
                    maxSpeed = Helper.ResolutionFix(maxSpeed);
                    minSpeed = Helper.ResolutionFix(minSpeed);
                    break;
                case 2:
                    type = ParticleType.Flame;
                    color = Color.White * 1f;
                    maxLifeTime = 0.8f;
                    minLifeTime = 0.8f;
                    // Fields that case 2 leaves alone, such as positions, alphas and start times,
                    // keep the values they already hold; e.g. scale (0.5, 0.5) gives a scale range
                    // of (6, 6).
                    maxScale = minScale = scale * 12;
                    minRotationSpeed = maxRotationSpeed = -50f;
                    rectTexture = EffectManager.DistortionShield2;
                    break;
            }
            // A nonzero rotation multiplies both lifetimes, e.g. rotation 0.5 turns case 1's 1.2
            // into 0.6; at 0 the lifetimes stay as set.
            if (rotation != 0f)
            {
                maxLifeTime *= rotation;
                minLifeTime *= rotation;
            }
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    {
                        // Both selectors draw every per-particle value from the ranges
                        // InitConstants left behind; this method assigns no acceleration.
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        // Both bounds are pScale.X, so the Y scale is drawn from a range that
                        // holds only the X value.
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        
                        break;
                    }
            }
        }
    }
}
