/*
 * A laser bullet effect built from three particle layers, one per selector: a long sparkle core
 * and two glow layers on longSparkleGlow. InitConstants sets each layer's lifetime, scale, texture
 * and alpha, and RandomParticle turns those ranges into per-particle values. AfterCreate adds the
 * effect to the active bullets list, so it takes part in collisions. In the first 0.04 s of life,
 * UpdateAddon moves the collision offset forward along the beam in three steps. CalculateBoundRect
 * places a small box at that offset. Die spawns a hit effect at the offset and stops the beam,
 * which empties the bound rectangle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class PassiveLaserRotated : BaseEf
    {
        /// <summary>
        /// Direction-dependent values set in AfterCreate and Die.
        /// </summary>
        private float tempRotation;
        private float tempX;
        /// <summary>
        /// Offset of the collision box from position, rotated to lie along the beam.
        /// </summary>
        private Vector2 rectOffset;
        /// <summary>
        /// Stage flags for the offset steps: bir is the first step, preold the second, old the
        /// last.
        /// </summary>
        private bool old = false;
        private bool preold = false;
        private bool bir = false;


        public PassiveLaserRotated()
            : base()
        {
            // Matches the three selector cases in InitConstants and RandomParticle.
            diferents = 3;
            damageType = Game1.DamageType.Energy;
            bulletType = BulletType.Simple;
            precise = true;
        }

        public override void SetParametrs(float param)
        {
           // InitConstants resets this to 0, and UpdateAddon clears it again at 0.02 s of life.
           AdditionalParametr=param;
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
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition = maxPosition = position;
                    minStartTime = maxStartTime = 0f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Both scale ranges use scale.X, so with scale (200, 40) the range is 200 on
                    // both axes.
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;
                    // The core particle is 0.35 of the effect scale, with X widened to 1.5 ×
                    // scale.X.
                    pMaxScale = scale * 0.35f;
                    pMinScale = scale * 0.35f;
                    pMaxScale.X = scale.X * 1.5f;
                    pMinScale.X = scale.X * 1.5f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.longSparkle;
                    maxAlpha = 0.9f;
                    minAlpha = 0.9f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // White tinted only by TempColor's alpha: A = 128 gives about 0.5 white.
                    color = Color.White * (TempColor.A / 255f);
                break;  
                case 2:
                    type = ParticleType.Laser;
                    maxLifeTime = 0.1f;
                    minLifeTime = 0.1f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minStartTime = 0;
                    // The start is delayed by up to 90% of the 0.1 s lifetime, so at most 0.09 s.
                    maxStartTime = maxLifeTime*0.9f;
                    pMaxScale = scale * 0.65f;
                    pMinScale = scale * 0.65f;
                    pMaxScale.X = scale.X * 1.5f*0.9f;
                    pMinScale.X = scale.X * 1.5f * 0.9f;
                    rectTexture = EffectManager.longSparkleGlow;
                    maxAlpha = 0.85f;
                    minAlpha = 0.85f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                break;
                case 3:
                    type = ParticleType.Laser;
                    maxLifeTime = 0.1f;
                    minLifeTime = 0.1f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minStartTime = 0;
                    maxStartTime = maxLifeTime * 0.9f;
                    // The outer glow ends up 1.5 × scale.X wide and 1.85 × 0.8 = 1.48 × scale.Y
                    // tall.
                    pMaxScale = scale * 1.85f;
                    pMinScale = scale * 1.85f;
                    pMaxScale.X = scale.X * 1.5f;
                    pMinScale.X = scale.X * 1.5f;
                    pMaxScale.Y *= 0.8f;
                    pMinScale.Y *= 0.8f;
                    rectTexture = EffectManager.longSparkleGlow;
                    maxAlpha = 0.75f;
                    minAlpha = 0.75f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                break;  

            }
            
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
            // Origin at the texture's left middle, so the beam extends from position along its
            // rotation instead of centering on it.
            origin.X = 0;
            origin.Y =  rectTexture.Height / 2;
            old = false;
            preold = false;
            rectOffset = Vector2.Zero;
            AdditionalParametr = 0;
            tempX = 0;
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                    // All three layers share this randomization; only the ranges set in
                    // InitConstants differ.
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The particle loses a quarter of its speed over its lifetime: velocity 100
                    // with lifetime 0.35 gives acceleration about -71.4.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, minScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    // Each particle takes the effect's rotation, so every layer points the same
                    // way.
                    pRotation = rotation;
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                break;
            }
        }

        public override void AfterCreate()
        {
            // Registering as an active bullet is what lets CalculateBoundRect take part in
            // collisions.
            effectManager.ActiveBulletsList.Add(this);
            layerDepth = 4;
            // Zero speed counts as leftward here, taking the 90-degree branch.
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

            // Only moving lasers record the manager's last created effect as TempEff and make it
            // the last effect again.
            if (speed.X != 0)
            {
            TempEff = Game1.effectManager.GetLastCreated();
            Game1.effectManager.SetLastEffect = TempEff;
            }

            old = false;
            preold = false;
        }

        public override void AddPArticleAddon()
        {
            // Each new particle resets the collision offset to a quarter of scale.X along the beam
            // and clears the stage flags, so the steps in UpdateAddon run again.
            rectOffset.X = scale.X*0.25f;
            rectOffset.Y = 0;
            rectOffset = Helper.RotateVector(Vector2.Zero, rectOffset, -rotation); 

            old = false;
            preold = false;
            bir = false;
        }

        public override void Die()
        {
            // bo guards against spawning a second hit effect.
            if (bo == false)
            {
                if (speed.X > 0)
                {
                    tempX = Helper.ResolutionFix(new Vector2(75, 75)).X;
                }
                else
                {
                    tempX = Helper.ResolutionFix(new Vector2(0, 0)).X;
                }
                // The hit appears at the collision point, which is the current offset from
                // position.
                Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.LaserEnemyOneHit, position + rectOffset, Vector2.Zero, scale.X * 0.65f, TempColor);
                // Zero speed makes CalculateBoundRect return Rectangle.Empty, so the dying beam
                // stops colliding.
                speed = Vector2.Zero;
                GiveImpulse(Vector2.Zero);
                
                base.Die(0f);
            }
        }

        public override void Die(float miliseconds)
        {
            // A laser that is fading out deals no damage.
            damage = 0;
            base.Die(miliseconds);
        }

        /// <summary>
        /// Offsets grow along the beam as (k × scale.X, 0) rotated by -rotation: with scale.X 200
        /// they are 60, 130, then 190. If a single frame jumps past 0.04 s, all three blocks run in
        /// order and the last one wins.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            if (alliveSeconds > 0f && bir==false)
            {
                bir = true;
                rectOffset.X= scale.X * 0.3f;
                rectOffset.Y = 0;
                rectOffset = Helper.RotateVector(Vector2.Zero, rectOffset, -rotation);
            }
            // Needs old still false, so this step is skipped once the final step has run.
            if (alliveSeconds > 0.02f && preold == false && old == false)
            {
                AdditionalParametr = 0;
                preold = true;
                rectOffset.X = scale.X * 0.65f;
                rectOffset.Y = 0;
                rectOffset = Helper.RotateVector(Vector2.Zero, rectOffset, -rotation);
            }
            if (alliveSeconds > 0.04f && old == false)
            {
                old = true;
                rectOffset.X = scale.X * 0.95f;
                rectOffset.Y = 0;
                rectOffset = Helper.RotateVector(Vector2.Zero, rectOffset, -rotation);
            }



        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (bo || speed == Vector2.Zero)
                    return Rectangle.Empty;

                // A box 0.3 × scale.X wide and 0.25 × scale.Y tall placed around position +
                // rectOffset. With scale (200, 40) and no offset it spans position.X - 30 to +30
                // and is 10 tall, starting 20 above position.Y.
                collisonRect.X = (int)(position.X - scale.X * 0.15) + (int)rectOffset.X;
                collisonRect.Y = (int)(position.Y - scale.X * 0.1) + (int)rectOffset.Y ;

                collisonRect.Width = (int)(scale.X * 0.3f);
                collisonRect.Height = (int)(scale.Y * 0.25f);

                return collisonRect;
            }
        }

    }
}
