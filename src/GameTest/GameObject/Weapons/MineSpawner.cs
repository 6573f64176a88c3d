/*
 * A weapon that asks the BulletManager for a mine-spawner bullet each time its timer passes
 * rateOfFire, but only while active. The timer keeps counting while inactive and resets only after
 * a shot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.ParticleSys;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Weapons
{
    class MineSpawner: Weapon
    {
         BaseEf shoot;
      

         public MineSpawner(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 1.50f;
            damage = 25;
            speed = new Vector2(-200, 0);
            FixResolution();
           
            // Starting at rateOfFire means the first Update with a positive dts already fires.
            time = rateOfFire;

        }
        public override void Update(float dts, Vector2 position, Vector2 playerPosition, bool isActive)
        {
            time += dts;
            if (time > rateOfFire)
            {
                // While inactive, time keeps growing, so the weapon fires on the first active
                // frame.
                if(isActive) { 
                    bulletManager.MineSpawnerBullet(position, speed, acceleration, scale, weaponOwner, damage, weaponLevel);
                    
                    time = 0;
                }
            }
        }
        public override void WeaponDestroy()
        {
            // Destroys the held shoot effect, if there is one, and drops the reference.
            if (shoot != null) shoot.Destroy();
            shoot = null;
        }

    }
}
