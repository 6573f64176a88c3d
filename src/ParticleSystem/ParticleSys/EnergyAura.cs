/*
 * Builds a glowing aura from six particle layers plus two companion effects that it creates and
 * then drives. Layers 1 to 4 are single pulsing sprites at position with zero speed ranges, and
 * layers 5 and 6 are sparkles with outward speed ranges that UpdateAddon respawns on a timer.
 * AfterCreate creates EnergyAuraDistortion and EnergyTransporter through the shared effect manager
 * and keeps them in SecondEf and ThirdEf. Several later methods use those references, so
 * AfterCreate has to run before them. Position changes, hits, parameters and death are all
 * forwarded to the companions, which die on scaled-down timings.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace ParticleSystem.ParticleSys
{
    public class EnergyAura:BaseEf
    {
        /// <summary>
        /// This is the base sparkle tint, scaled by a random factor at setup and again for each
        /// layer 6 particle.
        /// </summary>
        Color colorSparkles = new Color(82, 176, 255);
        public EnergyAura()
        {
            diferents = 1;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Disable;
        }
        public override void AfterCreate()
        {
            SetLayerDepth(1);
            // Saves the manager's current last-created effect so it can be restored after the two
            // companions below replace it.
            TempEff = Game1.effectManager.GetLastCreated();

            Game1.effectManager.CreateEffect(EffectManager.Effects.EnergyAuraDistortion, position, scale.X, Color.White);
            SecondEf = Game1.effectManager.GetLastCreated();

            Game1.effectManager.CreateEffect(EffectManager.Effects.EnergyTransporter, position, scale.X, Color.White);
            ThirdEf = Game1.effectManager.GetLastCreated();
            // The transporter's power grows with the aura's X scale, e.g. scale.X 10 gives 32.
            ThirdEf.SetPower(scale.X * 3.2f);
            ThirdEf.SetLayerDepth(1);
            // Restores the saved reference, so the manager's last effect is once more what it was
            // before the companions were created.
            Game1.effectManager.SetLastEffect = TempEff;
            // Because 200 is already above UpdateAddon's threshold of 100, the first update
            // respawns the sparkles at once.
            bm = 200f;

        }
        /// <summary>
        /// Before the switch, speed and acceleration ranges are zeroed for every case, so only
        /// cases 5 and 6 end up with nonzero speeds.
        /// </summary>
        public override void InitConstants(int selector)
        {
            /*
                 * start times // dies times
                 */

            minAcceleration =
            maxAcceleration =
            minSpeed =
            maxSpeed =
            Vector2.Zero;
            switch (selector)
            {
                case 1:
                    // If this runs after AfterCreate, the timer restarts at -900, and the first
                    // sparkle respawn waits until more than 1000 miliseconds have been added; if
                    // AfterCreate runs later, its 200 replaces this value.
                    bm = -900;
                    type = ParticleType.FaderThenPulsar;
                    minPosition =
                    maxPosition =
                    position;
                    maxLifeTime = 0.9f;
                    minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    // The start-time range is reassigned several times, and the last assignment
                    // leaves both bounds at 0.
                    minStartTime =
                    maxStartTime = 0;
                    maxParticles = 0f;
                    minParticles = 0f;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = 
                    maxRotationSpeed = 0f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 7;
                    pMinScale = scale * 7;
                    maxAlpha = 0.4f;
                    minAlpha = 0.2f;
                    color = new Color(0, 50, 255);
                    rectTexture = EffectManager.bigSparkle;
                    break;
                case 2:
                    type = ParticleType.FaderThenPulsar;
                    minPosition =
                    maxPosition = position;
                    maxLifeTime = 0.9f;
                    minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = 0f;
                    minParticles = 0f;
                    // This chained assignment also sets numberOfParticles to 0 for case 2, unlike
                    // the 1 used by cases 1, 3 and 4.
                    numberOfParticles =
                    minStartTime =
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    // RandomParticle sets pRotation to 0 for cases 1 to 4, so this 0 to 360 range
                    // is not sampled.
                    maxRotation = 360f;
                    minRotation = 0f;
                    minRotationSpeed = 
                    maxRotationSpeed = -0.33f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 10;
                    pMinScale = scale * 9;
                    maxAlpha = 0.8f;
                    minAlpha = 0.7f;
                    color = Color.Red;
                    rectTexture = EffectManager.ExplosionBlackWhiteCircle;
                    break;
                case 3:
                    type = ParticleType.FaderThenPulsar;
                    minPosition =
                    maxPosition = position;
                    maxLifeTime = 0.9f;
                    minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = 0f;
                    minParticles = 0f;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale * 6.5f;
                    minScale = scale * 6.5f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = 
                    maxRotationSpeed = 0f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 4.5f;
                    pMinScale = scale * 4.5f;
                    maxAlpha = 0.45f;
                    minAlpha = 0.25f;
                    color = Color.White;
                    rectTexture = EffectManager.atom;
                    break;
                case 4:
                    type = ParticleType.FaderThenPulsar;
                    minPosition =
                    maxPosition = position;
                    maxLifeTime = 1.2f;
                    minLifeTime = 1.2f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = 0f;
                    minParticles = 0f;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = 
                    maxRotationSpeed = 0f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 5.5f;
                    pMinScale = scale * 4f;
                    maxAlpha = 0.3f;
                    minAlpha = 0.3f;
                    color = Color.White;
                    rectTexture = EffectManager.atomMass;
                    break;
                case 5:
                    type = ParticleType.Fire;
                    minPosition =
                    maxPosition = position;
                    maxLifeTime = 1.7f;
                    minLifeTime = 1.7f;
                    maxParticles = 30;
                    minParticles = 30;
                    // numberOfParticles is 35 while both particle bounds are 30; the speed range
                    // of plus or minus 90 per axis is converted after the switch.
                    numberOfParticles = 35f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale * 0.175f;
                    minScale = scale * 0.05f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = 
                    maxRotationSpeed = 0f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 90;
                    maxSpeed.Y = 90;
                    minSpeed.X = -90;
                    minSpeed.Y = -90;
                    rectTexture = EffectManager.atomSparkle;
                    break;

                case 6:
                    type = ParticleType.Fire;
                    minPosition =
                    maxPosition = position;
                    maxLifeTime = 1.7f;
                    minLifeTime = 1.7f;
                    maxParticles = 30;
                    minParticles = 30;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale * 0.3f;
                    minScale = scale * 0.135f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed =
                    minRotationSpeed = 0f;
                    maxRotationAcceleration =
                        rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 100;
                    maxSpeed.Y = 100;
                    minSpeed.X = -100;
                    minSpeed.Y = -100;
                    rectTexture = EffectManager.atomBig;
                    // This random dimming lasts only until RandomParticle case 6 writes color
                    // again with a 0.8 to 1 factor.
                    color = colorSparkles * Helper.Rand(0.4f, 0.8f);
                    break;
            }
            // Speeds pass through ResolutionFix and are then multiplied component-wise by scale
            // over TrueResolutionFix(50); e.g. case 6's plus or minus 100 with scale (50, 50) and
            // a divisor of 50 stays at plus or minus 100, and the zero speeds of cases 1 to 4 stay
            // zero.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(50);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(50);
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
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Acceleration opposes the velocity with a size of velocity over lifetime,
                        // so steady application over the whole life would bring the particle to
                        // rest; e.g. 60 over 1.7 gives about -35.3.
                        pAcceleration = -pVelocity / pLifeTime;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        // Rotation is fixed at 0 for these four layers, whatever rotation range
                        // InitConstants set.
                        pRotation = 0;
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    }
                case 5:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = -pVelocity / pLifeTime;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        // Each spark faces its direction of travel: Atan2 of the velocity
                        // converted to degrees, e.g. velocity (0, 50) gives 90 and (-50, 0) gives
                        // 180.
                        pRotation = (float)Helper.RadiansToDegree(Math.Atan2(pVelocity.Y, pVelocity.X));
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        // Writes the effect-wide color field, not a per-particle value, using
                        // white scaled by a random 0.8 to 1.
                        color = Color.White * Helper.Rand(0.8f, 1f);
                    }
                    break;
                case 6:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = -pVelocity / pLifeTime;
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
                        // As in case 5, this overwrites the shared color, here with colorSparkles
                        // scaled by a random 0.8 to 1.
                        color = colorSparkles * Helper.Rand(0.8f, 1f);
                    }
                    break;
            }
        }
        public override void SetParticlesPosition(Vector2 pos)
        {
            // Moves the companions along with the aura; ThirdEf and SecondEf are used without a
            // null check, so AfterCreate must already have run.
            base.SetParticlesPosition(pos);
            ThirdEf.SetParticlesPosition(pos);
            SecondEf.SetParticlesPosition(pos);
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // Adds each call's miliseconds and, once the total passes 100, resets it to 0 and
            // respawns layers 6 and 5; at 16 per call this fires on the seventh call at 112, and
            // the 12 over the threshold is dropped.
            bm += miliseconds;
            if (bm > 100)
            {
                bm = 0;
                Respawn(6);
                Respawn(5);
            }
        }
        public override void SetParametrs(bool param)
        {
            // The null check lets this be called before AfterCreate has created the transporter.
            if (ThirdEf != null)
                ThirdEf.SetParametrs(param);
        }
        public override void Hit(Vector2 HitPoint)
        {
            // Hits reach the transporter only while bo is false.
            if(!bo)
            ThirdEf.Hit(HitPoint);
        }
        public override void SetParticlesPositionY(float y)
        {
            // Moves only this effect's particles; unlike SetParticlesPosition, the companions stay
            // where they are.
            base.SetParticlesPositionY(y);
        }
        public override void Die(float miliseconds)
        {
            // The companions get scaled arguments before the aura itself, e.g. Die(400) passes 200
            // to SecondEf and 300 to ThirdEf, then 400 to the base.
            SecondEf.Die(miliseconds * 0.5f);
            ThirdEf.Die(miliseconds * 0.75f);
            base.Die(miliseconds);
        }
    }
}
