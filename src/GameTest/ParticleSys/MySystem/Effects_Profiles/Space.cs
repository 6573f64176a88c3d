/*
 * Runs a continuous hyperspace backdrop that keeps emitting until the effect is stopping.
 * UpdateAddon adds elapsed milliseconds to two timers. It calls Respawn(1) whenever the first
 * passes 50 and Respawn(2) whenever the second passes 250. InitConstants sets the spawn ranges for
 * each selector, and RandomParticle turns them into particle values. Selector 1 is set up for ten
 * stretched streaks rotated toward their direction of travel; selector 2 is set up for one large,
 * slow sprite cut from a fixed texture rectangle. The bp flag is what IsActiveManager reports:
 * AfterCreate raises it and Destroy lowers it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class HyperSpace1 : BaseEf
    {
        /// <summary>
        /// Milliseconds since the last Respawn(1). The timer is set back to zero rather than
        /// reduced by 50, so any time past the threshold is dropped.
        /// </summary>
        float respawner = 0;
        /// <summary>
        /// The same kind of timer for Respawn(2), with a 250 threshold.
        /// </summary>
        float respawner2 = 0;
        public HyperSpace1()
            : base()
        {
            // Two selectors, matching InitConstants cases 1 and 2.
            diferents = 2;
            damageType = GameTest.Game1.DamageType.Energy;
        }
        float power;
        public override void SetPower(float power)
        {
            this.power = power;
        }



        public override void AfterCreate()
        {
            // power goes back to 0 on every creation, before the base AfterCreate runs and before
            // bp is raised.
            this.power = 0f;       
            base.AfterCreate();
            bp = true;


        }

        public override void Destroy()
        {
            bp = false;
            base.Destroy();
        }
        /// <summary>
        /// Reports bp instead of the base state, so the effect counts as active from AfterCreate
        /// until Destroy. The setter still forwards to the base.
        /// </summary>
        public override bool IsActiveManager
        {
            get
            {
                return this.bp;
            }
            set { base.IsActiveManager = value; }
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    // Стандартный Стэнд Хипер
                    type = ParticleType.FlameNoAlphaChange;
                    maxLifeTime = 1.75f;
                    minLifeTime = 1.75f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 10;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    maxScale = scale * 1.3f;
                    minScale = scale * 0.9f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    maxAlpha = 0.25f;
                    minAlpha = 0.15f;
                    // X speed lies between -500 and -200 and Y between -50 and 50, so streaks fly
                    // leftward with some vertical spread.
                    maxSpeed.X = -200;
                    maxSpeed.Y = -50;

                    minSpeed.X = -500;
                    minSpeed.Y = 50;

                    // Brightness is drawn once per InitConstants call, between 0.75 and 0.95 of
                    // white.
                    color = Color.White * Utlities.Helper.Rand(0.75f,0.95f);
                    // These replace the 0.25/0.15 alphas set a few lines up, because the later
                    // assignment wins.
                    maxAlpha = 1f;
                    minAlpha = 0.75f;

                    rectTexture = EffectManager.SmallLongSparkleBlue;
                    break;

                case 2:
                    // Стандартный Стэнд Хипер
                    type = ParticleType.FlameNoAlphaChange;
                    maxLifeTime = 2f;
                    minLifeTime = 2f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;
                    // Spawns 300 units to the left of position. The Y offset is always zero
                    // because of the 0 factor.
                    minPosition = maxPosition = position + new Vector2(-300,0*Game1.Scaler1600);
                    minStartTime = 0;
                    maxStartTime = 0;
                    maxScale = scale * 80;
                    minScale = scale * 80;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    maxAlpha = 0.25f;
                    minAlpha = 0.15f;
                    maxSpeed.X = -80;
                    maxSpeed.Y = -5;

                    minSpeed.X = -80;
                    minSpeed.Y = -5;

                    color = Color.White * 1f;
                    maxAlpha = 1f;
                    minAlpha = 0.75f;

                    // A fixed source rectangle with its own explicit origin, used here in place of
                    // a named EffectManager region.
                    rectTexture = new Rectangle(3455, 1276, 130, 272);

                    origin.X = 208;
                    origin.Y = 144;

                    break;

            }

            // Speeds scale with effect size and FRX. A scale.X of 7 multiplies them by FRX alone,
            // and 14 doubles that.
            maxSpeed *= scale.X / 7 * Game1.FRX;
            minSpeed *= scale.X / 7 * Game1.FRX;
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // The timers advance only while the effect is not stopping, so stopping halts new
            // spawns.
            if (!IsStoping)
            {
                respawner += miliseconds;

                // With 16 ms frames this timer reaches 64 on the fourth frame, so Respawn(1) fires
                // every fourth frame. The 250 threshold below fires every sixteenth frame, at 256
                // ms.
                if (respawner > 50)
                {
                    Respawn(1);
                    respawner = 0f;
                }
                respawner2 += miliseconds;

                if (respawner2 > 250)
                {
                    Respawn(2);
                    respawner2 = 0f;
                }
            }


        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {

                case 2:

                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds are pScale.X, which ties Y to X and keeps this sprite's
                    // proportions fixed.
                    pScale.Y = Utlities.Helper.Rand(pScale.X, pScale.X);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;


                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    // X is four times the drawn scale and Y is a fifth of that, giving a 5:1
                    // streak.
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X) * 4;
                    pScale.Y = Utlities.Helper.Rand(pScale.X, pScale.X) / 5;
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    // Rotation follows the velocity through Atan2, converted to degrees. For
                    // example, velocity (-350, 0) gives 180.
                    pRotation = (float)Utlities.Helper.RadiansToDegree(Math.Atan2(pVelocity.Y,pVelocity.X));
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;

            }
        }

    }








}
