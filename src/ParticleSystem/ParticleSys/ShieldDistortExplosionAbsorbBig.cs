/*
 * Produces a short shield-absorb flash in two parts: a faint yellow reflection held at the emitter
 * and a faint distortion line sweeping toward positive X from the left side. Both parts last 0.52
 * s. InitConstants sets the ranges and particle count for a selector, then scales the speeds by
 * resolution and emitter width; RandomParticle samples each particle with zero acceleration, so
 * motion is constant.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;


namespace ParticleSystem.ParticleSys
{
    public class ShieldDistortExplosionAbsorbBig : BaseEf
    {
        public ShieldDistortExplosionAbsorbBig()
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
                case 1: //big one

                    type = ParticleType.FadeNoScale;

                    start = 0;
                    
                    maxLifeTime = 0.52f;
                    minLifeTime = 0.52f;

                    maxParticles = 1f;
                    minParticles = 1f;

                    // Both bounds are 1, so the cast yields exactly one particle and Particlesleft
                    // starts at 1.
                    numberOfParticles = (int)GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;

                    minPosition = maxPosition = position;

                    maxScale = scale * 0.87f;
                    minScale = scale * 0.87f;

                    maxRotation = 0f;
                    minRotation = 0f;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;

                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;

                    
                    minSpeed.Y = 0;



                    // Overwrites the minSpeed.Y assignment above; the reflection does not move.
                    minSpeed = maxSpeed = Vector2.Zero;

                    // Yellow at 30 percent strength.
                    color = new Color(255, 255, 75) * 0.3f;
                    rectTexture = EffectManager.bigShieldReflect;

                    break;

                case 2://that thiing on sides. Horrible code

                    type = ParticleType.Fire;

                    start = 0;

                    maxLifeTime = 0.52f;
                    minLifeTime = 0.52f;

                    minPosition = maxPosition = position;

                    maxParticles = 1f;
                    minParticles = 1f;

                    numberOfParticles = (int)GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;

                    // Starts 0.8·scale.X left of the emitter; Y stays at the emitter's from the
                    // assignment above.
                    minPosition.X = position.X - scale.X * 0.8f;

                    // Only X gets a speed; Y is zeroed below and maxSpeed copies minSpeed, so the
                    // speed is fixed.
                    minSpeed.X = 2450;

                    maxPosition = minPosition;

                    maxScale = scale * 1f;
                    minScale = scale * 1f;

                    maxRotation = 0f;
                    minRotation = 0f;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;

                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;


                    minSpeed.Y = 0;
                    maxSpeed = minSpeed;

                    color = Color.White * 0.1f;
                    rectTexture = EffectManager.DistortLine;

                    break;
            }

            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed); 


            // Speed is proportional to emitter width: with scale.X equal to
            // TrueResolutionFix(1000) the adjusted speed is kept, and at half that width it is
            // halved.
            maxSpeed = maxSpeed * scale.X / GameTest.Utlities.Helper.TrueResolutionFix(1000f);
            minSpeed = minSpeed * scale.X / GameTest.Utlities.Helper.TrueResolutionFix(1000f);
            

            
        }

        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 1:
                // Selectors 1 and 2 share this path; any other selector leaves the previous
                // particle values.
                case 2:



                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Constant motion: at 2450 units per second over 0.52 s the line covers 1274
                    // units before scaling.
                    pAcceleration = Vector2.Zero;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);


                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);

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

        public override void AfterCreate()
        {
            
        }
    }
}
