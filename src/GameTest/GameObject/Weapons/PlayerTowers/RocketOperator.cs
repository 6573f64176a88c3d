/*
 * Adds a homing-missile weapon to a player tower at a fixed cost of 60 matter. While deployed, the
 * tower advances the weapon's timer on every frame and lets it fire only when it reports Ready.
 * Draw shows the sprite centred and mirrored, and only while deployed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;
using GameTest.Utlities;

namespace GameTest.GameObject.Weapons.PlayerTowers
{
    class HomingMissileTower : PlayerTower
    {
        Vector2 origin;
        HomingMissileWeapon weapon;

        public HomingMissileTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel) 
            : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronSmall1);
            origin = new Vector2(source.Width / 2, source.Height / 2);
            // The sprite origin is its centre, so the bound rectangle is centred on position using
            // unscaled sizes.
            boundRect = new Rectangle((int)(position.X - source.Width / 2), (int)(position.Y - source.Height / 2), source.Width, source.Height);

            // The weapon is built at the starting position, but Update passes the current one.
            weapon = new HomingMissileWeapon(bulletManager, setposition, settowerLevel);

            ammoEatType = Game1.AmmoEatType.Matter;
            matterEat = 60;
        }

        public override void Update(float dts)
        {
            if (isDeploy)
            {
                // The first call passes false and only advances the timer. When Ready, a second
                // call in the same frame passes true, so the timer gets dts twice before the fire
                // check.
                weapon.Update(dts, position, speed, false);
                if (weapon.Ready) weapon.Update(dts, position, speed, true);
            }
            base.Update(dts);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The base Draw is not called, so only this sprite is drawn.
            if (isDeploy)
            {
                spriteBatch.Draw(texture, position, source, Color.White, 0f, origin, scale, SpriteEffects.FlipHorizontally, 0f);
            }
        }
    }
}
