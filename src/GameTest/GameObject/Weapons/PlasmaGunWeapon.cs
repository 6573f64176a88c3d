using GameTest.AudioPlayer;
using GameTest.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using ParticleSystem;
using GameTest.Utlities;

namespace GameTest.GameObject.Weapons
{
    class PlasmaGunWeapon : PlayerWeapon
    {
        BaseEf shoot;
        Vector2 dopspeed;
        float efScale;
        public PlasmaGunWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel)
            : base(bulletManager, position, weaponLevel)
        {
            Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaShoot, position, 15f, Color.White);
            // This must directly follow CreateEffect so GetLastCreated returns the plasma effect.
            shoot = Game1.effectManager.GetLastCreated();
            speed = new Vector2(300, 0);

            // Level -1 sets only rateOfFire. Speed stays (300, 0), and dopspeed stays zero, so the
            // second bullet has no velocity.
            if (weaponLevel == -1)
                rateOfFire = 0.7f;
            // Levels 1 to 7 fire a pair of bullets moving in opposite vertical directions. Damage
            // rises from 5 to 16.
            if (weaponLevel == 1)
            {
                rateOfFire = 0.02f;
                damage = 5;
                speed = new Vector2(0, 100);
                dopspeed = new Vector2(0, -100);
            }
            if (weaponLevel == 2)
            {
                rateOfFire = 0.02f;
                damage = 6.5f;
                speed = new Vector2(0, 100);
                dopspeed = new Vector2(0, -100);
            }
            if (weaponLevel == 3)
            {
                rateOfFire = 0.02f;
                damage = 8;
                speed = new Vector2(0, 100);
                dopspeed = new Vector2(0, -100);
            }
            if (weaponLevel == 4)
            {
                rateOfFire = 0.02f;
                damage = 10;
                speed = new Vector2(0, 100);
                dopspeed = new Vector2(0, -100);
            }
            if (weaponLevel == 5)
            {
                rateOfFire = 0.02f;
                damage = 12;
                speed = new Vector2(0, 100);
                dopspeed = new Vector2(0, -100);
            }
            if (weaponLevel == 6)
            {
                rateOfFire = 0.02f;
                damage = 14;
                speed = new Vector2(0, 100);
                dopspeed = new Vector2(0, -100);
            }
            if (weaponLevel == 7)
            {
                rateOfFire = 0.02f;
                damage = 16;
                speed = new Vector2(0, 100);
                dopspeed = new Vector2(0, -100);
            }
            FixResolution();
            // dopspeed is scaled by Game1.SCALE here.
            dopspeed *= Game1.SCALE;

            ammoEatType = Game1.AmmoEatType.HP;
            // Starting the timer at rateOfFire lets the first active Update fire immediately.
            time = rateOfFire;
        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            time += dts;
            shoot.SetParticlesPosition(position);
            //sound is placed here so if there are enough time differences between gun shots, the weapon can shoot again.
            //Otherwise it won't be able to shoot anymore because of the rate of fire. For example if the rate of fire is 1.0f
            //in 10 miliseconds there have to be 1.0f rate of fire update. So if the time gap between gun shots was not long
            //enough the weapons stop the shooting. This increases the CPU need, but is not very noticable.
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    shoot.Respawn();
                    // The seventh argument grows with level. For example, level 4 gives 50 * cs +
                    // 1.5 * 4 * cs = 56 * cs.
                    Game1.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunPlayer,position, speed, acceleration, weaponOwner,50 * cs + cs * 1.5f * weaponLevel, damage, weaponLevel);
                    Game1.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunPlayer, position, dopspeed, acceleration, weaponOwner, 50 * cs + cs * 1.5f * weaponLevel, damage, weaponLevel);
                    // With rateOfFire 0.02 at 60 fps (dts about 0.0167), one frame leaves time at
                    // 0.0167, which does not pass. The next frame reaches 0.033, so the gun fires
                    // every second frame.
                    time = 0;
                }
            }
        }

        public override void WeaponDestroy()
        {
            if (shoot != null)
                shoot.Destroy();
            shoot = null;
        }
    }
}
