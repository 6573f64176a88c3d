/*
 * Variant of the rotated enemy laser built on the LaserEnemyControlerRotatedShoots effect, which
 * this class never switches on or off. Update only moves the effect. The shot count lives on the
 * effect: AddShots sets it through the shots variable, while HumanMirrorVan increments laser.shots
 * directly and frees its slot when the count reaches zero.
 */
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Bosses.SawBoss.Blocks;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Weapons.EnemyWeapons
{
    class FirstLaserRotatedShoots : Weapon
    {
        public BaseEf laser;
        float size;
        bool miror;
        
        public FirstLaserRotatedShoots(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner,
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
            Game1.effectManager.CreateBullet(EffectManager.Effects.LaserEnemyControlerRotatedShoots, position, weaponOwner, size, damage, 1, setcolor);
            laser = Game1.effectManager.GetLastCreated();
            laser.SetLayerDepth(4);
            laser.SetParticleRotation(setrotation);
            // shootTime is passed to the effect as StartShootTimeSeconds; HumanMirrorVan uses 0.1.
            laser.SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.StartShootTimeSeconds, shootTime);
            if (miror) laser.SetParametrs(1);
        }

        /// <summary>
        /// dts is not used; the effect simply follows the given position and speed each frame.
        /// </summary>
        public override void Update(float dts, Vector2 position, Vector2 speed)
        {
            laser.SetEffectSpeed(speed);
            laser.SetParticlesPosition(position);
        }

        public void AddShots(int shots)
        {
            laser.SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.shots, shots);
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
    }
}
