/*
 * Adds a cannon to a player tower: it draws a casing-hole sprite over the base tower and forwards
 * updates to its CannonGun while deployed. The gun is built at tower level plus 10. It fires from
 * a point offset by (3, 1) scaled units, and only when the gun reports Ready. Matter cost is
 * looked up by tower level.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Weapons.PlayerTowers
{
    class CannonGunTower : PlayerTower
    {
        Vector2 origin;
        CannonGun cannonGun;
        Rectangle hole;
        Vector2 holePos;
        Vector2 adr;

        public CannonGunTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel) : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggTower1BackMain);
            // The bound rectangle uses unscaled source sizes and starts at the tower position.
            boundRect = new Rectangle((int)position.X , (int)position.Y , source.Width, source.Height);

            hole = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggGilzaHole);
            holePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            adr.Y = 1f * Game1.Scaler1600;
            adr.X = 3f * Game1.Scaler1600;
            // The gun receives tower level plus 10, so level 1 becomes 11. It also gets a
            // back-reference to this tower.
            cannonGun = new CannonGun(bulletManager, position, settowerLevel + 10);
            cannonGun.tower = this;

            ammoEatType = Game1.AmmoEatType.Matter;
            // Levels 1 to 7 cost 10, 20, 25, 30, 35, 40 and 50 matter. Any other level leaves the
            // base value.
            if (settowerLevel == 1) matterEat = 10;
            if (settowerLevel == 2) matterEat = 20;
            if (settowerLevel == 3) matterEat = 25;
            if (settowerLevel == 4) matterEat = 30;
            if (settowerLevel == 5) matterEat = 35;
            if (settowerLevel == 6) matterEat = 40;
            if (settowerLevel == 7) matterEat = 50;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The hole is drawn after the base tower, so it appears on top of it.
            base.Draw(spriteBatch);
            if(isDeploy)
            {
                spriteBatch.Draw(texture, holePos + position, hole, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            }
        }

        public override void Update(float dts)
        {
            if (isDeploy)
            {
                // Ready is passed through as the active flag, and the gun is updated on every
                // deployed frame either way.
                if (cannonGun.Ready) cannonGun.Update(dts, position + adr, speed, true); else cannonGun.Update(dts, position + adr, speed, false);
            }
            // The base update runs after the gun, so the gun sees the position from before this
            // frame's base update.
            base.Update(dts);
        }

        public override void RechargeWeapon()
        {
            // Recharging goes straight to the gun.
            cannonGun.Recharge();
        }
    }
}
