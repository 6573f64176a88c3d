/*
 * Defines an energy blast as a BaseEf effect with EnergyCombine damage and the SplahTime bullet
 * type, whose lifetime comes from SetPower. InitConstants sets particle ranges for selectors 1 to
 * 9, and several of these change only a few fields and keep the rest from the previous call.
 * RandomParticle draws each particle's values from those ranges. SetPower stores its argument in
 * rotationAcceleration, which UpdateAddon treats as a lifetime in seconds: once alliveSeconds
 * passes it, the blast calls Die(100f), and until then a distortion ring is spawned whenever more
 * than 100 ms have built up. CalculateBoundRect returns a tall, narrow box around position, scaled
 * from scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using Utlities = GameTest.Utlities;


namespace ParticleSystem.ParticleSys
{
    public class EnyrgyBlow : BaseEf
    {
        public EnyrgyBlow()
            : base()
        {
            diferents = 1;
            // With square at 1, RandomParticle copies pScale.X into pScale.Y.
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.EnergyCombine;
            bulletType = BaseEf.BulletType.SplahTime;           
        }

        /// <summary>
        /// Cases 2 to 6 and case 8 set only some fields and inherit the rest from the previous
        /// call.
        /// </summary>
        public override void InitConstants(int selector)
        {
            switch (selector)
            {

                case 1:

                    #region Cross 1
                    type = ParticleType.LaserStart;

                    start = 0f;
                    maxLifeTime = 0.175f;
                    minLifeTime = 0.175f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;
                    Particlesleft = (int)numberOfParticles;


                    minPosition = maxPosition = position;

                    maxScale = scale * 10f;
                    minScale = scale * 11.5f;

                    // Fixed at the blast's rotation minus 90 degrees.
                    maxRotation = -90 + rotation;
                    minRotation = -90 + rotation;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = rotationAcceleration *2;
                    minRotationAcceleration = rotationAcceleration ;

                    square = 1;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;


                    maxAlpha = 0.9f;
                    minAlpha = 0;


                    minStartTime = maxLifeTime * 0.1f;
                    minStartTime = maxLifeTime * 0.1f;

                    pMaxScale.X = scale.X * 0;
                    pMinScale.X = scale.X * 0;
                    pMaxScale.Y = pMaxScale.X / 3;
                    pMinScale.Y = pMinScale.X / 3;

                    color = Color.White * 0f;


                    rectTexture = EffectManager.sparkle;

              

                    break;
                #endregion

                case 2: //White SPhere Lights

                    #region Cross 2

                    maxLifeTime = 0.055f;
                    minLifeTime = 0.055f;

                    maxAlpha = 0.9f;
                    minAlpha = 0;

                    minStartTime = maxLifeTime * 0.9f;
                    minStartTime = maxLifeTime * 0.9f;

                    // Streaks are three times as long as they are tall; a scale.X of 10 gives 130
                    // by about 43.
                    pMaxScale.X = scale.X * 13;
                    pMinScale.X = scale.X * 13;
                    pMaxScale.Y = pMaxScale.X /3;
                    pMinScale.Y = pMinScale.X /3;

                    color = Color.White;


                    rectTexture = EffectManager.biglighting2;

                    break;
                #endregion

                case 3: // Right Energy light

                    #region Cross 3

                    maxLifeTime = 0.085f;
                    minLifeTime = 0.085f;

                    maxAlpha = 0.9f;
                    minAlpha = 0;

                    minStartTime = maxLifeTime * 0.9f;
                    minStartTime = maxLifeTime * 0.9f;

                    pMaxScale.X = scale.X * 10;
                    pMinScale.X = scale.X * 10;
                    pMaxScale.Y = pMaxScale.X / 3;
                    pMinScale.Y = pMinScale.X / 3;

                    color = Color.White;


                    rectTexture = EffectManager.biglighting2;
                    // fliper mirrors the texture. Cases 3 to 5 flip it vertically, case 6 resets
                    // it to none and case 8 flips it horizontally.
                    fliper = SpriteEffects.FlipVertically;

                    break;
                #endregion

                case 4: // mifd Energy biglight

                    #region Cross 4

                    maxLifeTime = 0.165f;
                    minLifeTime = 0.165f;

                    maxAlpha = 0.9f;
                    minAlpha = 0;

                    minStartTime = maxLifeTime * 0.9f;
                    minStartTime = maxLifeTime * 0.9f;

                    pMaxScale.X = scale.X * 16;
                    pMinScale.X = scale.X * 16;
                    pMaxScale.Y = pMaxScale.X / 3;
                    pMinScale.Y = pMinScale.X / 3;

                    color = Color.White;


                    rectTexture = EffectManager.biglighting1;
                    fliper = SpriteEffects.FlipVertically;

                    break;
                #endregion

                case 5: // midle Energy biglight

                    #region Cross 4

                    maxLifeTime = 0.165f;
                    minLifeTime = 0.165f;

                    maxAlpha = 0.5f;
                    minAlpha = 0.5f;

                    minStartTime = maxLifeTime * 0.9f;
                    minStartTime = maxLifeTime * 0.9f;

                    pMaxScale.X = scale.X * 15;
                    pMinScale.X = scale.X * 5;
                    pMaxScale.Y = pMaxScale.X / 3;
                    pMinScale.Y = pMinScale.X / 3;

                    color = new Color(175,255, 250);
                    rectTexture = EffectManager.biglighting1;
                    fliper = SpriteEffects.FlipVertically;

                    break;
                #endregion

                case 6:

                    #region Cross 5

                    maxLifeTime = 0.050f;
                    minLifeTime = 0.050f;

                    maxAlpha = 0.6f;
                    minAlpha = 0.6f;

                    minStartTime = maxLifeTime * 0.9f;
                    minStartTime = maxLifeTime * 0.9f;

                    pMaxScale.X = scale.X * 15;
                    pMinScale.X = scale.X * 5f;
                    pMaxScale.Y = pMaxScale.X / 3;
                    pMinScale.Y = pMinScale.X / 3;
                    color = new Color(232, 255, 175);
                    rectTexture = EffectManager.biglighting1;
                    fliper = SpriteEffects.None;
                    break;
                #endregion

                case 7:
                    #region Cross 7
                    type = ParticleType.LaserStart;

                    start = 0f;
                    maxLifeTime = 0.075f;
                    minLifeTime = 0.075f;
                    maxParticles = 2;
                    minParticles = 2;
                    // Rand with both bounds at 2 gives two particles.
                    numberOfParticles = (int)Utlities.Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;


                    minPosition = maxPosition = position;

                    maxScale = scale * 10f;
                    minScale = scale * 11.5f;

                    maxRotation = 0;
                    minRotation = 360f;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;


                    maxAlpha = 0.9f;
                    minAlpha = 0;


                    minStartTime = maxLifeTime * 0.1f;
                    minStartTime = maxLifeTime * 0.1f;

                    pMaxScale.X = scale.X * 3;
                    pMinScale.X = scale.X * 3;
                    // Square sphere sprites at three times scale.X.
                    pMaxScale.Y = pMaxScale.X;
                    pMinScale.Y = pMinScale.X;

                    color = Color.White;


                    rectTexture = EffectManager.manyLightingsSPhere;

                    break;
                #endregion

                // Sets the same fields as case 7 to the same values, plus a horizontal flip.
                // Lifetime, count, position, scale range and speed carry over from the previous
                // call.
                case 8:
                    #region Cross 8
                    type = ParticleType.LaserStart;               
                    square = 1;
                    maxAlpha = 0.9f;
                    minAlpha = 0;

                    minStartTime = maxLifeTime * 0.1f;
                    minStartTime = maxLifeTime * 0.1f;

                    pMaxScale.X = scale.X * 3;
                    pMinScale.X = scale.X * 3;
                    pMaxScale.Y = pMaxScale.X;
                    pMinScale.Y = pMinScale.X;

                    color = Color.White;

                    rectTexture = EffectManager.manyLightingsSPhere;
                    fliper = SpriteEffects.FlipHorizontally;
                    break;
                #endregion

                case 9:
                    #region Cross 5
                    type = ParticleType.Flame;
                    start = 0f;
                    maxLifeTime = 0.215f;
                    minLifeTime = 0.215f;

                    numberOfParticles = 5;


                    minPosition = maxPosition = position;

                    // Fixed size from TrueResolutionFix(235), not tied to the blast's scale.
                    maxScale = new Vector2(GameTest.Utlities.Helper.TrueResolutionFix(235));
                    minScale = maxScale;

                    // Flame sprites are turned to a random angle between 75 and 115 degrees.
                    maxRotation = 115;
                    minRotation = 75;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxStartTime = minStartTime = 0;
                    
                    square = 1;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    color = Color.White;
                    maxAlpha = 0.9f;

                    minAlpha = 0.9f;

                    rectTexture = EffectManager.manyLightings;

                    break;
                #endregion
            }

            // Runs after every case, so particles of any selector get zero rotation acceleration.
            // The rotationAcceleration field, which holds the power, is left unchanged.
            maxRotationAcceleration = 0;
            minRotationAcceleration = 0;

        }

        /// <summary>
        /// Every selector from 1 to 9 samples one particle the same way from the current ranges.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);


                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Deceleration that halves the start velocity over the lifetime; with the zero
                    // speeds set in cases 1, 7 and 9, it is zero.
                    pAcceleration = -0.5f * pVelocity / pLifeTime;

                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);

                    // With square at 1, as set in the constructor and in cases 1, 7, 8 and 9, the
                    // sampled Y is replaced by X.
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);


                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);


                    break;


            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // bm counts milliseconds between distortion pulses.
            bm += miliseconds;
            // rotationAcceleration holds the value from SetPower and is used here as a lifetime in
            // seconds. With power 1.5, the blast calls Die(100f) on the first update after 1.5 s.
            if (alliveSeconds > rotationAcceleration)
            {
                Die(100f);

            }
            else if (bm > 100)
            {
                // Spawns a faint distortion ring a third of scale.X in size, then restarts the
                // count.
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionEnergyBlow, position, scale.X/3, Color.White*0.3f);
                bm = 0;
            }
            
        }
        public override void AfterCreate()
        {
            // Starting bm high makes the first update that does not end the blast spawn a
            // distortion ring straight away.
            bm = 9999f;
            rotation = 180f;
            // Stores the effect manager's most recently created effect in TempEff and hands the
            // same effect back through SetLastEffect.
            TempEff = effectManager.GetLastCreated();
            effectManager.SetLastEffect = TempEff;
        }

        public override void AddPArticleAddon()
        {

        }

        /// <summary>
        /// Zwraca surowy prostokąt koliyzji bez wpływu stanów, używaj w celu optymalizacji do przeciazonych klas, biorace pod uwage juz jakieś wartości, aby nie obliczac ich wiele razy.
        /// </summary>
        public override Rectangle CalculateBoundRect
        {
            get
            {
                // Tall, narrow box. With position (200, 300) and scale (10, 10), it spans X 190 to
                // 206 and Y 230 to 360, reaching 70 above position and 60 below.
                collisonRect.X = (int)(position.X - scale.X * 1f);
                collisonRect.Y = (int)(position.Y - scale.X * 7f);
                collisonRect.Width = (int)(scale.X * 1.65);
                collisonRect.Height = (int)(scale.Y * 13f);
                return collisonRect;
            }
        }

        public override void SetPower(float power)
        {
            // Power is kept in rotationAcceleration, which UpdateAddon reads as the lifetime in
            // seconds.
            rotationAcceleration = power;
        }
    }
}
