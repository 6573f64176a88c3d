/*
 * Emits a one-time spray of FiringPartBulletHigh particles when the effect is created. AfterCreate
 * reads weaponLevel as an EffectProfile and, unless weaponLevel ends up zero, spawns detalisation
 * particles around position. Their velocities are scaled to the effect's size and offset by its
 * own speed. The other overrides are empty, so all the work happens in AfterCreate.
 */
namespace ParticleSystem.ParticleSys
{
    using GameTest;
    using GameTest.GameObject;
    using GameTest.ParticleSys.MySystem.Chain_Profiles;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Runtime.CompilerServices;

    public class FireDetailsSphere : BaseEf
    {
        private int parts = 1;

        public FireDetailsSphere()
        {
            this.diferents = 0;
            this.square = 1;
            this.texture = EffectManager.Effects1Texture;
        }

        public override void AddPArticleAddon()
        {
            // empty
        }

        public override void AfterCreate()
        {
            this.TempEff = Game1.effectManager.GetLastCreated();
            // RobotSmall zeroes weaponLevel, which skips the spawn below; any profile whose value
            // is already zero also spawns nothing.
            switch (((EffectManager.EffectProfile)this.weaponLevel))
            {
                case EffectManager.EffectProfile.RobotSmall:
                    this.weaponLevel = 0;
                    this.numberOfParticles = 0f;
                    break;

                case EffectManager.EffectProfile.Robots:
                    break;
            }
            if (this.weaponLevel != 0)
            {
                this.maxParticles = ((this.scale.X / 45f) / Game1.FRX);
                this.minParticles = ((this.scale.X / 45f) / Game1.FRX);
                this.maxScale = this.scale * 2.5f;
                this.minScale = this.scale * 2f;
                this.color.A = 255;
                this.minRotation = 0f;
                this.maxRotation = 0f;
                this.minRotationSpeed = -3f;
                this.maxRotationSpeed = 3f;
                this.maxPosition.X = this.position.X + (this.scale.X / 7f);
                this.maxPosition.Y = this.position.Y + (this.scale.Y / 7f);
                this.minPosition.X = this.position.X - (this.scale.X / 7f);
                this.minPosition.Y = this.position.Y - (this.scale.Y / 7f);
                this.maxSpeed.X = 135f;
                this.maxSpeed.Y = 135f;
                this.minSpeed.X = -135f;
                this.minSpeed.Y = -135f;
                this.color = Color.White;
                this.numberOfParticles = this.detalisation;
                // Base speed of ±135 is scaled by scale.X relative to
                // Helper.TrueResolutionFix(75f), passed through Helper.FixXY, then shifted by this
                // effect's speed so the spray drifts with it; if TrueResolutionFix(75f) yields 75,
                // scale.X 150 gives ±270 before FixXY.
                this.maxSpeed *= this.scale.X / Helper.TrueResolutionFix(75f);
                this.minSpeed *= this.scale.X / Helper.TrueResolutionFix(75f);
                this.maxSpeed = Helper.FixXY(this.maxSpeed);
                this.minSpeed = Helper.FixXY(this.minSpeed);
                this.maxSpeed += this.speed;
                this.minSpeed += this.speed;
                for (int a = 1; a <= this.numberOfParticles; a++)
                {
                    this.pVelocity.X = Helper.Rand(this.minSpeed.X, this.maxSpeed.X);
                    // Y speed is a draw between half and all of maxSpeed.X, minus the size of the
                    // X speed, so fast sideways particles rise less; with maxSpeed.X 135 and X
                    // speed 100 it lands between -32.5 and 35.
                    this.pVelocity.Y = Helper.Rand(this.maxSpeed.X, this.maxSpeed.X * 0.5f) - Math.Abs(this.pVelocity.X);
                    // For a uniform Rand this flips the vertical direction of about half the
                    // particles.
                    if (Helper.Rand(0f, 2f) > 0.999f)
                    {
                        this.pVelocity.Y *= -1f;
                    }
                    // Acceleration is a quarter of the velocity in the opposite direction, so each
                    // particle slows down.
                    this.pAcceleration.X = -0.25f * this.pVelocity.X;
                    this.pAcceleration.Y = -0.25f * this.pVelocity.Y;
                    this.pPosition.X = Helper.Rand(this.minPosition.X, this.maxPosition.X);
                    this.pPosition.Y = Helper.Rand(this.minPosition.Y, this.maxPosition.Y);
                    this.pScale.X = Helper.Rand(this.minScale.X, this.maxScale.X);
                    // Both bounds are equal, so height is always a quarter of width.
                    this.pScale.Y = Helper.Rand(this.pScale.X / 4f, this.pScale.X / 4f);
                    this.pParticles = Helper.Rand(this.minParticles, this.maxParticles);
                    this.pRotationSpeed = Helper.Rand(this.minRotationSpeed, this.maxRotationSpeed);
                    this.pRotationAcceleration = Helper.Rand(this.minRotationAcceleration, this.maxRotationAcceleration);
                    // Rotation acceleration is set opposite to the spin speed, so it works against
                    // the spin.
                    this.pRotationAcceleration = -this.pRotationSpeed;
                    // Scale is cut to 5 percent, and the last argument is a random number from
                    // weaponLevel to weaponLevel plus 6, truncated by the cast.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartBulletHigh, this.pPosition, this.pScale * 0.05f, 3f, this.pVelocity, this.color, this.pAcceleration, this.pRotationSpeed, 0f, 5f, 5f, 1f, this.owner, this.damage, false, 0f, (int)Helper.Rand(this.weaponLevel, this.weaponLevel + 6));
                    // Each particle takes this effect's layer depth.
                    Game1.effectManager.GetLastCreated().SetLayerDepth((byte)this.layerDepth);
                    Game1.effectManager.GetLastCreated();
                }
            }
        }

        public override void InitConstants(int selector)
        {
            // empty
        }

        protected override void RandomParticle(int selector)
        {
            // empty
        }
    }
}
