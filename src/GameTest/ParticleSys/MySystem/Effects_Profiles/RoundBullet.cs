/*
 * A particle profile for a round energy bullet with two emitter setups. Selector 1 is a single
 * glowing sparkle whose alpha is ramped over 1.5 seconds by UpdateAddon, through the particle
 * index saved in RandomParticle. Selector 2 is a burst of 150 sparkles that all start at once.
 * AfterCreate registers the bullet in the active bullet list. Die runs once, guarded by bo, and
 * spawns a distortion and a plasma-hit effect. CalculateBoundRect gives a box centred on the
 * position and sized from the scale, and returns an empty box once the bullet has died.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.ParticleSys;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
      class RoundBullet : BaseEf
    {
      private int glow;
      private float percent;
          public RoundBullet():base()        {
              // diferents matches the two selectors handled in InitConstants.
              diferents = 2;
             damageType = Game1.DamageType.Energy;
             bulletType = BulletType.Simple; 
             
          }
        public override void AfterCreate()
          {
              // Registered before base.AfterCreate runs.
              effectManager.ActiveBulletsList.Add(this);
              base.AfterCreate();
          }
        public override void InitConstants(int selector)
        {
            #region ConstantBullet

            switch (selector)
            {
                case 1:
                    {
                        //bullet GLOW   ****************************************
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.75f;
                        minLifeTime = 0.75f;
                        maxParticles = 1;
                        minParticles = 1;
                        // minParticles and maxParticles are both 1, so exactly one glow particle
                        // is emitted.
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                        maxPosition = minPosition = position;
                        minStartTime = 0f;
                        // The glow's start time falls between 0 and 0.675 seconds, which is 90% of
                        // its 0.75 lifetime.
                        maxStartTime = maxLifeTime * 0.9f;
                        minSpeed = maxSpeed = Vector2.Zero;

                        pMaxScale = scale * 1.5f;
                        pMinScale = scale * 1.5f;

                        maxRotation = 0;
                        minRotation = 0;
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        rectTexture = EffectManager.sparkle;
                        maxAlpha = 0.9f;
                        minAlpha = 0.9f;

                        minSpeed = maxSpeed = Vector2.Zero;
                        // The glow takes TempColor, while the burst below is always white.
                        color = TempColor;

                    }
                    break;
                case 2:
                    {
                       //halo one time

                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.25f;
                        // 150 particles, each living 0.25 seconds; maxStartTime 0 makes them all
                        // start together.
                        numberOfParticles = 150;

                        maxPosition = minPosition = position;
                        minStartTime = 0f;
                        maxStartTime = 0f;
                        pMaxScale = scale * 1f;
                        pMinScale = scale * 1f;

                        maxRotation = 0;
                        minRotation = 360;
                        maxRotationSpeed = -10;
                        minRotationSpeed = 10;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        rectTexture = EffectManager.sparkle;
                        maxAlpha = 1f;
                        minAlpha = 1f;

                        minSpeed = maxSpeed = Vector2.Zero;
                        color = Color.White;

                    }
                    break;
            }
            
            // Applied after the switch, so every selector's speed range goes through
            // ResolutionFix.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            #endregion

        }

        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 1:
                    {
                        // Stores the last entry of EffectManager.ListOfFree; UpdateAddon uses this
                        // value as the index into particles for the alpha ramp.
                        glow = EffectManager.ListOfFree.Last();
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // The deceleration removes a quarter of the start speed over the lifetime;
                        // a velocity of (100, 0) with lifetime 0.5 gives (-50, 0), so 75 remains
                        // at the end.
                        pAcceleration = -pVelocity / pLifeTime / 4;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        // Y is drawn from a range of a single value, so the particle scale is
                        // always uniform.
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    }
                    break;
                // Selectors 2, 3, 5 and 7 share this setup, which matches case 1 except that it
                // does not record the glow index.
                case 2:
                case 3:
                case 5:
                case 7:
                    {
                       
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = -pVelocity / pLifeTime / 4;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    }
                    break;
            }
        }
        public override void Die()
        {
            // bo makes the death effects and Destroy happen only once, however often Die is
            // called.
            if (!bo)
            {
                bo = true;
                Destroy();
                // The distortion's opacity grows with weaponLevel: 0.1 at level 0 and 0.4 at level
                // 5. The plasma hit moves against the bullet's direction at one seventh of its
                // speed.
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, position, speed / 10, scale.X * 0.2f, Color.White*(0.1f+0.3f*weaponLevel/5));
                Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, -speed / 7, scale.X * 1.25f, color);
               
                
            }
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // The glow reaches full alpha after 1.5 seconds alive; at 0.75 seconds percent is 0.5.
            percent = alliveSeconds / 1.5f;
            if (percent > 1) percent = 1;
            particles[glow].SetAlhpasPercent(percent);
          
            
        }
               

    public override Rectangle CalculateBoundRect
        {
            get
            {
                // A dead bullet reports an empty box, so it has no collision area.
                if (bo) return Rectangle.Empty;
                // Both corner offsets use scale.X; with position (100, 100) and scale (40, 40) the
                // box starts at (91, 91) and is 18 by 18 after truncation.
                collisonRect.X = (int)(position.X-scale.X*0.22f);
                collisonRect.Y = (int)(position.Y-scale.X*0.22f);
                collisonRect.Width = (int)(scale.X * 0.45f);
                collisonRect.Height =(int)( scale.Y*0.45f);
                return collisonRect;
            }
        }




  
    }
}
