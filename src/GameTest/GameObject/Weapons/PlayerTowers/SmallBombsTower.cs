using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.GameObject.Weapons.PlayerTowers
{
    class SmallBombsTower : PlayerTower
    {
        SmallBombsWeapon weapon;

        public SmallBombsTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel)
            : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggTower1BackMain);
            boundRect = new Rectangle((int)position.X, (int)position.Y, source.Width, source.Height);
            weapon = new SmallBombsWeapon(bulletManager, position, settowerLevel + 10);
            weapon.tower = this;
            ammoEatType = Game1.AmmoEatType.Matter;
            matterEat = 10f + 5f * settowerLevel;
        }

        public override void Update(float dts)
        {
            if (isDeploy)
            {
                if (weapon.Ready) weapon.Update(dts, position, speed, true); else weapon.Update(dts, position, speed, false);
            }
            base.Update(dts);
        }

        public override void RechargeWeapon()
        {
            weapon.Recharge();
        }
    }
}
