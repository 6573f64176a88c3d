/*
 * Drives a cloud of blue swirling particles that keeps respawning around a point and, while
 * transport is on, sends its older particles toward a target as hunters. InitConstants sets two
 * groups, smoke puffs and splashes, and UpdateAddon respawns every 50 of update time while not
 * stopped. Hit updates the target and converts eligible particles; SetParametrs turns transport
 * on, Die turns it off after stopping activity, and SetPower stores power squared in the target's
 * Z.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class EnergyTransporter : BaseEf
    {
        /// <summary>
        /// Target point for hunters: X and Y come from Hit, and Z holds the squared power from
        /// SetPower, starting at 30000.
        /// </summary>
        Vector3 hitPointPlus = new Vector3(0f, 0, 30000f);
        bool hunting = false;
        /// <summary>
        /// Set by SetParametrs and cleared by Die; Hit converts particles only while it is true.
        /// </summary>
        bool transport = false;

        public EnergyTransporter()
            : base()
        {
            diferents = 2;
            // square = 1 makes RandomParticle force Y scale equal to X scale.
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Disable;
        }

        public override void AfterCreate()
        {
            hunting = false;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Fire;
                    // The spawn box is ±15 resolution-fixed units around position on each axis.
                    maxPosition.X = position.X + Helper.ResolutionFixPosX(15f);
                    maxPosition.Y = position.Y + Helper.ResolutionFixPosY(15f);
                    minPosition.X = position.X - Helper.ResolutionFixPosX(15f);
                    minPosition.Y = position.Y - Helper.ResolutionFixPosY(15f);
                    maxLifeTime = 0.7f;
                    minLifeTime = 0.7f;

                    maxParticles = 10f;
                    minParticles = 10f;

                    numberOfParticles = 7f;

                    minStartTime = 0f;
                    maxStartTime = 0f;

                    maxScale.Y = maxScale.X = Helper.TrueResolutionFix(45f);
                    minScale.Y = minScale.X = Helper.TrueResolutionFix(45f);

                    maxRotation = 360f;
                    minRotation = 0f;
                    maxRotationSpeed = -3;
                    minRotationSpeed = 3;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    // Every speed component is set to zero here.
                    maxSpeed.X = 0f * scale.X / 70f;
                    maxSpeed.Y = 0f * scale.X / 70f;
                    minSpeed.X = 0f * scale.X / 70f;
                    minSpeed.Y = 0f * scale.X / 70f;

                    color = new Color(37, 81, 119,255);
                    maxAlpha = 1f;
                    minAlpha = 1f;

                    pMaxScale = pMinScale = maxScale;

                    rectTexture = EffectManager.smokeTexture1;
                    break;
                case 2:
                    // Case 2 sets only count, color, texture and scale; every other field keeps
                    // the value it holds when this case runs.
                    numberOfParticles = 5f;
                    color = new Color(40, 148, 198, 155);
                    rectTexture = EffectManager.Splash2;
                    maxScale.Y = maxScale.X = Helper.TrueResolutionFix(30f);
                    minScale.Y = minScale.X = Helper.TrueResolutionFix(30f);


                    break;


            }

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            // Multiplies speeds by scale relative to TrueResolutionFix(50).
            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(50f);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(50f);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    pAcceleration = -pVelocity / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // Y scale is replaced by the X value, keeping particles round with the
                    // constructor's square setting.
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);


                    break;
            }
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // While stop is set, bm freezes and respawning halts until it clears.
            if (!stop)
                bm += miliseconds;

            if (bm > 50f)
            {
                bm = 0f;
                Respawn();
            }

        }

        public override void Hit(Vector2 HitPoint)
        {
            // Hit points are copied into X and Y, leaving Z, the squared power, untouched.
            hunting = true;
            hitPointPlus.X = HitPoint.X;
            hitPointPlus.Y = HitPoint.Y;
            if (!stop)
            {
                // Only busy particles are visited; those already hunting just get the new target.
                for (int a = 0; a < ListOfBusy.Count; a++)
                {
                    if (particles[ListOfBusy[a]].type == ParticleType.hunter)
                    {
                        particles[ListOfBusy[a]].SetHuntPoint(hitPointPlus, 2000f);
                    }
                    else

                        if (transport)
                        if (particles[ListOfBusy[a]].type != ParticleType.FadeIn)
                        if (particles[ListOfBusy[a]].timeElasped > 0.55f)
                        {
                            // A non-FadeIn particle is converted only once timeElasped passes
                            // 0.55; with case 1 lifetimes of 0.7 in the same unit, that leaves
                            // only its last 0.15.
                            particles[ListOfBusy[a]].type = ParticleType.hunter;
                            particles[ListOfBusy[a]].SetHuntPoint(hitPointPlus, 2000f);
                            // Each converted particle gets its own top speed, a random 275 to 300
                            // passed through TrueResolutionFix.
                            particles[ListOfBusy[a]].maxHuntSpeed = Helper.TrueResolutionFix(Helper.Rand(275f, 300f));
                        }
                }

            }
        }

        public override void SetPower(float power)
        {
            // Stores the power squared, so a power of 3 gives Z = 9.
            hitPointPlus.Z = power * power;
        }

        public override void Die(float miliseconds)
        {
            // Transport is cleared as well, so later Hit calls only retarget particles that are
            // already hunters.
            StopActivity();
            transport = false;
            base.Die(miliseconds);
        }
        public override void SetParametrs(bool param)
        {
            transport = param;
        }
    }
}
