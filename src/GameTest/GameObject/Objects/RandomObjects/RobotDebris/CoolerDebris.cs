/*
 * Builds one smoking or burning fragment of a destroyed robot and moves it until it dies. The
 * constructor maps the debris index to a sprite. Indices 0 to 3 also get one trailing smoke
 * effect, and 11 to 15 get fire and spark effects pinned to spots on the sprite. Each frame
 * UpdateAddon brakes the fragment once, drifts it with the ship and level speed, and moves the
 * effects with it. Die and DieLeft stop the pinned effects, and only the first call to Die spawns
 * the explosion.
 */
using System;
using System.Linq;
using GameTest; //EnemyShip
using GameTest.Core; //Level
using GameTest.GameObjectManager; //EnemyManager
using GameTest.Utlities;
using Microsoft.Xna.Framework; //System.X.Vector
using ParticleSystem.ParticleSys; //BaseEF , EffectManager
using System.Collections.Generic; //lists

//not enough modularity bcs its hard to understand and i dont have much free time to do it :( 
namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class CoolerDebris : RandomObject
    {
        #region Fields
        /// <summary>
        /// Time since the trail smoke last respawned; reset to zero on each respawn so puffs come
        /// about every 0.05 seconds.
        /// </summary>
        private float smoketimer = 0;
        /// <summary>
        /// Trail smoke, only set for indices 0 to 3; it stays null otherwise, which is why
        /// UpdateAddon checks it.
        /// </summary>
        private ParticleSystem.ParticleSys.BaseEf smoke;

        /// <summary>
        /// Age of the fragment in seconds; it drives the one-time braking and the end of smoke
        /// respawning.
        /// </summary>
        private float timerAddon;
        private float timeChange;
        /// <summary>
        /// Multiplies every size in Die; for example index 0 gives 40 * 0.7 = 28 for the blue
        /// explosion.
        /// </summary>
        private float explosionScaler = 1f;

        /// <summary>
        /// Set once braking has been applied, so the brake is never applied a second time.
        /// </summary>
        private bool accelarate = false;

        /// <summary>
        /// Smoke respawns only while the fragment is younger than this many seconds.
        /// </summary>
        private float smokeTime;

        /// <summary>
        /// Effects pinned to the sprite; effPos and effRot hold the matching offset and angle at
        /// the same index, so all three lists must be added to together.
        /// </summary>
        private List<ParticleSystem.ParticleSys.BaseEf> effects = new List<ParticleSystem.ParticleSys.BaseEf>();
        private List<Vector2> effPos = new List<Vector2>();
        private List<float> effRot = new List<float>();
        private Vector2 smokePos1;
        private Vector2 smokePos2;

        private ParticleSystem.ParticleSys.BaseEf bigSmoke1;
        private ParticleSystem.ParticleSys.BaseEf bigSmoke2;

        private Vector2 shipVel;
        #endregion

        #region Constructors
        /// <summary>
        /// The debris index picks the sprite and effects. An index outside 0 to 3 and 11 to 15
        /// leaves source unset and creates no effects.
        /// </summary>
        public CoolerDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
                                float setrotation, float setrotationSpeed, float setsize,
                                Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            this.texture = Level.levelShips;
            scale = 0.95f * scale;
            this.shipVel = shipVel;
            this.smokeTime = smokeTime;

            Isdebris = true;

            switch (debris)
            {
                case 3:
                    // Indices 0 to 3 differ only in sprite and explosionScaler: 0.9 for the side
                    // pieces, 0.7 for the mid pieces.
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, this.position, 35f, new Color(25, 25, 25));
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebrisTopSide);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 0.9f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 2:
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, this.position, 35f, new Color(25, 25, 25));
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebrisTopMid);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 0.7f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 1:
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, this.position, 35f, new Color(25, 25, 25));
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebrisBtmSide);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 0.9f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 0:
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, this.position, 35f, new Color(25, 25, 25));
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebrisBtmMid);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 0.7f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 11:
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris1);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;

                    // Each effect is taken from GetLastCreated right after it is created, so the
                    // two calls must stay next to each other.
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, this.position + smokePos1, 35f, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    // Offsets are in sprite pixels scaled to screen resolution by Scaler1600; the
                    // loop at the end of the constructor makes them relative to origin.
                    effPos.Add(new Vector2(68, 13) * Game1.Scaler1600);
                    effRot.Add(-90);

                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSmokeRotator, this.position + smokePos1, 25, new Color(70,70,70));
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(70, 122) * Game1.Scaler1600);
                    effRot.Add(90);
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 12:
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris2);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;

                    // These fire effects use the overload that takes the fragment's initial speed,
                    // then get power and parameters of 30000 before being pinned.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 28f, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(108, 79) * Game1.Scaler1600);
                    effRot.Add(-90);
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 13:
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris3);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;

                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSmokeRotator, this.position + smokePos1, 25, new Color(70, 70, 70));
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(53, 65) * Game1.Scaler1600);
                    effRot.Add(225);

                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, this.position + smokePos1, 35f, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(62, 72) * Game1.Scaler1600);
                    effRot.Add(225);
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 14:
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris4);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 35f, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(58, 44) * Game1.Scaler1600);
                    effRot.Add(-45);

                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, this.position + smokePos1, 35f, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    // Both effects of index 14 share one spot and angle, so the fire and sparks
                    // come from the same point.
                    effPos.Add(new Vector2(58, 44) * Game1.Scaler1600);
                    effRot.Add(-45);
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 15:
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris5);
                    timeChange = Helper.Rand(4.1f, 6f);
                    explosionScaler = 1f;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 28f, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(96, 40) * Game1.Scaler1600);
                    effRot.Add(90);

                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, this.position + smokePos1, 45f, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effPos.Add(new Vector2(110, 33) * Game1.Scaler1600);
                    effRot.Add(135);
                    // Only index 15 uses a tighter bounding scale of 0.55 instead of 0.65.
                    boundRectScaler = 0.55f;
                    hardBoundRect = true;
                    break;
            }
            Health = 65;
            CalculateDebris();

            for (int b = 0; b < effPos.Count; b++)
            {
                // Subtracts the scaled origin as it stands after CalculateDebris; for example,
                // offset (68,13) minus origin (o) becomes (68-o.X, 13-o.Y) times Scaler1600.
                effPos[b] -= this.origin * Game1.Scaler1600;
            }
        }
        #endregion

        #region Methods
        protected override void UpdateAddon(float dt)
        {
            // After 0.2 seconds the fragment gets a single brake opposite its current speed; for
            // example, speed (100,0) gives acceleration (-120,0).
            if (timerAddon > 0.2f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }

            // Braking stops once |X|+|Y| of speed falls below 55 at the current resolution;
            // without this the fixed acceleration would push the fragment backwards.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(55))
                acceleration = Vector2.Zero;

            // Drift is added straight to position, apart from speed and acceleration, so braking
            // never cancels the ship and level motion.
            position += shipVel * dt;
            position += Level.levelSpeed * dt;
            timerAddon += dt;

            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                // The smoke keeps following the fragment after smokeTime but stops making new
                // puffs.
                if (smoketimer > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0f;
                }
            }

            for (int a = 0; a < effects.Count; a++)
            {
                // Gives each pinned effect its rotated point: it passes the fragment position, the
                // position plus the stored offset, and the negated rotation in degrees, so the
                // effects move as the sprite turns.
                effects[a].SetParticlesPosition(Helper.RotateVector(position, position + effPos[a], -Helper.RadiansToDegree(rotation)));
                // Effect angle is the negated sprite rotation minus the stored angle; at rotation
                // 0 the index 11 sparks get -(-90) = 90.
                effects[a].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[a]);
            }
        }

        /// <summary>
        /// Runs the base handling, then stops each pinned effect and lets it fade over 500.
        /// </summary>
        public override void DieLeft()
        {
            base.DieLeft();
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500);
            }
        }

        public override void Die(bool byCrash)
        {
            // A crash flag, once set, is never cleared by a later call without it.
            if (byCrash)
                dieByCrash = true;
            // The explosion and dying time are set only on the first call; repeat calls only stop
            // the effects again.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 40f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                // Both the effect count and the size are scaled, so smaller fragments burst with
                // fewer, smaller particles.
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion, this.position, Helper.FixX(20) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, this.position, 55f * explosionScaler, Color.White);
                timeDying = 0.2f;
            }
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500);
            }
            IsDying = true;
        }
        #endregion
    }
}
