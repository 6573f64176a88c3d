/*
 * Drives a layered egg-bonus effect with nine selectors. InitConstants sets each selector's
 * texture, lifetime, scale, rotation and speed ranges, and RandomParticle draws each new particle
 * from them. StartActivity fires selectors 7, 8 and 9 once; after that, UpdateAddon calls
 * Respawn(6) each time bm runs below zero, and bm stops counting while EffectManager.criticalCount
 * is set. SetScale resizes every busy particle except the small sparkles and stores the new scale
 * for later setups. The counter field is shared by selectors 3, 4, 6 and 7, and selectors 3 and 4
 * use it to alternate spin and tint.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class MetalEggShop : BaseEf
    {

        public MetalEggShop()
            : base()
        {
            diferents = 5;
            damageType = Game1.DamageType.Energy;
        }
        public override void AddPArticleAddon()
        {

        }
        /// <summary>
        /// Selectors 3, 4, 6 and 7 increment this in RandomParticle; only selectors 3 and 4 set it
        /// back to 0, when it reaches 2.
        /// </summary>
        new int counter = 0;
        public override void InitConstants(int selector)
        {

            switch (selector)
            {
                case 1:
                    // One stationary big sparkle at 4.1 times scale for 0.75, with rotation drawn
                    // between the bounds 0 and 360.
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.75f;
                    minLifeTime = 0.75f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;

                    maxPosition = position;
                    minPosition = position;

                    minStartTime = 0;
                    maxStartTime = 0;

                    // minScale and maxScale, which RandomParticle draws from, equal the current
                    // scale here; pMinScale and pMaxScale carry the 4.1 factor.
                    minScale = maxScale = scale;

                    pMaxScale = scale * 4.1f;
                    pMinScale = scale * 4.1f;

                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = 0.0f;
                    minRotationSpeed = 0.0f;
                    maxRotationAcceleration = 0.0f;
                    minRotationAcceleration = 0.0f;

                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.65f;
                    minAlpha = 0.6f;

                    minSpeed = maxSpeed = Vector2.Zero;
                    color = new Color(255, 255, 255);
                    break;
                case 2:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 0;

                    minStartTime = 0;
                    maxStartTime = 0;


                    pMaxScale = scale * 2.5f;
                    pMinScale = scale * 2.5f;

                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = 0.0f;
                    minRotationSpeed = 0.0f;
                    maxRotationAcceleration = 0.0f;
                    minRotationAcceleration = 0.0f;

                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.55f;
                    minAlpha = 0.55f;
                    minSpeed = maxSpeed = Vector2.Zero;

                    // Multiplying a Color by 0.65 scales all four channels, alpha included, to
                    // roughly 166 each.
                    color = new Color(255, 255, 255) * 0.65f;
                    break;

                case 3:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 1.75f;
                    minLifeTime = 1.25f;
                    maxParticles = 1;
                    minParticles = 1;
                    // Five particles whose start times are drawn between 0.1 and 0.9 × 1.75 =
                    // 1.575.
                    numberOfParticles = 5;

                    minStartTime = 0.1f;
                    maxStartTime = maxLifeTime * 0.9f;

                    pMaxScale = scale * 3.5f;
                    pMinScale = scale * 2.5f;

                    maxRotation = 0;
                    minRotation = 360;
                    // Slow spin between 0.15 and 0.35; RandomParticle reverses it for every second
                    // particle of selectors 3 and 4.
                    maxRotationSpeed = 0.35f;
                    minRotationSpeed = 0.15f;
                    maxRotationAcceleration = 0.0f;
                    minRotationAcceleration = 0.0f;

                    // Selectors 3, 4 and 5 use eggbonus slots 3, 2 and 1. Unlike the sparkle
                    // layers, they set no position or speed bounds, so those carry over from the
                    // previous InitConstants call.
                    rectTexture = EffectManager.eggbonus[3];

                    maxAlpha = 0.9f;
                    minAlpha = 0.6f;

                    color = new Color(150, 150, 150);
                    break;
                case 4:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.65f;
                    minLifeTime = 0.95f;
                    maxParticles = 1;
                    minParticles = 1;
                    // Half the particles when EffectManager.criticalCount is set: 5 instead of 10.
                    if (!EffectManager.criticalCount)
                    {
                        numberOfParticles = 10;
                    }
                    else numberOfParticles = 5;
                    minStartTime = 0;
                    maxStartTime = 0;

                    pMaxScale = scale * 4.5f;
                    pMinScale = scale * 4.25f;

                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = 0.6f;
                    minRotationSpeed = 0.6f;
                    maxRotationAcceleration = 0.0f;
                    minRotationAcceleration = 0.0f;

                    rectTexture = EffectManager.eggbonus[2];

                    maxAlpha = 1f;
                    minAlpha = 0.75f;

                    color = new Color(150, 150, 150);
                    break;

                case 5:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.95f;
                    minLifeTime = 0.95f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;

                    minStartTime = 0;
                    maxStartTime = 0;

                    pMaxScale = scale * 4f;
                    pMinScale = scale * 4f;

                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    // A single unrotated layer at 4 times scale, with alpha between 0.4 and 1.
                    rectTexture = EffectManager.eggbonus[1];

                    maxAlpha = 1f;
                    minAlpha = 0.4f;

                    color = Color.White;
                    break;
                case 6:
                    // Small sparkles with speed bounds of 30 and -30 on each axis, before
                    // ResolutionFix. Their scale is drawn from minScale and maxScale, 0.1 to 0.2
                    // of scale.
                    type = ParticleType.Fire;
                    maxLifeTime = 2.15f;
                    minLifeTime = 2.15f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    maxPosition = position;
                    minPosition = position;
                    numberOfParticles = 3;
                    minStartTime = 0f;
                    maxStartTime = 0;

                    maxScale = scale * 0.2f;
                    minScale = scale * 0.1f; ;
                    maxRotation = 0f;
                    minRotation = 0;
                    maxSpeed.X = -30; maxSpeed.Y = -30; minSpeed.X = 30; minSpeed.Y = 30;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.smallSparkle;
                    maxAlpha = 1f;
                    minAlpha = 0.4f;
                    color = Color.White * 0.75f;
                    break;
                case 7:
                    type = ParticleType.Fire;
                    maxLifeTime = 1.15f;
                    minLifeTime = 1.15f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    maxPosition = position;
                    minPosition = position;
                    // The 150-sparkle burst that StartActivity fires, with speed bounds of 100 and
                    // -100 on each axis and a shorter 1.15 lifetime.
                    numberOfParticles = 150;
                    minStartTime = 0f;
                    maxStartTime = 0;

                    maxScale = scale * 0.5f;
                    minScale = scale * 0.3f; ;
                    maxRotation = 0f;
                    minRotation = 0;
                    maxSpeed.X = -100; maxSpeed.Y = -100; minSpeed.X = 100; minSpeed.Y = 100;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.smallSparkle;
                    maxAlpha = 1f;
                    minAlpha = 0.4f;
                    color = Color.White * 0.75f;
                    break;
                case 8:
                    // A single stationary big sparkle drawn at 7.1 to 7.2 times scale for 0.55.
                    type = ParticleType.Flame;
                    maxLifeTime = 0.55f;
                    minLifeTime = 0.55f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    maxPosition = position;
                    minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0;

                    maxScale = scale * 7.2f;
                    minScale = scale * 7.1f; ;
                    maxRotation = 0f;
                    minRotation = 0;
                    maxSpeed.X = 0; maxSpeed.Y = 0; minSpeed.X = 0; minSpeed.Y = 0;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 1f;
                    minAlpha = 0.4f;
                    color = Color.White * 0.75f;
                    break;
                case 9:
                    // Same as selector 8 but with the white circle texture, 10.1 to 10.2 times
                    // scale and a 0.65 tint.
                    type = ParticleType.Flame;
                    maxLifeTime = 0.55f;
                    minLifeTime = 0.55f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    maxPosition = position;
                    minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0;

                    maxScale = scale * 10.2f;
                    minScale = scale * 10.1f; ;
                    maxRotation = 0f;
                    minRotation = 0;
                    maxSpeed.X = 0; maxSpeed.Y = 0; minSpeed.X = 0; minSpeed.Y = 0;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.whitebigCircle;
                    maxAlpha = 1f;
                    minAlpha = 0.4f;
                    color = Color.White * 0.65f;
                    break;
            }

            square = 0;
            // ResolutionFix runs after the switch for every selector, including those that keep
            // speed bounds from an earlier setup.
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
        }
        /// <summary>
        /// The three groups differ only in how strongly velocity is damped and in how counter is
        /// handled; any other selector leaves the previous draw in place.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 6:
                case 7:
                    counter++;
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration equals the whole velocity per lifetime, opposing it. For
                    // example, 30 over 2.15 gives about -13.95 for selector 6, and 100 over 1.15
                    // about -86.96 for selector 7.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 3:
                case 4:
                    counter++;
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Every second pass reverses the drawn spin, writes White into the color field
                    // and resets counter; the other passes write gray (150, 150, 150).
                    if (counter == 2)
                    {
                        pRotationSpeed *= -1;
                        counter = 0;
                        color = Color.White;
                    }
                    else
                        color = new Color(150, 150, 150);
                    break;
                case 1:
                case 2:
                case 5:
                case 8:
                case 9:
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // These selectors are damped by only a quarter of their velocity per lifetime,
                    // as in the engine effect.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        public override void AfterCreate()
        {
        }
        /// <summary>
        /// Runs the base update first, then subtracts the elapsed time from bm only while
        /// EffectManager.criticalCount is false. When bo is false and bm is below zero, bm goes
        /// back to 70 and Respawn(6) is called. With 16 per update, 70 drops below zero on the
        /// fifth update (70 − 80 = −10).
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);
            if(!EffectManager.criticalCount)
             bm -= miliseconds;
            if (!bo)
                if (bm < 0)
                {
                    bm = 70;
                    Respawn(6);
                }

        }

        /// <summary>
        /// Particles with the small sparkle texture, which selectors 6 and 7 use, keep their size;
        /// every other busy particle gets the percentage in all four factors. The stored scale
        /// becomes the percentage times TempScale, so 0.5 halves TempScale, and InitConstants
        /// multiplies that into every later setup.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                if (particles[ListOfBusy[i]].textureRect != EffectManager.smallSparkle)
                    particles[ListOfBusy[i]].
                        SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            scale = percentFromBirth * TempScale;
        }
        /// <summary>
        /// Fires selectors 7, 8 and 9 once each: the 150-sparkle burst and the two large stationary
        /// layers. Selector 6 follows later from UpdateAddon.
        /// </summary>
        public override void StartActivity()
        {
            Respawn(7);
            Respawn(8);
            Respawn(9);

        }
    }
}
