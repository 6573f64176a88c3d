/*
 * Builds a piece of robot wreckage whose sprite and attached particle effects are picked by a
 * debris index. The constructor creates the effects and records, for each one, an offset from the
 * sprite and an angle. The per-frame update brakes the piece after a short delay, carries it with
 * the ship velocity and the level scroll, and keeps every effect pinned to its offset as the
 * sprite turns. Both ways of dying stop and kill those effects, and a normal death also spawns an
 * explosion once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.Core;


namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    /// <summary>
    /// Debris object whose attached effects follow its position and rotation until it dies or
    /// leaves.
    /// </summary>
    class AtomDebris : RandomObject
    {
        /// <summary>
        /// Effects attached to this piece; effPos and effRot hold their offset and angle at the
        /// same index, so all three lists must grow together.
        /// </summary>
        private List<ParticleSystem.ParticleSys.BaseEf> effects = new List<ParticleSystem.ParticleSys.BaseEf>();
        ParticleSystem.ParticleSys.BaseEf smoke;
        ParticleSystem.ParticleSys.BaseEf bigSmoke1;
        ParticleSystem.ParticleSys.BaseEf bigSmoke2;

        /// <summary>
        /// Effect offsets, scaled by Game1.Scaler1600 and then shifted by the scaled origin at the
        /// end of the constructor.
        /// </summary>
        private List<Vector2> effPos = new List<Vector2>();
        /// <summary>
        /// Angle in degrees subtracted from the body's angle to orient each effect.
        /// </summary>
        private List<float> effRot = new List<float>();
        /// <summary>
        /// Seconds since creation; it drives the braking delay and the smoke window.
        /// </summary>
        float timerAddon;
        float timeChange;
        /// <summary>
        /// Smoke is respawned only while timerAddon is below this many seconds.
        /// </summary>
        float smokeTime;
        /// <summary>
        /// Multiplies the sizes of the death explosions; every case shown sets it to 1, giving
        /// BlueExplosion 40 and HardSmoke 55.
        /// </summary>
        float explosionScaler = 1f;
        float smoketimer = 0f;
        /// <summary>
        /// Set once braking starts, so the braking acceleration is computed only once.
        /// </summary>
        bool accelarate = false;

        Vector2 smokePos1;
        Vector2 smokePos2;
        /// <summary>
        /// Extra velocity added to the position every frame, on top of the level scroll.
        /// </summary>
        Vector2 shipVel;
        /// <summary>
        /// The debris index selects the sprite and effects. Indices other than 0, 1, 2, 3 and 15
        /// leave source unset and attach nothing.
        /// </summary>
        public AtomDebris(int debris, EnemyManager enemyManager, Vector2 setposition,
        Vector2 setspeed, Vector2 setacceleration, float setrotation,
        float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f)
        : base(enemyManager, setposition,
        setspeed, setacceleration, setrotation,
        setrotationSpeed, setsize)
        {
            this.generalType = GType.Debris;
            this.texture = Level.levelShips;

            scale = 1f * scale;
            this.shipVel = shipVel;
            this.smokeTime = smokeTime;
            // Each case draws timeChange from 4.1 to 6 and flips coins for its optional effects,
            // so pieces with the same index differ. Cases 3 and 15 attach some effects
            // unconditionally.
            switch (debris)
            {
                case 0:
                    this.source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris1);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;
                    if (Helper.TrueOrFalse())
                    {
                        // Each created effect is fetched back with GetLastCreated right away,
                        // before any other effect is created, so the reference points to this
                        // effect.
                        Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSparklesFire,
                         this.position + smokePos1, 45f, Color.White, 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        // The offset is given in 1600-wide art units and scaled to the current
                        // resolution.
                        effPos.Add(new Vector2(159f, 22f) * Game1.Scaler1600);
                        effRot.Add(-90f);
                    }
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSmokeRotator,
                    this.position + smokePos1, 22f, new Color(70, 70, 70), 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(159, 22) * Game1.Scaler1600);
                        effRot.Add(90f);
                    }
                    boundRectScaler = 0.65f;
                    this.hardBoundRect = true;
                    break;
                case 1:
                    this.source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris2);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSmokeRotator,
                         this.position + smokePos1, 27f, new Color(70, 70, 70), 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(72f, 71f) * Game1.Scaler1600);
                        effRot.Add(0f);
                    }
                    boundRectScaler = 0.65f;
                    this.hardBoundRect = true;
                    break;
                case 2:
                    this.source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.atomDebris3);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, this.position,
                        setspeed, 25f, Color.White);
                        // SetPower and SetParametrs both get 30000 on this rotatable firing
                        // effect, the same as in the other firing effects below.
                        Game1.effectManager.GetLastCreated().SetPower(30000f);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(165, 46) * Game1.Scaler1600);
                        effRot.Add(135f);
                    }

                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSparklesFire,
                            this.position + smokePos1, 35f, Color.White, 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effPos.Add(new Vector2(168, 45) * Game1.Scaler1600);
                        effRot.Add(45f);
                    }

                    if (Helper.TrueOrFalse())
                    {   Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, this.position,
                    setspeed, 25f, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000f);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(42, 64) * Game1.Scaler1600);
                        effRot.Add(-45f);
                    }
                    this.boundRectScaler = 0.65f;
                    this.hardBoundRect = true;
                    break;
                case 3:
                    this.source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerDeb3);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, this.position,
                        setspeed, 25f, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000f);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(65, 56) * Game1.Scaler1600);
                        effRot.Add(-45f);
                    }
                        // Unlike the optional effects, this one is always attached and gets no
                        // SetLayerDepth call.
                        Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSparklesFire,
                            this.position + smokePos1, 35f, Color.White, 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(65, 56) * Game1.Scaler1600);
                        effRot.Add(-45f);
           
                    this.boundRectScaler = 0.65f;
                    this.hardBoundRect = true;
                    break;
                 case 15:
                    this.source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris5);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;
                    // Index 15 always carries both the firing effect and the sparkles, with a
                    // tighter bound scaler of 0.55.
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, this.position,
                    setspeed, 28f, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000f);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(96,40) * Game1.Scaler1600);
                    effRot.Add(90f);
                        Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSparklesFire,
                            this.position + smokePos1, 45f, Color.White, 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effPos.Add(new Vector2(110f,33f) * Game1.Scaler1600);
                        effRot.Add(135f);
           
                    this.boundRectScaler = 0.55f;
                    this.hardBoundRect = true;
                    break;
            }
            // Every variant gets 65 health, whatever its index.
            this.Health = 65f;
            CalculateDebris();
            this.Isdebris = true;
            // This runs after CalculateDebris, so each offset is converted once, from the sprite's
            // top-left corner to its origin.
            for (int i = 0; i < effPos.Count; i++)
                effPos[i] -= this.origin * Game1.Scaler1600;

        }

        protected override void UpdateAddon(float dt)
        {
            // This test reads timerAddon before the increment below, so braking starts on the
            // first frame after more than 0.14 s have built up.
            if (this.timerAddon > 0.14f && !accelarate)
            {
                // The braking vector is fixed at the velocity of that moment. For a speed of (100,
                // 0) it is (-120, 0), which cuts about 120 units of speed per second.
                acceleration = -speed * 1.2f;
                accelarate = true;
            }
            // The speed is measured as |X|+|Y|. Once it drops below the resolution-fixed 55,
            // acceleration is cleared so the fixed braking vector can't reverse the piece.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(55f))
                acceleration = Vector2.Zero;
            // Ship velocity and level scroll move the piece even after its own speed has died
            // down.
            position += shipVel * dt;
            position += Level.levelSpeed * dt;
            this.timerAddon += dt;
            // The smoke branch runs only when smoke is set. It follows the body every frame but
            // emits only in bursts more than 0.05 s apart.
            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(this.position);

                if (smoketimer > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0f;
                }
            }
            for (int i = 0; i < effects.Count; i++)
            {
                // Each effect sits at position plus its offset, rotated about the body's position
                // by the body's angle in degrees. The sign is negated to match RotateVector's
                // direction.
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i], -Helper.RadiansToDegree(rotation)));
                // The effect's heading follows the body, minus its stored angle. With the body at
                // 0 and effRot 135, the effect gets -135.
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
            }
        }

        public override void DieLeft()
        {
            // The base handling runs first, and then every attached effect is stopped and told to
            // die, so none keeps emitting at a stale spot.
            base.DieLeft();
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }
        }

        public override void Die(bool byCrash)
        {
            // byCrash only ever sets the flag. A later call with false does not clear it.
            if (byCrash)
                dieByCrash = true;
            // The explosion, debris burst and smoke, and the 0.2 s dying time, happen only on the
            // first Die call. IsDying is set at the end so later calls skip this block.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion,
                    this.position, 40f * explosionScaler, Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                    this.position, Helper.FixX(20) * explosionScaler, Color.White, 8);
                // GetLastCreated refers to the DebrisExplosion just created, so only that effect
                // gets layer depth 3.
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmoke, this.position,
                                                55f * explosionScaler, Color.White);
                timeDying = 0.2f;
            }
            // This runs on every call, even repeated ones, so the attached effects are always
            // stopped when the piece dies.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }
            IsDying = true;
        }
    }
}
