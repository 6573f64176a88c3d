using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Weapons
{
    /// <summary>
    /// Малые бомбы: падают из-под корабля и взрываются при попадании
    /// </summary>
    class SmallBombsWeapon : PlayerWeapon
    {
        private Vector2 bombposoffset;
        private float bulletScale;

        public SmallBombsWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel) : base(bulletManager, position, weaponLevel, null)
        {
            ammoEatType = Game1.AmmoEatType.Matter;
            energyEat = 0f;
            speed = new Vector2(150f, 0f);
            acceleration = new Vector2(0f, 600f);
            FixResolution();

            if (weaponLevel == 1 || weaponLevel == 11)
            {
                damage = 40f;
                matterEat = 3f;
                rateOfFire = 0.6f;
            }
            if (weaponLevel == 2 || weaponLevel == 12)
            {
                damage = 50f;
                matterEat = 4f;
                rateOfFire = 0.55f;
            }
            if (weaponLevel == 3 || weaponLevel == 13)
            {
                damage = 60f;
                matterEat = 5f;
                rateOfFire = 0.5f;
            }
            if (weaponLevel == 4 || weaponLevel == 14)
            {
                damage = 75f;
                matterEat = 6f;
                rateOfFire = 0.5f;
            }
            if (weaponLevel == 5 || weaponLevel == 15)
            {
                damage = 90f;
                matterEat = 7f;
                rateOfFire = 0.45f;
            }
            if (weaponLevel == 6 || weaponLevel == 16)
            {
                damage = 110f;
                matterEat = 8f;
                rateOfFire = 0.4f;
            }
            if (weaponLevel == 7 || weaponLevel == 17)
            {
                damage = 130f;
                matterEat = 10f;
                rateOfFire = 0.35f;
            }

            bombposoffset = new Vector2(40f, 35f) * cs;
            bulletScale = Game1.SCALE;
            time = rateOfFire;
        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            time += dts;
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    bulletManager.SmallBombsBullet(position + bombposoffset, speed, acceleration, bulletScale, weaponOwner, damage, weaponLevel);
                    time = 0f;
                }
            }
        }
    }
}
