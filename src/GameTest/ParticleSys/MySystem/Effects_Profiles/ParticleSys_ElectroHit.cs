/*
 * Builds a short electric hit in two layers: ten flickering lightning sprites (selector 1) and one
 * tinted sparkle (selector 2), both placed exactly at position. SetPower feeds the power into
 * scale.Y, which InitConstants copies into the scale ranges and the scaled pMaxScale/pMinScale
 * pair. RandomParticle gives each particle a random start delay within its lifetime. UpdateAddon
 * fades alpha in over the first 0.15 seconds and, every 350 ms, reshuffles the rotation and
 * horizontal flip of each listed particle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class ElectroHit : BaseEf
    {
        private ElectroHit tinya;
        public ElectroHit()
        {
            diferents = 2;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.LaserPulsar;
                        start = 0;
                        maxLifeTime = 0.15f;
                        minLifeTime = 0.05f;
                        // Ten lightning sprites with 0.05–0.15 s lives; combined with their random
                        // start times, they appear staggered rather than all at once.
                        numberOfParticles = 10;
                        minPosition = maxPosition = position;
                        minScale = maxScale = scale;
                        maxRotation = 360;
                        minRotation = 0;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        square = 1;
                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;

                        // Per-particle scale range fixed at five times scale (eleven times in
                        // layer 2).
                        pMaxScale = scale * 5;
                        pMinScale = scale * 5;
                        maxAlpha = 0.8f;
                        minAlpha = 0;
                        rectTexture = EffectManager.manyLightings;
                        color = Color.White;
                    }
                    break;
                case 2:
                    {
                        type = ParticleType.LaserPulsar;
                        start = 0;
                        maxLifeTime = 0.15f;
                        minLifeTime = 0.15f;
                        numberOfParticles = 1;
                        minPosition = maxPosition = position;
                        minScale = maxScale = scale;
                        maxRotation = 360;
                        minRotation = 0;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        square = 1;
                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;

                        pMaxScale = scale * 11;
                        pMinScale = scale * 11;
                        maxAlpha = 0.8f;
                        minAlpha = 0.6f;
                        // Layer 2 takes its tint from TempColor instead of white.
                        color = TempColor;
                        rectTexture = EffectManager.sparkle;
                    }
                    break;
            }
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    {
                        pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Linear deceleration to zero over the particle's life. The speed ranges
                        // are never assigned in this class, so they keep whatever values the
                        // fields already hold.
                        pAcceleration = -pVelocity / pLifeTime;
                        pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Utlities.Helper.Rand(pScale.X, pScale.X);
                        pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        pRotationAcceleration = 0;
                        // Delays the start by up to 90% of the lifetime: a 0.1 s particle starts
                        // between 0 and 0.09 s, so at least its last tenth is shown.
                        pStartTime = Utlities.Helper.Rand(0, pLifeTime*0.9f);
                    }
                    break;
            }
        }

        public override void SetPower(float power)
        {
            // Only Y changes here. InitConstants must run afterwards for the power to reach the
            // scale ranges, since they copy scale at that point.
            scale.Y = power;
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // Alpha ramps with elapsed time: at 0.075 s it is 50%, and from 0.15 s on it stays at
            // 100%.
            if (alliveSeconds < 0.15f)
            {
                SetAlphasPercent(alliveSeconds / 0.15f);
            }
            else
                SetAlphasPercent(1);
            // While bo is false, bm accumulates elapsed milliseconds. Once it passes 350 (about 22
            // frames at 16 ms), every listed particle gets a new random angle and flip, and bm
            // restarts from zero.
            if(!bo)
            {bm+= miliseconds;
            if (bm > 350)
            {
                
                        for (int a = 0; a < ListOfBusy.Count; a++)
                        {
                           // ListOfBusy holds indexes into particles, so only the particles it
                           // lists are reshuffled.
                           particles[ListOfBusy[a]].setRotation((float)Utlities.Helper.Rand(0, 360));
                           if(Utlities.Helper.TrueOrFalse())
                               particles[ListOfBusy[a]].fliper = SpriteEffects.FlipHorizontally;
                           else
                               particles[ListOfBusy[a]].fliper = SpriteEffects.None;
                        } 
            bm = 0;}
            }
        }
    }
}
