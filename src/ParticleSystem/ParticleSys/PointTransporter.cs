/*
 * Runs a continuously respawning cloud of sprites around the emitter that can be sent toward a hit
 * point. UpdateAddon respawns on an accumulated time threshold while the effect is not stopped.
 * Hit records the target in hitPointPlus and redirects live hunter particles; when SetParametrs
 * has enabled transport, older ordinary particles are converted into hunters aimed at that point.
 * SetPower stores the squared power in the target's Z, and Die stops activity and disables
 * transport before the base teardown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;


namespace ParticleSystem.ParticleSys
{
    public class PointTransporter : BaseEf
    {
        bool hunting = false;
        /// <summary>
        /// Target given to hunters: X and Y come from Hit and Z from SetPower, starting at 30000
        /// until SetPower is called.
        /// </summary>
        Vector3 hitPointPlus = new Vector3(0f, 0f, 30000);

        /// <summary>
        /// When true, Hit also converts eligible non-hunter particles; set by SetParametrs and
        /// cleared by Die.
        /// </summary>
        bool transport = false;

        public PointTransporter()
        {
            diferents = 1;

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


                    // Spawn box of plus or minus 15 around the emitter, each axis adjusted for
                    // resolution separately.
                    maxPosition.X = position.X + GameTest.Utlities.Helper.ResolutionFixPosX(15f);
                    maxPosition.Y = position.Y + GameTest.Utlities.Helper.ResolutionFixPosY(15f);
                    minPosition.X = position.X - GameTest.Utlities.Helper.ResolutionFixPosX(15f);
                    minPosition.Y = position.Y - GameTest.Utlities.Helper.ResolutionFixPosY(15f);


                    maxLifeTime = .7f;
                    minLifeTime = .7f;

                    maxParticles = 10f;
                    minParticles = 10f;

                    numberOfParticles = 3f;

                    minStartTime = 0f;
                    maxStartTime = 0f;

                    // Size ranges from 35 to 50 after adjustment, and Y is kept equal to X.
                    maxScale.X = maxScale.Y = GameTest.Utlities.Helper.TrueResolutionFix(50f);
                    minScale.X = minScale.Y = GameTest.Utlities.Helper.TrueResolutionFix(35f);

                    maxRotation = 360f;
                    minRotation = 0f;

                    maxRotationSpeed = -3f;
                    minRotationSpeed = +3f;

                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    // Zero speeds keep the cloud in place until particles become hunters.
                    minSpeed = maxSpeed = Vector2.Zero;

                    color = Color.White * .85f;
                    maxAlpha = 1f;
                    minAlpha = 1f;
                    pMinScale = pMaxScale = maxScale;

                    rectTexture = EffectManager.Numbers;

                    break;
            }


            // Speeds scale with emitter scale relative to TrueResolutionFix(50): a scale equal to
            // that value leaves them unchanged, and case 1's zero speeds stay zero.
            maxSpeed.X = (maxSpeed.X * scale.X) / GameTest.Utlities.Helper.TrueResolutionFix(50f);
            minSpeed.X = (minSpeed.X * scale.X) / GameTest.Utlities.Helper.TrueResolutionFix(50f);

            maxSpeed.Y = (maxSpeed.Y * scale.Y) / GameTest.Utlities.Helper.TrueResolutionFix(50f);
            minSpeed.Y = (minSpeed.Y * scale.Y) / GameTest.Utlities.Helper.TrueResolutionFix(50f);
            
        }

        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 1:
                case 2:



                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Deceleration equal to velocity over lifetime brings a particle to rest
                    // exactly at death.
                    pAcceleration = -pVelocity / pLifeTime;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);


                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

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

        /// <summary>
        /// Time accumulator for the respawn timer in UpdateAddon.
        /// </summary>
        float bm = 0;

        protected override void UpdateAddon(float miliseconds)
        {
            // Time only accrues while not stopped; once reset it cannot pass 50 again until the
            // effect resumes, so stopping halts respawns.
            if (!stop)
                bm += miliseconds;

            // With steps of 16.7, the fourth call reaches 66.8, respawns and resets to 0,
            // discarding the 16.8 excess.
            if (bm > 50f)
            {
                bm = 0;


                Respawn();
            }
        }

        public override void Hit(Vector2 HitPoint)
        {
            hunting = true;
            hitPointPlus.X = HitPoint.X;
            hitPointPlus.Y = HitPoint.Y;

            // A stopped effect keeps the new target but leaves its particles as they are.
            if (!stop)
            {

                for (int i = 0; i < ListOfBusy.Count; i++ )
                {
                    // Existing hunters are redirected to the new point.
                    if (particles[ListOfBusy[i]].type == ParticleType.hunter)
                    {
                        particles[ListOfBusy[i]].SetHuntPoint(hitPointPlus, 2000);
                    }
                    else if (transport)
                    {
                        // Only non-FadeIn particles older than 0.55 s are converted, so freshly
                        // spawned ones stay in the cloud.
                        if (particles[ListOfBusy[i]].type != ParticleType.FadeIn && particles[ListOfBusy[i]].timeElasped > .15f + 0.4f)
                        {
                            particles[ListOfBusy[i]].type = ParticleType.hunter;
                            particles[ListOfBusy[i]].SetHuntPoint(hitPointPlus, 2000);

                            // Each converted particle gets its own top speed, 275 to 300 before
                            // resolution adjustment, so they spread out on the way.
                            particles[ListOfBusy[i]].maxHuntSpeed = GameTest.Utlities.Helper.TrueResolutionFix(GameTest.Utlities.Helper.Rand(275f, 300f));
                        }
                    }
                }
            }
        }
        public override void SetPower(float power)
        {
            // Power is squared: 50 gives a Z of 2500.
            hitPointPlus.Z = power * power;
        }

        public override void Die(float miliseconds)
        {
            // Clearing transport before the base teardown means a later Hit can only redirect
            // particles that are already hunters.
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
