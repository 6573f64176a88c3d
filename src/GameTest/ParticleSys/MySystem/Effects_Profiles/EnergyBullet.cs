/*
 * Defines an energy bullet as a BaseEf particle effect with Energy damage and the Simple bullet
 * type. InitConstants fills the min and max ranges for one particle layer per selector, and
 * RandomParticle then draws each particle's values from the ranges it reads. AfterCreate spawns a
 * launch flash, distortion puffs and two lights, and UpdateAddon grows the bullet during its first
 * 0.35 seconds. Die spawns the impact effects once, guarded by bo, and CalculateBoundRect gives a
 * collision box around position sized from scale.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;


namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class EnergyBullet :BaseEf
    {
        public EnergyBullet()
        {
                                              
            // Matches the six selectors that InitConstants handles, cases 1 to 6.
            diferents = 6;
            damageType = Game1.DamageType.Energy;
            bulletType = BaseEf.BulletType.Simple;        
        }
        /// <summary>
        /// Sets the ranges for one layer. Fields a case leaves alone keep the values from the
        /// previous call.
        /// </summary>
        public override void InitConstants(int selector)
        {
           switch (selector)
           {

               case 1:                              
                   type = ParticleType.LaserStart;
                   maxLifeTime = 0.75f;
                   minLifeTime = 0.75f;
                   maxParticles = 1;
                   minParticles = 1;     
                   // Rand returns a float that the cast truncates; with both bounds at 1 the
                   // result is 1.
                   numberOfParticles = (int)Utlities.Helper.Rand(minParticles, maxParticles);

                   // Every particle of this layer starts at the bullet's current position.
                   minPosition = maxPosition = position;                   
                   minStartTime = maxStartTime = 0;

                   minSpeed = maxSpeed = Vector2.Zero;

                   pMaxScale = scale * 3f;
                   pMinScale = scale*3f;

                   maxRotation = 0f;
                   minRotation = 0f;
                   maxRotationSpeed = 0f;
                   minRotationSpeed = 0f;
                   maxRotationAcceleration = 0f;
                   minRotationAcceleration = 0f;
                   rectTexture = EffectManager.sparkle;
                   
                   maxAlpha = minAlpha = 0.9f;

                   minSpeed = maxSpeed = Vector2.Zero;
                   // Takes the bullet's TempColor; the other layers end up with white tints.
                   this.color = TempColor;
                   break;
                   
               case 2:
                   type = ParticleType.LaserStart;
                   maxLifeTime = 0.25f;
                   minLifeTime = 0.25f;
                   numberOfParticles = 6;

                   minPosition = maxPosition = position;
                   minStartTime = maxStartTime = 0;

                   pMaxScale = scale*1f;
                   pMinScale = scale * 0.85f;

                   maxRotation = 0f;
                   minRotation = 360f;
                   // Each particle spins at a random rate between -12 and 12.
                   maxRotationSpeed = 12f;
                   minRotationSpeed = -12f;
                   maxRotationAcceleration = 0f;
                   minRotationAcceleration = 0f;
                   rectTexture = EffectManager.electroSphereSmall2;

                   maxAlpha = 0.5f; minAlpha = 0.4f;

                   minSpeed = maxSpeed = Vector2.Zero; color = Color.White;
                   break;

               case 3:

                   type = ParticleType.LaserStart;
                   maxLifeTime = 0.05f;
                   minLifeTime = 0.05f;
                   maxParticles = 6;
                   minParticles = 6;
                   numberOfParticles = 2;

                   minPosition = maxPosition = position;
                   minStartTime = 0;
                   // Start times spread from 0 to 0.04 s, which is 80% of the 0.05 s lifetime.
                   maxStartTime = maxLifeTime * 0.8f;

                 
                   minSpeed = maxSpeed = Vector2.Zero;
                   
                   // Both axes take scale.X, so the scale range is square.
                   maxScale.X = scale.X; minScale.X = scale.X;
                   maxScale.Y = scale.X; minScale.Y = scale.X;

                   pMaxScale = scale * 1f;
                   pMinScale = scale * 0.25f;

                   maxRotation = 360f;
                   minRotation = 0f;
                   maxRotationSpeed = 3f;
                   minRotationSpeed = 3f;
                   maxRotationAcceleration = 0;
                   minRotationAcceleration = 0;
                   rectTexture = EffectManager.electroSphereSmall2;

                   maxAlpha = 0.4f; minAlpha = 0.5f;

                   minSpeed = maxSpeed = Vector2.Zero; color =Color.White * 0.65f;
                   break;



               // Changes only spin direction, alpha and colour. Every other setting stays as the
               // previous InitConstants call left it; if selectors run in order, that is case 3,
               // which makes this layer a copy of case 3 spinning the other way.
               case 4:



                   maxRotationSpeed = -3f;
                   minRotationSpeed = -3f;
                   maxAlpha = 0.4f; minAlpha = 0.5f;

                   color = TempColor;
                   color = Color.White * 0.65f;

                   break;
                   

               case 5:
                   type = ParticleType.LaserStart;
                   maxLifeTime = 0.35f;
                   minLifeTime = 0.35f;
                   maxParticles = 1;
                   minParticles = 1;
                   numberOfParticles = (int)Utlities.Helper.Rand(minParticles, maxParticles);

                   minPosition = maxPosition = position;
                   minStartTime = maxStartTime = 0;

                   minSpeed = maxSpeed = Vector2.Zero;

                   pMaxScale = scale * 2.5f; pMinScale = scale * 2.5f;
                   maxRotation = 0f; minRotation = 0f;
                   maxRotationSpeed = 0f; minRotationSpeed = 0f;
                   maxRotationAcceleration = 0f; minRotationAcceleration = 0f;
                   rectTexture = EffectManager.sparkle;

                   maxAlpha = 0.7f; minAlpha = 0.5f;

                   minSpeed = maxSpeed = Vector2.Zero;
                   this.color = Color.White * 0.65f;
                   break;

               case 6:                   
               
                   type = ParticleType.FastFadeNoScale;                     
                   maxLifeTime = 0.90f;
                   minLifeTime = 0f;
                   maxParticles = 3; 
                   minParticles = 1;
                   // Rand over 1 to 3 is truncated by the cast, so the result is one or two
                   // particles, or three only if Rand returns exactly 3.
                   numberOfParticles = (int)Utlities.Helper.Rand(minParticles, maxParticles);

                   minPosition = maxPosition = position;
                   minStartTime = maxStartTime = 0f;

                
                   // Trail particles are half as wide as they are tall. A scale of (20, 20) gives
                   // maxScale (11, 22), and minScale copies it, so the size never varies.
                   maxScale = scale * 1.1f; maxScale.X /= 2; minScale = maxScale;
                   // Uses the bullet's own rotation so the trail lines up with the bullet.
                   maxRotation = rotation;
                   minRotation = rotation; 

                   maxRotationSpeed = 0f;
                   minRotationSpeed = 0f;
                   maxRotationAcceleration = 0f;
                   minRotationAcceleration = 0f;
                   rectTexture = EffectManager.CircleLighting;

                   maxAlpha = 0.7f; minAlpha = 0.05f;

                   // Trail particles move opposite to the bullet's speed.
                   minSpeed = maxSpeed = -speed;
                   this.color = Color.White *0.55f;
                   break;


               
           
           }


            // Runs for every selector after the switch, passing both speed ranges through
            // ResolutionFix.
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
        }

        /// <summary>
        /// Samples one particle's values from the ranges InitConstants set.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {               
                // Selector 4 has no case here, so this method changes no particle values for it.
                // Case 7 is listed, although InitConstants has no case 7.
                case 1:
                case 2:
                case 3:
                case 5:
                case 7:
                   
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);


                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Constant deceleration that removes a quarter of the start velocity over the
                    // lifetime. For example, velocity -200 with lifetime 0.8 s gives acceleration
                    // 62.5, leaving -150 at the end.
                    pAcceleration =- this.pVelocity / this.pLifeTime / 4;

                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);                    
                    // Rand with equal bounds, so Y copies X and the particle is square.
                    pScale.Y =  Utlities.Helper.Rand(pScale.X, pScale.X);

                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);

                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;


                case 6:
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);


                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    pAcceleration = -this.pVelocity / this.pLifeTime / 4;

                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    // Y is sampled on its own here, which keeps the half-width trail shape from
                    // case 6.
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);

                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);

                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;


            }
        }

        public override void Die()
        {
            // bo makes any later call to Die do nothing.
            if (!bo)
            {
                bo = true;
                Destroy();

                // The main impact flash drifts back at one seventh of the bullet speed, sized 1.25
                // × scale.X and tinted with the bullet's colour.
                Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, -speed / 7, scale.X * 1.25f, color);
                Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, 35f, TempColor);

                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow, position, 45f, Color.White *0.6f);
                Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position, new Vector2(25, 25), TempColor*0.5f, 0.075f, 0.4f);
                // GetLastCreated refers to the light just made, so each SetLayerDepth must follow
                // its CreateLight directly. One light gets depth 0 and the other 255.
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position, new Vector2(30, 30), TempColor * 0.8f, 0.075f, 0.4f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(255);
            }
               
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // Passes the elapsed fraction of the first 0.35 s; for example, 0.175 s gives 0.5.
            // After that, SetScale is no longer called here.
            if (alliveSeconds < 0.35f) SetScale(alliveSeconds / 0.35f);
            base.UpdateAddon(miliseconds);
        }

        public override void AfterCreate()
        {
            // Launch effects at the spawn point: a plasma flash, three distortion puffs moving
            // left at 100, 50 and 75 with sizes 25, 15 and 20, and two soft lights.
            Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, 35f, TempColor);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow3, position, new Vector2(-100, 0), 25f, Color.White);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow3, position, new Vector2(-50, 0), 15f, Color.White);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow3, position, new Vector2(-75, 0), 20f,Color.White);
            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position, new Vector2(35, 35), TempColor*0.5f, 0.075f, 0.4f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position, new Vector2(25, 25), TempColor, 0.075f, 0.4f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
            base.AfterCreate();
        }

        /// <summary>
        /// Zwraca surowy prostokąt koliyzji bez wpływu stanów, używaj w celu optymalizacji do przeciazonych klas, biorace pod uwage juz jakieś wartości, aby nie obliczac ich wiele razy.
        /// </summary>
        public override Rectangle CalculateBoundRect
        {
            get
            {
                // Once Die has run, bo is true and the bullet returns an empty collision box.
                if (bo) return Rectangle.Empty;
                // The box is about 0.45 × scale wide and starts 0.22 × scale.X back from position
                // on both axes. At position (100, 50) with scale (40, 40), it gives X 91, Y 41,
                // Width 18 and Height 18.
                collisonRect.X = (int)(position.X - scale.X * 0.22f);
                collisonRect.Y = (int)(position.Y - scale.X * 0.22f);
                collisonRect.Width = (int)(scale.X * 0.45f);
                collisonRect.Height = (int)(scale.Y * 0.45f);
                return collisonRect;
            }
        }

    }
}
