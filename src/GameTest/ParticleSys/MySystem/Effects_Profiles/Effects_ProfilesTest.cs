/*
 * Defines two bullet effects built on BaseEf: Shard, a short burst whose particle layers get
 * brighter, larger or change texture as weaponLevel rises, and RayOfBlind, a screen-wide beam with
 * a glow that charges first. Each effect is built in layers keyed by a selector.
 * InitConstants(selector) fills the min/max ranges for a layer, and RandomParticle with the same
 * selector draws each particle's values from those ranges. UpdateAddon runs with the elapsed
 * milliseconds, and CalculateBoundRect supplies the collision box. RayOfBlind runs a two-stage
 * fade state machine driven by StartActivity and StopActivity, and keeps a secondary shoot effect
 * in SecondEf that receives its death, depth and position changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles 
{
    //=======================================================
    //SHARD
    //=======================================================
    class Shard : BaseEf
    {
        /// <summary>
        /// Sets diferents to 4 and marks the bullet as BulletType.Simple.
        /// </summary>
        public Shard()
        {
            diferents = 4;
            bulletType = BulletType.Simple;        
        }

        /// <summary>
        /// Per-particle index for layer 5: InitConstants(5) resets it to 0, and each
        /// RandomParticle(5) call uses it to step the rotation by -120 and then increments it.
        /// </summary>
        float counter;
        public override void InitConstants(int selector)
        {
            // Each selector configures one particle layer. The weaponLevel checks run in rising
            // order, so a higher level overrides values that a lower level set.
            switch (selector)
            {
                // Layer 1 is a single static bigSparkle at the bullet position, 6 to 7 times the
                // bullet scale, living 0.25, with no start delay, speed or rotation.
                case 1:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    numberOfParticles = 1;
                    maxPosition = minPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;



                    pMaxScale = scale * 7.0f;
                    pMinScale = scale * 6.0f;

                    maxAlpha = 0.65f;
                    minAlpha = 0.45f;
                    // Above level 1 the alpha bounds become 0.55 for max and 0.75 for min.
                    if (weaponLevel > 1)
                    {
                       maxAlpha = 0.55f;
                       minAlpha = 0.75f;  
                    }
                    if (weaponLevel > 3)
                    {
                       
                    }
                    if (weaponLevel > 4)
                    {
                        
                    }

                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.bigSparkle;

                    minSpeed = maxSpeed = Vector2.Zero;
                    break;

                // Layer 2 is six manyJolt particles about 2.4 to 2.5 times scale, each delayed by
                // up to 0.25, at a random start angle up to 360 and a spin rate drawn between 5
                // and -5.
                case 2:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.3f;
                    minLifeTime = 0.3f;
                    maxPosition = minPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0.25f;

                    pMaxScale.Y = scale.X * 2.5f;
                    pMaxScale.X = scale.X * 2.5f;

                    pMinScale.Y = scale.X * 2.4f;
                    pMinScale.X = scale.Y * 2.4f;
                    
                    numberOfParticles = 6;

                    maxAlpha = 0.7f;
                    minAlpha = 0.35f;
                    if (weaponLevel > 1)
                    {
                       maxAlpha = 0.9f;
                       minAlpha = 0.35f;
                    }
                    if (weaponLevel > 3)
                    {
                       
                    }
                    if (weaponLevel > 4)
                    {
                        
                    }

                    maxRotation = 360;
                    minRotation = 0;

                    maxRotationSpeed = -5f;
                    minRotationSpeed = 5f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.manyJolt;

                    color = Color.White;
                    break;
                // Layer 3 is two brief flickers whose start delay comes from their lifetime: 0.075
                // for the minimum and 0.075 * 0.9 = 0.0675 for the maximum.
                case 3:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.075f;
                    minLifeTime = 0.075f;
                    maxPosition = minPosition = position;
                    minStartTime = minLifeTime;
                    maxStartTime = maxLifeTime * 0.9f;

                    pMaxScale = scale * 2.5f;
                    pMinScale = scale * 0.90f;

                    numberOfParticles = 2;
                    maxAlpha = 0.7f;
                    minAlpha = 0.2f;

                    rectTexture = EffectManager.manyJolt;

                    if (weaponLevel > 1)
                    {
                        maxAlpha = 0.9f;
                        minAlpha = 0.1f;
                        rectTexture = EffectManager.manyJolt;
                    }
                    // From level 4 the flicker switches to StarEmptyMid at 4x scale and lives
                    // 0.155. The start times were already computed above, so they stay based on
                    // 0.075.
                    if (weaponLevel > 3)
                    {
                        rectTexture = EffectManager.StarEmptyMid;
                        pMaxScale = scale * 4.0f;
                        pMinScale = scale * 4.0f;

                        maxAlpha = 0.7f;
                        minAlpha = 0.01f;

                        maxLifeTime = 0.155f;
                        minLifeTime = 0.155f;
                        
                    }
                    if (weaponLevel > 4)
                    {
                      
                    }

                    maxRotation = 360;
                    minRotation = 0;

                    maxRotationSpeed = -3f;
                    minRotationSpeed = -5f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    color = Color.White;
                    break;
                // Layer 4 is a stationary splash whose count, size, alpha and texture are set only
                // by the level blocks. Above level 2 it is one Splash1 at 4x, above 3 two at
                // 4.25x, and above 4 two CircleLighting at 3.25x.
                case 4:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.15f;
                    minLifeTime = 0.15f;
                    maxPosition = minPosition = position;
                    maxStartTime = minStartTime = 0;

                    minSpeed = maxSpeed = Vector2.Zero;

                    maxRotationSpeed = -5f;
                    minRotationSpeed = -7f;

                    if (weaponLevel > 2)
                    {
                        numberOfParticles = 1;
                        pMaxScale = scale * 4.0f;
                        pMinScale = scale * 4.0f;
                        maxAlpha = 0.6f;
                        minAlpha = 0.4f;
                        rectTexture = EffectManager.Splash1;
                        color = Color.White;
                    }
                    if (weaponLevel > 3)
                    {
                         numberOfParticles = 2;
                         pMaxScale = scale * 4.25f;
                         pMinScale = scale * 4.25f;
                         maxAlpha = 0.8f;
                         minAlpha = 0.4f;
                         rectTexture = EffectManager.Splash1;
                         color = Color.White;
                    }
                    if (weaponLevel > 4)
                    {
                         numberOfParticles = 2;
                         pMaxScale = scale * 3.25f;
                         pMinScale = scale * 3.25f;
                         maxAlpha = 0.8f;
                         minAlpha = 0.4f;
                         rectTexture = EffectManager.CircleLighting;
                         color = Color.White;
                    }
                    break;
                // Layer 5 is rotating CircleLighting rings at about 6.4 to 7.4 times scale.
                // Resetting counter here makes RandomParticle(5) start its angle sequence at 0
                // again.
                case 5:
                    counter = 0;
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.3f;
                    minLifeTime = 0.3f;
                    maxPosition = new Vector2(position.X, position.Y);
                    minPosition = maxPosition;

                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = Helper.RotateVector(position, minPosition, rotation);
                    
                    minStartTime = 0;
                    maxStartTime = 0.25f;

                    start = 0.125f;

                    pMaxScale.Y = scale.X * 7.4f;
                    pMaxScale.X = scale.X * 7.4f;

                    pMinScale.Y = scale.X * 6.4f;
                    pMinScale.X = scale.Y * 6.4f;

                    maxRotation = 360;
                    minRotation = -360;

                    maxRotationSpeed = -4.0f;
                    minRotationSpeed = -3.0f;

                    rectTexture = EffectManager.CircleLighting;

                    maxAlpha = 0.7f;
                    minAlpha = 0.6f;
                    // The particle count grows with level: none up to level 1, one above 1, two
                    // above 3. Above 4 the rings also get alpha 0.8 to 0.9 and a spin range from
                    // -3 to -6.
                    numberOfParticles = 0;
                    if (weaponLevel > 1) numberOfParticles = 1;
                    if (weaponLevel > 3)
                    {
                        numberOfParticles = 2;
                        maxAlpha = 0.7f;
                        minAlpha = 0.6f;
                    }
                    if (weaponLevel > 4)
                    {
                        numberOfParticles = 2;
                        maxAlpha = 0.9f;
                        minAlpha = 0.8f;
                        maxRotationSpeed = -6f;
                        minRotationSpeed = -3f;
                    }
                    color = Color.White;
                    break;
                // Layer 7 is four Splash3 puffs that fade without scaling and drift against the
                // bullet's motion.
                case 7:
                    maxPosition = new Vector2(position.X, position.Y);
                    minPosition = maxPosition;

                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = Helper.RotateVector(position, minPosition, rotation);

                    numberOfParticles = 4;
                    type = ParticleType.FadeNoScale;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.3f;
                    rectTexture = EffectManager.Splash3;
                    // Each later level block lengthens the lifetime bounds (max/min): 0.4/0.5,
                    // then 0.6/0.7, then 0.7/0.8.
                    if (weaponLevel > 2)
                    {
                        color = Color.White * 0.9f;
                        maxLifeTime = 0.4f;
                        minLifeTime = 0.5f;
                    }
                    if (weaponLevel > 3)
                    {
                        color = Color.White * 0.99f;
                        maxLifeTime = 0.6f;
                        minLifeTime = 0.7f;
                    }
                    if (weaponLevel > 4)
                    {
                        maxLifeTime = 0.7f;
                        minLifeTime = 0.8f;
                    }

                    // minScale is copied from maxScale below, so every puff is drawn at exactly
                    // twice the bullet scale.
                    maxScale = scale * 2;

                    minRotationSpeed = -1.0f;
                    maxRotationSpeed = 1.0f;
                    maxRotation = 0;
                    minRotation = 360;

                    minScale = maxScale;

                    // The drift is a third of the bullet speed, reversed, then scaled by scale.X /
                    // 16.5. For example, speed (0, -30) with scale.X 16.5 gives (0, 10), and
                    // scale.X 33 doubles that to (0, 20).
                    maxSpeed = new Vector2(-speed.X / 3, -speed.Y / 3);
                    minSpeed = new Vector2(-speed.X / 3, -speed.Y / 3);
                    maxSpeed *= scale.X / 16.5f;
                    minSpeed *= scale.X / 16.5f;

                    maxAlpha = 0.9f;
                    minAlpha = 0.9f;

                    color = Color.White;
                    break;
            }
        }

        /// <summary>
        /// Draws one particle's values from the ranges InitConstants set for the same selector.
        /// Every selector listed here except 5 uses independent random draws for each value.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                case 7:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The deceleration is sized so that acceleration times lifetime equals a
                    // quarter of the start velocity. For example, velocity (8, 0) with lifetime
                    // 0.5 gives (-4, 0).
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds are the X scale just drawn, which keeps the Y scale equal to the
                    // X scale.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                // Layer 5 differs from the others in two ways: its deceleration cancels the whole
                // start velocity over the lifetime, and its rotation is not random.
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    // Gives the rings fixed angular spacing. Successive particles get 0, -120,
                    // -240 and so on, because counter rises after each one until InitConstants(5)
                    // resets it.
                    pRotation = -120 * counter;
                    counter++;
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        /// <summary>
        /// After the base update, adds the elapsed milliseconds to bm. Once bm passes 200 while bo
        /// is false, it is reset to 0 only when weaponLevel is above 1; at lower levels it keeps
        /// growing.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);
            
            bm += miliseconds;
            if (bm > 200 && !bo)
            {
                if (weaponLevel > 1)
                            bm = 0;
            }
        }

        /// <summary>
        /// Runs the base death first, then spawns a ShardHit effect at the bullet's position, sized
        /// 0.55 times its X scale and tinted with TempColor.
        /// </summary>
        public override void Die()
        {
            base.Die();
            
            effectManager.CreateEffect(EffectManager.Effects.ShardHit, position, scale.X * 0.55f, TempColor);
        }

        /// <summary>
        /// Returns an empty box while bo is set. Otherwise the box is offset by 0.9 * scale.X and
        /// sized 1.75 * scale; for example, position (100, 100) and scale (20, 20) give X = Y = 82
        /// and width = height = 35. The same rectangle field is overwritten on every read.
        /// </summary>
        public override Rectangle CalculateBoundRect
        {
            get
            {
                if(bo)
                    return Rectangle.Empty;
                collisonRect.X = (int)(position.X - scale.X * 0.9f);
                collisonRect.Y = (int)(position.Y  - scale.X * 0.9f);
                collisonRect.Width = (int)(scale.X * 1.75);
                collisonRect.Height = (int)(scale.Y * 1.75);
                return collisonRect;
            }
        }
    }

    /// <summary>
    /// A beam that charges in two stages. The glow layers (the shields and sparkle, called brain
    /// here) fade in first, and once they pass halfway the ray layer fades in. StopActivity fades
    /// both out until the effect pauses itself.
    /// </summary>
    class RayOfBlind : BaseEf
    {
        /// <summary>
        /// Direction flags for each stage: birth makes the matching fade counter grow each frame,
        /// and death makes it shrink. When both are false, the counter holds.
        /// </summary>
        bool birthBrain, deathBrain;
        bool birthRay, deathRay;

        /// <summary>
        /// Fade counters are in milliseconds, and dividing them by the animation times gives
        /// percentBrain and percentRay. For example, fadeRay 1400 over 2000 is 0.7, the point where
        /// the ray starts colliding.
        /// </summary>
        float fadeBrain = 0;
        float percentBrain = 0;
        float animationTimeBrain = 1000;
        float fadeRay = 0;
        float percentRay = 0;
        float animationTimeRay = 3000;

        /// <summary>
        /// Set once the glow has faded below zero while dying. UpdateAddon then does nothing until
        /// StartActivity or StopActivity clears it.
        /// </summary>
        bool pause;

        /// <summary>
        /// Marks the ray as a simple bullet that deals plasma damage.
        /// </summary>
        public RayOfBlind()
        {
            diferents = 4;
            damageType = Game1.DamageType.Plasma;
            bulletType = BulletType.Simple;        
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // Layer 1 is the ray itself: one rayOfBlind particle living 2, stretched to the
                // full Game1.Width in X and 2.5x scale in Y, with no motion or spin.
                case 1:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 2f;
                    minLifeTime = 2f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;

                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;

                    pMaxScale = scale * 2.5f;
                    pMinScale = scale * 2.5f;
                    
                    pMaxScale.X = Game1.Width;
                    pMinScale.X = Game1.Width;

                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.rayOfBlind;
                    maxAlpha = 0.6f;
                    minAlpha = 0.6f;

                    minSpeed = maxSpeed = Vector2.Zero;

                    // Places the origin at the texture's right edge and vertical centre, which
                    // matches the collision box reaching Game1.Width to the left of position.
                    origin.X = rectTexture.Width;
                    origin.Y = rectTexture.Height / 2;
                    break;
                // Layers 2 and 3 are Shield rings spinning in opposite directions (5 to 6 and -5
                // to -6), and layer 4 is a still bigSparkle. These are the glow particles that
                // UpdateAddon scales with percentBrain.
                case 2:
                    numberOfParticles = 2;
                    maxLifeTime = 2f;
                    minLifeTime = 2f;
                    maxStartTime = 0.1f;

                    pMaxScale = scale * 2.65f;
                    pMinScale = scale * 2.65f;

                    rectTexture = EffectManager.Shield;
                    maxAlpha = 0.4f;
                    minAlpha = 0.3f;
                    origin.X = -5000;
                    origin.Y = -5000;

                    // These bounds replace the 2.65 ones just above, so the layer 2 rings draw at
                    // 2.55x.
                    pMaxScale = scale * 2.55f;
                    pMinScale = scale * 2.55f;

                    maxRotation = 0;
                    minRotation = 360;

                    maxRotationSpeed = 6;
                    minRotationSpeed = 5;
                    break;
                case 3:
                    numberOfParticles = 2;
                    maxLifeTime = 2f;
                    minLifeTime = 2f;
                    maxStartTime = 0.1f;

                    pMaxScale = scale * 2.35f;
                    pMinScale = scale * 2.35f;

                    rectTexture = EffectManager.Shield;
                    maxAlpha = 0.4f;
                    minAlpha = 0.3f;
                    origin.X = -5000;
                    origin.Y = -5000;

                    maxRotation = 0;
                    minRotation = 360;

                    maxRotationSpeed = -6;
                    minRotationSpeed = -5;
                    break;
                case 4:
                    numberOfParticles = 1;
                    maxLifeTime = 2f;
                    minLifeTime = 2f;
                    maxStartTime = 0.1f;

                    pMaxScale = scale * 7.55f;
                    pMinScale = scale * 7.55f;

                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.55f;
                    minAlpha = 0.35f;
                    origin.X = -5000;
                    origin.Y = -5000;

                    maxRotation = 0;
                    minRotation = 0;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    break;
            }
        }

        /// <summary>
        /// Layers 2 to 4 draw like layer 1 but force the start time to 0, so the glow particles all
        /// appear together despite maxStartTime 0.1. Selectors 5 to 7 set nothing.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // With zero speed ranges, this deceleration is zero as well.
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
                    break;
                case 2:
                case 3:
                case 4:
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
                    pStartTime = 0;
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    break;
            }
        }

        public override void Die()
        {
            if (bo == false)
            {
            }
        }

        /// <summary>
        /// There is no collision while bo is set or until the ray is at least 70% faded in. After
        /// that the box spans Game1.Width to the left of position and is scale.Y tall, centred on
        /// position.Y. For example, position (800, 300), scale.Y 40 and Width 1280 give X -480, Y
        /// 280, 1280 by 40.
        /// </summary>
        public override Rectangle CalculateBoundRect
        {
            get
            {
                if(bo || percentRay < 0.7f)
                    return Rectangle.Empty;
                collisonRect.X = (int)(position.X - Game1.Width);
                collisonRect.Y = (int)(position.Y - scale.Y * 0.50f);
                collisonRect.Width = Game1.Width;
                collisonRect.Height = (int)scale.Y;
                return collisonRect;
            }
        }

        /// <summary>
        /// Hides every busy particle by zeroing its alphas, registers the ray in ActiveBulletsList,
        /// and puts both stages in dying mode with zero fades, so the ray stays invisible until
        /// StartActivity.
        /// </summary>
        public override void AfterCreate()
        {
            for(int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].SetAlhpasPercent(0, 0, 0, 0);

            effectManager.ActiveBulletsList.Add(this);

            animationTimeRay = 2000;
            animationTimeBrain = 2000;
            fadeRay = 0;
            fadeBrain = 0;
            birthBrain = false;
            deathBrain = true;
            birthRay = false;
            deathRay = true;
            pause = false;

            bm = 0;

            dontDeleteOutScreen = true;
        }

        /// <summary>
        /// Starts charging with both fades back at 0. Only the glow is set to grow; the ray stage
        /// begins later, when UpdateAddon sees percentBrain above 0.5.
        /// </summary>
        public override void StartActivity()
        {
            animationTimeRay = 2000;
            animationTimeBrain = 2000;
            fadeBrain = 0;
            birthBrain = true;
            deathBrain = false;
            fadeRay = 0;
            birthRay = false;
            deathRay = false;
            pause = false;

            bm = 0;
        }

        /// <summary>
        /// Fades both stages out from their current values. The fades are not reset, so a
        /// half-charged ray dims from where it is.
        /// </summary>
        public override void StopActivity()
        {
            animationTimeRay = 2000;
            animationTimeBrain = 2000;
            birthBrain = false;
            deathBrain = true;
            birthRay = false;
            deathRay = true;
            pause = false;

            bm = 0;
        }

        public override void Destroy()
        {
            base.Destroy();
        }

        /// <summary>
        /// Per-frame state machine, skipped while paused or while bo is set. Order matters:
        /// percentRay is taken from fadeRay before this frame's ray step, so the ray's alpha and
        /// collision lag one frame behind.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            if (!pause && !bo)
            {
                bm += miliseconds;
                // Every 100 ms or more, while the glow is above 70% and the ray is not dying, this
                // block runs. The shoot effect is created once, kept in SecondEf at the same layer
                // depth, tinted by the glow and respawned.
                if (bm > 100 && percentBrain > 0.7f && !deathRay)
                {
                    if(SecondEf == null)
                    {
                        effectManager.CreateEffect(EffectManager.Effects.RayOfBlindShoot, position, scale.X / 2, color);
                        SecondEf = effectManager.GetLastCreated();
                        SecondEf.layerDepth = layerDepth;
                    }

                    if(!deathRay)
                        SecondEf.color = color * percentBrain * 0.9f;
                    
                    SecondEf.Respawn();
                    bm = 0;
                }

                if (birthBrain)
                    fadeBrain += miliseconds;
                else if (deathBrain)
                    fadeBrain -= miliseconds;

                // While dying, the shoot effect's particles dim with the ray to 0.9 * percentRay
                // of the base color.
                if (deathRay && SecondEf != null)
                    SecondEf.SetParticlesColor(color * (percentRay * 0.9f));

                percentRay = fadeRay / animationTimeRay;

                percentBrain = fadeBrain / animationTimeBrain;

                // Only the upper side is clamped. A value below 0 is what ends the fade-out
                // further down.
                if (percentBrain > 1)
                {
                    percentBrain = 1;
                }

                // With 2000 ms animation times, the ray starts growing about 1000 ms after
                // StartActivity, reaches the 0.7 collision threshold about 1400 ms later, and is
                // fully on at about 3000 ms.
                if (percentBrain > 0.5f && birthBrain)
                {
                    birthRay = true;
                }

                // Glow particles (any texture except rayOfBlind) take their rotation speed and
                // alpha from percentBrain. Their scale follows it only while the ray is not dying,
                // so they keep their size while fading out.
                for (int i = 0; i < ListOfBusy.Count; i++)
                    if (particles[ListOfBusy[i]].textureRect != EffectManager.rayOfBlind)
                    {
                        particles[ListOfBusy[i]].SetRotationSpeedPercent(percentBrain);
                        if(!deathRay)
                            particles[ListOfBusy[i]].SetScalersPercent(percentBrain, percentBrain, percentBrain, percentBrain);
                        particles[ListOfBusy[i]].SetAlhpasPercent(percentBrain);
                    }

                if (birthRay)
                    fadeRay += miliseconds;
                else if (deathRay)
                    fadeRay -= miliseconds;

                // A dying ray always pulls the glow into dying too.
                if (deathRay)
                    deathBrain = true;

                // Keeps fadeRay within 0 and animationTimeRay.
                if (fadeRay > animationTimeRay)
                    fadeRay = animationTimeRay;

                if (fadeRay < 0)
                    fadeRay = 0;

                // The ray particle's alpha follows percentRay.
                for (int i = 0; i < ListOfBusy.Count; i++)
                    if (particles[ListOfBusy[i]].textureRect == EffectManager.rayOfBlind)
                    {
                        particles[ListOfBusy[i]].SetAlhpasPercent(percentRay);
                    }

                // The fade-out is finished. Pausing stops further updates, and clearing SecondEf
                // makes the next charge create a new shoot effect.
                if (percentBrain < 0 && deathBrain)
                {
                    pause = true;
                    SecondEf = null;
                }
            }
        }

        /// <summary>
        /// Forwards death to the shoot effect so it ends together with the ray.
        /// </summary>
        public override void Die(float miliseconds)
        {
            base.Die(miliseconds);
            
            if(SecondEf != null)
                SecondEf.Die(miliseconds);
        }

        /// <summary>
        /// Forwards depth changes to SecondEf so the shoot effect stays layered with the ray.
        /// </summary>
        public override void SetLayerDepth(byte layerDepth)
        {
            base.SetLayerDepth(layerDepth);

            if (SecondEf != null)
                SecondEf.SetLayerDepth(layerDepth);
        }

        /// <summary>
        /// Forwards position changes to SecondEf so the shoot effect follows the ray.
        /// </summary>
        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);

            if (SecondEf != null)
                SecondEf.SetParticlesPosition(pos);
        }
    }
}
