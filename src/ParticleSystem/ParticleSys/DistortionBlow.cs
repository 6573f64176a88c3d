/*
 * Produces a kinetic blast from three layers of distortion sprites: four fast spinning centre
 * fragments, a single circle and a single shield ring. Both its damage and its hit box depend on
 * alliveSeconds. GetDamage falls linearly from full damage to zero over the first second.
 * CalculateBoundRect grows a box around position until 0.7 seconds and then returns an empty
 * rectangle. After the switch, every layer's speed range is resolution-fixed and scaled per axis
 * by the effect scale.
 */
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;


namespace ParticleSystem.ParticleSys
{
     public class DistortionBlow : BaseEf
    {
         public DistortionBlow()
        {
            diferents = 3;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Kinetic;
        }
         public override float GetDamage
         {
             get { 
                 // Linear falloff: at 0.25 seconds alive it returns 0.75 of damage, and from 1
                 // second on it returns 0.
                 if (alliveSeconds < 1f)
                     return damage * (1 - alliveSeconds / 1f);
                 else return 0;}
         }

    #region constants 
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.25f;
                    maxParticles = detalisation*2*effectManager.settingsFlame;
                    minParticles = (detalisation*1.5f*effectManager.settingsFlame);
                    numberOfParticles =(int) Helper.Rand(minParticles, maxParticles);
                    // The layer ends up with exactly 4 particles, and that count is copied into
                    // Particlesleft.
                    numberOfParticles = 4;
                    Particlesleft = (int)numberOfParticles;
                    // The spawn box extends scale/2 + 5 on each side of position,
                    // resolution-adjusted per axis; a scale of (20, 20) gives a half-width of 15
                    // before the fix.
                    maxPosition.X = position.X + Helper.ResolutionFixPosX(scale.X / 2 + 5);
                    maxPosition.Y = position.Y+ Helper.ResolutionFixPosY(scale.Y / 2 + 5);
                    minPosition.X = position.X - Helper.ResolutionFixPosX(scale.X / 2 + 5);
                    minPosition.Y = position.Y - Helper.ResolutionFixPosY(scale.Y / 2 + 5);

                    maxScale = scale * 5;
                    minScale = scale * 5;
                    maxRotation= (1 + rotation) * 360;
                    minRotation = (1 - rotation - 180) * 360;
                    maxRotationSpeed = (1 + rotationSpeed) * 2;
                    minRotationSpeed = rotationSpeed - 1;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;

                    maxSpeed.X = 500;
                    maxSpeed.Y = 500;
                    minSpeed.X = -500;
                    minSpeed.Y = -500;

                    rectTexture = EffectManager.DistortSphereCenter;

                    break;


                case 2:
                    // Alpha follows visibility, and the byte cast truncates, so 0.5 gives 127.
                    color.A = (byte)(255 * visibility);
                    numberOfParticles = 1;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    // A zero speed range keeps the circle on position.
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale = scale * 5;
                    minScale = scale * 5;
                    maxPosition = position;
                    minPosition = position;
                    rectTexture = EffectManager.DistortionCircle;
                    break;
                case 3:
                    maxPosition = position;
                    minPosition = position;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.4f;
                    numberOfParticles = 1;
                    maxScale = scale * 8;
                    minScale = scale * 8;

                    // Multiplies all four channels of the current color, alpha included, by 0.8.
                    color *= 0.8f;
                    rectTexture = EffectManager.DistortShield;



                    break;

            }
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
            // Vector2 multiplication is per axis, so each speed component scales linearly with its
            // own scale axis divided by TrueResolutionFix(500).
            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);
        }
        #endregion

    #region addons
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Decelerates at twice speed over lifetime; velocity 100 with lifetime 0.5
                    // gives -400, which would stop the particle halfway through its life.
                    pAcceleration = (-pVelocity /pLifeTime)*2;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // square is set to 1 in the constructor and by case 1, so particles come out
                    // square unless it is changed.
                    if (square == 1)
                        pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 3:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Layer 3 accelerates along its own velocity instead; 100 with lifetime 0.5
                    // gives +200.
                    pAcceleration = pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1)
                        pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }
         public override Rectangle CalculateBoundRect
         {
             get {
                 
                 // Past 0.7 seconds the blast no longer reports a collision area.
                 if (alliveSeconds > 0.7)
                     return Rectangle.Empty;
                 // Reuses collisonRect, centred on position with a half-extent of 1.5 ×
                 // alliveSeconds × scale; at 0.5 seconds, scale (40, 40) and position (100, 100),
                 // it starts at (70, 70) and is 60 wide and high.
                 collisonRect.X =(int)(position.X - scale.X* (alliveSeconds*1.5));
                 collisonRect.Y =(int)(position.Y - scale.Y * (alliveSeconds * 1.5));
                 collisonRect.Width =(int)( scale.X *( 3*alliveSeconds));
                 collisonRect.Height = (int)(scale.Y * (3 * alliveSeconds));
                 return collisonRect;
                           }

         }
         /// <summary>
         /// Empty override: nothing runs after creation.
         /// </summary>
         public override void AfterCreate()
        {
          
        }
         #endregion
    }
}
