/*
 * Sets up a short smoke puff: a row of particles spread across the emitter's width that drift in
 * random directions while slowing. InitConstants writes the ranges for the selected layer from the
 * shared position, scale and TempColor fields. RandomParticle then draws each particle from those
 * ranges, so both must be called with matching selectors, in that order. Case 2 changes only
 * lifetime, texture and alpha, and reuses every other range as it was left.
 */
using System;
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Type - NON persistent
    /// Behavior:
    /// - Small smoke cloud
    /// </summary>
    class TreshinaSteam : BaseEf
    {
               /// <summary>
               /// Only sets diferents; all ranges come from InitConstants.
               /// </summary>
               public TreshinaSteam()
        {
            diferents = 2;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                    
                // Twelve particles spread over a horizontal band one scale.X wide, centred on
                // position, with the vertical position fixed. For example, scale.X = 40 puts spawn
                // X between position.X - 20 and position.X + 20.
                case 1:
                    {
                        type = ParticleType.FastFadeNoScale;
                        start = 0f;
                        
                        maxLifeTime = 1.25f;
                        minLifeTime = 1f;

                        maxParticles = 12;
                        minParticles = 12;

                        numberOfParticles = (Helper.Rand(minParticles, maxParticles));


                        maxPosition = minPosition = position;
                        maxPosition.X = position.X + (scale.X/2);
                        minPosition.X = position.X - (scale.X/2);

                        maxScale = scale * 1f;
                        minScale = scale * 1f;

                        maxRotation = 0;
                        minRotation = 360;

                        maxRotationSpeed = -1.5f;
                        minRotationSpeed = +1.5f;

                        // The rotation acceleration bounds are twice the inherited
                        // rotationAcceleration, in either direction.
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;

                        // With square = 1, RandomParticle copies the drawn X scale into Y.
                        square = 1;

                        maxSpeed.X = 30;
                        maxSpeed.Y = 15 ;

                        minSpeed.X = -30;
                        minSpeed.Y = -15 ;

                        

                        color = TempColor * 1f;
                        rectTexture = EffectManager.whiteSmokeFill;
                        minAlpha = 0.5f;
                        maxAlpha = 0.5f;

                    } break;
                    

                // Assigns no type, position, scale, speed or color, so those keep whatever the
                // last InitConstants call left in them.
                case 2:
                    {
                        maxLifeTime = 1.2f;
                        minLifeTime = 1.1f; 
                        rectTexture = EffectManager.whiteSmoke;
                        minAlpha = 0.5f;
                        maxAlpha = 0.5f;
                    }
                    break;

            }

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        /// <summary>
        /// Selectors 1 to 3 share one branch; any other selector matches no case and leaves the
        /// particle fields as they were.
        /// </summary>
        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                    {

                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Acceleration opposes velocity at a fifth of the velocity per unit of
                        // lifetime. v.X = 30 with life 1.25 gives -4.8, which, held for the whole
                        // lifetime, would remove a fifth of the starting speed.
                        pAcceleration = -pVelocity/pLifeTime/5;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1) pScale.Y = pScale.X;

                        pParticles = Helper.Rand(minParticles, maxParticles);

                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    } break;
            }
        }



    }
}
