/*
 * Draws a robot engine flame from five layers (selectors 1 to 5), tinted from a small palette
 * chosen by TempColor, and rescales the flame by a power value. InitConstants builds the palette
 * and sets each layer's scale, texture, life and start time, and RandomParticle turns those ranges
 * into particle values. SetPower(power) rescales the live particles at once. SetPower(power, time)
 * starts a fade that UpdateAddon steps each frame, calling SetPower with the in-between value
 * until the timer runs out. AddPArticleAddon clears the fade state for each new particle.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class RobotEngineFar : BaseEf
    {
        /// <summary>
        /// Palette indexed by selector; slot 0 stays white, and slots 1 to 5 hold the layer
        /// colours.
        /// </summary>
        private Color[] colors = new Color[6];
        /// <summary>
        /// power is the scale last applied, maxPower the target of the current fade, powerVeloc the
        /// change per unit of update time, and powerTimer the fade time left.
        /// </summary>
        private float power = 1f, powerTimer = 0f, maxPower = 1f, powerVeloc;
        private bool fading = false;

        public RobotEngineFar()
        {
            diferents = 5;
            damageType = GameTest.Game1.DamageType.Energy;
        }

        public override void InitConstants(int selector)
        {
            for (int a = 0; a < colors.Length; a ++)
            {
                colors[a] = Color.White;
            }

            // The palette is picked by exact RGB match against XNA's White, Magenta, Yellow, Gold
            // and Purple, ignoring alpha; any other TempColor leaves all layers white.
            if (TempColor.R == 255 && TempColor.G == 255 && TempColor.B == 255)
            {
                colors[1] = new Color(50, 132, 222);
                colors[2] = new Color(93, 214, 245);
                colors[3] = new Color(0, 236, 255);
                colors[4] = new Color(255, 243, 255);
                colors[5] = new Color(100, 236, 255);
            }
            else if (TempColor.R == 255 && TempColor.G == 0 && TempColor.B == 255)
            {
                colors[1] = new Color(255, 25, 0);
                colors[2] = new Color(255, 97, 97);
                colors[3] = new Color(250, 50, 50);
                colors[4] = new Color(255, 100, 100);
                colors[5] = new Color(250, 75, 75);
            }
            else if (TempColor.R == 255 && TempColor.G == 255 && TempColor.B == 0)
            {
                colors[1] = new Color(255, 162, 0);
                colors[2] = new Color(219, 184, 57);
                colors[3] = new Color(255, 245, 210);
                colors[4] = new Color(255, 253, 219);
                colors[5] = new Color(255, 162, 0);
            }
            else if (TempColor.R == 255 && TempColor.G == 215 && TempColor.B == 0)
            {
                colors[1] = new Color(255, 72, 70);
                colors[2] = new Color(232, 121, 30);
                colors[3] = new Color(252, 204, 101);
                colors[4] = new Color(255, 249, 189);
                colors[5] = new Color(255, 72, 0);
            }
            else if (TempColor.R == 128 && TempColor.G == 0 && TempColor.B == 128)
            {
                colors[1] = new Color(126, 40, 255);
                colors[2] = new Color(151, 74, 225);
                colors[3] = new Color(200, 130, 200);
                colors[4] = new Color(225, 253, 255);
                colors[5] = new Color(126, 100, 255);
            }

            for (int a = 1; a <= 5; a ++)
            {
                // Multiplying a Color by a float scales all four channels, so alpha is put back to
                // 255 afterwards. A TempColor alpha of 128 roughly halves each palette channel,
                // turning 222 into about 111, while the layer stays opaque.
                colors[a] = colors[a]*(TempColor.A/255f);
                colors[a].A = 255;
            }

            power = 1f;
            fading = false;

            switch(selector)
            {
                case 1:
                    // Pivot at the left edge and vertical middle of the first engine texture.
                    origin = new Vector2(0, EffectManager.robotEngine[0].Height / 2);
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Layer sizes start from double the effect scale, with Y divided by 3.22; a
                    // scale of (1, 1) gives (2, about 0.62).
                    pMaxScale = scale*2;
                    pMinScale = scale*2;
                    pMaxScale.Y = pMaxScale.Y/(3.22F);
                    pMinScale.Y = pMinScale.Y / (3.22F);
                    maxRotation = rotation;
                    minRotation = rotation;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.robotEngine[0];
                    maxAlpha = 0.5f;
                    minAlpha = 0.9f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                    if (TempColor == Color.White)
                    {
                        color = new Color(50, 132, 222);
                    }
                    break;
                case 2:
                    // Cases 2 to 5 set no position, speed or rotation, so those fields keep the
                    // values they already hold.
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxAlpha = 1f;
                    minAlpha = 0.65f;
                    pMaxScale = scale*2;
                    pMinScale = scale*2;
                    numberOfParticles = 1f;
                    pMaxScale.Y = pMaxScale.Y / (3.22F);
                    pMinScale.Y = pMinScale.Y / (3.22F);
                    // Only the lower bound shrinks, so this layer spans about 1.54 to 2 times the
                    // scale in X.
                    pMinScale /= 1.3f;
                    rectTexture = EffectManager.robotEngine[1];
                    color = TempColor;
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
                    pMaxScale = scale*1.8f;
                    pMinScale = scale*1.8f;
                    pMaxScale.Y = pMaxScale.Y / (3.22F);
                    pMinScale.Y = pMinScale.Y / (3.22F);
                    pMinScale /= 1.5f;
                    rectTexture = EffectManager.robotEngine[2];
                    color = TempColor;
                    if (TempColor == Color.White)
                    {
                        color = new Color(50, 132, 222);
                    }
                    break;
                case 4:
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxAlpha = 0.85f;
                    minAlpha = 0.65f;
                    pMaxScale = scale * 2f;
                    pMinScale = scale * 2f;
                    // With a life of 0.25 these give 0.225 and 0.025.
                    minStartTime = maxLifeTime * 0.9f;
                    maxStartTime = minLifeTime * 0.1f;
                    numberOfParticles = 1f;
                    pMaxScale.Y = pMaxScale.Y / (3.22F);
                    pMinScale.Y = pMinScale.Y / (3.22F);
                    pMaxScale.X *= 1.25f;
                    rectTexture = EffectManager.robotEngine[3];
                    color = TempColor;
                    if (TempColor == Color.White)
                        color = new Color(93, 255, 230);
                    break;
                case 5:
                    origin = new Vector2(57, 64f);
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxAlpha = 1f;
                    minAlpha = 0.8f;
                    pMaxScale = scale*1.3f;
                    pMinScale = scale * 1.3f;
                    // X ends at 1.3 × 1.12 ≈ 1.46 times the scale, wider than Y's 1.3.
                    pMaxScale.X *= 1.12f;
                    pMinScale.X *= 1.12f;
                    minStartTime = maxLifeTime * 0.9f;
                    maxStartTime = minLifeTime * 0.1f;
                    numberOfParticles = 1f;
                    color = TempColor;
                    if (TempColor == Color.White)
                        color = new Color(93, 255, 230);
                    rectTexture = EffectManager.sparkle;
                    break;
            }

            // The tint always comes from the palette slot for this selector. Selector 1 with a
            // white TempColor gets (50, 132, 222), scaled by TempColor's alpha.
            color = colors[selector];
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Dividing by life and by 4 lets velocity fall by a quarter over the
                    // particle's life; speed 100 with life 0.25 gives an acceleration of -100.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity/pLifeTime/4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        public override void SetPower(float power)
        {
            // Runs only while bo is false; otherwise the call is ignored and power stays
            // unchanged.
            if (!bo) 
            {
                // Walks the live particles. Engine layers get power on the first and third scaler
                // arguments only, while the sparkle layer, recognised by its texture rectangle,
                // gets power on all four.
                for (int a = 0; a < ListOfBusy.Count; a++)
                    if(particles[ListOfBusy[a]].textureRect != EffectManager.sparkle)
                        particles[ListOfBusy[a]].SetScalersPercent(power, 1f, power, 1f);
                    else particles[ListOfBusy[a]].SetScalersPercent(power, power, power, power);

                this.power = power;
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            if (fading)
            {
                // The value is applied before it is stepped, so each frame shows the previous
                // frame's power.
                SetPower(power);
                powerTimer -= miliseconds;
                power += powerVeloc*miliseconds;
                // When the timer runs out, power snaps to the target, removing any overshoot from
                // the last step.
                if (powerTimer < 0f)
                {
                    power = maxPower;
                    fading = false;
                }
            }
            else power = maxPower;
        }

        public override void Die()
        {
            base.Die();
        }

        public override void AddPArticleAddon()
        {
            // Each new particle starts with no fade pending and a target of full power.
            powerTimer = 0f;
            maxPower = 1f;
            powerVeloc = 0f;
            fading = false;
        }

        public override void SetPower(float power, float time)
        {
            // A call that repeats the current target does nothing, so a fade already heading
            // toward that value is not restarted.
            if (maxPower != power&&!bo)
            {
                fading = true;
                maxPower = power;
                // Going from power 1 to 0.5 over time 500 gives a step of -0.001 per update unit;
                // after 500 units power is set to exactly 0.5.
                powerVeloc = (power - this.power)/time;
                powerTimer = time;
            }
        }
    }
}
