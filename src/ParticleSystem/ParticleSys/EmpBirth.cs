/*
 * Builds an EMP burst from five selector cases. InitConstants sets spawn, speed, scale, rotation
 * and texture ranges for the chosen selector, then applies shared speed and position steps after
 * the switch. RandomParticle turns those ranges into one particle's values. Selector 4 also spawns
 * a companion smoke effect through effectManager and keeps it in SecondEf. AfterCreate sets bp and
 * Destroy and Die clear it, and IsActive reports bp.
 */
using System;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace ParticleSystem.ParticleSys
{
    public class EmpBirth : BaseEf 
    {
        /// <summary>
        /// The setter discards its value, so activity follows bp alone.
        /// </summary>
        public override bool IsActive { get { return bp; } set { } }


        public EmpBirth()
            : base()
        {
            diferents = 1;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Kinetic;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.25f;

                    // Count grows with detail settings, e.g. detalisation 3 and settingsFlame 2
                    // give 12 particles; both bounds match.
                    maxParticles = detalisation * 2 * effectManager.settingsFlame;
                    minParticles = detalisation * 2 * effectManager.settingsFlame;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;

                    minPosition = maxPosition = position;

                    maxScale = scale * 2f;
                    minScale = scale * 1.0f;

                    maxRotation = (1f + rotation) * 360;
                    minRotation = (1f - rotation - 180) * 360;
                    maxRotationSpeed = 25;
                    minRotationSpeed = -25;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;

                    // The ±900 range is later resolution-scaled and multiplied by scale over a
                    // resolution-scaled 500, so a smaller effect throws its particles more slowly.
                    maxSpeed.X = 900;
                    maxSpeed.Y = 900;
                    minSpeed.X = -900;
                    minSpeed.Y = -900;

                    rectTexture = EffectManager.manyJolt;
                    break;

                case 2:
                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;

                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;

                    minPosition = maxPosition = position;

                    maxScale = scale * 3f;
                    minScale = scale * 2f;

                    maxRotation = (1f + rotation) * 360;
                    minRotation = (1f - rotation - 180) * 360;
                    maxRotationSpeed = 25;
                    minRotationSpeed = 25;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    // Changes only the alpha byte; red, green and blue stay as color already held
                    // them.
                    color.A = 50;
                    rectTexture = EffectManager.BlueCircle;
                    break;

                case 3:
                    // Selector 3 sets only position, lifetime, count, scale, color and texture;
                    // type, speed and rotation ranges keep whatever the previous InitConstants
                    // call left.
                    maxPosition = minPosition = position;

                    maxLifeTime = 0.5f;
                    minLifeTime = 0.4f;

                    numberOfParticles = 1;

                    maxScale = scale * 8f;
                    minScale = scale * 8f;

                    color = color * 0.8f;

                    rectTexture = EffectManager.fireTexture3;
                    break;
                case 4:
                    maxPosition = minPosition = position;

                    numberOfParticles = 1;

                    minScale = maxScale = scale * 6f;

                    // Saves the manager's last-created effect, because the smoke becomes the
                    // last-created one, as the GetLastCreated call below relies on.
                    TempEff = effectManager.GetLastCreated();


                    // The smoke sits at this position at 1.5 times this scale and receives half of
                    // maxLifeTime, which selector 4 does not set and so comes from earlier state.
                    effectManager.CreateEffect(EffectManager.Effects.Smoke,
                           position, scale * 1.5f, 0, speed, color,
                           acceleration, rotationSpeed, rotationAcceleration,
                           animationSpeed, detalisation, visibility, GameTest.Game1.Ownership.None, 0f,
                           false, maxLifeTime / 2f, 0);
                    // Must be read right after CreateEffect, before the restore below puts the
                    // saved effect back.
                    SecondEf = effectManager.GetLastCreated();

                    // Restoring the saved effect keeps the companion smoke from showing up as the
                    // manager's last-created effect to whoever created this one.
                    effectManager.SetLastEffect = TempEff;

                    rectTexture = EffectManager.fireTexture1;
                    break;
                case 5:
                    // Box of ±scale/7 around position, e.g. scale.X 70 gives ±10 before resolution
                    // scaling; it is rotated with the effect after the switch.
                    maxPosition.X = position.X + Helper.ResolutionFixPosX(scale.X / 7);
                    maxPosition.Y = position.Y + Helper.ResolutionFixPosY(scale.Y / 7);
                    minPosition.X = position.X - Helper.ResolutionFixPosX(scale.X / 7);
                    minPosition.Y = position.Y - Helper.ResolutionFixPosY(scale.Y / 7);

                    maxLifeTime = 3;
                    minLifeTime = 3;

                    maxParticles = detalisation * 2 * effectManager.settingsSparkles;
                    minParticles = detalisation * 1 * effectManager.settingsSparkles;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    maxScale = scale / 1.2f;
                    minScale = scale / 2f;
                    color = Color.White;
                    rectTexture = EffectManager.sparkle;
                    maxSpeed.X = 1500;
                    maxSpeed.Y = 1500;
                    minRotationSpeed = 0f;
                    maxRotationSpeed = 0f;
                    minSpeed.X = -1500;
                    minSpeed.Y = -1500;
                    type = ParticleType.FadeNoScale;
                    break;
            }
            // When firstTime is set, this call emits nothing whatever the selector and clears the
            // flag, so only that one call is muted.
            if (firstTime)
            { numberOfParticles = 0; firstTime = false; }

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            // Vector2 multiplication is per axis, so an axis of scale equal to the
            // resolution-scaled 500 keeps its speed range and half that halves it.
            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);

            // Rotates the spawn corners about position by rotation, tilting the selector 5 box;
            // for the single-point selectors both corners stay at position.
            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 4:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // -2v/T turns velocity v into -v over the lifetime. With v = 900 and T = 0.3
                    // this gives -6000. Under constant acceleration the particle stops at 0.15 and
                    // is back at its start at 0.3.
                    pAcceleration = (-2 * pVelocity) / pLifeTime;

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

                case 3:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // v/T instead doubles the velocity by the end of the lifetime.
                    pAcceleration = (pVelocity) / pLifeTime;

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


                case 5:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Vertical speed is a draw between maxSpeed.X and half of it, minus the
                    // horizontal magnitude. With maxSpeed.X 1500 and vx -600 that gives 150 to
                    // 900, so sideways-heavy sparks fly flatter.
                    pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X * 0.5f) - Math.Abs(pVelocity.X);
                    // A draw over 0 to 2 exceeds 0.999 about half the time, flipping the vertical
                    // direction.
                    if (Helper.Rand(0.0f, 2f) > 0.999f) pVelocity.Y *= -1;

                    // Decelerating by v/5.25 over the 3 s life leaves about 43% of the launch
                    // speed at the end.
                    pAcceleration = -pVelocity / 5.25f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Height is a fifteenth of the width, giving a thin streak.
                    pScale.Y = (pScale.X / 15f);


                    pParticles = Helper.Rand(minParticles, maxParticles);
                    // Aligns the streak with its velocity; atan yields -90 to 90 degrees, which
                    // matches a symmetric streak in either direction.
                    pRotation = (float)Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the random draw above; with rotation speeds of 0 from selector 5
                    // this comes out 0 as well.
                    pRotationAcceleration = -pRotationSpeed;

                    break;
            }
        }
        public override void AfterCreate()
        {
            bp = true;
        }
        public override void Destroy()
        {
            base.Destroy();
            // bp is cleared after base.Destroy, so IsActive still reads true during that call.
            bp = false;
        }
        public override void Die()
        {
            base.Die();
            bp = false;
        }
    }
}
