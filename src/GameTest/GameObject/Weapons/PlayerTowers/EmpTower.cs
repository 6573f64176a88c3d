/*
 * Deployable player tower that fires an EMP cannon and draws a centered sprite. The constructor
 * builds the weapon at tower level plus 10, links it back to the tower and sets energy as the ammo
 * type with energyEat 160. Update drives the weapon only while the tower is deployed, then runs
 * the base update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameTest.GameObject.Weapons.PlayerTowers
{
    class EmpTower : PlayerTower
    {
        Vector2 origin;
        EMPCannon weapon;

        public EmpTower(GameObjectManager.BulletManager bulletManager, Vector2 setposition, int settowerLevel)
            : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.TowerGoldMain);
            origin = new Vector2(source.Width / 2, source.Height / 2);
            // The bounds are centered on position, matching the origin used in Draw.
            boundRect = new Rectangle((int)(position.X - source.Width / 2), (int)(position.Y - source.Height / 2),
                source.Width, source.Height);
            weapon = new EMPCannon(bulletManager, position, settowerLevel + 10);
            weapon.tower = this;
            ammoEatType = Game1.AmmoEatType.Energy;
            energyEat = 160;
        }

        public override void Update(float dts)
        {
            if (isDeploy)
            {
                // First updates the weapon without firing. If it then reports Ready, a second
                // update in the same frame fires it.
                weapon.Update(dts, position, speed, false);
                if (weapon.Ready)
                    weapon.Update(dts, position, speed, true);
            }

            base.Update(dts);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (isDeploy)
            {
                spriteBatch.Draw(texture, position, source,
                                                Color.White, 0f, origin, scale, SpriteEffects.None, 0f);
            }
        }
    }
}
