/*
 * Configures a four-variant engine streak whose tint comes from a palette chosen by TempColor.
 * InitConstants fills the shared min/max emission fields for one selector, and RandomParticle then
 * samples each particle's lifetime, velocity, position, scale, rotation and start time uniformly
 * between those bounds. The two must run in that order, since RandomParticle only reads the ranges
 * InitConstants leaves behind. Selectors 2 to 4 set only a few fields, so their type, rotation and
 * position ranges are whatever an earlier call left.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class RobotEngineAlpha : BaseEf
    {
        /// <summary>
        /// Tint per selector, indexed directly by the selector number; entry 0 stays white and is
        /// not read by selectors 1 to 4.
        /// </summary>
        Color[] colors;

        public RobotEngineAlpha()
        {
            diferents = 4;
            damageType = GameTest.Game1.DamageType.Energy;

            // Six entries keep colors[selector] in range for selectors up to 5; a larger selector
            // throws IndexOutOfRangeException.
            colors = new Color[6];
        }

        public override void InitConstants(int selector)
        {
            // Reset to white first so a TempColor matching none of the five branches gives an
            // all-white palette instead of keeping the previous call's tints.
            for (int i = 0; i < colors.Length; i++)
            {
                colors[i] = Color.White;
            }

            // Exact equality on all four channels, so a tint that differs by one unit, or only in
            // alpha, falls through to white.
            if (TempColor == Color.White)
            {
                colors[1] = new Color(100, 172, 222);
                colors[2] = new Color(93, 214, 245);
                colors[3] = new Color(130, 236, 255);
                colors[4] = new Color(255, 243, 255);
                colors[5] = new Color(100, 236, 255);
            }
            else if (TempColor == Color.Red)
            {
                colors[1] = new Color(255, 25, 0);
                colors[2] = new Color(255, 97, 97);
                colors[3] = new Color(250, 50, 50);
                colors[4] = new Color(255, 255, 255);
                colors[5] = new Color(250, 75, 75);
            }
            else if (TempColor == Color.Yellow)
            {
                colors[1] = new Color(255, 162, 0);
                colors[2] = new Color(219, 184, 57);
                colors[3] = new Color(255, 245, 210);
                colors[4] = new Color(255, 253, 219);
                colors[5] = new Color(255, 162, 0);
            }
            else if (TempColor == Color.Gold)
            {
                colors[1] = new Color(255, 72, 70);
                colors[2] = new Color(232, 121, 30);
                colors[3] = new Color(252, 204, 101);
                colors[4] = new Color(255, 249, 189);
                colors[5] = new Color(255, 72, 0);
            }
            else if (TempColor == Color.Purple)
            {
                colors[1] = new Color(126, 40, 255);
                colors[2] = new Color(151, 74, 225);
                colors[3] = new Color(200, 130, 200);
                colors[4] = new Color(225, 253, 255);
                colors[5] = new Color(126, 100, 255);
            }

            switch (selector)
            {
                case 1:

                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.15f;
                    minLifeTime = 0.15f;

                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = (int)GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    minPosition = maxPosition = position;

                    minStartTime = 0f;
                    maxStartTime = 0f;
                    minSpeed = maxSpeed = Vector2.Zero;

                    
                    // Width and height are doubled, then the height is divided by 3.22; for scale
                    // (10, 10) this gives (20, about 6.21), a flat streak.
                    pMaxScale = scale * 2;
                    pMinScale = scale * 2;

                    pMaxScale.Y /= 3.22f;
                    pMinScale.Y /= 3.22f;
                    
                    // Rotation is pinned to the emitter's own rotation, so the streak points the
                    // way the emitter faces.
                    maxRotation = rotation;
                    minRotation = rotation;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    // Frame 0 of the engine set; cases 2 to 4 use frames 1 to 3.
                    rectTexture = EffectManager.robotEngine[0];

                    maxAlpha = 0.5f;
                    minAlpha = 0.9f;

                    minSpeed = maxSpeed = Vector2.Zero;

                    break;

                case 2: //robot engine big

                    maxLifeTime = 0.15f;
                    minLifeTime = 0.15f;

                    maxAlpha = 1f;
                    minAlpha = 0.75f;
                    pMaxScale = scale * 2;
                    pMinScale = scale * 2;

                    numberOfParticles = 1;

                    pMaxScale.Y /= 3.22f;
                    pMinScale.Y /= 3.22f;

                    // Only the minimum shrinks, so sizes span about 77 to 100 percent of the
                    // streak: with scale (10, 10), about (15.4, 4.8) up to (20, 6.21).
                    pMinScale /= 1.3f;

                    rectTexture = EffectManager.robotEngine[1];

                    break;

                case 3: //back move

                    maxLifeTime = 0.1f;
                    minLifeTime = 0.1f;

                    maxAlpha = 0f;
                    minAlpha = 0f;

                    pMaxScale = scale * 2;
                    pMinScale = scale * 2;

                    
                    pMaxScale.Y /= 3.22f;
                    pMinScale.Y /= 3.22f;

                    // The minimum is a fifth of the maximum, so sizes vary fivefold: scale (10,
                    // 10) gives about (4, 1.24) up to (20, 6.21).
                    pMinScale = pMinScale / 5f;

                    rectTexture = EffectManager.robotEngine[2];


                    break;

                case 4: //idle back gray

                    maxLifeTime = 0.15f;
                    minLifeTime = 0.15f;

                    maxAlpha = 1f;
                    minAlpha = 1f;
                    pMaxScale = scale*2;
                    pMinScale = scale * 2;

                    // Start delay is 90 percent of the 0.15 s lifetime, 0.135 s, with equal bounds
                    // so all three particles share it.
                    minStartTime = maxLifeTime * 0.9f;
                    maxStartTime = minLifeTime * 0.9f;

                    numberOfParticles = 3;

                    pMaxScale.Y /= 3.22f;
                    pMinScale.Y /= 3.22f;

                    // Only the upper width bound grows by a quarter, giving widths from 20 to 25
                    // for scale (10, 10).
                    pMaxScale.X *= 1.25f;

                    rectTexture = EffectManager.robotEngine[3];

                    break;

            }//end of switch()

            // Every selector pivots at the left edge and vertical middle of frame 0, so the sprite
            // extends from the emitter point along its rotation.
            origin = new Vector2(0f, EffectManager.robotEngine[0].Height / 2);

            // Applied after the switch so every case passes through the resolution adjustment
            // once.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed); 

            // Must follow the palette block above, which decides what this selector's entry holds.
            color = colors[selector];
        }

        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:

                    // Selectors 1 to 7 sample identically; any other selector leaves the particle
                    // values from the previous call untouched.
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Deceleration sized to remove a quarter of the velocity over the lifetime:
                    // velocity 100 with life 0.15 gives about -166.7, leaving 75 at death.
                    pAcceleration = -pVelocity / pLifeTime / 4f;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);

                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);

                    // Selector 4's equal bounds make this exactly 0.135.
                    pStartTime = GameTest.Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);

                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
            }
        }

        public override void Die()
        {
            if (!bo)
            {
                
            }
        }
    }
}
