/*
 * Enemy laser weapon that wraps one rotated laser particle effect and switches it on or off
 * instead of spawning bullets. The constructor creates the effect through the effect manager and
 * takes it with GetLastCreated. After that, either Update drives the effect from an isActive flag,
 * or FaderUpdate drives it from laserFader's alpha and plays a firing sound. WeaponDestroy
 * releases the effect and clears the reference, which SetRotation checks for.
 */
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Bosses.SawBoss.Blocks;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Weapons.EnemyWeapons
{
    class FirstLaserRotated : Weapon
    {
        public BaseEf laser;
        float size;
        bool miror;
        public bool laserLast;
        public Fader laserFader = new Fader();
        bool shooter;
        /// <summary>
        /// Static, so every instance shares the sound cooldown, and each instance's FaderUpdate
        /// subtracts its own elapsed milliseconds from it.
        /// </summary>
        static float blockTimer;
        public FirstLaserRotated(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner,
            float setrotation, Color setcolor, bool mirorOwner = false, float shootTime = 2f)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 0.055f;
            miror = mirorOwner;
            damage = 5;
            speed = new Vector2(-1300, 0);
            size = 60 * Game1.SCALE;
            FixResolution();
            time = rateOfFire;
            // GetLastCreated is called right after CreateBullet so that it returns this laser
            // effect.
            Game1.effectManager.CreateBullet(EffectManager.Effects.LaserEnemyControlerRotated, position, weaponOwner, size, damage, 1, setcolor);
            laser = Game1.effectManager.GetLastCreated();
            laser.SetLayerDepth(4);
            laser.SetParticleRotation(setrotation);
            laser.SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.StartShootTimeSeconds, shootTime);
            if (miror) laser.SetParametrs(1);
        }

        public override void Update(float dts, Vector2 position, Vector2 speed, Vector2 playerPosition, bool isActive)
        {
            laserLast = isActive;
            laser.SetEffectSpeed(speed);
            laser.SetParticlesPosition(position);
            if (isActive) laser.StartActivity();
            else laser.StopActivity();
        }

        public void FaderUpdate(float miliseconds, Vector2 position, Vector2 speed)
        {
            laserFader.Update(miliseconds);
            laser.SetEffectSpeed(speed);
            laser.SetParticlesPosition(position);
            blockTimer -= miliseconds;
            // At alpha 0.1 or above the laser is on. The sound plays only on the switch from off
            // to on, is delayed by 500 ms, and plays at most once per 5000 ms across all
            // instances.
            if (laserFader.Alpha >= 0.1f)
            {
                laser.StartActivity();
                if (!shooter)
                {
                    shooter = true;
                    if(blockTimer < 0)
                    {
                        AudioManager.PlayDelaySound(500, "sfx_enemy_laser_2");
                        blockTimer = 5000;
                    }
                }
            }
            else
            {
                laser.StopActivity();
                shooter = false;
            }
        }

        public override void WeaponDestroy()
        {
            if (laser != null)
            {
                laser.StopActivity();
                laser.Destroy();
            }
            // laser is set to null even when it was already null, so a second call skips the
            // effect calls.
            laser = null;
        }

        public void SetRotation(float angle)
        {
            if (laser != null) laser.SetParticleRotation(angle);
        }

    }
}
