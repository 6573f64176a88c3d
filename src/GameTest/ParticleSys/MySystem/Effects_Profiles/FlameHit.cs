/*
 * Configures a flame impact with two layers: a burst of small rotating flames and one large orange
 * sparkle. RandomParticle draws per-particle values from the ranges InitConstants sets, braking
 * each particle to a stop over its lifetime. AddPArticleAddon surrounds the hit with two lights,
 * debris and smoke through Game1.effectManager. Each follow-up call there acts on GetLastCreated,
 * so it has to come right after the effect it targets.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class FlameHit : ParticleSystem.ParticleSys.BaseEf
    {
        public FlameHit() : base()
        {
            // Two layer presets are declared, matching cases 1 and 2 of InitConstants.
            diferents = 2;

        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    
                    type = ParticleType.Flame;

                    start = 0;

                    maxLifeTime = 0.55f;
                    minLifeTime = 0.4f;

                    // Ten flames spawn on the effect's position. Their speed ranges are not set
                    // here and keep their prior values.
                    numberOfParticles = 10;
                    minPosition = maxPosition = position;

                    maxScale = scale * 1.5f;
                    // Sizes range from the effect's own scale up to 1.5× it.
                    minScale = scale;

                    maxRotation = 360; minRotation = 0;

                    maxRotationAcceleration = 0; minRotationAcceleration = 0;

                    square = 1;
                    
                    // Spin speed spans -4 to 4, with the bounds given in reverse order.
                    minRotationSpeed = 4; maxRotationSpeed = -4;

                    maxAlpha = 1.0f; minAlpha = 0;

                    rectTexture = EffectManager.manyFlames;
                    color = Color.White;

                    break;

                case 2:
                    type = ParticleType.Flame;

                    start = 0;

                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;

                    numberOfParticles = 1;
                    minPosition = maxPosition = position;

                    // One particle at a fixed 5× scale. pMaxScale and pMinScale below are both 9×
                    // scale, so no size range applies to it.
                    minScale = maxScale = scale * 5.0f;

                    maxRotation = 360; minRotation = 0;

                    maxRotationAcceleration = 0; minRotationAcceleration = 0;

                    square = 1;

                    minRotationSpeed = 0; maxRotationSpeed = 0;

                    pMaxScale = scale * 9;
                    pMinScale = scale * 9;

                    maxAlpha = 0.9f; minAlpha = 0.7f;

                    color = Color.Orange;
                    rectTexture = EffectManager.sparkle;
                    break;



            }




        }

        /// <summary>
        /// Both layers share one recipe. Rotation acceleration and start time are forced to zero
        /// whatever the ranges hold.
        /// </summary>
        protected override void RandomParticle(int selector)
        {           

            switch (selector)
            {
                case 1:
                case 2:

                     pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                     pVelocity.X = Helper.Rand(minSpeed.X, (maxSpeed.X));
                     pVelocity.Y = Helper.Rand(minSpeed.Y, (maxSpeed.Y));

                     // Acceleration is -velocity / lifetime. A velocity of 50 with lifetime 0.5
                     // gives -100.
                     pAcceleration = (Vector2.Zero - pVelocity) / pLifeTime;

                     pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                     pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                     pScale.X = Helper.Rand(minScale.X, maxScale.X);
                     pScale.Y = Helper.Rand(pScale.X, pScale.X);

                     pParticles = Helper.Rand(minParticles, maxParticles);

                     pRotation = Helper.Rand(minRotation, maxRotation);

                     pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                     pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                     pRotationAcceleration = 0;

                     pStartTime = 0; 

                     break;


                     

            }
        }

        public override void AddPArticleAddon()
        {
            // Grows the effect's scale by half before spawning the companion effects.
            scale *= 1.5f;
            // A short white light follows the hit's speed. It is drawn at layer depth 254, while
            // the debris and the second light use depth 2.
            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position, new Vector2(8), new Color(255, 255, 255, 200), 0.1f, 0.15f);
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
           

            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, position, Vector2.Zero, 15, 0.13f, 0.13f, EffectManager.EffectProfile.Robots, 0f, 3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

            

            // Smoke gets no GetLastCreated follow-up. The next GetLastCreated targets the orange
            // light created on the following line.
            Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, position, speed, 15, new Color(125, 125, 125));
            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position, new Vector2(6), new Color(255, 150, 50, 200), 0.4f, 0.75f);
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

            // The base addon runs last, after all companion effects exist.
            base.AddPArticleAddon();

        }

    }
}
