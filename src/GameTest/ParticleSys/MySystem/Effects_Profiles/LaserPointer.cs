/*
 * Draws a laser beam as three stacked layers, each of one particle, that stay at the effect's
 * position, follow its rotation and share the GreenLaserMain texture region. InitConstants fills
 * the spawn ranges for a selector from 1 to 3, and RandomParticle turns those ranges into one
 * particle's values. A single Fader controls how visible the beam is. StartActivity starts the
 * fader and StopActivity calls FadeOut(250). AfterCreate and UpdateAddon copy fader.Alpha into the
 * effect through SetAlphasPercent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class LaserPointer : BaseEf
    {
        public LaserPointer()
            : base()
        {
            // Three selectors, matching the three cases handled in InitConstants and
            // RandomParticle.
            diferents = 3;
            damageType = GameTest.Game1.DamageType.Energy;
        }
        public override void AddPArticleAddon()
        {
            // Sets layer depth 4 each time a particle is added.
            this.SetLayerDepth(4);
        }
        /// <summary>
        /// One fader per laser instance. Its Alpha is the only value this class passes to
        /// SetAlphasPercent, both at creation and on every update.
        /// </summary>
        Fader fader = new Fader();
        public override void InitConstants(int selector)
        {
            // Every case assigns the same full set of fields, so a selector's result does not
            // depend on which selector ran before it.
            switch (selector)
            {
                // Case 1: the main layer, lasting 0.5 s and tinted with TempColor.
                case 1:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Both scale axes come from scale.X, so thickness follows width. For example,
                    // scale (1, 1) gives a scale range of (20, 2).
                    maxScale.X = scale.X * 20;
                    minScale.X = scale.X * 20;
                    maxScale.Y = scale.X * 2;
                    minScale.Y = scale.X * 2;
                    pMaxScale = scale * 0.7f;
                    pMinScale = scale * 0.7f;
                    // Worked example: scale (1, 1) gives pMaxScale (0.7, 0.7). Multiplying X by
                    // 600 then gives (420, 0.7).
                    pMaxScale.X *= 600;
                    pMinScale.X *= 600;
                    maxRotation = rotation;
                    minRotation = rotation;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    // The origin sits at the left edge and half the texture height. The sprite is
                    // therefore anchored at its left end on the vertical centre line, not at its
                    // middle.
                    origin.X = 0;
                    origin.Y = EffectManager.GreenLaserMain.Height / 2;
                    rectTexture = EffectManager.GreenLaserMain;
                    maxAlpha = 0.9f;
                    minAlpha = 0.8f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                    break;

                // Case 2: a shorter layer lasting 0.35 s, drawn in plain white.
                case 2:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale.X = scale.X * 20;
                    minScale.X = scale.X * 20;
                    maxScale.Y = scale.X * 2;
                    minScale.Y = scale.X * 2;
                    pMaxScale = scale * 0.3f;
                    pMinScale = scale * 0.8f;
                    pMaxScale.X *= 700;
                    pMinScale.X *= 700;
                    maxRotation = rotation;
                    minRotation = rotation;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    origin.X = 0;
                    origin.Y = EffectManager.GreenLaserMain.Height / 2;
                    rectTexture = EffectManager.GreenLaserMain;
                    maxAlpha = 1f;
                    minAlpha = 0.7f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White;
                    break;

                // Case 3: same layout as case 1, but twice as thick on Y (scale.X * 4). pScale
                // starts at 1 × scale, so scale (1, 1) gives (700, 1) after the X stretch.
                case 3:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale.X = scale.X * 20;
                    minScale.X = scale.X * 20;
                    maxScale.Y = scale.X * 4;
                    minScale.Y = scale.X * 4;
                    pMaxScale = scale * 1f;
                    pMinScale = scale * 1f;
                    pMaxScale.X *= 700;
                    pMinScale.X *= 700;
                    maxRotation = rotation;
                    minRotation = rotation;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    origin.X = 0;
                    origin.Y = EffectManager.GreenLaserMain.Height / 2;
                    rectTexture = EffectManager.GreenLaserMain;
                    maxAlpha = 0.3f;
                    minAlpha = 0.5f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                    break;
            }
            square = 0;

            // Speeds pass through ResolutionFix after every selector.
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);

        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:

                    // All three selectors draw each value from its min/max pair, and InitConstants
                    // set most of these pairs to equal values.
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration times lifetime equals minus a quarter of the start velocity.
                    // For example, velocity (8, 0) with a 0.5 s life gives (-4, 0).
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }
        public override void AfterCreate()
        {
            // Applies the fader's current Alpha at creation, so the first frame already matches
            // the fader.
            this.SetAlphasPercent(fader.Alpha);
        }
        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);
            // The fader advances before its Alpha is read, so the value applied is the one for
            // this tick.
            fader.Update(miliseconds);

            SetAlphasPercent(fader.Alpha);

        }
        public override void StartActivity()
        {
            // Restarts the fader whenever the laser becomes active.
            fader.Start(0.01f, false, 9999999f);
        }
        public override void StopActivity()
        {
            // Starts a fade-out rather than removing anything. UpdateAddon keeps applying
            // fader.Alpha while it fades.
            fader.FadeOut(250);
        }

    }
}
