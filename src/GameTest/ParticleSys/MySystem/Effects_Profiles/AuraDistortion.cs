/*
 * Sets up a layered particle effect around one centre point. One ring of sparkles is pulled inward
 * toward that centre. InitConstants fills the min/max ranges for the layer chosen by selector,
 * reading the shared position, scale and power fields. RandomParticle then draws each particle's
 * values from those ranges, so InitConstants must run for a selector before RandomParticle uses
 * it. SetPower stores power and rescales the first busy particle, but a new power only reaches the
 * range formulas on the next InitConstants call. UpdateAddon advances a wrapping counter on each
 * update.
 */
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class SuckAuraDistortion : BaseEf
    {
        /// <summary>
        /// Sets diferents to 2 and tags the effect with energy damage; every range field is left
        /// for InitConstants to fill.
        /// </summary>
        public SuckAuraDistortion ()  : base ()
        {
            diferents = 2;
            damageType = Game1.DamageType.Energy; 
        }

        /// <summary>
        /// Holds the angle drawn for a ring particle in RandomParticle case 4, so that its position
        /// and its velocity turn by the same amount.
        /// </summary>
        private float randR;
        /// <summary>
        /// Multiplier read by the range formulas of cases 3 to 7. It starts at 1, so with scale s,
        /// case 3 gives scale bounds of 2s and 2.5s until SetPower changes it.
        /// </summary>
        float power = 1f;

        /// <summary>
        /// Has no body, so calling it does nothing for this effect.
        /// </summary>
        public override void AddPArticleAddon()
        {
            
        }


        /// <summary>
        /// Changes only the fields assigned in the chosen case. A selector outside 1 to 7 matches
        /// no case and leaves the previous ranges in place. Either way, the speed bounds then pass
        /// through Helper.ResolutionFix.
        /// </summary>
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // A single LaserPulsar sprite fixed at the centre, with a 5 s life, zero speed, a
                // constant spin speed of 40 and alpha 0.2.
                case 1:
                    {
                        type = ParticleType.LaserPulsar;

                        maxLifeTime = 5f;
                        minLifeTime = 5f;

                        maxParticles = 4;
                        minParticles = 4;

                        numberOfParticles = 1;

                        // Min and max position both equal position, so every particle of this
                        // layer spawns exactly at the centre.
                        maxPosition = minPosition = position;

                        minStartTime = 0f;
                        maxStartTime = 0f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        // Only the X scale bounds matter here, because RandomParticle copies the
                        // drawn X scale into Y for this layer.
                        maxScale.X = scale.X * 2;
                        minScale.X = scale.X * 2;

                        maxScale.Y = scale.X * 2f;
                        minScale.Y = scale.X * 15f;

                        pMaxScale = scale * 2.1f;
                        pMinScale = scale * 2.1f;

                        maxRotation = 0;
                        minRotation = 0;

                        maxRotationSpeed = 40f;
                        minRotationSpeed = 40f;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        rectTexture = EffectManager.Shield2;

                        maxAlpha = 0.2f;
                        minAlpha = 0.2f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        color = new Color(255,255,255) ;

                    }
                    break;
                // A distortion layer with fixed scale 2×scale, constant spin of -1.5 and alpha
                // between 0.55 and 0.7.
                case 2:
                    {
                        type = ParticleType.BackFlame;
                        maxLifeTime = 1f;
                        minLifeTime = 1f;

                        maxParticles = 4;
                        minParticles = 4;

                        numberOfParticles = 0;

                        maxPosition = minPosition = position;

                        minStartTime = 0f;
                        maxStartTime = 0f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        maxScale = scale * 2f;
                        minScale = scale * 2f;

                        pMaxScale = scale * 4.75f;
                        pMinScale = scale * 4.75f;

                        maxRotation = 0;
                        minRotation = 360;

                        maxRotationSpeed = -1.5f;
                        minRotationSpeed = -1.5f;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        rectTexture = EffectManager.tornadoDist;
                        maxAlpha = 0.7f;
                        minAlpha = 0.55f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        // Multiplying a Color by 0.95 scales all four channels, including alpha,
                        // so the tint is dimmed as well as made slightly more transparent.
                        color = new Color(255, 255, 255) * 0.95f; 
                    }
                    break;

                // A star-sphere layer whose size and spin grow with power.
                case 3:
                    {
                        type = ParticleType.BackFlame;

                        maxLifeTime = 1.5f;
                        minLifeTime = 1.5f;

                        maxParticles = 1;
                        minParticles = 1;

                        numberOfParticles = 2;

                        maxPosition = minPosition = position;

                        minStartTime = 0f;
                        maxStartTime = 0f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        maxScale = scale * 1.5f + (scale) * 1f * power;
                        minScale = scale * 1f + (scale) * 1 * power;

                        maxRotation = 360;
                        minRotation = 0;

                        // With power p, the spin bounds are -(0.25+p) and 0.25+p; p = 1 gives
                        // -1.25 and 1.25.
                        maxRotationSpeed = -0.25f - 1f * power;
                        minRotationSpeed = 0.25f + 1f * power;

                        // Accelerations are taken from the spin speeds before the 0.05 reduction
                        // below, so they stay 40 times larger than the final speeds. For p = 1
                        // that gives accelerations of ±2.5 and speeds of ±0.0625.
                        maxRotationAcceleration = maxRotationSpeed * 2;
                        minRotationAcceleration = minRotationSpeed * 2;

                        // Must come after the acceleration lines. Moving it earlier would shrink
                        // the accelerations by the same 0.05 factor.
                        maxRotationSpeed *= 0.05f;
                        minRotationSpeed *= 0.05f;

                        rectTexture = EffectManager.manySphereStars;
                        maxAlpha = 1f;
                        minAlpha = 0.65f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        color = Color.White * 0.75f;
                    }
                    break;
                // A ring of 45 sparkles. Each spawn point starts 0.95·scale.X·power along +X from
                // the centre, and RandomParticle then turns it to a random angle around the
                // centre.
                case 4:
                    {

                        type = ParticleType.FadeNoScale;
                        maxLifeTime = 1.5f;
                        minLifeTime = 1.5f;
                        maxParticles = 1;
                        minParticles = 1;

                        numberOfParticles = 45;



                        // With scale.X = 100 and power = 1, the point sits 95 units right of
                        // position; power 0.5 halves that to 47.5.
                        maxPosition = minPosition = position + (new Vector2(scale.X*0.95f, 0) * (power));


                        minStartTime = 0f;
                        maxStartTime = 0f;

                        maxScale = scale * 0.03f;
                        minScale = scale * 0.02f;

                        maxRotation = 360;
                        minRotation = 0;

                        maxRotationSpeed = -2f;
                        minRotationSpeed = -2f;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        minSpeed = maxSpeed = Vector2.Zero;
                        // A negative X speed points from the +X spawn point back toward the
                        // centre. After the shared rotation in RandomParticle it still points
                        // inward, with a magnitude between 20 and 25 times power.
                        maxSpeed.X = -25 * power;
                        minSpeed.X = -20 * power;

                        rectTexture = EffectManager.sparkle;
                        maxAlpha = 1f;
                        minAlpha = 0.65f;

                        color = new Color(255, 255, 255)*0.75f;

                    }
                    break;
                // Three SpleshesLowSpheres sprites at the centre whose size and spin grow with
                // power. For p = 1 the scale runs from 0.8s to s and the spin is 1.05.
                case 5:
                    {
                        type = ParticleType.BackFlame;

                        maxLifeTime = 1.5f;
                        minLifeTime = 1.5f;

                        maxParticles = 1;
                        minParticles = 1;

                        numberOfParticles = 3;

                        maxPosition = minPosition = position;

                        minStartTime = 0f;
                        maxStartTime = 0f;

                        maxScale = scale * 0.5f+(scale*0.5f* power);
                        minScale = scale * 0.3f + (scale * 0.5f * power);

                        maxRotation = 360;
                        minRotation = 0;

                        maxRotationSpeed = 0.05f + 1f * power;
                        minRotationSpeed = 0.05f + 1f* power;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        rectTexture = EffectManager.SpleshesLowSpheres;
                        maxAlpha = 1f;
                        minAlpha = 0.65f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        color = (new Color(255, 255, 255))*0.75f;
                    }
                    break;
                    

                // The same ranges as case 5, but with one particle and the manySphereStars
                // texture.
                case 6:
                    {
                        type = ParticleType.BackFlame;

                        maxLifeTime = 1.5f;
                        minLifeTime = 1.5f;

                        maxParticles = 1;
                        minParticles = 1;

                        numberOfParticles = 1;

                        maxPosition = minPosition = position;

                        minStartTime = 0f;
                        maxStartTime = 0f;

                        maxScale = scale * 0.5f+(scale*0.5f* power);
                        minScale = scale * 0.3f + (scale * 0.5f * power);

                        maxRotation = 360;
                        minRotation = 0;

                        maxRotationSpeed = 0.05f + 1f * power;
                        minRotationSpeed = 0.05f + 1f* power;

                        maxRotationAcceleration = 0f;
                        minRotationAcceleration = 0f;

                        rectTexture = EffectManager.manySphereStars;
                        maxAlpha = 1f;
                        minAlpha = 0.65f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        color = (Color.White) * 0.75f;
                    }
                    break;



                // Repeats case 3's scale, spin and acceleration formulas, using FadeNoScale
                // instead of BackFlame and one particle instead of two.
                case 7:
                    {
                        type = ParticleType.FadeNoScale;

                        maxLifeTime = 1.5f;
                        minLifeTime = 1.5f;

                        maxParticles = 1;
                        minParticles = 1;

                        numberOfParticles = 1;

                        maxPosition = minPosition = position;


                        minStartTime = 0f;
                        maxStartTime = 0f; 

                        maxScale = scale * 1.5f + (scale) * 1f * power;
                        minScale = scale * 1f + (scale)*1 * power;

                        maxRotation = 360;
                        minRotation = 0;

                        maxRotationSpeed = -0.25f - 1f * power; 
                        minRotationSpeed = 0.25f + 1f * power; 

                        maxRotationAcceleration = maxRotationSpeed * 2;
                        minRotationAcceleration = minRotationSpeed * 2;

                        maxRotationSpeed *= 0.05f;
                        minRotationSpeed *= 0.05f;

                        rectTexture = EffectManager.manySphereStars;
                        maxAlpha = 1f;
                        minAlpha = 0.65f;

                        minSpeed = maxSpeed = Vector2.Zero;

                        color = Color.White * 0.75f;
                    }
                    break;
                    
            }
            
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        /// <summary>
        /// Draws one particle's values from the ranges InitConstants left for the same selector.
        /// Case 4 has its own branch that places the particle on the ring; the other listed
        /// selectors share a single branch.
        /// </summary>
        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {

                case 6:
                case 5:
                case 3:
                case 1:
                case 2:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Acceleration opposes the drawn velocity at a quarter of the velocity per
                        // lifetime: v = 20 with life = 5 gives -1. InitConstants sets zero speed
                        // bounds for every layer in this branch.
                        pAcceleration = -pVelocity / pLifeTime / 4;


                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        // Rand is called between equal bounds, so Y takes X's value and the sprite
                        // stays square; the Y scale bounds are not read in this branch.
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);

                        pParticles = Helper.Rand(minParticles, maxParticles);

                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    }
                    break;
                case 4:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);


                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);


                        // One random angle, kept in randR, turns both the spawn point and the
                        // velocity, so the velocity keeps pointing at the centre.
                        randR = Helper.Rand(0.0f, 360.0f);
                        // The offset from the centre is first stretched or shrunk by a factor of
                        // 0.9 to 1.1, then rotated with position as the pivot. For a radius of 95
                        // the particle lands 85.5 to 104.5 units out, giving a ring of slightly
                        // uneven radius.
                        pPosition = Helper.RotateVector(position, pPosition +  (pPosition - position) * Helper.Rand(-0.1f,0.1f), (float)randR);

                        pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, (float)randR);
                        // Acceleration is six times the velocity in the same direction, so a
                        // sparkle speeds up as it moves inward instead of slowing.
                        pAcceleration = pVelocity * 6;

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = pScale.X;

                        pParticles = Helper.Rand(minParticles, maxParticles);

                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    } break;
            }
        }


        /// <summary>
        /// bm gains the elapsed milliseconds and resets to exactly 0 once it exceeds 255, dropping
        /// any remainder. For example, 250 plus a 16 ms step gives 266, which becomes 0 rather than
        /// 10.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
           
            bm += miliseconds;

            if (bm > 255) {
                bm = 0;
            }
        }

        /// <summary>
        /// Power is stored before SetScale runs, so the alpha percentage SetScale applies to the
        /// first busy particle already uses the new value.
        /// </summary>
        public override void SetPower(float power)
        {
            this.power = power;
            SetScale(power);
        }

        /// <summary>
        /// Touches only the particle at ListOfBusy[0], so it needs at least one busy particle.
        /// Alpha uses the power held before this call, and only afterwards is power replaced. Scale
        /// becomes percentFromBirth times TempScale, which later InitConstants calls read.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            particles[ListOfBusy[0]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            particles[ListOfBusy[0]].SetAlhpasPercent(power);

            power = percentFromBirth;
            scale = percentFromBirth * TempScale;
        }
    }
    
}
