/*
 * A player tower that carries a plasma gun built with the same bullet manager, position and level,
 * with its ammo cost set to HP and hpEat to 20. The gun is advanced and the drone sprite drawn,
 * flipped horizontally about its centre, only while isDeploy is set.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using GameTest.GameObjectManager;

namespace GameTest.GameObject.Weapons.PlayerTowers
{
    class PlasmaGunTower : PlayerTower
    {
        Vector2 origin;
        PlasmaGunWeapon plasmaGun;

        public PlasmaGunTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel)
            : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.DronSmall1);
            // Integer division: a 33-pixel-wide source gives an origin X of 16.
            origin = new Vector2(source.Width / 2, source.Height / 2);
            boundRect = new Rectangle((int)(position.X - source.Width / 2),
                                                (int)(position.Y - source.Height / 2), source.Width, source.Height);
            plasmaGun = new PlasmaGunWeapon(bulletManager, setposition, settowerLevel);

            ammoEatType = Game1.AmmoEatType.HP;
            hpEat = 20;
        }
         
        public override void Update(float dts)
        {
            if (isDeploy)
            {
                // The gun is advanced once with the flag false. Only if it then reports Ready is
                // it called again in the same frame with the flag true.
                plasmaGun.Update(dts, position, speed, false);
                if (plasmaGun.Ready)
                    plasmaGun.Update(dts, position, speed, true);
            }

            base.Update(dts);
        }      

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (isDeploy)
            {
                spriteBatch.Draw(texture, position,
                                 new Nullable<Rectangle>(source), Color.White, 
                                 0f, origin, scale, SpriteEffects.FlipHorizontally, 0f);
            }
        }
    }
}
