/*
 * Defines four particle-effect profiles: two slowly spreading smoke clouds, a single sprite thrown
 * upward that then falls, and a three-layer directional shot burst. InitConstants receives a layer
 * selector and fills the inherited min/max ranges for lifetime, spawn box, scale, rotation, speed,
 * alpha and sprite rectangle. RandomParticle then draws each particle's values from whatever those
 * fields hold, so a layer that sets only a few fields inherits the rest from the layer initialised
 * before it. The two PlasmaHit profiles report activity through bp, spawn nothing on their first
 * initialisation, and take spawn point or direction from the latest position and rotation.
 */
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Long-lived smoke: 17 particles per layer living about 7.3 to 7.6, spawned in a box around
    /// position and slowly decelerated; layer 2 keeps layer 1's ranges but swaps lifetime, sprite
    /// and alpha.
    /// </summary>
    class SmokeLong : BaseEf
    {
        
        public SmokeLong()
        {
            // Set to 2, matching the two selector cases InitConstants handles.
            diferents = 2;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FastFadeNoScale;
                    start = 0;
                    maxLifeTime = 7.6f;
                    minLifeTime = 7.3f;
                    maxParticles = 17;
                    minParticles = 17;
                    // Min and max are both 17, so this yields 17 before the Game1.Graphics
                    // reduction at the end.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    // Spawn box: position widened on each side by half the scale plus a 5-unit
                    // margin passed through the resolution helpers.
                    maxPosition.X = position.X + scale.Y / 2 + Helper.ResolutionFixPosX(5f);
                    maxPosition.Y = position.Y + scale.Y / 2 + Helper.ResolutionFixPosY(5f); ;
                    minPosition.X = position.X - scale.X / 2 - Helper.ResolutionFixPosX(5f);
                    minPosition.Y = position.Y - scale.Y / 2 - Helper.ResolutionFixPosY(5f);
                    // Equal bounds, so every particle is three times the effect scale.
                    maxScale = scale * 3;
                    minScale = scale * 3;
                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = -.5f;
                    minRotationSpeed = .5f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;
                    // square = 1 makes RandomParticle copy pScale.X into pScale.Y, giving square
                    // sprites.
                    square = 1;
                    // Raw speeds of ±15 per axis; the resolution, scale and animation-speed
                    // factors after the switch turn these into the real range.
                    maxSpeed.X = 15;
                    maxSpeed.Y = 15;
                    minSpeed.X = -15;
                    minSpeed.Y = -15;
                    color = TempColor * 1f;
                    rectTexture = EffectManager.smokeTextureFill;
                    minAlpha = 2f;
                    maxAlpha = 3f;
                    break;
                case 2:
                    // Only lifetime, sprite and alpha change; type, counts, spawn box, scale,
                    // rotation and speed ranges are whatever the fields still hold, which is layer
                    // 1's setup when layer 1 was initialised first.
                    maxLifeTime = 7;
                    minLifeTime = 7.5f;
                    rectTexture = EffectManager.smokeTexture1;
                    minAlpha = 2f;
                    maxAlpha = 3f;
                    break;
            }

            // Speed pipeline: resolution-adjust the raw values, multiply component-wise by the
            // effect scale and divide by a resolution-adjusted 50, then multiply by 5 /
            // animationSpeed. A larger animationSpeed therefore gives slower particles.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(50f);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(50f);
            maxSpeed *= 5 / animationSpeed;
            minSpeed *= 5 / animationSpeed;
            minAlpha = 4;
            maxAlpha = 3;

            // Quality reduction by Game1.Graphics: level 0 keeps a quarter, 1 keeps half, 2 keeps
            // three quarters, and any other level keeps the full count. numberOfParticles is
            // fractional here, so 17 becomes 4.25, 8.5 or 12.75. Levels 1 and 2 leave a count of 1
            // or less untouched; level 0 has no such check.
            switch (Game1.Graphics)
            {
                case 0:
                    numberOfParticles *= 0.25f;
                    break;
                case 1:
                    if (numberOfParticles > 1)
                        numberOfParticles *= 0.5f;
                    break;
                case 2:
                    if (numberOfParticles > 1)
                        numberOfParticles *= 0.75f;
                    break;
            }

        }

        /// <summary>
        /// Draws one particle from the ranges InitConstants left in the fields; selectors 1 to 3
        /// share one recipe.
        /// </summary>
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
                    // Constant deceleration of a fifth of the start velocity per lifetime:
                    // velocity (10, 0) with lifetime 7.5 gives (-0.267, 0), which over 7.5 units
                    // of time removes 2 from the speed.
                    pAcceleration = -pVelocity / pLifeTime / 5;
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

    }

    /// <summary>
    /// Same recipe as SmokeLong with lifetimes around 3 to 3.5 and lower alpha, plus a third,
    /// stationary grey layer; unlike SmokeLong, the alpha values from the switch are kept.
    /// </summary>
    class MediumSmokeMedium : BaseEf
    {
        public MediumSmokeMedium()
        {
            diferents = 2;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FastFadeNoScale;
                    start = 0;
                    maxLifeTime = 3;
                    minLifeTime = 3.5f;
                    maxParticles = 17;
                    minParticles = 17;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    maxPosition.X = position.X + scale.Y / 2 + Helper.ResolutionFixPosX(5f);
                    maxPosition.Y = position.Y + scale.Y / 2 + Helper.ResolutionFixPosY(5f); ;
                    minPosition.X = position.X - scale.X / 2 - Helper.ResolutionFixPosX(5f);
                    minPosition.Y = position.Y - scale.Y / 2 - Helper.ResolutionFixPosY(5f);
                    maxScale = scale * 3;
                    minScale = scale * 3;
                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = -.5f;
                    minRotationSpeed = .5f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;
                    square = 1;
                    maxSpeed.X = 15;
                    maxSpeed.Y = 15;
                    minSpeed.X = -15;
                    minSpeed.Y = -15;
                    color = TempColor * 1f;
                    rectTexture = EffectManager.smokeTextureFill;
                    minAlpha = 1f;
                    maxAlpha = 2f;
                    break;
                case 2:
                    maxLifeTime = 3;
                    minLifeTime = 3.5f;
                    rectTexture = EffectManager.smokeTexture1;
                    minAlpha = 1f;
                    maxAlpha = 2f;
                    break;
                // Stationary layer: both speed bounds are zero, so particles stay where they are
                // sampled. Spawn box and rotation ranges are left from the earlier layers.
                case 3:
                    type = ParticleType.FadeNoScale;
                    maxScale = scale * 3;
                    minScale = scale * 3;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    // Set directly rather than drawn, so minParticles and maxParticles keep their
                    // earlier values and pParticles is still drawn from them.
                    numberOfParticles = 5f;
                    minSpeed.X = 0f;
                    minSpeed.Y = 0;
                    maxLifeTime = 2f;
                    minLifeTime = 2.5f;
                    minAlpha = 1f;
                    maxAlpha = 2f;
                    rectTexture = EffectManager.smokeTexture1;
                    color =new Color(90, 90, 90);
                    break;
            }

            // Same speed pipeline as SmokeLong; layer 3's zero speeds stay zero through every
            // factor.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(50f);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(50f);
            maxSpeed *= 5 / animationSpeed;
            minSpeed *= 5 / animationSpeed;
            // Same Game1.Graphics reduction; layer 3's 5 particles become 1.25, 2.5 or 3.75.
            switch (Game1.Graphics)
            {
                case 0:
                    numberOfParticles *= 0.25f;
                    break;
                case 1:
                    if (numberOfParticles > 1)
                        numberOfParticles *= 0.5f;
                    break;
                case 2:
                    if (numberOfParticles > 1)
                        numberOfParticles *= 0.75f;
                    break;
            }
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
                    // Same fifth-of-velocity deceleration as SmokeLong; zero for the stationary
                    // layer.
                    pAcceleration = -pVelocity / pLifeTime / 5;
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

    }

    /// <summary>
    /// One particle launched upward with a small random sideways speed and pulled down by a
    /// constant acceleration. Its activity is read from bp, which AfterCreate sets and Destroy and
    /// Die clear.
    /// </summary>
    class MahineGunShell : PlasmaHit
    {
        private float rand;

        /// <summary>
        /// The getter returns bp and the setter discards its value, so assigning IsActive changes
        /// nothing.
        /// </summary>
        public override bool IsActive
        {
            get
            {
                return bp;
            }
            set
            {

            }
        }

        /// <summary>
        /// Reports the same bp value as IsActive.
        /// </summary>
        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
        }

        public MahineGunShell()
        {
            diferents = 1;
        }

        /// <summary>
        /// Constant vertical acceleration, computed once per instance through Helper.FixX(100) and
        /// used as positive Y in RandomParticle.
        /// </summary>
        private float scaler = Helper.FixX(100);

        /// <summary>
        /// Empty override, so the addon step adds nothing for this effect.
        /// </summary>
        public override void AddPArticleAddon()
        {

        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FastFadeNoScale;
                    start = 0;
                    maxLifeTime = 2.8f;
                    minLifeTime = 2.5f;
                    // Exactly one particle per spawn once first-time suppression has passed.
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition = maxPosition = position;
                    // Square size: half the effect's Y scale on both axes.
                    maxScale.Y = scale.Y * 0.5f;
                    maxScale.X = maxScale.Y;
                    minScale = maxScale;
                    // No random spin offset; the particle starts at the effect's current rotation.
                    maxRotation = minRotation = rotation;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;
                    square = 1;
                    // Launch velocity: Y fixed at -45, which is upward in screen coordinates, and
                    // X anywhere between -8 and 8. Both are resolution-adjusted inside this case
                    // rather than after the switch.
                    maxSpeed.X = 8;
                    maxSpeed.Y = -45;
                    minRotationSpeed = 3;
                    maxRotationSpeed = -3;
                    minSpeed.X = -8;
                    minSpeed.Y = -45;
                    color = Color.White * .8f;
                    maxSpeed = Helper.ResolutionFix(maxSpeed);
                    minSpeed = Helper.ResolutionFix(minSpeed);
                    minAlpha = (0.01f);
                    maxAlpha = (0.5f);
                    origin.X = -5000f;
                    origin.Y = -5000f;
                    break;
            }
            // Refreshed for every selector, so after SetParticlesPosition moves position, the next
            // initialisation spawns at the new point.
            minPosition = maxPosition = position;
            // The first initialisation spawns nothing; later calls keep the count of 1.
            if (firstTime)
            {
                numberOfParticles = 0;
                firstTime = false;
            }
        }

        /// <summary>
        /// When param is true, switches to a fixed 64x64 source rectangle; false leaves the current
        /// one in place.
        /// </summary>
        public override void SetParametrs(bool param)
        {
            if (param)
                rectTexture = new Rectangle(959, 1919, 64, 64);
        }

        /// <summary>
        /// Marks the effect active through bp and assigns the default sprite; InitConstants never
        /// sets rectTexture for this effect.
        /// </summary>
        public override void AfterCreate()
        {
            bp = true;
            rectTexture = EffectManager.EmptyBullet;
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration ignores the launch velocity: a constant (0, scaler) pull, so
                    // the upward launch slows, reverses and falls.
                    pAcceleration = new Vector2(0, scaler);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        /// <summary>
        /// The base teardown runs first, then bp is cleared so IsActive and IsActiveManager report
        /// false.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }

        public override void Die()
        {
            base.Die();
            bp = false;
        }

        /// <summary>
        /// Only stores the point, without calling the base implementation; the spawn bounds pick it
        /// up on the next InitConstants.
        /// </summary>
        public override void SetParticlesPosition(Vector2 pos)
        {
            position = pos;
        }

    }
    /// <summary>
    /// Three-layer shot: a flattened glow at the spawn point, flickering jolt sprites with random
    /// flips, and a trail of glow particles whose speeds grow along the firing direction. The
    /// direction comes from SetRotationEffect, which fills mxs and mis from the current rotation.
    /// </summary>
    class PlayerEnergyGun : PlasmaHit
    {
        public override bool IsActive
        {
            get
            {
                return bp;
            }
            set
            {

            }
        }

        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
        }

        /// <summary>
        /// Counts InitConstants calls made while firstTime is set; reaching diferents ends
        /// first-time suppression.
        /// </summary>
        private int z = 0;

        public PlayerEnergyGun()
        {
            // Three layers; also the number of initial calls that z must count before particles
            // may spawn.
            diferents = 3;
        }

        /// <summary>
        /// Filled by SetRotationEffect; layer 2 copies them as its speed range and layer 3 uses mis
        /// as its base velocity.
        /// </summary>
        private Vector2 mxs; //max speed
        private Vector2 mis; //min speed
        /// <summary>
        /// Counts particles drawn by RandomParticle selectors 2 and 3; layer 3's InitConstants and
        /// Respawn reset it.
        /// </summary>
        private int counter;

        public override void InitConstants(int selector)
        {
            // Set on every initialisation, whatever the selector.
            bp = true;
            switch (selector)
            {
                case 1:
                    type = ParticleType.Fire;
                    start = 0;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.4f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition = maxPosition = position;
                    // Both bounds are 3.5 times scale, then Y is halved for a flat glow: scale
                    // (10, 10) gives (35, 17.5).
                    minScale = maxScale = scale * 3.5f;
                    maxScale.Y *= 0.5f;
                    minScale.Y *= 0.5f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration =0;
                    minRotationSpeed = 0;
                    maxRotationSpeed = 0;
                    rectTexture = EffectManager.sparkle;
                    color =new Color(170, 255, 255) * .75f;
                    // Zero speed range, so this glow stays at the spawn point.
                    maxSpeed = Vector2.Zero;
                    minSpeed = Vector2.Zero;
                    break;
                case 2:
                    type = ParticleType.Fire;
                    start = 0;
                    maxLifeTime = 0.15f;
                    minLifeTime = 0.15f;
                    maxParticles = 2;
                    minParticles = 2;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition = maxPosition = position;
                    // Square sprite sized 2.7 times scale.Y; the minimum is the maximum divided by
                    // 1.1.
                    maxScale.Y = scale.Y * 2.7f;
                    maxScale.X = maxScale.Y;
                    minScale = maxScale / 1.1f;
                    // Rotation drawn between 85 and 95 degrees.
                    maxRotation = 85f;
                    minRotation = 95f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    square = 1;
                    minRotationSpeed = 5f;
                    maxRotationSpeed = -5f;
                    rectTexture = EffectManager.manyJolts2;
                    color = Color.White * 0.7f;
                    // Takes the rotated vectors from SetRotationEffect; they are zero vectors
                    // until it has run.
                    maxSpeed = mxs;
                    minSpeed = mis;
                    break;
                case 3:
                    type = ParticleType.FadeNoScale;
                    // Restarts the speed ramp used by RandomParticle selector 3.
                    counter = 0;
                    start = 0;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;
                    maxParticles = 10;
                    minParticles = 10;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    // Spawn point moved 55 units toward negative X, scaled by Game1.Scaler1600.
                    minPosition = maxPosition = position - new Vector2(55, 0) * Game1.Scaler1600;;
                    minScale = maxScale = scale * 0.7f;
                    minScale.X *= 0.5f;
                    maxScale.X *= 0.5f;
                    maxRotation = minRotation = rotation;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    square = 0;
                    minRotationSpeed = 0f;
                    maxRotationSpeed = 0f;
                    rectTexture = EffectManager.CircleLighting;
                    color = TempColor * .95f;
                    break;
            }
            // For the first diferents (3) calls, whatever selector they carry, numberOfParticles
            // is zeroed so nothing spawns; once z reaches 3, firstTime is cleared.
            if (firstTime)
            {
                z++;
                numberOfParticles = 0;
                if (z == diferents)
                {
                    firstTime = false;
                }
            }
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Both speed bounds are zero for layer 1, so velocity and acceleration come
                    // out zero.
                    pAcceleration = -pVelocity  * 0.5f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 2:
                    // The same counter as selector 3, so jolt particles also advance the trail's
                    // speed step until layer 3 resets it.
                    counter++;
                    // Two independent coin flips: a vertical flip replaces a horizontal one, and
                    // when both fail, fliper keeps its previous value.
                    if (Helper.TrueOrFalse())
                        fliper = SpriteEffects.FlipHorizontally;
                    if (Helper.TrueOrFalse())
                        fliper = SpriteEffects.FlipVertically;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity = Vector2.Zero;
                    pAcceleration = -pVelocity * 0.5f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                    case 3:
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    // Speed grows by an eighth of mis per particle: with counter 1 to 10 the
                    // velocities run from 1.125 to 2.25 times mis, stretching the ten particles
                    // into a line along the firing direction.
                    pVelocity = mis + mis * counter / 8;
                    pAcceleration = -pVelocity * 0.5f; 
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        /// <summary>
        /// Recomputes the direction vectors from the current rotation before particles are added,
        /// and marks the effect active.
        /// </summary>
        public override void AddPArticleAddon()
        {
            SetRotationEffect(rotation);
            bp = true;
        }

        /// <summary>
        /// Rotates (70, 0) and (50, 0) by angleDegree and applies the resolution fix; at angle 0
        /// they are those two vectors before adjustment.
        /// </summary>
        public override void SetRotationEffect(float angleDegree)
        {
            mxs = Helper.TRueResolutionFixVect(Helper.RotateVector(Vector2.Zero, new Vector2(70, 0), (double)angleDegree));
            mis = Helper.TRueResolutionFixVect(Helper.RotateVector(Vector2.Zero, new Vector2(50, 0), (double)angleDegree));
            rotation = angleDegree;
        }

        /// <summary>
        /// Clears the counter before the base respawn so the trail starts again from its smallest
        /// step.
        /// </summary>
        public override void Respawn()
        {
            counter = 0;
            base.Respawn();
        }

        /// <summary>
        /// The base teardown runs first, then bp is cleared so IsActive and IsActiveManager report
        /// false.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }

        public override void Die()
        {
            base.Die();
            bp = false;
        }

    }
}
