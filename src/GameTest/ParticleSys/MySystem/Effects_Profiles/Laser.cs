/*
 * Runs an enemy laser turret effect that charges up and then fires a rotated beam as a stream of
 * bullet effects. StartActivity starts the charge, whose glow lives for startTime seconds.
 * UpdateAddon adds elapsed time to bm; when charging ends, it spawns a passive beam kept in
 * SecondEf and switches to firing, where a new laser segment is emitted every 48 ms until
 * StopActivity. BulletSpeed is recomputed whenever rotation changes, and SetParametrs(1) mirrors
 * the spawned bullets. Each spawn is wrapped in saving and restoring the manager's last-created
 * effect.
 */
using Microsoft.Xna.Framework;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObjectManager;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class LaserEnemyControlerRotated : PlasmaHit
    {
        /// <summary>
        /// Counts InitConstants calls during the first pass.
        /// </summary>
        private int difCounter = 0;

        private int side = 1;
        /// <summary>
        /// Velocity of each laser segment; CalculateBullet rebuilds it from rotation.
        /// </summary>
        private Vector2 BulletSpeed = Helper.ResolutionFix(new Vector2(1300, 0));

        /// <summary>
        /// Both activity flags follow bp only; writes are ignored.
        /// </summary>
        public override bool IsActive { get { return bp; } set { } }
        public override bool IsActiveManager { get { return bp; } set { } }
       
        /// <summary>
        /// Charge time in seconds. SetVariable can change it, and InitConstants copies it into the
        /// glow lifetime.
        /// </summary>
        private float startTime = 3f;
       
        /// <summary>
        /// Set by SetParametrs(1) and reset by AfterCreate, so SetParametrs must be called after
        /// AfterCreate to take effect.
        /// </summary>
        private bool miror=false;
        /// <summary>
        /// go is true while charging and ready while firing; both false means idle.
        /// </summary>
        private bool ready=false;
        private bool go = false;
        private Vector2 tempPosition;

        public LaserEnemyControlerRotated()
            : base()
        {

            diferents = 2;
        }

        public override void SetParametrs(float param)
        {
            if (param == 1) miror = true;
            
        }
        public override void InitConstants(int selector)
        {

            #region
            switch (selector)
            {

                #region Splash
                case 1:
                    {
                        type = ParticleType.Flame;

                        start = 0;

                        // The glow lives exactly as long as the charge.
                        maxLifeTime = startTime;
                        minLifeTime = startTime;

                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = 1;

                        maxPosition = position;
                        maxPosition = minPosition = position;





                        maxScale.Y = scale.Y * 4;
                        maxScale.X = maxScale.Y;


                        square = 1;

                        maxSpeed.X = 0f;
                        maxSpeed.Y = 0f;

                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;
                        minSpeed.X = 0f;
                        minSpeed.Y = 0f;
                        rectTexture = ParticleSystem.ParticleSys.EffectManager.sparkle;

                        color = Color.White * 0.75f;
                    }
                    break;
                #endregion

                #region shocking waves

                // The second setup only resizes and tints; its other ranges keep their earlier
                // values.
                case 2:
                    {

                        maxScale.Y = scale.Y * 2;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale;
                        color = TempColor;
                    }
                    break;
                #endregion

            }

            // если эффект только создался - не позволяет воспроизвости эффект
            if (firstTime)
            {
                // The first two InitConstants calls emit nothing. firstTime is cleared on the
                // second call, so later calls emit normally.
                difCounter++;
                numberOfParticles = 0;
                if (difCounter == 2)
                {
                    firstTime = false;
                    difCounter = 0;
                }
            }

            #endregion

        }

        public override void AfterCreate()
        {
            bp = true;
            // Returns to idle and unmirrored, recomputes BulletSpeed for the current rotation, and
            // leaves circle mode off until SetVariable turns it on.
            ready = go = false;
            miror = false;
            CalculateBullet();
            circleLaser = false;
        }

        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }

        public override void Die()
        {
            base.Die();
            bp = false;
        }

        public override void StartActivity()
        {
            // Ignored while charging or firing, so repeated calls do not restart the charge.
            if (!go && !ready)
            {
                go = true;
                Respawn();
                SecondEf = null;
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {

            // Caps the step at 64 ms. If the value stored on the previous call differs, that
            // stored value is used instead, and the current EnemyManager.elapsedMiliseconds is
            // kept for the next call.
            if(miliseconds>64f)miliseconds=64f;
            if (oldmiliseconds != miliseconds)miliseconds =oldmiliseconds ;
            oldmiliseconds = EnemyManager.elapsedMiliseconds;
            if (bp)
            {
                if (go==true)
                {
                    bm += miliseconds;
                    // Charging ends after maxLifeTime * 650 ms, which is 1950 ms for the default 3
                    // s. The time past that point carries into the firing timer.
                    if (bm > maxLifeTime * 650)
                    {
                        go = false;
                        bm -= maxLifeTime * 650;
                        ready = true;
                        
                        // Saved so the spawned beam does not become what GetLastCreated returns to
                        // other code; it is restored afterwards.
                        TempEff = Game1.effectManager.GetLastCreated();

                        if (!circleLaser)
                        {
                            // In normal mode, a passive rotated beam is created with no owner and
                            // zero damage. It is kept as SecondEf so it can follow the turret and
                            // be destroyed on stop.
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserRotated2, position, speed, Vector2.Zero, Game1.Ownership.None, scale.X, 0, weaponLevel, TempColor, -rotation);
                            effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                            if(miror)effectManager.GetLastCreated().SetParametrs(1f);

                            SecondEf = effectManager.GetLastCreated();
                        }
                        effectManager.SetLastEffect = TempEff;
                        
                    }
                    
                }
                else if (ready==true)
                {
                    // While the player's slow fader is partly faded, extra time is added. With
                    // alpha 0.5, specialSlowerKoef 0.2 and 16 ms, 6.4 ms is added on top of the
                    // normal 16.
                    if(Level.playerCopy.slowFader.Alpha!=1f&&Level.playerCopy.slowFader.Alpha!=0f)bm += miliseconds * (1f - Level.playerCopy.specialSlowerKoef) * Level.playerCopy.slowFader.Alpha;
                    bm += miliseconds;
                    // One shot per 48 ms of accumulated time; the remainder carries over.
                    if (bm > 48)
                    {
                        bm -= 48;
                        TempEff = Game1.effectManager.GetLastCreated();

                        

                        if (!circleLaser)
                        {

                            // Normal mode emits a birth flash at rotation minus 90, plus a
                            // damaging segment moving at BulletSpeed plus the turret's own speed.
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.LaserEnemyOneBirth, position, speed, Vector2.Zero, owner, scale.X, damage, weaponLevel, TempColor, rotation - 90f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);

                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserRotated, position, BulletSpeed + speed, Vector2.Zero, owner, scale.X, damage, weaponLevel, TempColor, -rotation);
                        }
                        else
                        {
                            // Circle mode emits a single segment at half BulletSpeed instead.
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserShow, position, BulletSpeed*0.5f + speed, Vector2.Zero, owner, scale.X, damage, weaponLevel, TempColor, -rotation);
                        }
                        // Mirroring and depth are applied to the last bullet created in this tick.
                        if (miror) effectManager.GetLastCreated().SetParametrs(1f); 
                        effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                    }
                }
              
            }

        }

        public override void SetParametrs(bool param)
        {

        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            
                base.SetParticlesPosition(pos);


            // The beam follows the turret only while charging or firing.
            if (SecondEf != null&&(ready||go))
                SecondEf.SetParticlesPosition(position);
        }
        public override void SetParticleRotation(float angleDegree)
        {

            rotation = angleDegree;
            CalculateBullet();
        }
        private void CalculateBullet()
        {
            // 1300 units per second along X, scaled by Game1.SCALE and turned by rotation.
            BulletSpeed = (Helper.RotateVector(Vector2.Zero, new Vector2(1300, 0) * Game1.SCALE, rotation));
        }

        public override void SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables variable, float set)
        {
            switch (variable)
            {
                case (ParticleSystem.ParticleSys.BaseEf.Variables.StartShootTimeSeconds):
                    {
                        startTime = set;
                        break;
                    }
                case ParticleSystem.ParticleSys.BaseEf.Variables.circleLaser:
                    {
                        if (set == 1f) circleLaser = true;
                        else circleLaser = false;
                        break;
                    }
            }
        }

        static int lasers = 0;
        bool circleLaser = false;

        public override void StopActivity()
        {
            // Acts only while firing; a call during charging leaves the charge running.
            if (ready) {

                bm = 0;
                go = false;
                ready = false;


                // Destroys the passive beam and drops the reference to it.
                if (SecondEf != null)SecondEf.Destroy();
                SecondEf = null;
            }
        }

        private Vector2 spawnPoint = Vector2.Zero;

        private float shots = 0;
        private float oldmiliseconds=0;
    }
}
