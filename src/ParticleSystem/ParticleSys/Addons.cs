/*
 * Defines three particle effects built on BaseEf. In each one, InitConstants fills the emitter
 * ranges for a numbered layer, and RandomParticle then draws one particle's lifetime, velocity,
 * position, scale and rotation from those ranges, pairing the velocity with an acceleration
 * derived from the lifetime. PointAura and MatterAura each create a companion transporter effect
 * through the shared effect manager in AfterCreate. They forward position, hit, parameter and
 * death calls to that companion, and re-emit selector-6 sparks on a timer in UpdateAddon.
 * ShieldDistortReturn has no companion or timer and only configures three LaserStart layers.
 */
using Microsoft.Xna.Framework;

namespace ParticleSystem.ParticleSys
{
    /// <summary>
    /// Aura effect made of pulsing layers plus a PointTransporter companion held in ThirdEf, which
    /// most of the overrides below forward to.
    /// </summary>
    public class PointAura:BaseEf
    {
        /// <summary>
        /// diferents is 4, yet InitConstants and RandomParticle also handle selectors 5 and 6;
        /// selector 6 is reached through Respawn(6) in UpdateAddon.
        /// </summary>
        public PointAura()
            : base()
        {
            diferents = 4;
            // square = 1 makes RandomParticle copy each particle's X scale into Y.
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Disable;
        }
        /// <summary>
        /// Creates the companion effect after this one exists. SetParticlesPosition, Hit and Die
        /// use ThirdEf without a null check, so they rely on this method having run first.
        /// </summary>
        public override void AfterCreate()
        {
            // Seeds the spark timer used by UpdateAddon. At 150 it already exceeds the 100
            // threshold, so the first update respawns sparks at once, unless InitConstants(1) runs
            // later and sets bm to -900.
            bm = 150f;
            SetLayerDepth(1);
            // Saves the manager's current last-created effect, because CreateEffect on the next
            // line replaces it with the companion.
            TempEff = GameTest.Game1.effectManager.GetLastCreated();
            GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.PointTransporter,position,scale.X,Color.White);
            ThirdEf = GameTest.Game1.effectManager.GetLastCreated();
            // The companion's power follows this effect's size: with scale.X = 2 it gets 6.4.
            ThirdEf.SetPower(scale.X * 3.2f);
            ThirdEf.SetLayerDepth(1);
            // Puts back the saved reference, so later GetLastCreated calls see the effect that was
            // last before the companion was made.
            GameTest.Game1.effectManager.SetLastEffect = TempEff;
        }
        public override void InitConstants(int selector)
        {
            // Zeroes speed and acceleration ranges first, so layers 1–4, which never set speed,
            // emit stationary particles while 5 and 6 set their own.
            maxSpeed = minSpeed = maxAcceleration = minAcceleration = Vector2.Zero;
            switch (selector)
            {
                case 1:
                    // Layer 1 also resets the spark timer. From -900, UpdateAddon needs more than
                    // 1000 accumulated before the first Respawn(6), instead of the 100 of later
                    // cycles.
                    bm = -900f;
                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 1;
                    // The 0.1/0.8 start times above are overwritten here, so both start times end
                    // up at 0.
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    // scale is a vector, so the layer's start size is half the effect's scale on
                    // each axis, with no random spread.
                    maxScale = scale*0.5f;
                    minScale = maxScale;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    // Rotation acceleration is drawn between the effect's rotationAcceleration and
                    // twice that value.
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    // pMaxScale and pMinScale are a separate range from maxScale/minScale; here
                    // both are ten times the effect scale.
                    pMaxScale = scale * 10f;
                    pMinScale = scale * 10f;
                    maxAlpha = 0.35f;
                    minAlpha = 0.25f;
                    color = Color.Yellow;
                    rectTexture = EffectManager.bigSparkle;
                    break;
                case 2:
                    
                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 360;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = -0.33f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 10f;
                    pMinScale = scale * 9;
                    maxAlpha = 0.8f;
                    minAlpha = 0.7f;
                    // Multiplying a Color by 0 zeroes every channel including alpha, so this
                    // layer's color is fully transparent.
                    color = Color.Green * 0f;
                    rectTexture = EffectManager.whitebigCircle;
                    break;
                case 3:
                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = minParticles = 0;
                    // Layers 3 and 4 set numberOfParticles to 0, while layers 1 and 2 set it to 1.
                    numberOfParticles = 0;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale * 3.5f;
                    minScale = scale * 3.5f;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 3.5f;
                    pMinScale = scale * 3.5f;
                    maxAlpha = 0.45f;
                    minAlpha = 0.35f;
                    color = Color.Orange;
                    rectTexture = EffectManager.plus;
                    break;
                case 4:
                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 1.2f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 0;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0;
                    minRotation = 0;
                     minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 5.5f;
                    pMinScale = scale * 4f;
                    maxAlpha = 0.4f;
                    minAlpha = 0.4f;
                    color = Color.Orange;
                    rectTexture = EffectManager.plusSmothed;
                    break;
                case 5:
                    // Layers 5 and 6 are Fire particles. They set a speed box on both axes, which
                    // the resolution and scale adjustment after the switch then rescales.
                    type = ParticleType.Fire;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 1.4f;
                    maxParticles = minParticles =  10;
                    numberOfParticles = 15f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale*0.8f;
                    minScale = scale*0.75f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    // Velocity is drawn per axis in [-200, 200], so diagonal particles can be
                    // faster than 200 before rescaling.
                    maxSpeed.X = 200;
                    maxSpeed.Y = 200;
                    minSpeed.X = -200;
                    minSpeed.Y = -200;
                    color = Color.White * 0.4f;
                    rectTexture = EffectManager.sparkle;
                    break;
                case 6:
                    type = ParticleType.Fire;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 1.7f;
                    maxParticles = minParticles = 10;
                    numberOfParticles = 5f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    // Spark size is drawn between 0.1 and 0.25 of the effect scale; square == 1
                    // later forces the Y size to match X.
                    maxScale = scale * 0.25f;
                    minScale = scale * 0.1f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 100;
                    maxSpeed.Y = 100;
                    minSpeed.X = -100;
                    minSpeed.Y = -100;
                    color = Color.White * 0.9f;
                    rectTexture = EffectManager.goldSparkle;
                    break;
            }
            // Adjusts the speed box for resolution, then scales it by the effect size relative to
            // a 50-unit reference. For example, with scale.X = 25 and a divisor of 50, a ±200
            // range becomes ±100 on X.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * scale / GameTest.Utlities.Helper.TrueResolutionFix(50f);
            minSpeed = minSpeed * scale / GameTest.Utlities.Helper.TrueResolutionFix(50f);
        }
        /// <summary>
        /// Draws the per-particle values for one layer from the ranges InitConstants set for the
        /// same selector, so that method must have run for the selector first.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
               
                // Layers 1–5 share the same draws; only layer 6 also changes the color.
                case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Constant deceleration that brings velocity to zero exactly at the end of the
                    // lifetime. With velocity 200 and lifetime 1.4, acceleration is about -142.9,
                    // and 200 - 142.9 × 1.4 ≈ 0. Lifetimes here are all nonzero, which keeps the
                    // division defined.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    // The Y scale drawn just above is discarded when square is 1, which keeps the
                    // particle's proportions uniform.
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 6:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Writes the effect-level color field, not a p-prefixed one. Multiplying white
                    // by a factor in [0.7, 1] dims all channels, alpha included, to 70–100%.
                    color = Color.White*GameTest.Utlities.Helper.Rand(0.7f,1f);
                    break;
                    
            }
        }
        /// <summary>
        /// Moves this effect's particles and then the companion's, so the two stay together.
        /// </summary>
        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
            ThirdEf.SetParticlesPosition(pos);
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // Accumulates elapsed time and respawns a batch of layer-6 sparks whenever the total
            // passes 100. Resetting to 0 drops any overshoot: with bm at 95 and a step of 16, bm
            // reaches 111 and restarts at 0, so the next batch needs more than 100 again.
            bm+=miliseconds;
            if (bm >100)
            {
                bm = 0;
                Respawn(6);
            }
        }
        public override void SetParametrs(bool param)
        {
            // This is the only forwarding method that checks ThirdEf for null, so it can be called
            // before AfterCreate.
            if(ThirdEf!=null)
           ThirdEf.SetParametrs(param);
        }
        public override void Hit(Vector2 HitPoint)
        {
            // The hit is passed to the companion only while bo is false; this effect does not
            // handle the hit itself.
            if(!bo)
            ThirdEf.Hit(HitPoint);
        }
        public override void Die(float miliseconds)
        {
            // Ends the companion with 0 before running this effect's own Die, so the companion
            // does not outlive the aura.
            ThirdEf.Die(0f);
            base.Die(miliseconds);
        }
    }
    /// <summary>
    /// Same structure as PointAura, with a MatterTransporter companion and red-toned layers.
    /// </summary>
    public class MatterAura : BaseEf
    {
        public MatterAura()
            : base()
        {
            // diferents is 4 here too, while selectors 5 and 6 are still handled and selector 6 is
            // used by UpdateAddon.
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Disable;
        }
        /// <summary>
        /// Unlike PointAura, bm is set at the end of this method.
        /// </summary>
        public override void AfterCreate()
        {
            
            SetLayerDepth(1);
            // Saves the manager's last-created effect, creates the companion, and then restores
            // the saved reference, so the companion does not remain the manager's last effect.
            TempEff = GameTest.Game1.effectManager.GetLastCreated();
            GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.MatterTransporter, position, scale.X, Color.White);
            ThirdEf = GameTest.Game1.effectManager.GetLastCreated();
            ThirdEf.SetPower(scale.X * 3.2f);
            ThirdEf.SetLayerDepth(1);
            GameTest.Game1.effectManager.SetLastEffect = TempEff;
            // 200 is above the 100 threshold, so the first UpdateAddon call respawns sparks at
            // once, unless InitConstants(1) runs afterwards and sets bm to -900.
            bm = 200f;
        }
        public override void InitConstants(int selector)
        {
            // Zeroed ranges keep layers 1–4 stationary; only layers 5 and 6 assign speeds.
            maxSpeed = minSpeed = maxAcceleration = minAcceleration = Vector2.Zero;
            switch (selector)
            {
                case 1:
                    // From -900, the first spark respawn waits for more than 1000 accumulated
                    // time.
                    bm = -900f;
                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 1;
                    // Both start times end up at 0, because this pair of assignments overrides the
                    // 0.1/0.8 pair set above.
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 10f;
                    pMinScale = scale * 10f;
                    maxAlpha = 0.3f;
                    minAlpha = 0.2f;
                    color = Color.Red;
                    rectTexture = EffectManager.sparkle;
                    break;
                case 2:

                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = minParticles = 0;
                    // Counts differ from PointAura: layer 2 uses 0 here, and layers 3 and 4 use 1.
                    numberOfParticles = 0;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 360;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = -0.33f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 10f;
                    pMinScale = scale * 9;
                    maxAlpha = 0.8f;
                    minAlpha = 0.7f;
                    color = Color.Red;
                    rectTexture = EffectManager.ExplosionBlackWhiteCircle;
                    break;
                case 3:
                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.9f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 1f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    // This layer starts at 6.5 times the effect scale, while its
                    // pMaxScale/pMinScale pair is 4.5 times.
                    maxScale = scale * 6.5f;
                    minScale = scale * 6.5f;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 4.5f;
                    pMinScale = scale * 4.5f;
                    maxAlpha = 0.45f;
                    minAlpha = 0.25f;
                    color = Color.White;
                    rectTexture = EffectManager.atom;
                    break;
                case 4:
                    type = ParticleType.FaderThenPulsar;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 1.2f;
                    minStartTime = 0.1f;
                    maxStartTime = 0.8f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 5.5f;
                    pMinScale = scale * 4f;
                    maxAlpha = 0.3f;
                    minAlpha = 0.3f;
                    color = Color.White;
                    rectTexture = EffectManager.atomMass;
                    break;
                case 5:
                    type = ParticleType.Fire;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 1.4f;
                    maxParticles = minParticles = 10;
                    numberOfParticles = 15f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale * 0.8f;
                    minScale = scale * 0.75f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 200;
                    maxSpeed.Y = 200;
                    minSpeed.X = -200;
                    minSpeed.Y = -200;
                    color = Color.White * 0.4f;
                    rectTexture = EffectManager.sparkle;
                    break;
                case 6:
                    type = ParticleType.Fire;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 1.7f;
                    maxParticles = minParticles = 10;
                    // MatterAura's spark layer uses 10 for numberOfParticles where PointAura uses
                    // 5, and its maximum size is 0.2 of the scale instead of 0.25.
                    numberOfParticles = 10f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale * 0.2f;
                    minScale = scale * 0.1f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 100;
                    maxSpeed.Y = 100;
                    minSpeed.X = -100;
                    minSpeed.Y = -100;
                    // Layer 6 sets no color in this method; RandomParticle assigns it for each
                    // particle instead.
                    rectTexture = EffectManager.sparkle;
                    break;
            }
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);
            // Rescales the speed box by resolution and by effect size relative to 50. Layers 1–4
            // keep the zero range assigned at the top of this method.
            maxSpeed = maxSpeed * scale / GameTest.Utlities.Helper.TrueResolutionFix(50f);
            minSpeed = minSpeed * scale / GameTest.Utlities.Helper.TrueResolutionFix(50f);
        }
        /// <summary>
        /// Draws from the ranges InitConstants set for the same selector, so it must follow that
        /// call.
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
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Deceleration that reaches zero velocity at the end of the lifetime. With
                    // velocity -100 and lifetime 1.7, acceleration is about +58.8.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    // The Y scale is copied from X when square is 1.
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 6:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Red scaled by a factor in [0.7, 1] dims every channel, alpha included. This
                    // is the only place layer 6 here gets a color.
                    color = Color.Red * GameTest.Utlities.Helper.Rand(0.7f, 1f);
                    break;

            }
        }
        /// <summary>
        /// Moves both this effect and its companion to the same position.
        /// </summary>
        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
            ThirdEf.SetParticlesPosition(pos);
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // Respawns layer-6 sparks each time accumulated time passes 100, restarting from 0
            // without carrying the overshoot forward.
            bm += miliseconds;
            if (bm > 100)
            {
                bm = 0;
                Respawn(6);
            }
        }
        public override void SetParametrs(bool param)
        {
            // Null-guarded, so it works even if AfterCreate has not created the companion yet.
            if (ThirdEf != null)
                ThirdEf.SetParametrs(param);
        }
        public override void Hit(Vector2 HitPoint)
        {
            // The hit goes to the companion only while bo is false.
            if(!bo)
            ThirdEf.Hit(HitPoint);
        }
        /// <summary>
        /// Only adjusts this effect's particles; the companion is not moved by a Y-only change,
        /// unlike in SetParticlesPosition.
        /// </summary>
        public override void SetParticlesPositionY(float y)
        {
            base.SetParticlesPositionY(y);
        }
        public override void Die(float miliseconds)
        {
            // Kills the companion immediately, with 0, before this effect's own death runs.
            ThirdEf.Die(0f);
            base.Die(miliseconds);
        }
    }
    /// <summary>
    /// Distortion burst of three LaserStart layers with no companion effect and no timer.
    /// </summary>
    public class ShieldDistortReturn:BaseEf
    {
        public ShieldDistortReturn()
            : base()
        {
            // diferents is 1 while InitConstants configures selectors 1 to 3.
            diferents = 1;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Disable;
        }
        public override void InitConstants(int selector)
        {
            // Speed ranges are not assigned here, so RandomParticle draws velocity from whatever
            // minSpeed and maxSpeed already hold.
            switch (selector)
            {
                case 1:
                    type = ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.4f;
                    minStartTime = 0.9f;
                    maxStartTime = 0.0f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 1f;
                    // The earlier 0.9/0.0 start times are overwritten, so both end up at 0.
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    // Layer 1 starts at a fixed rotation of 45 and does not spin.
                    maxRotation = 45;
                    minRotation = 45;
                    minRotationSpeed = maxRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 1.2f;
                    // The pulse-scale pair is equal, 1.2 times the scale, so layer 1 has no pulse
                    // range.
                    pMinScale = pMaxScale * 1f;
                    maxAlpha = 0.3f;
                    minAlpha = 0.1f;
                    rectTexture = EffectManager.DistortionOutCircle;
                    break;
                case 2:
                    type = ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.4f;
                    minStartTime = 0.9f;
                    maxStartTime = 0.0f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 1f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    // Layers 2 and 3 start at the negated effect rotation. They spin in opposite
                    // directions at 0.25 and -0.25.
                    maxRotation = -rotation;
                    minRotation = -rotation;
                    minRotationSpeed = maxRotationSpeed = 0.25f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 1f;
                    // Pulse range from about 0.952 to 1 times the scale, since 1 / 1.05 ≈ 0.952.
                    pMinScale = scale /1.05f;
                    maxAlpha = 0.3f;
                    minAlpha = 0.2f;
                    rectTexture = EffectManager.DistortShield;
                    break;
                case 3:
                    type = ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = minLifeTime = 0.4f;
                    minStartTime = 0.9f;
                    maxStartTime = 0.0f;
                    maxParticles = minParticles = 0;
                    numberOfParticles = 1f;
                    minStartTime = 0f;
                    maxStartTime = 0f;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = -rotation;
                    minRotation = -rotation;
                    minRotationSpeed = maxRotationSpeed = -0.25f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    // Layer 3 pulses between about 1.857 and 1.95 times the scale, since 1.95 /
                    // 1.05 ≈ 1.857.
                    pMaxScale = 1.95f * scale;
                    pMinScale = 1.95f * scale/1.05f;
                    maxAlpha = 0.9f;
                    minAlpha = 0.8f;
                    rectTexture = EffectManager.DistortionWave;
                    break;
            }
        }
        /// <summary>
        /// Draws each particle from the ranges InitConstants set for the same selector.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                // Selector 4 shares this branch, although InitConstants sets no ranges for 4.
                case 1:
                case 2:
                case 3:
                case 4:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Twice the stopping deceleration: velocity reaches zero at half the lifetime
                    // and is reversed by the end. With velocity 10 and lifetime 0.4, acceleration
                    // is -50: velocity is 0 at 0.2 s and -10 at 0.4 s. Under constant acceleration
                    // the net displacement is 10 × 0.4 − 0.5 × 50 × 0.16 = 0.
                    pAcceleration = -2f* pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    // When square is 1, the Y scale is forced equal to X.
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }
    }
}
