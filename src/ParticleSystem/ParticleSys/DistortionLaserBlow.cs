/*
 * Builds a three-layer burst. Layers 1 and 2 spread 13 streak sprites across the width of scale.X
 * around position and fire them in opposite directions along Y, and layer 3 is a single
 * DistortShield sprite at position. InitConstants sets a layer's ranges, then runs the speed
 * ranges through Helper.ResolutionFix, Helper.RotateVector and a scale factor, and runs the
 * position range through Helper.RotateVector with position. RandomParticle samples particles from
 * those ranges, and CalculateBoundRect gives a collision rectangle that grows with alliveSeconds
 * and becomes empty after 0.7.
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
    public class DistortionLaserBlow : BaseEf
    {
        public DistortionLaserBlow()
        {
            diferents = 2;
            // With square at 1, a particle's Y scale copies its X scale; case 1 sets it to 0, so
            // the streaks get independent heights.
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Kinetic;
        }
        public override void InitConstants(int selector)
        {
            /*
                 * start times // dies times
                 */
            switch (selector)
            {
                case 1:
                    maxPosition = minPosition = position;
                    // Spawn X spans the full scale width plus a margin on each side; e.g.
                    // position.X 100 and scale.X 40 give 80 - m to 120 + m, where m is
                    // ResolutionFixPosX(5). Y stays at position.Y before the rotation step.
                    maxPosition.X = position.X+scale.X/2 + Helper.ResolutionFixPosX(5);
                    minPosition.X = position.X- scale.X/2 - Helper.ResolutionFixPosX(5);
                    type = ParticleType.Flame;

                    start = 0f;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.3f;
                    maxParticles = 13;
                    minParticles = 13;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    // The Y bounds are scale*3 and scale*5, and X is cut to a fifth of each; e.g.
                    // scale (40, 40) gives maxScale (24, 120) and minScale (40, 200).
                    maxScale = scale * 3;
                    minScale = scale * 5f;
                    maxScale.X /= 5;
                    minScale.X /= 5;
                    maxRotation = 0;
                    minRotation = 0f;
                    maxRotationSpeed =
                    minRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    square = 0;
                    maxSpeed.X = 0;
                    // Case 1 uses negative Y speeds and case 2 positive ones of the same size, so
                    // the two layers leave position in opposite directions along Y.
                    maxSpeed.Y = -2500;
                    minSpeed.X = 0;
                    minSpeed.Y = -4500;
                    rectTexture = EffectManager.Splash2;
                    color = Color.White * 1f;
                    fliper = SpriteEffects.None;
                    break;
                // Case 2 sets only positions and speeds; lifetimes, scales, count, texture and
                // square keep whatever values they already hold, such as case 1's if it ran first.
                case 2:
                    maxPosition = minPosition = position;
                    maxPosition.X = position.X+scale.X/2 + Helper.ResolutionFixPosX(5);
                    minPosition.X = position.X- scale.X/2 - Helper.ResolutionFixPosX(5);
                    maxSpeed.X = 0;
                    maxSpeed.Y = 2500;
                    minSpeed.X = 0;
                    minSpeed.Y = 4500;
                    break;
                case 3:
                    maxPosition = position;
                    minPosition = position;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.4f;
                    // Case 3 leaves the speed ranges as they are, so the conversion after the
                    // switch is applied to whatever they currently hold.
                    numberOfParticles = 1;
                    maxScale = scale * 8f;
                    minScale = scale * 8f;
                    color = color * 0.8f;
                    rectTexture = EffectManager.DistortShield;
                    break;
            }
            // Speeds pass through ResolutionFix, then RotateVector with Vector2.Zero and rotation,
            // then get multiplied component-wise by scale and divided by TrueResolutionFix(500);
            // e.g. with scale (50, 50) and a divisor of 500, a -4500 bound becomes -450.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
            maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
            maxSpeed = maxSpeed*scale / Helper.TrueResolutionFix(500); // довольно странный способ умножать вектор на значение частицы
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);

            // Positions use position as the RotateVector origin, while speeds above use
            // Vector2.Zero.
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
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Acceleration points the same way as the velocity and scales with it,
                        // e.g. velocity -400 over a 0.4 lifetime gives -1000.
                        pAcceleration = pVelocity / pLifeTime; // ускорение
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        
                        break;
                    }
                case 3:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = pVelocity / pLifeTime; // ускорение
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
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
        public override Rectangle CalculateBoundRect
        {
            get
            {
                // Once alliveSeconds passes 0.7 the effect returns no collision area; before that
                // the rectangle is centred on position with a half-size of
                // scale*1.5*alliveSeconds.
                if (alliveSeconds > 0.7)
                    return Rectangle.Empty;
                else
                {
                    // E.g. position (100, 100), scale (40, 40) and alliveSeconds 0.2 give X = 100
                    // - 12 = 88 and Width = 24, so the rectangle spans 88 to 112; at 0 it has zero
                    // size.
                    collisonRect.X = (int)(position.X - scale.X * (alliveSeconds * 1.5));
                    collisonRect.Y = (int)(position.Y - scale.Y * (alliveSeconds * 1.5));
                    collisonRect.Width = (int)(scale.X * (3 * alliveSeconds));
                    collisonRect.Height = (int)(scale.Y * (3 * alliveSeconds));

                    return collisonRect;
                }
            }
        }
        public override void AfterCreate()
        {
        }
    }
}
