/*
 * Builds a glowing blue energy bullet from five particle layers. Layer 1 is a sparkle core. Layers
 * 2, 3 and 5 are star and splash discs, with layer 3 turning the opposite way to the other two.
 * Layer 4 is a ring of small sparks that fly inward. InitConstants fills the min/max ranges for
 * one layer from the effect's position and scale, and RandomParticle draws each particle's values
 * from them. SetPower starts a countdown that UpdateAddon runs down each frame, turning the
 * remaining fraction into power, which scales the disc sizes and spin rates and the spark ring
 * radius and speed when InitConstants next runs. When the countdown reaches zero, UpdateAddon
 * calls Die once, and every 125 ms it respawns the spark layer.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    internal class BigBlueBullet : BaseEf
    {
        /// <summary>
        /// Angle drawn for each spark in RandomParticle case 4; the spark's start point and its
        /// velocity are both rotated by it.
        /// </summary>
        private float randR;

        /// <summary>
        /// Set once the countdown has triggered Die, so Die fires only once; SetPower clears it
        /// again.
        /// </summary>
        private bool dddie;
        /// <summary>
        /// Remaining countdown, reduced by the milliseconds passed to UpdateAddon; dieDieTimerDef
        /// keeps the starting value so their ratio gives power.
        /// </summary>
        private float dieDieTimer;
        private float dieDieTimerDef;

        /// <summary>
        /// Strength factor read by layers 2 to 5: 1 at full strength, falling toward 0 as the
        /// countdown runs.
        /// </summary>
        private float power = 1.0f;

        public BigBlueBullet()
        {
            diferents = 1;
            damageType = Game1.DamageType.Energy;
        }

        public override void AddPArticleAddon()
        {

        }

        /// <summary>
        /// Each selector configures one layer; any range a case does not set keeps the value left
        /// by the previous call.
        /// </summary>
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                #region 1

                case 1:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 1f;
                    minLifeTime = 1f;

                    maxParticles = 4;
                    minParticles = 4;
                    numberOfParticles = 1;

                    minPosition = maxPosition = position;

                    minStartTime = (0f);
                    maxStartTime = (0f);

                    minSpeed = maxSpeed = Vector2.Zero;


                    // Both axes take scale.X, so the core stays square even when scale is not.
                    maxScale.X = scale.X*2;
                    minScale.X = scale.X * 2;

                    maxScale.Y = scale.X*2;
                    minScale.Y = scale.X*2;

                    pMaxScale = scale * 4;
                    pMinScale = scale*4;

                    maxRotation = (0f);
                    minRotation = (0f);
                    maxRotationSpeed = (0f);
                    minRotationSpeed = 0f;

                    maxRotationAcceleration = (0f);
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.sparkle;

                    maxAlpha = 0.7f;
                    minAlpha = 0.55f;

                    minSpeed = maxSpeed = Vector2.Zero;

                    color = new Color(140, 181, 255)*0;
                    break;

                    #endregion
                    #region 2

                case 2:
                    type = ParticleType.BackFlame;
                    maxLifeTime = 1.5f;
                    minLifeTime = 1.5f;

                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;

                    minPosition = maxPosition = position;

                    minStartTime = (0f);
                    maxStartTime = (0f);

                    minSpeed = maxSpeed = Vector2.Zero;

                    // At power 1 the disc size ranges from 0.8 to 1.0 times scale; at power 0 it
                    // drops to 0.3 to 0.5 times scale.
                    maxScale = scale*.5f + scale*.5f*power;
                    minScale = scale*.3f + scale*.5f*power;
                    maxRotation = (360f);
                    minRotation = (0f);
                    // Spin rate is 1.05 at power 1 and 0.05 at power 0; layer 3 uses the negated
                    // values so it turns the other way.
                    maxRotationSpeed = 0.05f + 1*power;
                    minRotationSpeed = 0.05f + 1*power;

                    maxRotationAcceleration = (0f);
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.manySphereStars;

                    maxAlpha = 1;
                    minAlpha = 0.65f;


                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White*0.75f;
                    break;

                    #endregion

                    #region 3

                case 3:
                    type = ParticleType.BackFlame;
                    maxLifeTime = 1.5f;
                    minLifeTime = 1.5f;

                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 2;

                    minPosition = maxPosition = position;

                    minStartTime = (0f);
                    maxStartTime = (0f);

                    minSpeed = maxSpeed = Vector2.Zero;

                    // At power 1 this disc spans 1.5 to 2 times scale, larger than layer 2,
                    // shrinking to 0.5 to 1 times scale at power 0.
                    maxScale = scale + scale*1*power;
                    minScale = scale*.5f + scale*1*power;
                    maxRotation = (360f);
                    minRotation = (0f);
                    maxRotationSpeed = -0.05f - 1*power;
                    minRotationSpeed = -0.05f - 1*power;

                    maxRotationAcceleration = (0f);
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.manySphereStars;

                    maxAlpha = 1;
                    minAlpha = 0.65f;


                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White*0.75f;
                    break;

                    #endregion

                    #region 4

                case 4:
                    type = ParticleType.Flame;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;

                    maxParticles = 1;
                    minParticles = 1;
                    // The 150 sparks start at a point shifted along X by 0.55 of scale.X times
                    // power; RandomParticle case 4 rotates each one to a random angle around
                    // position, so together they form a ring whose radius shrinks with power.
                    numberOfParticles = 150;

                    minPosition = maxPosition = position + new Vector2(scale.X*.55f, 0)*power;

                    minStartTime = (0f);
                    maxStartTime = (0f);

                    minSpeed = maxSpeed = Vector2.Zero;

                    maxScale = scale*0.04f;
                    minScale = scale*0.03f;
                    maxRotation = (360f);
                    minRotation = (0f);
                    maxRotationSpeed = -2;
                    minRotationSpeed = -2;

                    maxRotationAcceleration = (0f);
                    minRotationAcceleration = 0f;

                    minSpeed = maxSpeed = Vector2.Zero;
                    // A negative X speed points from the shifted start back toward the centre, so
                    // after the shared rotation each spark flies inward at 15 to 20 times power.
                    maxSpeed.X = -20*power;
                    minSpeed.X = -15*power;

                    rectTexture = EffectManager.sparkle;

                    maxAlpha = 1;
                    minAlpha = 0.65f;

                    color = new Color(155, 200, 255)*0.75f;
                    break;

                    #endregion

                    #region 5

                case 5:
                    type = ParticleType.BackFlame;
                    maxLifeTime = 1.5f;
                    minLifeTime = 1.5f;

                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 3;

                    minPosition = maxPosition = position;

                    minStartTime = (0f);
                    maxStartTime = (0f);

                    minSpeed = maxSpeed = Vector2.Zero;

                    maxScale = scale*.5f + scale*.5f*power;
                    minScale = scale*.3f + scale*.5f*power;
                    maxRotation = (360f);
                    minRotation = (0f);
                    maxRotationSpeed = 0.05f + 1*power;
                    minRotationSpeed = 0.05f + 1*power;


                    maxRotationAcceleration = (0f);
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.SpleshesLowSpheres;

                    maxAlpha = 1;
                    minAlpha = 0.65f;


                    minSpeed = maxSpeed = Vector2.Zero;
                    color = new Color(100, 150, 255)*0.75f;
                    break;

                    #endregion
            }
            // Speeds are adjusted for screen resolution after every layer, including layers whose
            // speed is zero.
            maxSpeed = (maxSpeed.ResolutionFix());
            minSpeed = (minSpeed.ResolutionFix());
        }

        #region physic

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 5:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    //---------speed

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);


                    // Constant deceleration that removes a quarter of the start velocity over the
                    // lifetime; these layers have zero speed, so it comes out zero.
                    pAcceleration = -pVelocity/pLifeTime/4;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    //---------scale

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Y is drawn from a range whose ends are both pScale.X, keeping the particle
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

                    //---------speed

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    randR = Helper.Rand(0f, 360f);
                    // The start point is pushed in or out by up to 10 percent of its distance from
                    // position (0.9 to 1.1 times the radius) and then rotated about position by
                    // randR.
                    pPosition = Helper.RotateVector(position, pPosition + (pPosition - position)*Helper.Rand(-0.1f, 0.1f),
                                                    randR);
                    // Rotating the velocity by the same angle keeps it pointing back at the
                    // centre.
                    pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, randR);

                    // Acceleration runs along the velocity at six times its size, so sparks speed
                    // up as they move inward, while the other layers slow down.
                    pAcceleration = pVelocity*6;


                    //---------scale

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

        protected override void UpdateAddon(float miliseconds)
        {
            // bm accumulates elapsed milliseconds to time the spark respawns.
            bm += miliseconds;
            dieDieTimer -= miliseconds;
            // Die(500) is called on the first update where the countdown reaches zero, and dddie
            // stops later updates from calling it again. Example: after SetPower(2000) and 500 ms
            // of updates, power is 1500/2000 = 0.75.
            if (dieDieTimer <= 0 &&!dddie)
            {
                Die(500);
                dddie = true;
            }
            else
            {
                power = dieDieTimer/dieDieTimerDef;
            }

            // Each time 125 ms have accumulated, layer 4 is respawned, so sparks keep flowing
            // while the bullet lives.
            if (bm > 125)
            {
                bm = 0;
                Respawn(4);
            }
        }

        #endregion

        /// <summary>
        /// The argument is the countdown length, in the same units UpdateAddon receives, not a
        /// strength. Strength resets to 1 and the death flag clears, so a reused effect can count
        /// down and die again.
        /// </summary>
        public override void SetPower(float power)
        {
            this.power = 1f;
            dieDieTimerDef = dieDieTimer = power;
            dddie = false;
        }

        /// <summary>
        /// Resizes the first busy particle and sets power and scale to the given fraction, so
        /// ListOfBusy must hold at least one entry. On its next call UpdateAddon overwrites power
        /// with the countdown ratio, unless that call is the one that triggers Die.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            particles[ListOfBusy[0]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth,
                                                             percentFromBirth);
            power = percentFromBirth;
            scale = percentFromBirth*TempScale;
        }
    }
}
