/*
 * Weapon that drives one continuous laser effect instead of spawning bullets. The constructor
 * creates the effect once with this weapon's damage, size and owner. Update moves it to the given
 * position and switches it on or off, and WeaponDestroy stops and removes it.
 */
using Microsoft.Xna.Framework;

using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Weapons
{
    class FirstLaser : Weapon
    {
        BaseEf laser;
        float size;

        public FirstLaser(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner) :
            base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 0.055f;
            damage = 3;
            speed = new Vector2(-1300, 0);
            
            // Laser size scales with resolution: 50 at SCALE 1.
            size = 50 * Game1.SCALE;

            FixResolution();
            time = rateOfFire;

            Game1.effectManager.CreateBullet(EffectManager.Effects.LaserEnemyControler, position, weaponOwner, size, damage, 1, Color.Red);
            laser = Game1.effectManager.GetLastCreated();
            laser.SetParametrs(false);
            laser.SetLayerDepth(4);
            laser.SetVariable(BaseEf.Variables.StartShootTimeSeconds, 1f);
        }
        public override void Update(float dts, Vector2 position, Vector2 playerPosition, bool isActive)
        {
            laser.SetParticlesPosition(position);

            if (isActive)
                laser.StartActivity();
            else
                laser.StopActivity();
        }
        public override void WeaponDestroy()
        {
            if (laser != null)
            {
                laser.StopActivity();
                laser.Destroy();
            }
            // Nulling the field makes a second WeaponDestroy call do nothing.
            laser = null;
        }
    }
}
