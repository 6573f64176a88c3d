/*
 * Runs a looping effect built from five particle recipes. InitConstants fills the shared min/max
 * ranges for a selector, and RandomParticle then draws each particle's values from those ranges.
 * For selector 5, RandomParticle also places particles on four points around the centre in turn.
 * While bo is false, UpdateAddon respawns selector 1 on a 200 ms timer and selector 2 on a 750 ms
 * timer. SetScale passes a birth percentage to every live particle that does not use the atom
 * texture, and it rebuilds the effect scale from TempScale.
 */
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using Effect = ParticleSystem.ParticleSys.BaseEf;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class AtomIdle : Effect
    {
        /// <summary>
        /// counter2 steps through 1 to 4 across selector-5 particles to choose the next offset.
        /// Because it is a field, the cycle carries over between calls and between respawns.
        /// </summary>
        int counter = 0, counter2 = 0;
        /// <summary>
        /// Countdown in milliseconds to the next selector-2 respawn. It starts at 0, so the first
        /// update that runs while bo is false respawns selector 2 at once.
        /// </summary>
        float respawner2 = 0;

        public AtomIdle () : base()
        {
            // The value 5 matches the five cases in InitConstants. Damage is reported as the
            // Energy type.
            diferents = 5;
            damageType = Game1.DamageType.Energy;
        }

        public override void AddPArticleAddon ()
        {
        }

        // Вызывается однозначно! Инициализация всех параметров
        public override void InitConstants (int selector)
        {
            // Every case writes the full set of ranges that RandomParticle reads, so switching
            // selectors leaves no stale values from an earlier call. The exception is pMinScale
            // and pMaxScale, which only cases 3 to 5 set.
            switch (selector)
            {
                case 1:
                    type = ParticleType.Fire;
                    maxLifeTime = 1.25f; minLifeTime = 1.25f;
                    maxParticles = 1; minParticles = 1;
                    // Min and max position both equal the effect position, so the position range
                    // collapses to the centre point.
                    maxPosition = minPosition = position;
                    numberOfParticles = 5;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale * 0.6f;
                    minScale = scale * 0.7f;
                    maxRotation = 360;
                    minRotation = 0;
                    // The speed range is -40 to 40 on both axes, so particles can head out in any
                    // direction. RandomParticle then slows them down.
                    maxSpeed.X = -40;
                    maxSpeed.Y = -40;
                    minSpeed.X = 40;
                    minSpeed.Y = 40;

                    maxRotationSpeed = -3;
                    minRotationSpeed = 3;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.atom;
                    maxAlpha = 1.0f;
                    minAlpha = 0.4f;
                    // Color * 0.75f scales all four channels, alpha included, so white becomes
                    // about 191 in each.
                    color = Color.White * 0.75f;
                    break;
                // This case makes one Flame particle at 2.4 times the effect scale. With both
                // speed bounds at zero, it stays on the centre.
                case 2:
                    type = ParticleType.Flame;
                    maxLifeTime = 1.25f; minLifeTime = 1.25f;
                    maxParticles = 1; minParticles = 1;
                    maxPosition = minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale * 2.4f;
                    minScale = scale * 2.4f;
                    maxRotation = 0;
                    minRotation = 360;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.atom;
                    maxAlpha = 1.0f;
                    minAlpha = 0.4f;
                    color = Color.White * 0.65f;
                    break;
                // Cases 3 and 4 each make one large bigSparkle pulsar. Case 3 lives 1 s at 12 to
                // 12.4 times scale, with pMinScale/pMaxScale at 5 to 6 times. Case 4 lives 0.5 s
                // at 10 to 10.4 times scale, with 3 to 4 times, and is tinted plain red.
                case 3:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 1.0f; minLifeTime = 1.0f;
                    maxParticles = 1; minParticles = 1;
                    maxPosition = minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale * 12.4f;
                    minScale = scale * 12.0f;
                    pMaxScale = scale * 6.0f;
                    pMinScale = scale * 5.0f;
                    maxRotation = 0;
                    minRotation = 360;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.6f;
                    minAlpha = 0.55f;
                    // new Color(50, 0, 0) is a dark red with full alpha.
                    color = new Color(50, 0, 0) * 1.0f;
                    break;
                case 4:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.5f; minLifeTime = 0.5f;
                    maxParticles = 1; minParticles = 1;
                    maxPosition = minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale * 10.4f;
                    minScale = scale * 10.0f;
                    pMaxScale = scale * 4.0f;
                    pMinScale = scale * 3.0f;
                    maxRotation = 0;
                    minRotation = 360;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.4f;
                    minAlpha = 0.4f;
                    color = Color.Red * 1.0f;
                    break;
                // This case makes sixteen small Splash3 pulsars spinning at 3. RandomParticle case
                // 5 spreads them over four offsets, and because 16 is a multiple of 4, each offset
                // gets four particles wherever the cycle starts.
                case 5:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.8f; minLifeTime = 0.5f;
                    maxParticles = 1; minParticles = 1;
                    maxPosition = minPosition = position;
                    numberOfParticles = 16;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale * 1.4f;
                    minScale = scale * 1.0f;
                    pMaxScale = scale * 1.0f;
                    pMinScale = scale * 0.7f;
                    maxRotation = 0;
                    minRotation = 360;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxRotationSpeed = 3;
                    minRotationSpeed = 3;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.Splash3;
                    maxAlpha = 0.5f;
                    minAlpha = 0.5f;
                    color = Color.White * 1.0f;
                    break;
            }

            square = 0;

            // The resolution fix runs once, after the switch, so every case's speed range passes
            // through it exactly once. Calling it inside a case as well would apply it twice.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        // Вызывается при создании каждой частицы
        override protected void RandomParticle (int selector)
        {
            // Each case matches a Respawn selector. Case 6 has no matching case in InitConstants,
            // so it reads whatever ranges the most recent InitConstants call left.
            switch (selector)
            {
                case 6:
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Dividing the velocity by the lifetime brings the particle to rest exactly at
                    // the end of its life under constant acceleration. For example, a speed of 40
                    // over 1.25 s gives an acceleration of -32.
                    pAcceleration = -pVelocity / (pLifeTime);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 5:
                    counter2++;

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / (pLifeTime) / 4;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // The offset depends on the particle's place in the 1 to 4 cycle. With scale.X
                    // = 100, particles land 50 to the right, 50 along +Y, 50 to the left and 50
                    // along -Y. The first and third also reverse their spin, so 3 becomes -3. Case
                    // 4 resets the counter, so the next particle starts the cycle again.
                    switch (counter2)
                    {
                        case 1: pPosition.X += scale.X * 0.5f; pRotationSpeed *= -1; break;
                        case 2: pPosition.Y += scale.X * 0.5f; break;
                        case 3: pPosition.X -= scale.X * 0.5f; pRotationSpeed *= -1; break;
                        case 4: pPosition.Y -= scale.X * 0.5f; counter2 = 0; break;
                    }
                    break;
                case 1: case 2: case 3: case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The extra division by 4 removes only a quarter of the speed over the
                    // lifetime. A speed of 40 with a lifetime of 1.25 gets an acceleration of -8
                    // and still moves at 30 when it dies.
                    pAcceleration = -pVelocity / (pLifeTime) / 4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        // Вызывается после создания всех частиц
        public override void AfterCreate ()
        {
        }

        protected override void UpdateAddon (float miliseconds)
        {
            // While bo is true, nothing here runs: not the base update and not either respawn
            // timer.
            if (!bo)
            {
                base.UpdateAddon(miliseconds);

                // While EffectManager.criticalCount is set, the 200 ms timer is frozen, so
                // selector-1 respawns pause. respawner2 keeps counting down regardless.
                if (!EffectManager.criticalCount) bm -= miliseconds;
                respawner2 -= miliseconds;

                // The timer is reset to 200 rather than increased by 200, which drops any
                // overshoot. A 500 ms frame takes bm to -300, sets it back to 200 and respawns
                // once, not twice.
                if (bm < 0) { bm = 200; Respawn(1); }

                // bo is read again so that no selector-2 respawn happens if bo became true during
                // the calls above.
                if (!bo)
                    if (respawner2 < 0)
                    {
                        respawner2 = 750;
                        Respawn(2);
                    }
            }
        }

        public override void SetScale(float percentFromBirth)
        {
            // The loop walks the indices in ListOfBusy and skips particles whose texture rect is
            // the atom texture, which cases 1 and 2 use. Only the bigSparkle and Splash3 particles
            // of cases 3 to 5 receive the percentage.
            for (int i = 0; i < ListOfBusy.Count; i++)
                if (particles[ListOfBusy[i]].textureRect != EffectManager.atom)
                    particles[ListOfBusy[i]].SetScalersPercent (percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            // scale is rebuilt from TempScale on each call rather than multiplied, so repeated
            // calls do not compound. For example, 0.5 with TempScale (80, 80) gives (40, 40).
            scale = percentFromBirth * TempScale;
        }
    }
}
