/*
 * Builds a blue plasma burst from three particle groups: a fan of 15 flame streaks, a group of 5
 * larger tilted streaks that is respawned on a timer, and one cyan circle flash. InitConstants
 * sets each group's ranges from the effect's position, scale and rotation, and RandomParticle
 * draws a particle's values from those ranges. UpdateAddon respawns group 2 until alliveSeconds
 * passes 0.25, and AfterCreate writes the last created effect back to the manager.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class BlueBigExplosion : BaseEf
    {
        public BlueBigExplosion()
            : base()
        {
            // Three selectors, matching cases 1 to 3 in InitConstants.
            diferents = 3;
            maxEffectTimeMiliseconds = 0.7f;

        }

        /// <summary>
        /// Each case fills the ranges for one selector; the shared tail then passes speeds through
        /// ResolutionFix and rotates the spawn box around position by rotation.
        /// </summary>
        public override void InitConstants(int selector)
        {
            
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;
                    start = 0f;
                    maxLifeTime = 0.6f;
                    minLifeTime = 0.6f;
                    // Particlesleft restarts at 15 here because RandomParticle counts it down to
                    // lay out the fan angles.
                    Particlesleft = numberOfParticles = 15;
                    minPosition = maxPosition = position;
                    maxScale = scale * 6;
                    minScale = maxScale * 0.9f;

                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    square = 1;
                    maxSpeed.X = 20f;
                    maxSpeed.Y = 20f;

                    minSpeed.X = -20f;
                    minSpeed.Y = -20f;
                    // Speeds scale with scale.X relative to Helper.FixX(23), so a larger explosion
                    // throws its streaks proportionally faster.
                    maxSpeed *= (scale.X / Helper.FixX(23));
                    minSpeed *= (scale.X / Helper.FixX(23));


                    rectTexture = EffectManager.bluePlasmaLines;
                    color = Color.White * 0.7f;
                    break;
                case 2:
                    type = ParticleType.Flame;
                    start = 0f;
                    maxLifeTime = 0.6f;
                    minLifeTime = 0.6f;
                    Particlesleft = numberOfParticles = 5;
                    minPosition = maxPosition = position;
                    maxScale = scale * 8;
                    minScale = maxScale * 0.9f;

                    // Tilts this group to a fixed range between -53 and -43.
                    maxRotation = -43f;
                    minRotation = -53f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    square = 1;
                    // Zero speed: these streaks stay where they spawn.
                    maxSpeed.X = 0f;
                    maxSpeed.Y = 0f;

                    minSpeed.X = 0f;
                    minSpeed.Y = 0f;
                    maxSpeed *= (scale.X / Helper.FixX(23));
                    minSpeed *= (scale.X / Helper.FixX(23));

                    rectTexture = EffectManager.bluePlasmaLines;
                    color = Color.White * 0.55f;
                    break;
                case 3:
                    type = ParticleType.Flame;
                    start = 0f;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    Particlesleft = numberOfParticles = 1;
                    // Case 3 leaves the scale and rotation ranges untouched, so they keep whatever
                    // values they hold when this case runs.
                    minPosition = maxPosition = position;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    square = 1;
                    maxSpeed.X = 0f;
                    maxSpeed.Y = 0f;

                    minSpeed.X = 0f;
                    minSpeed.Y = 0f;

                    rectTexture = EffectManager.whitebigCircle;
                    color = new Color(0, 228, 255) * 0.5f;
                    break;
            }

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);


        }

        protected override void RandomParticle(int selector)
        {
            switch (selector){
                case 1:
                    Particlesleft--;

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Choosing acceleration as -velocity/lifetime makes v + a·t reach zero at t =
                    // lifetime; v = 20 with lifetime 0.6 gives a ≈ -33.3.
                    pAcceleration = -pVelocity / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Y scale equals X scale, keeping each particle square.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    // After the decrement Particlesleft runs from 14 down to 0, so angles step by
                    // 9 from 14·9−27 = 99 to 0·9−27 = −27, spreading the 15 streaks in a fan.
                    pRotation = Particlesleft * 9f - 27f;
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // The final rotational acceleration is the negated rotation speed, which is 0
                    // in case 1.
                    pRotationAcceleration = -pRotationSpeed;

                    break;
                case 2:
                case 3:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    pAcceleration = -pVelocity / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                
                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    pRotationAcceleration = -pRotationSpeed;


                    break;
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            
            
            
                bm += miliseconds;
                // bm accumulates update time; each time it passes 125 it resets and respawns group
                // 2.
                if (bm > 125f)
                {
                    bm = 0f;

                    Respawn(2);

                }
           
           

            // Once alliveSeconds exceeds 0.25, bm is forced far below 125 on every update, so
            // group 2 no longer respawns.
            if (alliveSeconds > 0.25f)
                bm = -99999f;
        }

        public override void AfterCreate()
        {
            // Reads the manager's last created effect and writes it back as the manager's last
            // effect.
            TempEff = Game1.effectManager.GetLastCreated();
            effectManager.SetLastEffect = TempEff;
        }
    }
}
