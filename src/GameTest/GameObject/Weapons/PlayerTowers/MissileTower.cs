/*
 * A deployable tower that carries a missile launcher and draws a flipped drone sprite while
 * deployed. Each update first advances the weapon's timer without firing. If the weapon then
 * reports Ready, it calls again with firing allowed. Collision bounds are centred on the tower's
 * position using the sprite's size.
 */
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Weapons.PlayerTowers
{
    class MissileTower : PlayerTower
    {

        private Vector2 origin;

        SimpleMissileWeapon weapon;

        public MissileTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel)
            : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
          
            source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.DronSmall1);
            origin = new Vector2(source.Width / 2, source.Height / 2);
            // The box uses the position at construction; nothing in this class moves it later.
            boundRect = new Rectangle((int)(position.X - source.Width / 2), (int)(position.Y - source.Height / 2), source.Width, source.Height);

            weapon = new SimpleMissileWeapon(bulletManager, setposition, settowerLevel);

            ammoEatType = Game1.AmmoEatType.Matter;
            matterEat = 40f;
        }

        public override void Update(float dts)
        {
                if (isDeploy)
                {
                    // The non-firing call only advances the weapon's timer. On a firing frame the
                    // second call adds dts again, so that frame counts twice toward the timer.
                    weapon.Update(dts, position, speed, false);
                    if (weapon.Ready)
                        weapon.Update(dts, position, speed, true);
                }
                base.Update(dts);
        }

        public override void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
                if (isDeploy)
                {
                        // Only the tower body is drawn; the missile sprite is not drawn by this
                        // method.
                        spriteBatch.Draw(texture, position, source, Color.White, 0, origin, scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally, 0);
                }
        }
    }
}
