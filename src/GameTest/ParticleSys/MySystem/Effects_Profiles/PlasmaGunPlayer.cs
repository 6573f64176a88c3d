/*
 * Defines a plasma-damage shot as a BaseEf particle effect with two layers chosen by selector,
 * whose tints depend on weaponLevel. InitConstants fills the min/max ranges for one selector, and
 * RandomParticle then draws each particle's values from those ranges. Die destroys the shot once
 * and, through a static counter shared by all instances, spawns a distortion puff on alternate
 * deaths. After death the collision box is empty, and any impulse also updates the effect speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class PlasmaGunPlayer : BaseEf
    {
        /// <summary>
        /// color1 tints the selector 1 layer and color2 the selector 2 layer; InitConstants sets
        /// both according to weaponLevel.
        /// </summary>
        private Color color1;
        private Color color2;
        private Color color3;
        private Color color4;
        private GameTest.BackGroundManager.HardDecorations.Robots.CityReklama reklama;

        public PlasmaGunPlayer()
        {
            diferents = 2;
            damageType = Game1.DamageType.Plasma;
            bulletType = BulletType.Simple;
        }

        public override void InitConstants(int selector)
        {
            // weaponLevel values 1 to 7 each pick a color pair. Any other level leaves both colors
            // unchanged, which on a new instance is Color's all-zero default, that is, transparent
            // black.
            if (weaponLevel == 1)
            {
                color1 = new Color(0, 198, 255, 150);
                color2 = new Color(255, 255, 255, 140);
            }
            if (weaponLevel == 2)
            {
                color1 = new Color(0, 100, 255, 150);
                color2 = new Color(255, 255, 255, 140);
            }
            if (weaponLevel == 3)
            {
                color1 = new Color(0, 100, 255, 170);
                color2 = new Color(230, 230, 255, 140);
            }

            if (weaponLevel == 4)
            {
                color1 = new Color(255, 100, 100, 150);
                color2 = new Color(255, 255, 255, 100);
            }

            if (weaponLevel == 5)
            {
                color1 = new Color(255, 100, 50, 150);
                color2 = new Color(255, 255, 255, 140);
            }

            if (weaponLevel == 6)
            {
                color1 = new Color(255, 150, 50, 150);
                color2 = new Color(255, 255, 255, 140);
            }

            if (weaponLevel == 7)
            {
                color1 = new Color(255, 200, 50, 150);
                color2 = new Color(255, 255, 255, 140);
            }
            // Selectors other than 1 and 2 leave all ranges as they were and only reach the
            // ResolutionFix calls after the switch.
            switch (selector)
            {
               
                case 1:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;
                    numberOfParticles = 1f;
                    minPosition = maxPosition = position;
                    minStartTime =0f;
                    maxStartTime = 0f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Both axes take scale.X, so the base shape is square whatever scale.Y is.
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;

                    // The particle scale starts from scale and then X is stretched by 1.5. With a
                    // scale of (10, 10) this gives (30, 20) for the maximum and (28.35, 18.9) for
                    // the minimum.
                    pMaxScale = scale * 2;
                    pMinScale = scale * 1.89f; 
                    pMaxScale.X *= 1.5f;
                    pMinScale.X *= 1.5f;

                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = 0.0f;
                    minRotationSpeed = 0.0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.sparkle;
                    maxAlpha = 0.9f;
                    minAlpha = 0.8f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = color1;
                    break;
                case 2:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;

                    numberOfParticles = 1f;
                    minPosition = maxPosition = position;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    minSpeed = maxSpeed = Vector2.Zero;

                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;
                    pMaxScale = scale * 1.45f;
                    pMinScale = scale * 1.35f;
                    pMaxScale.X *= 1.5f;
                    pMinScale.X *= 1.5f;
                    maxRotation = 0;
                    // Rotation bounds are given as 0 for the maximum and 360 for the minimum, and
                    // rotation speed ranges from -12 to 12, so this layer can spin either way.
                    minRotation = 360;
                    maxRotationSpeed = 12f;
                    minRotationSpeed = -12f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.sparkle;
                    maxAlpha = 0.9f;
                    minAlpha = 0.8f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = color2;
                    break;
            }

            // ResolutionFix runs after the switch, so it applies to whatever speed range the
            // selector left.
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);

        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                // Selector 4, and any value outside these six, leaves every p field unchanged.
                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                case 7:
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // This acceleration removes a quarter of the start velocity over the lifetime,
                    // since v + a·t = v − v/4. For example, v = (8, 0) with a life of 0.35 gives a
                    // ≈ (−5.71, 0). A zero speed gives zero acceleration, and the lifetime must be
                    // nonzero.
                    pAcceleration = -pVelocity / pLifeTime / 4f;

                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    // This draws from a range between pScale.X and itself, so Y always equals X
                    // and particles stay square.
                    pScale.Y = Utlities.Helper.Rand(pScale.X, pScale.X);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        /// <summary>
        /// c is static, so a single counter is shared by every PlasmaGunPlayer. Its start value of
        /// 4 makes the first death spawn a distortion.
        /// </summary>
        public static int c = 4;
        public override void Die()
        {                   
            // bo makes Die run only once: later calls do nothing, and CalculateBoundRect returns
            // an empty box from then on.
            if (!bo)
            {
                bo = true;
                Destroy();
                c++;
                // Trace: on the first death c goes from 4 to 5, a distortion spawns and c resets
                // to 0. On the next death c is 1 and nothing spawns. On the one after, c is 2, a
                // distortion spawns and c resets again.
                if (c > 1)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.EmpBulletDistort, position, 8.752f, 0.25f, Color.White * 0.2f);
                    c = 0;
                }
                
            }
        }

        #region Collison
        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (bo) return Rectangle.Empty;

                // The box is about 0.45 of scale, placed around position. Both offsets use
                // scale.X, while the width uses X and the height uses Y. For position (100, 100)
                // and scale (40, 40): X = (int)91.2 = 91, Y = 91, width 18, height 18.
                collisonRect.X = (int)(position.X - scale.X * 0.22f);
                collisonRect.Y = (int)(position.Y - scale.X * 0.22f);
                collisonRect.Width = (int)(scale.X * 0.45f);
                collisonRect.Height = (int)(scale.Y * 0.45f);

                return collisonRect;
            }
        }
        #endregion


        /// <summary>
        /// Applies the impulse through BaseEf first, then passes the same vector to SetEffectSpeed.
        /// </summary>
        public override void GiveImpulse(Vector2 rSpeed)
        {
            base.GiveImpulse(rSpeed);

            SetEffectSpeed(rSpeed);
        }

    }
}
