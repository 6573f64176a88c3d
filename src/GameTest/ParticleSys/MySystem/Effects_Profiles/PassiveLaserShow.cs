/*
 * Particle profile for a short laser shot that registers itself as an active bullet. Selectors 1
 * (white) and 2 (TempColor) are a single 0.35 s laser particle, and selector 3 is a 0.1 s long
 * glow. InitConstants fills the ranges for the selector, and RandomParticle draws each particle's
 * values from them. AfterCreate registers the shot. While it lives, UpdateAddon pushes the
 * collision box forward along its rotation in three age steps, and CalculateBoundRect builds the
 * box from that offset. Die spawns a hit effect at the offset and stops the shot, after which the
 * box is empty.
 */
using Microsoft.Xna.Framework;
using GameTest.ParticleSys.MySystem.Effects_Profiles;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class PassiveLaserShow : BaseEf
    {
        /// <summary>
        /// Age-step flags for UpdateAddon: preold marks the 0.02 s step and old the 0.04 s step;
        /// InitConstants, AfterCreate and AddPArticleAddon reset them.
        /// </summary>
        private bool old = false;
        private bool preold = false;
        private float tempRotation;
        private float tempX;
        /// <summary>
        /// Collision box offset from position, rotated by the shot's rotation; it grows from 0.25
        /// to 0.3, 0.65 and then 0.95 of scale.X.
        /// </summary>
        private Vector2 rectOffset;
        /// <summary>
        /// Marks that the first-update offset of 0.3 of scale.X has been set.
        /// </summary>
        private bool bir = false;

        public PassiveLaserShow()
        {
            diferents = 2;
            damageType = Game1.DamageType.Energy;
            bulletType = BulletType.Simple;
            precise = true;
        }

        public override void SetParametrs(float param)
        {
            AdditionalParametr = param;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // Selector 1 is one white laser particle with no motion or spin, using the sparkle
                // texture at 0.9 alpha; both scale axes use scale.X.
                case 1:
                    type = ParticleType.Laser;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition.X = maxPosition.X = position.X;
                    minPosition.Y = maxPosition.Y = position.Y;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    minSpeed.X = maxSpeed.X = 0;
                    minSpeed.Y = maxSpeed.Y = 0;
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;
                    // Particle size bounds are 0.3 of the scale range, so scale.X 100 gives 30 by
                    // 30.
                    pMaxScale = maxScale * 0.3f;
                    pMinScale = minScale * 0.3f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.sparkle;
                    maxAlpha = 0.9f;
                    minAlpha = 0.9f;
                    minSpeed.X = maxSpeed.X = 0;
                    minSpeed.Y = maxSpeed.Y = 0;
                    color = Color.White;
                    break;
                // Same values as selector 1, but tinted with TempColor.
                case 2:
                    type = ParticleType.Laser;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition.X = maxPosition.X = position.X;
                    minPosition.Y = maxPosition.Y = position.Y;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    minSpeed.X = maxSpeed.X = 0;
                    minSpeed.Y = maxSpeed.Y = 0;
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;
                    pMaxScale = maxScale * 0.3f;
                    pMinScale = minScale * 0.3f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.sparkle;
                    maxAlpha = 0.9f;
                    minAlpha = 0.9f;
                    minSpeed.X = maxSpeed.X = 0;
                    minSpeed.Y = maxSpeed.Y = 0;
                    color = TempColor;
                    break;
                // Selector 3 is a 0.1 s long glow that may start up to 0.09 s late; it is 1.5
                // times scale.X wide and 1.85 × 0.8 = 1.48 times scale.Y tall.
                case 3:
                    type = ParticleType.Laser;
                    maxLifeTime = 0.1f;
                    minLifeTime = 0.1f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minStartTime = 0f;
                    maxStartTime = maxLifeTime * 0.9f;
                    pMaxScale = scale * 1.85f;
                    pMinScale = scale * 1.85f;
                    pMaxScale.X = scale.X * 1.5f;
                    pMinScale.X = scale.X * 1.5f;
                    pMaxScale.Y *= 0.8f;
                    pMinScale.Y *= 0.8f;
                    rectTexture = EffectManager.longSparkleGlow;
                    maxAlpha = 0.75f;
                    minAlpha = 0.75f;
                    minSpeed.X = maxSpeed.X = 0;
                    minSpeed.Y = maxSpeed.Y = 0;
                    color = TempColor;
                    break;
            }
            // Speed ranges are converted to screen resolution after the switch, for every
            // selector.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);


            // Origin at the texture's left edge and vertical middle, so the sprite rotates about
            // the start of the beam.
            origin.X = 0;
            origin.Y = rectTexture.Height / 2;
            old = false;
            preold = false;
            rectOffset = Vector2.Zero;
            // Clears per-shot state before the shot starts.
            AdditionalParametr = 0f;
            tempX = 0;
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The acceleration is a quarter of the velocity per lifetime, with opposite
                    // sign; the zero speed ranges set above make it zero.
                    pAcceleration = -pVelocity / pLifeTime / 4f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, minScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    // Every particle takes the effect's current rotation.
                    pRotation = rotation;
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 2:
                case 3:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime / 4f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, minScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = rotation;
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;

            }
        }
        public override void AfterCreate()
        {
            // Adds the shot to the manager's active bullet list and draws it at layer 4.
            effectManager.ActiveBulletsList.Add(this);
            layerDepth = 4;
            // Horizontal direction picks tempX and tempRotation: rightward gives the
            // resolution-fixed 15 and -90, otherwise the X of resolution-fixed (90, 75) and 90.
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
            // A moving shot records the manager's last created effect in TempEff and sets it back
            // as the last effect.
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

            // Starting box offset is a quarter of scale.X along the rotation; scale.X 200 at
            // rotation 0 gives (50, 0).
            rectOffset.X = scale.X * 0.25f;
            rectOffset.Y = 0;
            rectOffset = Helper.RotateVector(Vector2.Zero, rectOffset, -rotation);
            old = false;
            preold = false;
            bir = false;

        }
        public override void Die()
        {
            // Runs only while bo is false.
            if (!bo)
            {
                if (speed.X > 0)
                {
                    tempX = Helper.ResolutionFix(new Vector2(75, 75)).X;
                }
                else
                {
                    tempX = Helper.ResolutionFix(new Vector2(0, 0)).X;
                }
                // The hit effect appears at the current box offset, at 0.65 of scale.X in
                // TempColor; the zero speed set next also makes CalculateBoundRect return an empty
                // box.
                Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.LaserEnemyOneHit, position + rectOffset, Vector2.Zero, scale.X * 0.65f, TempColor);
                speed = Vector2.Zero;
                GiveImpulse(Vector2.Zero);
                base.Die(0);
            }
        }
        public override void Die(float miliseconds)
        {
            // Clears damage before handing off to the base Die.
            damage = 0;
            base.Die(miliseconds);
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // The offset steps by age, each step once: after any time 0.3 of scale.X, past 0.02 s
            // 0.65, past 0.04 s 0.95. With scale.X 200 at rotation 0 the box moves 60, then 130,
            // then 190 ahead. If the first update is already past 0.04 s, all three blocks run in
            // order and end at 0.95.
            if (alliveSeconds > 0 && !bir)
            {
                bir = true;
                rectOffset.X = scale.X * 0.3f;
                rectOffset.Y = 0;
                rectOffset = Helper.RotateVector(Vector2.Zero, rectOffset, -rotation);
            }

            if (alliveSeconds > 0.02f && !preold && !old)
            {
                AdditionalParametr = 0f;
                preold = true;
                rectOffset.X = scale.X * 0.65f;
                rectOffset.Y = 0;
                rectOffset = Helper.RotateVector(Vector2.Zero, rectOffset, -rotation);

            }
            if (alliveSeconds > 0.04f && !old)
            {
                old = true;
                rectOffset.X = scale.X * 0.95f;
                rectOffset.Y = 0;
                rectOffset = Helper.RotateVector(Vector2.Zero, rectOffset, -rotation);
            }

        }

        /// <summary>
        /// The box is 0.3 of scale.X wide and 0.25 of scale.Y tall, placed around position and
        /// shifted by rectOffset. For position (500, 300), scale (200, 40) and offset (60, 0): X =
        /// 470 + 60 = 530, Y = 300 - 20 = 280, width 60, height 10.
        /// </summary>
        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (bo)
                {
                    return Rectangle.Empty;
                }
                // A stopped shot, as Die leaves it, has no collision box.
                if (speed == Vector2.Zero)
                {
                    return Rectangle.Empty;
                }
                collisonRect.X = (int)(position.X - scale.X * 0.15) + (int)rectOffset.X;
                collisonRect.Y = (int)(position.Y - scale.X * 0.1) + (int)rectOffset.Y;
                collisonRect.Width = (int)(scale.X * 0.3f);
                collisonRect.Height = (int)(scale.Y * 0.25f);
                return collisonRect;
            }
        }
    }
}
