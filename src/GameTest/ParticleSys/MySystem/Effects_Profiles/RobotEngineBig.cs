/*
 * Builds a five-layer engine glow. InitConstants fills a six-slot palette from TempColor, then
 * sets one layer per selector: texture, lifetime, alpha and scale ranges. RandomParticle then
 * draws each particle's values from those ranges. Engine power is one scalar held in power.
 * SetPower(float) pushes it to every busy particle at once, while SetPower(float, float) starts a
 * linear fade that UpdateAddon steps each update until its timer runs out. InitConstants and
 * AddPArticleAddon both clear the fade state, so a new setup or emission does not carry on an
 * earlier fade.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class RobotEngineBig : BaseEf
    {
        /// <summary>
        /// Palette indexed by selector. Slot 0 is only ever White here, and slots 1 to 5 stay White
        /// when TempColor matches none of the five tints tested below.
        /// </summary>
        Color[] colors = new Color[6];
        /// <summary>
        /// Current power, as last stepped by the fade or stored by SetPower(float); it starts at 1
        /// and InitConstants puts it back to 1.
        /// </summary>
        float power = 1;
        /// <summary>
        /// Fade time still to run; UpdateAddon ends the fade once this drops below zero.
        /// </summary>
        float powerTimer = 0;
        /// <summary>
        /// Target of the current or last fade; outside a fade UpdateAddon keeps power equal to it.
        /// </summary>
        float maxPower = 1;
        /// <summary>
        /// Change in power per unit of elapsed time during a fade, computed by SetPower(float,
        /// float).
        /// </summary>
        float powerVeloc;
        bool fading = false;
        public RobotEngineBig()
            : base()
        {
            diferents = 5;
            damageType = Game1.DamageType.Energy;
        }

        public override void InitConstants(int selector)
        {
            // Every slot starts White, so an unmatched TempColor leaves the whole palette White.
            for (int i = 0; i < colors.Length; i++)
            {
                colors[i] = Color.White;
            }
            if (TempColor == Color.White)
            {
                colors[1] = new Color(50, 132, 222);
                colors[2] = new Color(93, 214, 245);
                colors[3] = new Color(0, 236, 255);
                colors[4] = new Color(255, 243, 255);
                colors[5] = new Color(100, 236, 255);
            }
            else
                if (TempColor == Color.Red)
                {
                    colors[1] = new Color(255, 25, 0);
                    colors[2] = new Color(255, 97, 97);
                    colors[3] = new Color(250, 50, 50);
                    colors[4] = new Color(255, 100, 100);
                    colors[5] = new Color(250, 75, 75);
                }
                else
                    if (TempColor == Color.Yellow)
                    {
                        colors[1] = new Color(255, 162, 0);
                        colors[2] = new Color(219, 184, 57);
                        colors[3] = new Color(255, 245, 210);
                        colors[4] = new Color(255, 253, 219);
                        colors[5] = new Color(255, 162, 0);


                    }
                    else
                        if (TempColor == Color.Gold)
                        {
                            colors[1] = new Color(255, 72, 70);
                            colors[2] = new Color(232, 121, 30);
                            colors[3] = new Color(252, 204, 101);
                            colors[4] = new Color(255, 249, 189);
                            colors[5] = new Color(255, 72, 0);
                        }
                        else
                            if (TempColor == Color.Purple)
                            {
                                colors[1] = new Color(126, 40, 255);
                                colors[2] = new Color(151, 74, 225);
                                colors[3] = new Color(200, 130, 200);
                                colors[4] = new Color(225, 253, 255);
                                colors[5] = new Color(126, 100, 255);
                            }
            // Clears any fade left from an earlier setup before the layer is configured.
            power = 1;
            fading = false;
            switch (selector)
            {
                case 1:
                    // Origin sits at x 0 and half the height of the first engine texture, the
                    // middle of its left edge.
                    origin = new Vector2(0, EffectManager.robotEngine[0].Height / 2);
                    type = ParticleType.LaserStart;

                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxAlpha = 0.5f;
                    minAlpha = 0.9f;
                    pMaxScale = scale * 2;
                    pMinScale = scale * 2;

                    // Height is divided by 3.22 after doubling: with scale (1, 1) the range
                    // becomes (2, about 0.62).
                    pMaxScale.Y /= 3.22f;
                    pMinScale.Y /= 3.22f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Utlities.Helper.Rand(minParticles, maxParticles);

                    maxPosition = position;
                    minPosition = position;
                    minSpeed = maxSpeed = Vector2.Zero;

                    minStartTime = 0;
                    maxStartTime = 0;

                    maxRotation = rotation;
                    minRotation = rotation;
                    maxRotationSpeed = 0.0f;
                    minRotationSpeed = 0.0f;
                    maxRotationAcceleration = 0.0f;
                    minRotationAcceleration = 0.0f;

                    rectTexture = EffectManager.robotEngine[0];
                    minSpeed = maxSpeed = Vector2.Zero;
                    if (TempColor == Color.White)
                    {
                        color = new Color(56, 161, 222);
                    }
                    break;
                case 2:
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxAlpha = 1f;
                    minAlpha = 0.65f;
                    pMaxScale = scale * 2;
                    pMinScale = scale * 2;

                    numberOfParticles = 1;

                    pMaxScale.Y /= 3.22f;
                    pMinScale.Y /= 3.22f;
                    // Only the lower bound shrinks. With scale (1, 1) the range runs from about
                    // (1.54, 0.48) up to (2, 0.62).
                    pMinScale/=1.3f;
                    rectTexture = EffectManager.robotEngine[1];
                    if (TempColor == Color.White)
                    {
                        color = new Color(93, 214, 245);
                    }
                    break;
                case 3:
                    maxLifeTime = 0.15f;
                    minLifeTime = 0.15f;
                    maxAlpha = 0.85f;
                    minAlpha = 0.6f;
                    pMaxScale = scale * 1.8f;
                    pMinScale = scale * 1.8f;

                    pMaxScale.Y /= 3.22f;
                    pMinScale.Y /= 3.22f;
                    numberOfParticles = 0;
                    // With scale (1, 1) the bounds are 1.8 and 1.8 / 3.22 ≈ 0.56 on Y; dividing
                    // the minimum by 1.5 gives about (1.2, 0.37).
                    pMinScale /= 1.5f;
                    rectTexture = EffectManager.robotEngine[2];
                    if (TempColor == Color.White)
                    {
                        color = new Color(200, 225, 255);
                    }
                    break;

                case 4:
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxAlpha = 0.85f;
                    minAlpha = 0.65f;
                    pMaxScale = scale * 2;
                    pMinScale = scale * 2;

                    pMaxScale.Y /= 3.22f;
                    pMinScale.Y /= 3.22f;
                    // Only the upper X bound widens, by a quarter: 2 becomes 2.5 for a scale of 1.
                    pMaxScale.X *= 1.25f;
                    // Both start-time bounds are 90 percent of the 0.25 lifetime, 0.225.
                    minStartTime = maxLifeTime * 0.9f;
                    maxStartTime = minLifeTime * 0.9f;

                    numberOfParticles = 1;
                    rectTexture = EffectManager.robotEngine[3];
                    break;
                case 5:
                    origin = new Vector2(57, 64);
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxAlpha = 1;
                    minAlpha = 0.8f;
                    pMaxScale = scale * 1.3f;
                    pMinScale = scale * 1.3f;

                    pMaxScale.X *= 1.12f;
                    pMinScale.X *= 1.12f;
                    minStartTime = maxLifeTime * 0.9f;
                    maxStartTime = minLifeTime * 0.9f;

                    numberOfParticles = 1;
                    color = new Color(93, 153, 250, 200);
                    rectTexture = EffectManager.sparkle;

                    break;
            }
            // The layer's tint is taken from the palette slot matching the selector. The array has
            // six slots, so selectors 1 to 5 fit, while 6 or more would throw
            // IndexOutOfRangeException.
            color = colors[selector];
            // ResolutionFix runs after the switch, so every selector's speed bounds pass through
            // it once per setup.
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
        }
        /// <summary>
        /// Draws one particle's lifetime, velocity, position, scale, rotation and start time from
        /// the ranges InitConstants set. Selectors 1 to 5 share the same draws, and any other
        /// selector leaves the previous values untouched.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:

                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration opposes velocity at a quarter of it per lifetime: v = 8 with
                    // lifetime 0.25 gives -8 / 0.25 / 4 = -8.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    // Scale is drawn from minScale and maxScale, not from the pMinScale and
                    // pMaxScale ranges InitConstants fills.
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 5:
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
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

        /// <summary>
        /// Applies power to every busy particle at once. Particles not using the sparkle texture
        /// get it as the first and third factor with 1 for the other two, while sparkle particles
        /// get it in all four. The value is then stored, so a later fade starts from it.
        /// </summary>
        public override void SetPower(float power)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                if (particles[ListOfBusy[i]].textureRect != EffectManager.sparkle)
                    particles[ListOfBusy[i]].
                        SetScalersPercent(power, 1, power, 1);
                else
                    particles[ListOfBusy[i]].
                        SetScalersPercent(power, power, power, power);
            this.power = power;
        }
        protected override void UpdateAddon(float miliseconds)
        {
            if (fading)
            {
                // The value pushed here is the one from before this step, so the particles trail
                // the stepped power by one update.
                SetPower(power);
                powerTimer -= miliseconds;
                power += powerVeloc * miliseconds;
                // When the timer expires, power snaps to the target, which also removes any
                // overshoot from the last step.
                if (powerTimer < 0)
                {
                    power = maxPower;
                    fading = false;
                }
            }
            else
                power = maxPower;
        }
        /// <summary>
        /// Returns the fade to an idle, full-power target. Power itself becomes 1 on the next
        /// UpdateAddon outside a fade.
        /// </summary>
        public override void AddPArticleAddon()
        {
            powerTimer = 0;
            maxPower = 1;
            powerVeloc = 0;
            fading = false;
        }
        /// <summary>
        /// Starts a linear fade from the current power to the target over time, in the units of
        /// UpdateAddon's elapsed time. For example, going from 1 to 0.4 over 300 gives a rate of
        /// -0.002 per unit.
        /// </summary>
        public override void SetPower(float power, float time)
        {
            // A target equal to the current one is ignored, so repeating a call does not restart
            // the timer.
            if (maxPower == power)
                return;
            fading = true;
            maxPower = power;
            // A time of zero gives a non-finite rate; the first update with positive elapsed time
            // then finds the timer below zero and snaps power to the target.
            powerVeloc = (power - this.power) / time;
            powerTimer = time;
        }
    }
}
