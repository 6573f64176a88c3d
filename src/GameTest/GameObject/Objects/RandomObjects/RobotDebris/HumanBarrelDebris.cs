/*
 * Models a debris piece that explodes. The constructor sets its sprite region, health, halved
 * damage and a trailing path smoke, plus one attached firing effect when debris is 1. UpdateAddon
 * runs each step: it moves the piece with shipVel and Level.levelSpeed, brakes it once after 1.95
 * time units, turns it to face its velocity, and keeps the smoke and attached effects at its
 * position and angle. Die spawns explosion, debris and light effects on its first call only, then
 * stops the attached effects and turns off collision; DieLeft only stops the attached effects.
 * effects, effPos and effRot are parallel lists read with one index.
 */
namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using GameTest.Core;
    using GameTest.GameObjectManager;
    using ParticleSystem.ParticleSys;
    using GameTest.Utlities;

    using Microsoft.Xna.Framework;

    #endregion

    /// <summary>
    /// The human barrel debris.
    /// </summary>
    internal class HumanBarrelDebris : RandomObject
    {
        /// <summary>
        /// The effects.
        /// </summary>
        private readonly List<BaseEf> effects = new List<BaseEf>();

        /// <summary>
        /// The eff pos.
        /// </summary>
        private readonly List<Vector2> effPos = new List<Vector2>();

        /// <summary>
        /// The eff rot.
        /// </summary>
        private readonly List<float> effRot = new List<float>();

        /// <summary>
        /// The explosion scaler.
        /// </summary>
        private float explosionScaler = 1f;

        /// <summary>
        /// The smoke.
        /// </summary>
        private BaseEf smoke;

        /// <summary>
        /// The smoketimer.
        /// </summary>
        private float smoketimer = 0;

        /// <summary>
        /// The big smoke 1.
        /// </summary>
        private BaseEf bigSmoke1;

        /// <summary>
        /// The big smoke 2.
        /// </summary>
        private BaseEf bigSmoke2;

        /// <summary>
        /// The timer addon.
        /// </summary>
        private float timerAddon;

        /// <summary>
        /// The time change.
        /// </summary>
        private float timeChange;

        /// <summary>
        /// The smoke time.
        /// </summary>
        private float smokeTime;

        /// <summary>
        /// The smoke pos 1.
        /// </summary>
        private Vector2 smokePos1;

        /// <summary>
        /// The smoke pos 2.
        /// </summary>
        private Vector2 smokePos2;

        /// <summary>
        /// The ship vel.
        /// </summary>
        private Vector2 shipVel;

        /// <summary>
        /// The start speed x.
        /// </summary>
        private Vector2 startSpeedX;

        /// <summary>
        /// A help to move the humanBarrel after a Change.
        /// </summary>
        private bool accelarate = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="HumanBarrelDebris"/> class.
        /// </summary>
        /// <param name="debris">The debris.</param>
        /// <param name="enemyManager">The enemy manager.</param>
        /// <param name="setposition">The setposition.</param>
        /// <param name="setspeed">The setspeed.</param>
        /// <param name="setacceleration">The setacceleration.</param>
        /// <param name="setrotation">The setrotation.</param>
        /// <param name="setrotationSpeed">The setrotation speed.</param>
        /// <param name="setsize">The setsize.</param>
        /// <param name="shipVel">The ship vel.</param>
        /// <param name="smokeTime">The smoke time.</param>
        /// <param name="smokeScale">The smoke scale.</param>
        public HumanBarrelDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            this.isPointGive = true;
            this.generalType = GType.Debris;

            this.texture = Level.levelShips;
            this.scale = 1f * this.scale;

            this.IsEnemyCollisioned = true;
            this.damage = 150;

            // Only the X component of shipVel is kept here. It feeds the smoke impulse and the
            // horizontal speed of the death effects.
            startSpeedX.X = shipVel.X;

            this.dontGravi = true;
            this.shipVel = shipVel;
            this.smokeTime = 0;

            // 30 by 40 region on Level.levelShips.
            this.source = new Rectangle(2017, 1001, 30, 40);
            this.timeChange = Helper.Rand(4.1f, 6f);
            this.explosionScaler = 1f;
            this.boundRectScaler = 0.65f;
            this.hardBoundRect = true;
            this.Health = 35;

            this.CalculateDebris();

            int i;

            // Only debris 1 adds an attached effect. Any other value leaves effects empty, so the
            // effect loops in UpdateAddon, Die and DieLeft do nothing.
            if (debris == 1)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, this.position, Vector2.Zero, Helper.Rand(20f, 20f), Color.White);
                // These GetLastCreated calls follow CreateEffect directly, with no other effect
                // created in between.
                Game1.effectManager.GetLastCreated().SetPower(30000);
                Game1.effectManager.GetLastCreated().SetParametrs(30000);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                this.effects.Add(Game1.effectManager.GetLastCreated());
                // Calls the new effect's Update twice with 16 before the piece is first updated.
                for (i = 0; i < 2; i++)
                {
                    this.effects[0].Update(16);
                }

                // Stored relative to origin here; the loop below subtracts origin * Scaler1600
                // again, leaving (0, 5) * Scaler1600 as an offset from position.
                this.effPos.Add((this.origin * Game1.Scaler1600) + (new Vector2(0, 5f) * Game1.Scaler1600));
                this.effRot.Add(-90f);
            }

            this.Isdebris = true;

            for (i = 0; i < effPos.Count; i++)
            {
                // Converts each stored offset from origin-based to position-based, the form
                // UpdateAddon rotates about position.
                this.effPos[i] = this.effPos[i] - (this.origin * Game1.Scaler1600);
            }

            this.timeDying = 0f;

            // 150 shifted right once gives 75.
            this.damage = this.damage >> 1;
            this.damageCrash = Game1.CrashDamagePower.Big;

            // Path smoke starts with horizontal speed startSpeedX.X + Level.additionalSpeedVect.X
            // * 1000 and the current vertical speed.
            Game1.effectManager.CreateEffect(2f, EffectManager.Effects.PathSmoke2, this.position, 32f, new Color(155, 155, 155), startSpeedX.X + Level.additionalSpeedVect.X * 1000f, this.speed.Y);
            this.smoke = Game1.effectManager.GetLastCreated();
            this.smoke.SetLayerDepth(0);
            this.smokeTime = 5000f;
            this.smoke.SetRotationEffect(0.7f);

            startSpeedX.X = shipVel.X;
            // The same impulse is reapplied on every smoke respawn in UpdateAddon.
            this.smoke.GiveImpulse(Level.additionalSpeedVect * 1000f + startSpeedX);
        }

        /// <summary>
        /// Updates the addon.
        /// </summary>
        /// <param name="dt">The dt.</param>
        protected override void UpdateAddon(float dt)
        {
            // Braking is applied once: after timerAddon passes 1.95, acceleration becomes half the
            // current speed reversed, and accelarate stops it being recomputed.
            if (this.timerAddon > 1.95f && !this.accelarate)
            {
                this.acceleration = -speed * 0.5f;
                this.accelarate = true;
            }

            // Acceleration is cleared whenever |speed.X| + |speed.Y| drops below the
            // resolution-fixed 45. This runs after the braking step, so a piece already that slow
            // at 1.95 loses its braking in the same call.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45f))
                this.acceleration = Vector2.Zero;

            // After 0.3, any Health above 1000 is put back to 35.
            if (this.timerAddon > 0.3f && this.Health > 1000f)
            {
                this.Health = 35f;
            }

            // Drift from shipVel and levelSpeed, added on top of any movement from speed
            // elsewhere.
            this.position += this.shipVel * dt;
            this.position += Level.levelSpeed * dt;

            this.timerAddon += dt;

            // Turns the sprite to face its direction of travel; 1.57 is about a quarter turn, so
            // speed (1, 0) gives a rotation of 1.57.
            this.rotation = (float)(Math.Atan2(speed.Y, speed.X)) + 1.57f;

            this.smoketimer += dt;

            if (this.smoke != null)
            {
                // smoketimer gains dt above and again here, so with smoke present it grows by 2 *
                // dt per call. With dt 0.016 it reaches 0.032 on the first call, the smoke
                // respawns, and 0.007 remains.
                this.smoketimer += dt;
                this.smoke.SetEffectPosition(this.position);
                if (smoketimer > 0.025f)
                {
                    this.smoke.Respawn();
                    // Subtracting rather than zeroing keeps the remainder; at most one respawn
                    // happens per call, even if several intervals have built up.
                    this.smoketimer -= 0.025f;
                    this.smoke.GiveImpulse(Level.additionalSpeedVect * 1000f + startSpeedX);
                }
            }

            for (int i = 0; i < this.effects.Count; i++)
            {
                // Each attached effect is placed at its stored offset, rotated about position by
                // the sprite angle in degrees. It is turned to that angle less its effRot, so with
                // effRot -90 its rotation is 90 minus the sprite angle in degrees.
                this.effects[i].SetParticlesPosition(Helper.RotateVector(this.position, this.position + this.effPos[i], -Helper.RadiansToDegree(this.rotation)));
                this.effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(this.rotation) - this.effRot[i]);
            }
        }

        /// <summary>
        /// The die left.
        /// </summary>
        public override void DieLeft()
        {
            // Stops and retires the attached effects after 500 without spawning any explosion.
            base.DieLeft();

            for (int i = 0; i < this.effects.Count; i++)
            {
                this.effects[i].StopActivity();
                this.effects[i].Die(500);
            }
        }

        /// <summary>
        /// The die.
        /// </summary>
        /// <param name="byCrash">The by crash.</param>
        public override void Die(bool byCrash)
        {
            // Runs only on the first call; IsDying is set at the end, so later calls do nothing.
            if (!this.IsDying)
            {
                if (byCrash)
                {
                    this.dieByCrash = true;
                }

                Vector2 effLevelSpeed;

                // Death effects inherit only horizontal motion: additionalSpeedVect.X * 1000 plus
                // startSpeedX.X, with zero vertical speed.
                effLevelSpeed.X = Level.additionalSpeedVect.X * 1000f + startSpeedX.X;
                effLevelSpeed.Y = 0;

                if (!this.IsDying)
                {
                    // Explosion and debris sizes scale with explosionScaler, which the constructor
                    // sets to 1.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, this.position, 45f * explosionScaler, new Color(255, 225, 200), EffectManager.EffectProfile.Robots);
                    Game1.effectManager.GetLastCreated().GiveImpulse(effLevelSpeed);
                    Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, EffectManager.Effects.DebrisExplosion, this.position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.GetLastCreated().GiveImpulse(effLevelSpeed);

                    // The light goes on layer 255, above the debris burst on layer 3.
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, this.position, new Vector2(35f, 35f), new Color(255, 150, 40, 190), 0.12f, 0.45f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(Vector2.Zero);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                    Game1.effectManager.GetLastCreated().GiveImpulse(effLevelSpeed);

                    this.timeDying = 0.2f;
                }

                for (int i = 0; i < this.effects.Count; i++)
                {
                    this.effects[i].StopActivity();
                    this.effects[i].Die(500);
                }

                // Stops the piece and turns off both enemy collision and general collision while
                // it dies.
                this.speed = Vector2.Zero;
                this.IsDying = true;
                this.IsEnemyCollisioned = false;
                this.dontCollide = true;
            }
        }
    }
}
