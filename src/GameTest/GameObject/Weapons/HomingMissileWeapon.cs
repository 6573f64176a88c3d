/*
 * Fires homing missiles from a time accumulator, with the rate set by weapon level and a fixed
 * matter cost.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.ComplexEnemies;

namespace GameTest.GameObject.Weapons
{
    class HomingMissileWeapon : PlayerWeapon
    {
        public HomingMissileWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel)
            : base(bulletManager, position, weaponLevel)
        {
            // Levels 1, 2 and 3 wait 1, 0.5 and 0.1 between shots. Any other level keeps the base
            // value.
            if (weaponLevel == 1) rateOfFire = 1f;
            if (weaponLevel == 2) rateOfFire = 0.5f;
            if (weaponLevel == 3) rateOfFire = 0.1f;
            damage = 50;
            ammoEatType = Game1.AmmoEatType.Matter;
            energyEat = 0f;
            matterEat = 15;

            speed = new Vector2(200, 0);
            acceleration = new Vector2(200, 0);

            FixResolution();

            // The accumulator starts at the rate, so the first Update with a positive dts may fire
            // at once.
            time = rateOfFire;
        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            // The timer keeps growing while the weapon is inactive, and it is reset only after a
            // missile is fired. An idle weapon therefore fires on the first active frame.
            time += dts;
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    bulletManager.HomingMissile(position, speed, acceleration, cs, weaponOwner, damage, weaponLevel);
                    time = 0f;
                }
            }
        }
    }
}
