/*
 * Builds a brief burst made of spinning jolt sprites scattered around a hit point, plus
 * overlapping flash sprites on that point. Every layer has a fixed lifetime under half a second.
 * InitConstants fills the ranges for one layer from position, scale, rotation and TempColor, then
 * turns the speed and position bounds into the emitter's facing. RandomParticle draws a particle
 * from those ranges. AfterCreate resets dieTimer, and UpdateAddon calls FadeIn(250, true) once
 * more than 250 ms have passed since then.
 */
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ParticleSystem.ParticleSys
{
    public class ShieldAbsorbEmpHit : BaseEf
    {
        /*
         * Behavior:
         * - Spawn Lightning Bolt
         * - Spawn Shield flash
         */
       
        public ShieldAbsorbEmpHit()
        {
            // square = 1 is set once here and makes RandomParticle copy each drawn X scale into Y
            // for every layer. The particles use Effects1Texture, and the effect carries kinetic
            // damage.
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Kinetic;
        }


        /// <summary>
        /// Milliseconds since AfterCreate. UpdateAddon parks it at a large negative value once
        /// FadeIn has been called.
        /// </summary>
        private float dieTimer;

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // Three jolt sprites lasting 0.05 s and spinning at -25, spawned anywhere in a box
                // around position. The box's half-size on each axis is scale/6 + 5 before Helper's
                // resolution adjustment, so scale.X = 60 gives a half-width of 15.
                case 1:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.05f;
                        minLifeTime = 0.05f;


                        maxParticles = 3;
                        minParticles = 3;

                        numberOfParticles = (Helper.Rand(minParticles, maxParticles));

                        maxPosition.X = position.X + Helper.ResolutionFixPosX(scale.X / 6 + 5);
                        maxPosition.Y = position.Y + Helper.ResolutionFixPosY(scale.Y / 6 + 5);

                        minPosition.X = position.X - Helper.ResolutionFixPosX(scale.X / 6 + 5);
                        minPosition.Y = position.Y - Helper.ResolutionFixPosY(scale.Y / 6 + 5f);

                        // The box corners are turned by the emitter's rotation about position, so
                        // the box follows the emitter's facing.
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);



                        minStartTime = 0f;
                        maxStartTime = 0.5f;

                        maxScale.X = scale.X;
                        minScale.X = scale.X;

                        maxScale.Y = scale.X;
                        minScale.Y = scale.X ;


                        pMaxScale = scale * 3.25f;
                        pMinScale = scale * 1f;


                        maxRotation = 0;
                        minRotation = 350;

                        maxRotationSpeed = -25f;
                        minRotationSpeed = -25f;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        rectTexture = EffectManager.manyJolt;
                        maxAlpha = 0.9f;
                        minAlpha = 0.9f;

                        minSpeed = maxSpeed = Vector2.Zero ;
                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);
                        color = Color.White ;
                    } break;
                // Two Shield sprites at position lasting 0.055 s, with alpha from 0.1 to 0.9 and
                // no spin.
                case 2:
                    {
                        // Only case 2 takes its tint from TempColor; cases 3 and 4 assign no color
                        // and keep whichever one was set last.
                        color = TempColor;

                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.055f;
                        minLifeTime = 0.055f;


                        maxParticles = 2;
                        minParticles = 2;

                        numberOfParticles = (Helper.Rand(minParticles, maxParticles));

                        // Both bounds equal position, and rotating them about position changes
                        // nothing, so every flash spawns exactly at the hit point.
                        minPosition = maxPosition = position;

                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);



                        minStartTime = 0f;
                        maxStartTime = minLifeTime;

                        maxScale.X = scale.X;
                        minScale.X = scale.X;

                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;

                        pMaxScale = scale * 4.45f;
                        pMinScale = scale * 4.45f;

                        maxRotation = 0f;
                        minRotation = 0f;

                        maxRotationSpeed = 0f;
                        minRotationSpeed = 0f;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        rectTexture = EffectManager.Shield;
                        maxAlpha = 0.9f;
                        minAlpha = 0.1f;

                        minSpeed = maxSpeed = Vector2.Zero;
                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);
                    }
                    break;
                // One Shield flash lasting 0.455 s at alpha 0.9; it outlives the sprites of the
                // other layers.
                case 3:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.455f;
                        minLifeTime = 0.455f;


                        maxParticles = 1;
                        minParticles = 1;

                        numberOfParticles = (Helper.Rand(minParticles, maxParticles));

                        minPosition = maxPosition = position;

                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);



                        minStartTime = 0f;
                        maxStartTime = minLifeTime;

                        maxScale.X = scale.X;
                        minScale.X = scale.X;

                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;

                        pMaxScale = scale *3.65f;
                        pMinScale = scale *3.65f;

                        maxRotation = 0;
                        minRotation = 0;

                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        rectTexture = EffectManager.Shield;
                        maxAlpha = 0.9f;
                        minAlpha = 0.9f;

                        minSpeed = maxSpeed = Vector2.Zero;
                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);
                    }
                    break;
                // Three Shield2 sprites lasting 0.155 s, spinning at 50, with alpha from 0.1 to
                // 0.999.
                case 4:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.155f;
                        minLifeTime = 0.155f;


                        maxParticles = 3;
                        minParticles = 3;

                        numberOfParticles = (Helper.Rand(minParticles, maxParticles));

                        minPosition = maxPosition = position;

                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);



                        minStartTime = 0f;
                        maxStartTime = minLifeTime;

                        maxScale.X = scale.X;
                        minScale.X = scale.X;

                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;

                        pMaxScale = scale * 4.65f;
                        pMinScale = scale *4.65f;

                        maxRotation = 0;
                        minRotation = 360;

                        maxRotationSpeed = 50f;
                        minRotationSpeed = 50f;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        rectTexture = EffectManager.Shield2;
                        maxAlpha = 0.999f;
                        minAlpha = 0.1f;

                        minSpeed = maxSpeed = Vector2.Zero;
                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);
                    }
                    break;

            }

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            // The speed bounds are turned into the emitter's facing, then multiplied by scale and
            // divided by the resolution-adjusted 500, so a larger effect gets proportionally
            // faster particles.
            maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);

            maxSpeed = maxSpeed * scale  / Helper.TrueResolutionFix(500f);
            minSpeed = minSpeed * scale  / Helper.TrueResolutionFix(500f);

            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);
        }

        /// <summary>
        /// All four selectors share one branch; any other selector matches no case and leaves the
        /// particle fields unchanged.
        /// </summary>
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

                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Acceleration is twice the velocity per lifetime, opposite in sign. v =
                        // 10 with life 0.05 gives -400, which, held for the whole lifetime, would
                        // turn the velocity to -10.
                        pAcceleration = -2 * pVelocity / pLifeTime;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                        if (square == 1) pScale.Y = pScale.X;

                        pParticles = Helper.Rand(minParticles, maxParticles);

                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);}
                    break;
            }
        }

        /// <summary>
        /// Sets dieTimer back to 0, so the 250 ms countdown in UpdateAddon starts from this call.
        /// </summary>
        public override void AfterCreate()
        {
            dieTimer = 0;
        }


        /// <summary>
        /// Once the timer passes 250, it calls FadeIn(250, true) and sets the timer to -999999 so
        /// the call does not repeat. Another 1,000,249 ms of updates would be needed to pass 250
        /// again.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            dieTimer += miliseconds;
            if (dieTimer > 250)
            {
                FadeIn(250.0f, true);

                dieTimer = -999999;
            }
        }
    }
}
