/*
 * Produces a respawning cloud of red smoke and splash sprites around a point, and can send aged
 * particles homing toward a hit point. UpdateAddon respawns roughly every 50 ms while the effect
 * is not stopped. Hit records the target and retargets hunter particles. When transport was
 * enabled through SetParametrs, Hit also converts old enough particles into hunters. SetPower
 * stores the squared power in the target's Z component, which is passed along with each hunt
 * point.
 */
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class MatterTransporter : BaseEf
    {
        /// <summary>
        /// Set by Hit and cleared by AfterCreate.
        /// </summary>
        bool hunting = false;
        /// <summary>
        /// X and Y take the hit point and Z takes SetPower's squared power. Z starts at 30000 until
        /// SetPower runs.
        /// </summary>
        Vector3 hitPointPlus = new Vector3(0, 0, 30000f);
        /// <summary>
        /// Gates whether Hit may turn non-hunter particles into hunters. SetParametrs sets it and
        /// Die clears it.
        /// </summary>
        bool transport = false;
        public MatterTransporter()
            : base()
        {
            diferents = 2;
            // Set once here. RandomParticle uses it to force Y scale equal to X.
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
            float temp;
            switch (selector)
            {
              
                    case 1:
                     type = ParticleType.Fire;
                     
                      // Spawn points fall in a box 15 resolution-adjusted units to each side of
                      // the effect position.
                      maxPosition.X = position.X+ Helper.ResolutionFixPosX(15);
                      maxPosition.Y = position.Y+ Helper.ResolutionFixPosY(15);
                      minPosition.X = position.X - Helper.ResolutionFixPosX(15);
                      minPosition.Y = position.Y - Helper.ResolutionFixPosY(15);

                      maxLifeTime = 0.7f;
                      minLifeTime = 0.7f;

                      maxParticles = 10;
                      minParticles = 10;
                      numberOfParticles = 4;

                      minStartTime = 0;
                      maxStartTime = 0;
                      // Min and max scale are both the adjusted 45, so every particle of this
                      // selector has the same size.
                      maxScale.X = maxScale.Y = temp = Helper.TrueResolutionFix(45);
                      minScale.X = minScale.Y = temp;
                      maxRotation = 360f;
                      minRotation = 0f;
                      maxRotationSpeed = -3f;
                      minRotationSpeed = 3f;
                      maxRotationAcceleration = rotationAcceleration*2;
                      minRotationAcceleration = rotationAcceleration;
                      // Multiplying by 0 makes every speed bound zero whatever the scale.
                      maxSpeed.X = 0f*scale.X/70;
                      maxSpeed.Y = 0f * scale.X / 70;
                      minSpeed.X = 0f * scale.X / 70;
                      minSpeed.Y = 0f * scale.X / 70;

                      color = new Color(255, 0, 0, 255);
                      maxAlpha = 1;
                      minAlpha = 1;

                      pMaxScale = pMinScale = maxScale;
                      rectTexture = EffectManager.smokeTexture1;
                      break;
                  // Selector 2 changes only the count, color, texture and size. Lifetime,
                  // positions and speeds keep the values from the previous call.
                  case 2:
                      
                      numberOfParticles = 3;
                      color = new Color(255, 0, 0, 155);
                      rectTexture = EffectManager.Splash2;
                      maxScale.X = maxScale.Y = temp = Helper.TrueResolutionFix(30);
                      minScale.X = minScale.Y = temp;
                      break;
           }

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
            // Speeds scale in proportion to scale over the adjusted 50. With the zero speeds from
            // case 1 the product stays zero.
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

                  // Over one lifetime this deceleration removes the full starting velocity.
                  pAcceleration = -pVelocity / pLifeTime;

                  pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                  pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                  pScale.X = Helper.Rand(minScale.X, maxScale.X);
                  pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                  if(square == 1)
                    pScale.Y = pScale.X;

                  pParticles = Helper.Rand(minParticles, maxParticles);
                  pRotation = Helper.Rand(minRotation, maxRotation);
                  pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                  pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                  break;
                default: break;
            }
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
        }

        protected override void UpdateAddon(float miliseconds)
        {
            if (!stop)
                bm += miliseconds;
            // Elapsed time is added only when the effect is not stopped, then checked on each
            // update. For example, 16 ms frames give 16, 32, 48, 64, and the fourth frame respawns
            // and resets to 0. The extra 14 ms is dropped.
            if (bm > 50)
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

            if (!stop)
            {

                for (int i = 0; i < ListOfBusy.Count; i++)
                {
                    // Existing hunters always get the new target, whether or not transport is set.
                    if (particles[ListOfBusy[i]].type == ParticleType.hunter)
                    {
                        particles[ListOfBusy[i]].SetHuntPoint(hitPointPlus, 2000);
                    }
                    else if(transport)
                    {
                        // A particle is converted only if it is not fading in and has lived more
                        // than 0.55 s. With selector 1's 0.7 s lifetime, that leaves a 0.15 s
                        // window.
                        if (particles[ListOfBusy[i]].type != ParticleType.FadeIn && particles[ListOfBusy[i]].timeElasped > 0.55f)
                        {
                            particles[ListOfBusy[i]].type = ParticleType.hunter;
                            particles[ListOfBusy[i]].SetHuntPoint(hitPointPlus, 2000);
                            // Each converted particle gets its own top hunt speed, drawn between
                            // 275 and 300 and then resolution-adjusted.
                            particles[ListOfBusy[i]].maxHuntSpeed = Helper.TrueResolutionFix(Helper.Rand(275, 300));
                        }
                        }
                }

            }
        }

        public override void SetPower(float power)
        {
            // For example, power 3 stores 9 as the target's Z.
            hitPointPlus.Z = power*power ;
        }

        public override void Die(float miliseconds)
        {
            // Activity stops and transport is cleared before the base death runs, so later Hit
            // calls convert no more particles.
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
