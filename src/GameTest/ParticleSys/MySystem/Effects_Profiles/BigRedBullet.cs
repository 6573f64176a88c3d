/*
 * Builds a glowing red bullet from five particle layers: a still sparkle core, two star-sphere
 * layers that spin in opposite directions, a ring of small red sparks that rush inward, and a
 * reddish splash layer. InitConstants fills the shared range fields for one layer per selector,
 * and RandomParticle draws one particle's values from the ranges left for that same selector. The
 * power field, set by SetPower or SetScale, enlarges layers 2 to 5 and speeds up their spin.
 * UpdateAddon respawns those four layers every 125 ms.
 */
using GameTest.ParticleSys.MySystem;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class BigRedBullet : BaseEf
    {
        /// <summary>
        /// Random angle for the current selector-4 spark; its position and velocity share it, so
        /// the spark moves along the radius it sits on.
        /// </summary>
        float randR;
        /// <summary>
        /// Growth factor that InitConstants reads for selectors 2 to 5. At 1 those layers take
        /// their full sizes. SetScale overwrites it with the birth percentage.
        /// </summary>
        private float power = 1f;
        public BigRedBullet()
            : base()
        {
            diferents = 1;
            damageType = Game1.DamageType.Energy;
        }
        public override void AddPArticleAddon()
        {
        }
        public override void InitConstants(int selector)
        {

            switch (selector)
            {
                case 1:

                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 1f;
                    minLifeTime = 1f;
                    maxParticles = 4f;
                    minParticles = 4f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Both axes are sized from scale.X, so the core stays square even if scale is
                    // not. It gets twice the scale, while pMaxScale and pMinScale are set to four
                    // times.
                    maxScale.X = scale.X * 2f;
                    minScale.X = scale.X * 2f;
                    maxScale.Y = scale.X * 2f;
                    minScale.Y = scale.X * 2f;
                    pMaxScale = scale * 4;
                    pMinScale = scale * 4;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.sparkle;
                    maxAlpha = 0.7f;
                    minAlpha = 0.55f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = new Color(255, 181, 181) * 0f;
                    break;


                case 2:
                    type = ParticleType.BackFlame;
                    maxLifeTime = 1.5f;
                    minLifeTime = 1.5f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;

                    // At power 1 this gives max scale * 1.0 and min scale * 0.8. At power 0 they
                    // drop to 0.5 and 0.3, so power adds up to half the scale on top of the base.
                    maxScale = scale * 0.5f + (scale * 0.5f * power);
                    minScale = scale * 0.3f + (scale * 0.5f * power);
                    maxRotation = 360;
                    minRotation = 0;
                    // Spin grows with power: 0.05 at power 0, 1.05 at power 1.
                    maxRotationSpeed = 0.05f + 1f * power;
                    minRotationSpeed = 0.05f + 1f * power;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.manySphereStars;
                    maxAlpha = 1.0f;
                    minAlpha = 0.65f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White * 0.75f;
                    break;

                case 3:
                    type = ParticleType.BackFlame;
                    maxLifeTime = 1.5f;
                    minLifeTime = 1.5f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 2;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;

                    // At the same power this layer is twice as large as selector 2 (scale * 2.0
                    // max and * 1.5 min at power 1). Its spin below has the same size with the
                    // opposite sign, so the two star layers turn against each other.
                    maxScale = scale * 1f + (scale * 1f * power);
                    minScale = scale * 0.5f + (scale * 1f * power);
                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = -0.05f - 1f * power;
                    minRotationSpeed = -0.05f - 1f * power;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.manySphereStars;
                    maxAlpha = 1.0f;
                    minAlpha = 0.65f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White * 0.75f;
                    break;
                case 4:
                    type = ParticleType.Flame;
                    maxLifeTime = 2.5f;
                    minLifeTime = 2.5f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 40;
                    // Sparks start to the right of the centre, 0.95 * scale.X * power away.
                    // RandomParticle then rotates this point around the centre, so power sets the
                    // radius of the spark ring.
                    minPosition = maxPosition = position + (new Vector2(scale.X * 0.95f, 0f)) * power;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale = scale * 0.05f;
                    minScale = scale * 0.03f;
                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = -2;
                    minRotationSpeed = -2;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Negative X points back toward the centre from the +X start point. After the
                    // same rotation as the position, each spark heads inward at 5 to 10 times
                    // power.
                    maxSpeed.X = -10f * power;
                    minSpeed.X = -5f * power;
                    rectTexture = EffectManager.SmallParticleRed;
                    maxAlpha = 1.0f;
                    minAlpha = 0.65f;
                    color = new Color(255, 255, 255) * 0.75f;
                    break;

                case 5:
                    type = ParticleType.BackFlame;
                    maxLifeTime = 1.5f;
                    minLifeTime = 1.5f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 3;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale = scale * 0.5f + (scale * 0.5f * power);
                    minScale = scale * 0.3f + (scale * 0.5f * power);
                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = 0.05f + 1f * power;
                    minRotationSpeed = 0.05f + 1f * power;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.SpleshesLowSpheres;
                    maxAlpha = 1.0f;
                    minAlpha = 0.65f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = new Color(255, 150, 150) * 0.75f;
                    break;
            }
            // Speeds are converted for resolution only after a case has set them, so the numbers
            // above are given before that conversion.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }
        protected override void RandomParticle(int selector)
        {


            // Selectors 1, 2, 3 and 5 share one plain draw. Selector 4 adds the rotation that
            // places sparks on a ring.
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration opposes velocity, enough to remove a quarter of it over the
                    // lifetime. Every layer in this branch has zero speed, so the acceleration
                    // comes out as zero.
                    pAcceleration = -pVelocity / pLifeTime / 4f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Y is drawn from the zero-width range [X, X], which keeps the particle
                    // square.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;

                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    randR = Helper.Rand(0, 360);

                    // The start point is first pushed in or out by up to 10% of its distance from
                    // the centre. It is then rotated by randR around position, so sparks land on a
                    // slightly ragged ring.
                    pPosition = Helper.RotateVector(position, pPosition + ((pPosition - position) * Helper.Rand(-0.1f, 0.1f)), randR);
                    // Velocity is rotated by the same angle around the origin, so it keeps
                    // pointing at the centre.
                    pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, randR);
                    // Acceleration is six times the velocity in the same direction, so sparks
                    // speed up as they fall inward.
                    pAcceleration = pVelocity * 6f;
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }

        }

        /// <summary>
        /// bm adds up elapsed milliseconds. Once it passes 125 it resets and layers 2 to 5 are
        /// respawned, which lets each new batch pick up the current power; the selector-1 core is
        /// not respawned here.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            bm += miliseconds;
            if (bm > 125)
            {
                bm = 0;
                Respawn(2);
                Respawn(3);
                Respawn(4);
                Respawn(5);
            }

        }

        /// <summary>
        /// Only stores power. It takes effect where InitConstants next reads it.
        /// </summary>
        public override void SetPower(float power)
        {
            this.power = power;
        }

        /// <summary>
        /// Rescales the first busy particle to the given percent on all four scalers. It also
        /// stores the percent as power and sets scale from TempScale, so later layer setups grow
        /// with it. For example, 0.5 makes selector 2's max scale * 0.75. ListOfBusy must hold at
        /// least one index.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            particles[ListOfBusy[0]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            power = percentFromBirth;
            scale = percentFromBirth * TempScale;
        }

    }
}
