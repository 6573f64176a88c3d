/*
 * Keeps a cluster of stationary splash particles around the effect's position and, when transport
 * is on, steers them toward a hit point. InitConstants sets the look for the two selector cases,
 * and RandomParticle draws per-particle values from those ranges. SetParametrs switches transport,
 * which lets UpdateAddon respawn once more than 30 ms have built up. It also lets Hit turn
 * particles older than 0.15 into hunters aimed at hitPointPlus. SetParticlesPosition drags
 * ordinary particles along with the effect, and Die stops activity and transport before the base
 * Die.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace ParticleSystem.ParticleSys
{
    public class SuckAuraTransporter : BaseEf
    {
        bool hunting = false;
        /// <summary>
        /// Target passed to SetHuntPoint: X and Y come from Hit, Z from SetPower as power squared,
        /// e.g. power 3 gives 9; until SetPower runs Z stays 100000.
        /// </summary>
        Vector3 hitPointPlus = new Vector3(0,0,100000);
        /// <summary>
        /// Set only through SetParametrs and cleared in Die; gates both respawning and the hunter
        /// conversion in Hit.
        /// </summary>
        bool transport = false;
        public SuckAuraTransporter()
            : base()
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

                    maxPosition.X = position.X + Helper.ResolutionFixPosX(15);
                    maxPosition.Y = position.Y + Helper.ResolutionFixPosY(15);
                    minPosition.X = position.X - Helper.ResolutionFixPosX(15);
                    minPosition.Y = position.Y - Helper.ResolutionFixPosY(15);



                    maxLifeTime = 0.7f;
                    minLifeTime = 0.7f;

                    maxParticles = 10;
                    minParticles = 10;
                    numberOfParticles = 8;

                    minStartTime = 0;
                    maxStartTime = 0;

                    maxScale.X = Helper.TrueResolutionFix(35f);
                    maxScale.Y = Helper.TrueResolutionFix(35f);
                    minScale.X = Helper.TrueResolutionFix(35f);
                    minScale.Y = Helper.TrueResolutionFix(35f);

                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = -3;
                    minRotationSpeed = 3;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    // Every speed bound is zero, so the scaling after the switch leaves them zero
                    // and particles rest where spawned.
                    maxSpeed.X = 0 * scale.X / 70;
                    maxSpeed.Y = 0 * scale.X / 70;
                    minSpeed.X = 0 * scale.X / 70;
                    minSpeed.Y = 0 * scale.X / 70;

                    // Multiplying by 0.5 halves all four channels of TempColor, alpha included.
                    color = TempColor * 0.5f;
                    maxAlpha = 1;
                    minAlpha = 1;

                    pMaxScale = pMinScale = maxScale;

                    rectTexture = EffectManager.Splash4;
                    break;


                case 2:

                    // Selector 2 only changes count, color, texture and scale; type, lifetime,
                    // position and speed ranges carry over from the previous call.
                    numberOfParticles = 3;
                    color = new Color(255,0,0,155);
                    rectTexture = EffectManager.Splash2;

                    maxScale.X = Helper.TrueResolutionFix(30f);
                    maxScale.Y = Helper.TrueResolutionFix(30f);
                    minScale.X = Helper.TrueResolutionFix(30f);
                    minScale.Y = Helper.TrueResolutionFix(30f);

                    break;




            }

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(50);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(50);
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
                    // -v/T brings velocity to zero at the end of the lifetime; with the zero
                    // speeds above both are zero anyway.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }
        public override void SetParticlesPosition( Vector2 pos )
        {
            // Hunter and fading particles keep their own positions. The others get the new
            // position plus the old anchor, which is why position is updated only after the loop.
            for (int i = 0; i < ListOfBusy.Count; i++)
                if (particles[ListOfBusy[i]].type != ParticleType.hunter && particles[ListOfBusy[i]].type != ParticleType.FadeIn)
                    particles[ListOfBusy[i]].SetPosition(pos, position);

            position = pos;
        }
        protected override void UpdateAddon(float miliseconds)
        {
            if (!bo)
            {
                // bm keeps counting while transport is off, so the first respawn after transport
                // is enabled can come on the next update.
                if (!stop) bm += miliseconds;
                if (transport)
                {
                    if (bm > 30f)
                    {
                        bm = 0;
                        Respawn();
                    }
                }
            }
        }
        public override void Hit(Vector2 HitPoint)
        {
          
            hunting = true;
            hitPointPlus.X = HitPoint.X;
            hitPointPlus.Y = HitPoint.Y;
            if (!stop)
            {
                for (int i = 0; i < ListOfBusy.Count; i++)
                {
                    if (particles[ListOfBusy[i]].type == ParticleType.hunter)
                    {
                        // Existing hunters are simply retargeted to the new hit point.
                        particles[ListOfBusy[i]].SetHuntPoint(hitPointPlus,2000);
                    }
                    else if (transport)
                    {
                        // Only particles older than 0.15 that are not fading are converted, so
                        // freshly respawned ones stay in place for a moment first.
                        if (particles[ListOfBusy[i]].type != ParticleType.FadeIn
                            && particles[ListOfBusy[i]].timeElasped > 0.15f)
                        {
                            particles[ListOfBusy[i]].type = ParticleType.hunter;
                            particles[ListOfBusy[i]].SetHuntPoint(hitPointPlus, 2000);
                            // Each converted particle gets its own top speed between 275 and 300,
                            // resolution-scaled.
                            particles[ListOfBusy[i]].maxHuntSpeed = Helper.TrueResolutionFix(Helper.Rand(275, 300f));
                        }
                    }
                }
            }

        }
        public override void SetPower(float power)
        {
            hitPointPlus.Z = power * power;
        }
        public override void Die( float miliseconds )
        {
            // Stops activity and transport before the base Die, so UpdateAddon no longer respawns
            // and Hit no longer converts particles.
            StopActivity();
            transport = false;
            base.Die( miliseconds );
        }
        public override void Die()
        {
            // The parameterless Die uses 200 ms.
            Die(200);
        }
        
        public override void SetParametrs( bool param )
        {
            transport = param;
               
        }
        public override void AddPArticleAddon()
        {
            bp = true;
        }
        public override void Destroy()
        {
            bp = false;
            base.Destroy();
        }
        /// <summary>
        /// Reads report bp, set by AddPArticleAddon and cleared by Destroy, rather than the value
        /// last written; writes go to the base property.
        /// </summary>
        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
            set
            {
                base.IsActiveManager = value;
            }


        }
    }
}
