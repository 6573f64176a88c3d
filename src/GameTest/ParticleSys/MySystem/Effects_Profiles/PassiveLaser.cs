/*
 * Sets up a motionless laser bullet drawn as three stacked particle layers, chosen by selector 1
 * to 3: a white core sparkle, a short glow and a long glow. InitConstants writes each layer's
 * value ranges, and RandomParticle then draws one particle's values from those ranges. AfterCreate
 * registers the bullet and, when it has horizontal speed, spawns a birth effect on the side it
 * travels from. Die spawns a hit effect, stops the bullet and hands a delay to the base death,
 * while CalculateBoundRect supplies its hit box.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class PassiveLaser : BaseEf
    {

        private float tempRotation;
        private float tempX;

        public PassiveLaser()
        {
            // Three matches the three selector cases handled by InitConstants and RandomParticle.
            diferents = 3;
            damageType = Game1.DamageType.Energy;
            bulletType = BulletType.Simple;
            precise = false;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Laser;

                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;
                    maxParticles = 1;
                    minParticles = 1;

                    // Both bounds are 1, so the particle count range holds a single value.
                    numberOfParticles = (int)(Helper.Rand(minParticles, maxParticles));

                    minPosition = maxPosition = position;
                    minStartTime = maxStartTime = 0;

                    minSpeed = maxSpeed = Vector2.Zero;

                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    
                    // The Y bounds also take scale.X, so the base scale range is square.
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;

                    pMaxScale = scale * 0.35f;
                    pMinScale = scale * 0.35f;

                    // After this the particle scale is 2 × scale.X wide and 0.35 × scale.Y tall,
                    // e.g. scale (100, 40) gives (200, 14).
                    pMaxScale.X = scale.X * 2;
                    pMinScale.X = scale.X * 2;

                    maxRotation = minRotation = 0;
                    
                    maxRotationSpeed = minRotationSpeed = 0;
                    maxRotationAcceleration = minRotationAcceleration = 0;

                    rectTexture = EffectManager.longSparkle;
                    maxAlpha = minAlpha = 0.9f;

                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White;
                    break;

                case 2:
                    type = ParticleType.Laser;

                    maxLifeTime = 0.1f;
                    minLifeTime = 0.1f;
                    maxParticles = 1;
                    minParticles = 1;

                    numberOfParticles = (int)(Helper.Rand(minParticles, maxParticles));

                    minStartTime = 0;
                    // Start times spread over the first 90% of the lifetime, here 0 to 0.09.
                    maxStartTime = maxLifeTime * 0.9f;

                    pMaxScale = scale * 0.65f;
                    pMinScale = scale * 0.65f;

                    // The glow is 10% shorter than the core: scale (100, 40) gives (180, 26).
                    pMaxScale.X = scale.X * 2 * 0.9f;
                    pMinScale.X = scale.X * 2 * 0.9f;

                    rectTexture = EffectManager.longSparkleGlow;
                    maxAlpha = minAlpha = 0.7f;

                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                    break;

                case 3:
                    type = ParticleType.Laser;

                    maxLifeTime = 0.9f;
                    minLifeTime = 0.9f;
                    maxParticles = 1;
                    minParticles = 1;

                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    minStartTime = 0;
                    maxStartTime = maxLifeTime * 0.9f;

                    pMaxScale = scale * 1.85f;
                    pMinScale = scale * 1.85f;

                    pMaxScale.X = scale.X * 2 * 1f;
                    pMinScale.X = scale.X * 2 * 1f;
                    // Y is first set to 1.85 × scale.Y and then reduced by 0.8, e.g. 40 × 1.85 ×
                    // 0.8 = 59.2.
                    pMaxScale.Y *= 0.8f;
                    pMinScale.Y *= 0.8f;


                    rectTexture = EffectManager.longSparkleGlow;
                    maxAlpha = minAlpha = 0.65f;

                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                    break;
            }

          

            // Runs after the switch so every selector's speed bounds get the same resolution
            // adjustment.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            origin.X = 0;
            // The origin is the texture's left edge at mid height, so the beam extends rightward
            // from position. A selector outside 1 to 3 skips the switch and reads whatever
            // rectTexture already holds.
            origin.Y = rectTexture.Height / 2;
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Deceleration is a quarter of velocity divided by lifetime, e.g. velocity 8
                    // with lifetime 0.4 gives −5. With zero speed bounds it is zero.
                    pAcceleration = -(pVelocity / pLifeTime) / 4;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, minScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        public override void AfterCreate()
        {
            effectManager.ActiveBulletsList.Add(this);

            layerDepth = 4;

            // Rightward bullets use a 15 offset and rotation −90, all others use 90 and rotation
            // 90. Only the X part of each resolution-fixed vector is used.
            if (speed.X > 0)
            {
                tempX = Helper.ResolutionFix(new Vector2(15, 15)).X;
                tempRotation = -90;
            }
            else
            {
                tempX = Helper.ResolutionFix(new Vector2(90, 75)).X;
                tempRotation = 90;
            }

            // A bullet with no horizontal speed gets no birth effect.
            if (speed.X != 0)
            {
                // The last-created effect is saved before the birth effect and written back
                // afterwards, so the birth effect does not remain recorded as the last created
                // one.
                TempEff = Game1.effectManager.GetLastCreated();
                Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.LaserEnemyOneBirth, new Vector2(position.X + tempX, position.Y), scale.X, tempRotation, TempColor);
                // The birth effect is drawn on the same layer as the bullet, depth 4.
                Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                Game1.effectManager.SetLastEffect = TempEff;
            }
        }

        public override void Die()
        {
            if (speed.X > 0)
            {
                // The hit effect sits 75 ahead for rightward bullets and at position otherwise.
                tempX = Helper.ResolutionFix(new Vector2(75, 75)).X;
            }
            else
            {
                tempX = Helper.ResolutionFix(new Vector2(0, 0)).X;
            }
            
            Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.LaserEnemyOneHit, new Vector2(position.X + tempX, position.Y), Vector2.Zero, scale.X, TempColor);

            // Motion is cleared before the delayed death so the bullet stays where it hit.
            speed = Vector2.Zero;
            GiveImpulse(Vector2.Zero);

            // Passes 100 to base.Die(float) as the delay.
            base.Die(100);
        }

        public override void Die(float miliseconds)
        {
            // This overload only forwards to the base. It spawns no hit effect and leaves speed
            // unchanged.
            base.Die(miliseconds);
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                // While bo is set, the bullet returns an empty rectangle.
                if (bo)
                    return Rectangle.Empty;

                // For scale (100, 40) the box starts at position.X and 10 above position.Y, and is
                // 185 wide and 8 tall. The vertical offset uses scale.X, while the height uses
                // scale.Y.
                collisonRect.X = (int)(position.X + scale.X * 0f);
                collisonRect.Y = (int)(position.Y - scale.X * 0.1f);

                collisonRect.Width = (int)(scale.X * 1.85f);
                collisonRect.Height = (int)(scale.Y * 0.2f);

                return collisonRect;
            }
        }
    }
}
