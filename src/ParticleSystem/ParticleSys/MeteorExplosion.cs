/*
 * Defines two effects. MeteorExplosion stacks five layers: fire, flash, circle, smoke and a dark
 * splash. For each layer, InitConstants sets the ranges and then resolution-fixes, rotates and
 * scales the speed bounds, and RandomParticle draws each particle from them with a decelerating or
 * accelerating motion depending on the layer. FireSalut has no layers. Its AfterCreate loops over
 * a count derived from detalisation and creates a separate FiringPartBulletHighSphere effect per
 * spark through Game1.effectManager, configuring each one right after creation. Both set square to
 * 1, which keeps particle scale uniform in RandomParticle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using GameTest.Utlities;
using GameTest;

namespace ParticleSystem.ParticleSys
{
    public class MeteorExplosion : BaseEf
    {
        byte rndC;
        public MeteorExplosion()
        {
            diferents = 5;
            square = 1;
            texture = EffectManager.Effects1Texture;
        }

        public override void InitConstants(int selector)
        {
            // Each case overwrites only some fields, so later layers inherit rotation, count and
            // rotation-acceleration ranges from whatever was set before; case 2, for example, sets
            // no rotation range.
            switch (selector)
            {
                //First layer - fire
                case 1:
                    type = ParticleType.Flame;
                    start = 0f;
                    maxLifeTime = 0.65f;
                    minLifeTime = 0.6f;
                    maxParticles = 0;
                    minParticles = 0;
                    // Both count bounds are 0 here, and Particlesleft takes the drawn count
                    // truncated to int.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    maxPosition = minPosition = position;
                    maxScale = scale * (6f);
                    minScale = scale * (6.5f);
                    // With rotation 0 the rotation range runs from (1 - 0 - 180) × 360 = -64440 up
                    // to 360, and the rotation speed range runs from -1 to 2.
                    maxRotation = (1f + rotation) * 360f;
                    minRotation = (1f - rotation - 180f) * 360f;
                    maxRotationSpeed = (1f + rotationSpeed) * 2f;
                    minRotationSpeed = rotationSpeed - 1f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;
                    // Alpha scales with visibility: 1 gives 125, and 0.5 gives 62 because the byte
                    // cast drops the fraction.
                    color.A = (byte)(125 * visibility);
                    rectTexture = EffectManager.ExplosionBlackWhiteLikeNONWB;
                    break;
                //Second layer - flash    
                case 2:
                    type = ParticleType.Flame;
                    color.A = (byte)(75f * visibility);
                    maxPosition = position;
                    minPosition = position;
                    numberOfParticles = 7;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxLifeTime = 0.625f;
                    minLifeTime = 0.5f;
                    rectTexture = EffectManager.ExplosionBlackWhiteExplsosion;
                    maxScale = scale * (1.5f);
                    minScale = scale * (1.3f);
                    minSpeed = maxSpeed = Vector2.Zero;
                    break;
                //Third layer - circle    
                case 3:
                    maxRotationSpeed = -0.5f;
                    minRotationSpeed = 0.5f;
                    type = ParticleType.Flame;
                    maxPosition = position;
                    minPosition = position;
                    maxLifeTime = 0.425f;
                    minLifeTime = 0.4f;
                    numberOfParticles = 1;
                    maxScale = scale * (2f);
                    minScale = scale * (3f);
                    // Color multiplication scales all four channels, so alpha drops to 70% along
                    // with the colour.
                    color *= 0.7f;
                    rectTexture = EffectManager.ExplosionBlackWhiteCircle;
                    break;
                //Fourth layer - small smoke   
                case 4:
                    type = ParticleType.Flame;
                    maxPosition = minPosition = position;
                    numberOfParticles = 2;
                    maxScale = scale * (3.5f);
                    minScale = scale * (2f);
                    maxLifeTime = 0.8f;
                    minLifeTime = 0.65f;
                    color.A = (byte)(255f);
                    rectTexture = EffectManager.ExplosionBlackWhiteSmoke;
                    break;
                case 5:
                    maxRotationSpeed = -0.5f;
                    minRotationSpeed = 0.5f;
                    type = ParticleType.Flame;
                    maxPosition = position;
                    minPosition = position;
                    maxLifeTime = 1.225f;
                    minLifeTime = 0.8f;
                    numberOfParticles = 9;
                    maxScale = (scale * 1.4f);
                    minScale = scale * 1f;
                    color *= 1f;
                    maxRotation = 360;
                    minRotation = 0;
                    rectTexture = EffectManager.Splash3;
                    color = new Color(50,50,50,255);
                    break;
            }

            // Shared tail for every layer. Speed bounds go through ResolutionFix, are rotated
            // about the origin by the effect rotation, and are then multiplied by scale and
            // divided by TrueResolutionFix(500), so doubling scale doubles the speeds. Position
            // bounds are rotated about position.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);

            maxSpeed = (maxSpeed * scale) / Helper.TrueResolutionFix(500f);
            minSpeed = (minSpeed * scale) / Helper.TrueResolutionFix(500f);
            
            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);
          
        }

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
                    // Acceleration of -2·v/L stops a particle at half its lifetime and drives it
                    // back to -v by the end. For example, v = 10 and L = 0.6 give a ≈ -33.3, with
                    // velocity reaching zero at 0.3.
                    pAcceleration = ((-2) * pVelocity) / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // Nothing in this class sets square to anything but 1, so the Y scale copies X
                    // and particles stay uniformly scaled.
                    if (square == 1)
                        pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 3:
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Positive acceleration v/L doubles the velocity by end of life: v = 10 and L
                    // = 1 end at 20.
                    pAcceleration = (pVelocity) / pLifeTime;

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
        public override void AfterCreate()
        {
          
            
        }

        public override void AddPArticleAddon()
        {
            // Each call doubles scale, so two calls give four times the starting value.
            scale *= 2f; 
        }
    }

    public class FireSalut : BaseEf
    {

        public FireSalut()
        {
            // diferents is 0 and both InitConstants and RandomParticle are empty; the whole spray
            // is produced in AfterCreate.
            diferents = 0;
            square = 1;
            texture = EffectManager.Effects1Texture;
        }

        public override void InitConstants(int selector)
        {
           
        }

        protected override void RandomParticle(int selector)
        {
            
        }
        public override void AfterCreate()
        {

            // Under criticalCount the count is a fifth of detalisation. The loop runs while i ≤
            // numberOfParticles, so detalisation 7 gives 1.4 and one spark, and anything below 5
            // gives none.
            if (EffectManager.criticalCount == false)
            {
                numberOfParticles = detalisation;
            }
            else
            {
                numberOfParticles = (detalisation / (float)5.0);
            }

            maxScale = scale * 0.3f;
            minScale = scale * 0.2f;
            color.A = 255;
            minRotation = 0;
            maxRotation = 0;
            minRotationSpeed = -3f;
            maxRotationSpeed = 3f;
            maxPosition = minPosition = position;
            // Speed box: X runs from -200 to 200 and Y from -300 to -150, so every spark starts
            // with negative Y.
            maxSpeed.X = 200;
            maxSpeed.Y = -150;

            minSpeed.X = -200;
            minSpeed.Y = -300;
           
            color = Color.White;

            if (rotation != 0f)
            {
                maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
                minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
            }
            // rotationSpeed serves here as a speed multiplier; zero is replaced by 1 so the sparks
            // still move, and any other value scales both bounds.
            if (rotationSpeed == 0f)
                rotationSpeed = 1f;

            maxSpeed = Helper.FixXY(maxSpeed)*rotationSpeed;
            minSpeed = Helper.FixXY(minSpeed)*rotationSpeed;

            for (int i = 1; i <= numberOfParticles; i++)
            {

                pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                // The X acceleration is a quarter of the opposite velocity, and Y gets a constant
                // TrueResolutionFix(150) toward positive Y, so sparks slow sideways and curve
                // back.
                pAcceleration.X = (-pVelocity.X)*0.25f;
                pAcceleration.Y = Helper.TrueResolutionFix(150f);

                pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                pScale.X = Helper.Rand(minScale.X, maxScale.X);
                // Both bounds equal X/4, so the Y scale is exactly a quarter of X.
                pScale.Y = Helper.Rand(pScale.X/4f, pScale.X/4f);

                pParticles = Helper.Rand(minParticles, maxParticles);
                pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                // Replaces the drawn rotation acceleration with the negated spin speed.
                pRotationAcceleration = -pRotationSpeed;
                byte layerDepth1 = (byte)Helper.Rand(90f, 130f);
                // Each spark becomes its own effect with its velocity plus the emitter speed, and
                // a level drawn between weaponLevel and weaponLevel + 6.
                Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartBulletHighSphere, pPosition, pScale * 1f,
                  3f, pVelocity + speed, Color.White, pAcceleration, pRotationSpeed, 0f, 5f, 5f, 1f, Game1.Ownership.Neutral, 0, false, 0f,
                  (int)Helper.Rand(weaponLevel, weaponLevel + 6));
                  // These two calls act on GetLastCreated, so they must stay directly after
                  // CreateEffect with no other effect created in between.
                  Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                  Game1.effectManager.GetLastCreated().SetPower(3000f);
            }
          
        }

    }
}
