/*
 * Wraps an energy gun in a deployable tower. The constructor sets the sprite and bounds, builds
 * the gun at tower level + 10 with a back-reference to this tower, and sets the energy cost by
 * level. Update drives the gun only while the tower is deployed, and recharging is forwarded to
 * the gun.
 */
using GameTest.Utlities;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Weapons;
using GameTest.AudioPlayer;
using GameTest.Core;

namespace GameTest.GameObject.Weapons.PlayerTowers
{
    class EnergyGunTower : PlayerTower
    {
        EnergyGunWeapon energyGun;
        public EnergyGunTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel): base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggTower1BackMain);
            boundRect = new Rectangle((int)position.X, (int)position.Y, source.Width, source.Height);
            energyGun = new EnergyGunWeapon(bulletManager, position, settowerLevel+10);
            energyGun.tower = this;
            ammoEatType = Game1.AmmoEatType.Energy;
            // Cost is 10 + 15 × (level − 1): level 1 gives 10 and level 7 gives 100. Other levels
            // leave energyEat unchanged.
            if(settowerLevel == 1)energyEat = 10f;
            if (settowerLevel == 2) energyEat = 25f;
            if (settowerLevel == 3) energyEat = 40f;
            if (settowerLevel == 4) energyEat = 55f;
            if (settowerLevel == 5) energyEat = 70f;
            if (settowerLevel == 6) energyEat = 85f;
            if (settowerLevel == 7) energyEat = 100f;
        }



        public override void Update(float dts)
        {
            if (isDeploy)
            {
                // Fire is requested only while the gun reports Ready.
                if (energyGun.Ready) energyGun.Update(dts, position, speed, true); else energyGun.Update(dts, position, speed, false);
            }
            base.Update(dts);
        }


        public override void RechargeWeapon()
        {
            energyGun.Recharge();
        }
    }
}
