/*
 * Builds a healing aura from six particle recipes in InitConstants, which RandomParticle samples
 * into square particles. UpdateAddon respawns selector 6 every 100 ms. AfterCreate also spawns a
 * HealTransporter effect and keeps it in ThirdEf. Position changes, parameters, hits and death are
 * forwarded to ThirdEf, so the aura and the transporter move and end together.
 */
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using Effect = ParticleSystem.ParticleSys.BaseEf;

namespace ParticleSystem.ParticleSys
{
    public class HealAura : Effect
    {
        public HealAura () : base()
        {
            // square = 1 makes RandomParticle copy pScale.X into pScale.Y, so every particle has
            // equal width and height.
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Disable;
        }

        // Вызывается после создания всех частиц
        public override void AfterCreate ()
        {
            SetLayerDepth(1);

            // The manager's last-created reference is saved before CreateEffect replaces it and
            // restored at the end. Code that reads GetLastCreated afterwards therefore gets the
            // effect it had before the transporter was added.
            TempEff = Game1.effectManager.GetLastCreated();
            Game1.effectManager.CreateEffect(EffectManager.Effects.HealTransporter, position, scale.X, new Color(255, 255, 255));
            ThirdEf = Game1.effectManager.GetLastCreated();
            // The transporter's power follows the aura's size, so a scale.X of 50 gives 160.
            ThirdEf.SetPower(scale.X * 3.2f);
            ThirdEf.SetLayerDepth(1);
            Game1.effectManager.SetLastEffect = TempEff;
            // Starting bm above the 100 ms threshold makes the first UpdateAddon call respawn
            // selector 6 immediately.
            bm = 200;
        }

        // Вызывается однозначно! Инициализация всех параметров
        public override void InitConstants (int selector)
        {
            // All speed and acceleration ranges are zeroed first, so cases 1 to 4, which never set
            // them, produce particles that stay still. Cases 5 and 6 overwrite only the speeds.
            minSpeed = maxSpeed = minAcceleration = maxAcceleration = Vector2.Zero;

            switch (selector)
            {
                // Cases 1 to 4 each make one FaderThenPulsar particle at the centre, differing in
                // texture, size, pMinScale/pMaxScale, alpha and tint. Case 2 also starts at a
                // random angle and spins at -0.33, and case 4 lives 1.2 s instead of 0.9 s.
                case 1:
                    bm = -900;
                    type = ParticleType.FaderThenPulsar;
                    maxPosition = minPosition = position;
                    maxLifeTime = 0.9f; minLifeTime = 0.9f;
                    minStartTime = 0.1f; maxStartTime = 0.8f;
                    maxParticles = 0; minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0.0f;

                    // The rotation acceleration range runs from rotationAcceleration to twice that
                    // value, so 0.5 gives 0.5 to 1.0. Every case uses the same rule.
                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = rotationAcceleration;

                    pMaxScale = scale * 10.0f;
                    pMinScale = scale * 10.0f;
                    maxAlpha = 0.35f;
                    minAlpha = 0.25f;
                    color = Color.Green;
                    rectTexture = EffectManager.bigSparkle;
                    break;
                case 2:
                    type = ParticleType.FaderThenPulsar;
                    maxPosition = minPosition = position;
                    maxLifeTime = 0.9f; minLifeTime = 0.9f;
                    minStartTime = 0.1f; maxStartTime = 0.8f;
                    maxParticles = 0; minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 360;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = -0.33f;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = rotationAcceleration;

                    pMaxScale = scale * 10.0f;
                    pMinScale = scale * 9.0f;
                    maxAlpha = 0.8f;
                    minAlpha = 0.7f;
                    color = Color.Green * 0.0f;
                    rectTexture = EffectManager.whitebigCircle;
                    break;
                case 3:
                    type = ParticleType.FaderThenPulsar;
                    maxPosition = minPosition = position;
                    maxLifeTime = 0.9f; minLifeTime = 0.9f;
                    minStartTime = 0.1f; maxStartTime = 0.8f;
                    maxParticles = 0; minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale * 3.5f;
                    minScale = scale * 3.5f;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0.0f;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = rotationAcceleration;

                    pMaxScale = scale * 3.5f;
                    pMinScale = scale * 3.5f;
                    maxAlpha = 0.45f;
                    minAlpha = 0.35f;
                    color = Color.White;
                    rectTexture = EffectManager.plus;
                    break;
                case 4:
                    type = ParticleType.FaderThenPulsar;
                    maxPosition = minPosition = position;
                    maxLifeTime = 1.2f; minLifeTime = 1.2f;
                    minStartTime = 0.1f; maxStartTime = 0.8f;
                    maxParticles = 0; minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0.0f;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = rotationAcceleration;

                    pMaxScale = scale * 5.5f;
                    pMinScale = scale * 4.0f;
                    maxAlpha = 0.4f;
                    minAlpha = 0.4f;
                    color = Color.White;
                    rectTexture = EffectManager.plusSmothed;
                    break;
                // Cases 5 and 6 make moving Fire particles. Case 5 makes 15 sparkles at up to 200
                // per axis, and case 6 makes 3 smaller particles at up to 100, both before the
                // scale correction after the switch.
                case 5:
                    type = ParticleType.Fire;
                    maxPosition = minPosition = position;
                    maxLifeTime = 1.4f; minLifeTime = 1.4f;
                    maxParticles = 10; minParticles = 10;
                    numberOfParticles = 15;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale * 0.8f;
                    minScale = scale * 0.75f;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 200;
                    maxSpeed.Y = 200;
                    minSpeed.X = -200;
                    minSpeed.Y = -200;
                    color = Color.White * 0.4f;
                    rectTexture = EffectManager.sparkle;
                    break;
                case 6:
                    type = ParticleType.Fire;
                    maxPosition = minPosition = position;
                    maxLifeTime = 1.7f; minLifeTime = 1.7f;
                    maxParticles = 10; minParticles = 10;
                    numberOfParticles = 3;
                    minStartTime = 0; maxStartTime = 0.0f;

                    // Частицы
                    maxScale = scale * 0.25f;
                    minScale = scale * 0.1f;
                    maxRotation = 0;
                    minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = 0;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = rotationAcceleration;
                    maxSpeed.X = 100;
                    maxSpeed.Y = 100;
                    minSpeed.X = -100;
                    minSpeed.Y = -100;
                    // No color is set here, because RandomParticle case 6 assigns it to each
                    // particle.
                    rectTexture = EffectManager.plus;
                    break;
            }

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            // Speeds grow with the aura's size relative to TrueResolutionFix(50). At exactly that
            // scale the resolution-fixed speeds are unchanged, and at twice that scale they
            // double.
            maxSpeed = (maxSpeed * scale) / Helper.TrueResolutionFix(50);
            minSpeed = (minSpeed * scale) / Helper.TrueResolutionFix(50);
        }

        // Вызывается при создании каждой частицы
        override protected void RandomParticle (int selector)
        {
            switch (selector)
            {
                case 1: case 2: case 3: case 4: case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Dividing by the lifetime brings each particle to rest at the end of its life
                    // under constant acceleration. For example, a speed of 140 with a lifetime of
                    // 1.4 gets an acceleration of -100.
                    pAcceleration = -pVelocity / (pLifeTime);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // This forces square particles whenever the square flag set in the constructor
                    // is on.
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 6:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / (pLifeTime);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // color is the effect's shared field and is overwritten for each particle. The
                    // multiply scales every channel including alpha, so a random factor of 0.8
                    // gives 204 in all four.
                    color = new Color(255, 255, 255) * Helper.Rand(0.7f, 1.0f);
                    break;
            }
        }

        public override void SetParticlesPosition (Vector2 pos)
        {
            base.SetParticlesPosition(pos);
            // The transporter moves with the aura. Like Hit and Die, this call relies on
            // AfterCreate having set ThirdEf.
            ThirdEf.SetParticlesPosition(pos);
        }

        protected override void UpdateAddon (float miliseconds)
        {
            // bm accumulates elapsed milliseconds and restarts at 0 once it passes 100. A 250 ms
            // frame therefore still gives only one selector-6 respawn.
            bm += miliseconds;
            if (bm > 100) { bm = 0; Respawn(6); }
        }

        public override void SetParametrs (bool param)
        {
            // This is the only forwarder that checks ThirdEf for null, so SetParametrs may be
            // called before AfterCreate.
            if (ThirdEf != null)
                ThirdEf.SetParametrs(param);
        }

        public override void Hit (Vector2 HitPoint)
        {
            // Hits are passed to the transporter only while bo is false.
            if (!bo)
                ThirdEf.Hit(HitPoint);
        }

        public override void Die (float miliseconds)
        {
            // The transporter's Die is called with 0 before the aura runs its own Die with the
            // given time.
            ThirdEf.Die(0);
            base.Die(miliseconds);
        }
    }
}
