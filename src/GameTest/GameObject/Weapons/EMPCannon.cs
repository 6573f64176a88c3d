using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using ParticleSystem;
namespace GameTest.GameObject.Weapons
{
    class EMPCannon : PlayerWeapon
    {
        BaseEf shoot;
        Vector2 gunposition;
        Vector2 gunposoffset;
        float bulletScale;
        public EMPCannon(BulletManager bulletManager, Vector2 position, int weaponLevel)
            : base(bulletManager, position, weaponLevel)
        {
            rateOfFire = 1f;
            // Levels n and n + 10 share settings. Level 1 costs 70 energy and levels 2 to 7 cost
            // 75. Any other level keeps the inherited energyEat.
            if (weaponLevel == 1 || weaponLevel == 11)
            {
                rateOfFire = 1f;
                energyEat = 70f;
            }
            if (weaponLevel == 2 || weaponLevel == 12)
            {
                rateOfFire = 1f;
                energyEat = 75f;
            }
            if (weaponLevel == 3 || weaponLevel == 13)
            {
                rateOfFire = 1f;
                energyEat = 75f;
            }
            if (weaponLevel == 4 || weaponLevel == 14)
            {
                rateOfFire = 1f;
                energyEat = 75f;
            }
            if (weaponLevel == 5 || weaponLevel == 15)
            {
                rateOfFire = 1f;
                energyEat = 75f;
            }
            if (weaponLevel == 6 || weaponLevel == 16)
            {
                rateOfFire = 1f;
                energyEat = 75f;
            }
            if (weaponLevel == 7 || weaponLevel == 17)
            {
                rateOfFire = 1f;
                energyEat = 75f;
            }
            // Levels 11 to 17 get the same scale as 1 to 7. For example, 13 gives (13 - 10) / 7 =
            // 0.43, the same as level 3, and 17 or 7 gives 1.0.
            if (weaponLevel >= 10)
                bulletScale = (weaponLevel - 10) / 7.0f;
            else
                bulletScale = weaponLevel / 7.0f;
            damage = 0;
            ammoEatType = Game1.AmmoEatType.Energy;
            matterEat = 0;
            speed = new Vector2(300, 0);
            FixResolution();
            // Level 10 and below use the first gun offset, and 11 and above use the second, so
            // level 10 gets this offset with a bulletScale of 0.
            if (weaponLevel <= 10)
            {
                gunposoffset.X = 75 * cs;
                gunposoffset.Y = 22 * cs;
            }
            else
            {
                gunposoffset.X = 17 * cs;
                gunposoffset.Y = -10 * cs;
            }

            gunposition = position + gunposoffset;
            // Starting the timer at rateOfFire means the first Update with a positive dts passes
            // the check and fires at once.
            time = rateOfFire;
            Game1.effectManager.CreateEffect(EffectManager.Effects.EmpBirth, gunposition, 35f, Color.White);
            // GetLastCreated returns the effect made by the call above, so nothing may create an
            // effect between these two calls.
            shoot = Game1.effectManager.GetLastCreated();

        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            time += dts;
            gunposition = position + gunposoffset;

            shoot.SetParticlesPosition(gunposition);

            //sound is placed here so if there are enough time differences between gun shots, the weapon can shoot again.
            //Otherwise it won't be able to shoot anymore because of the rate of fire. For example if the rate of fire is 1.0f
            //in 10 miliseconds there have to be 1.0f rate of fire update. So if the time gap between gun shots was not long
            //enough the weapons stop the shooting. This increases the CPU need, but is not very noticable.
            if (time > rateOfFire)
            {
                // While inactive, time keeps growing, so the cannon fires on the first active
                // frame after that.
                if (isActive)
                {
                    shoot.Respawn();
                    AudioManager.Play("sfx_player_weapon_emp_shoot_2");
                    Level.playerCopy.MakeLight(0.01f, 0.0f, 0.01f, new Color(57, 187, 255) * 1f, tower, false, false);
                    Level.playerCopy.MakeLight(0.005f, 0.0f, 0.005f, new Color(105, 187, 255) * 1f, tower, false, false);
                    bulletManager.EmpBullet(gunposition, speed, acceleration, cs, weaponOwner, damage, weaponLevel, bulletScale);
                    // Resetting to zero rather than subtracting rateOfFire discards the overshoot,
                    // so shots come slightly slower than once per rateOfFire.
                    time = 0;
                }
            }
        }

        public override void WeaponDestroy()
        {
            // shoot is nulled afterwards, so a repeated call skips Destroy.
            if (shoot != null)
                shoot.Destroy();
            shoot = null;
        }
    }
}
