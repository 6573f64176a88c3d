/*
 * Drives a charging laser emitter on a timer. Once shots remain and the emitter is idle, it
 * respawns and enters a charge phase lasting maxLifeTime × 650 ms. It then spawns a passive
 * rotated laser that follows the emitter and switches to a firing phase. That phase spawns one
 * volley every 48 ms until shots reaches zero. The flags go and ready form the state machine, bm
 * accumulates elapsed time, and bp alone reports activity.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class LaserEnemyControlerRotatedShoots : PlasmaHit
    {
        /// <summary>
        /// Set by SetParametrs(1f) and cleared by AfterCreate, so mirroring must be requested after
        /// creation to take effect.
        /// </summary>
        bool miror = false;
        bool ready = false;
        bool go = false;
        Vector2 tempPosition;
        int difCounter = 0;
        int side = 1;
        bool circleLaser = false;
        Vector2 spawnPoint;
        Vector2 BulletSpeed = GameTest.Utlities.Helper.ResolutionFix(new Vector2(1300, 0));
        float startTime = 3;

        /// <summary>
        /// Assignments are ignored; activity follows bp, which AfterCreate sets and Destroy or Die
        /// clear.
        /// </summary>
        public override bool IsActive
        {
            get { return bp; }
            set { }
        }
        public override bool IsActiveManager
        {
            get { return bp; }
            set { }
        }

        public LaserEnemyControlerRotatedShoots() : base()
        {
            // Set to 2, matching the two selector cases InitConstants handles.
            diferents = 2;
        }
        public override void SetParametrs(float param)
        {
            if (param == 1f)
                miror = true;
        }
        /// <summary>
        /// Selector 1 configures a single Flame sparkle particle living startTime with fourfold
        /// scale; selector 2 overrides scale to twofold and applies TempColor.
        /// </summary>
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = BaseEf.ParticleType.Flame;

                        start = 0;
                        maxLifeTime = startTime;
                        minLifeTime = startTime;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = 1;
                        maxPosition = position;
                        maxPosition = minPosition = position;
                        maxScale.Y = scale.Y*4;
                        maxScale.X = maxScale.Y;
                        square = 1;
                        maxSpeed.X = 0;
                        maxSpeed.Y = 0;
                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;
                        minSpeed.X = 0;
                        minSpeed.Y = 0;
                        rectTexture = EffectManager.sparkle;
                        color = Color.White*0.75f;

                    } break;
                    case 2:
                    {
                        maxScale.Y = scale.Y * 2;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale;
                        color = TempColor;

                    } break;
            }
            // During the first pass both selector calls zero numberOfParticles; difCounter counts
            // them, and after the second call firstTime is cleared so later passes emit normally.
            if (firstTime)
            {                
                difCounter ++;
                numberOfParticles = 0;
                if (difCounter == 2)
                {
                    firstTime = false;
                    difCounter = 0;
                }
            }
        }
        public override void AfterCreate()
        {
            bp = true;
            ready = go = false;
            miror = false;
            // Recomputes BulletSpeed from the current rotation, replacing the resolution-fixed
            // initial value.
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
            // Only starts a charge from idle; a call during charging or firing is ignored.
            if (!go && !ready)
            {
                go = true;
                Respawn();
                SecondEf = null;
            }
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // Running out of shots resets the timer and flags and destroys the following laser,
            // returning to idle.
            if (shots > 0)
            {
                if (!go && !ready)
                {
                    go = true;
                    Respawn();
                    SecondEf = null;
                }
            }
            else
            {
                bm = 0;
                go = false;
                ready = false;
                if (SecondEf != null)
                    SecondEf.Destroy();
                SecondEf = null;
            }
            // The passed value is replaced by scaled frame time and capped at 64 ms, so one long
            // frame cannot push bm far past a threshold.
            miliseconds = Game1.ELASPEDMILISECONDS * Game1.koefAnimation;
            if (miliseconds > 64)
                miliseconds = 64;
            if (bp)
            {
                if(go)
                {
                    bm += miliseconds;
                    // Example: startTime 3 gives maxLifeTime 3, so charging lasts 1950 ms; the
                    // overshoot is kept in bm for the firing phase.
                    if (bm > maxLifeTime * 650)
                    {
                        go = false;
                        bm -= maxLifeTime * 650;
                        ready = true;
                        // The effect manager's last-created pointer is saved here and restored
                        // after spawning, so the new laser does not replace it.
                        TempEff = Game1.effectManager.GetLastCreated();
                        if (!circleLaser)
                        {
                            // This laser carries no owner and zero damage; it is kept in SecondEf
                            // so SetParticlesPosition can drag it along.
                            Game1.effectManager.CreateBullet(EffectManager.Effects.PassiveLaserRotated2, position, speed, Vector2.Zero, Game1.Ownership.None, scale.X, 0, weaponLevel, TempColor, -rotation);
                            effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                            if (miror)
                                effectManager.GetLastCreated().SetParametrs(1);
                            SecondEf = effectManager.GetLastCreated();
                        }
                        effectManager.SetLastEffect = TempEff;
                    }
                    
                }
                else if(ready)
                {
                    bm += miliseconds;
                    // Only one volley per update: bm drops by 48 once, so a 64 ms frame leaves 16
                    // ms carried over.
                    if (bm > 48)
                    {
                        bm -= 48;
                        TempEff = Game1.effectManager.GetLastCreated();
                        if (!circleLaser)
                        {
                            // The straight mode spawns a birth flash turned by −90 and a moving
                            // laser at BulletSpeed plus emitter speed; mirroring and layer depth
                            // below apply only to the last one created.
                            Game1.effectManager.CreateBullet(EffectManager.Effects.LaserEnemyOneBirth, position, speed, Vector2.Zero, owner, scale.X, damage, weaponLevel, TempColor, rotation - 90);
                            Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                            Game1.effectManager.CreateBullet(EffectManager.Effects.PassiveLaserRotated, position, BulletSpeed + speed, Vector2.Zero, owner, scale.X, damage, weaponLevel, TempColor, -rotation);
                        }
                        else
                        {
                            // Circle mode spawns a single laser at half bullet speed instead.
                            Game1.effectManager.CreateBullet(EffectManager.Effects.PassiveLaserShow, position, BulletSpeed*0.5f + speed, Vector2.Zero, owner, scale.X, damage, weaponLevel, TempColor, -rotation);
                        }
                        if (miror)
                            effectManager.GetLastCreated().SetParametrs(1);
                        effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                        shots--;
                    }
                }
            }
        }

        public override void SetParametrs(bool param)
        {
	        base.SetParametrs(param);

        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
            // The following laser is moved only while charging or firing.
            if (SecondEf != null && (ready || go))
                SecondEf.SetParticlesPosition(position);
        }
        public override void SetParticleRotation(float angleDegree)
        {
            rotation = angleDegree;
            // Bullet velocity depends on rotation, so it must be rebuilt whenever rotation
            // changes.
            CalculateBullet();
        }

        private void CalculateBullet()
        {
            // Rotates a base speed of 1300 along X, scaled by Game1.FRX, by the current rotation.
            BulletSpeed = GameTest.Utlities.Helper.RotateVector(Vector2.Zero, new Vector2(1300, 0) * Game1.FRX, rotation);

        }
        public override void SetVariable(BaseEf.Variables variable, float set)
        {
            switch (variable)
            {
                case BaseEf.Variables.StartShootTimeSeconds:
                    // Takes effect the next time InitConstants selector 1 copies it into the
                    // lifetimes.
                    startTime = set;
                    break;
                case BaseEf.Variables.circleLaser:
                    // Exactly 1 enables circle mode; any other value disables it. AfterCreate
                    // resets it, so it must be set after creation.
                    if (set == 1)
                        circleLaser = true;
                    else
                        circleLaser = false;
                    break;
            }
        }
        static int lasers = 0;

        public override void StopActivity()
        {
            // Only the firing phase is stopped; a charge already under way continues.
            if (ready)
            {
                bm = 0;
                go = false;
                ready = false;
                if (SecondEf != null)
                    SecondEf.Destroy();
                SecondEf = null;
            }
        }
    }
}
