/*
 * Wraps a lightning gun in a deployable tower that draws a hole sprite over itself while deployed.
 * The constructor loads the sprite, bounds, hole rectangle and hole offset, builds the gun at
 * level + 10, stores it as playerWeapon2 too, and sets the energy cost. Update fires the gun from
 * an offset point when it is Ready. Pickup stops the gun's damage and destroys it before the base
 * pickup runs.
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
    class LightingGunTower : PlayerTower
    {
        Vector2 origin;
        LightingGun lightingGun;
        Rectangle hole;
        Vector2 holePos;
        Vector2 adr;
        public LightingGunTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel)
            : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggTower1BackMain);
            boundRect = new Rectangle((int)position.X, (int)position.Y, source.Width, source.Height);
            hole = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggGilzaHole);
            // GetLastPlacement is read straight after the eggGilzaHole lookup, so keep these two
            // lines together and in this order.
            holePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The gun fires from (−32, −10) × Scaler1600 relative to the tower position.
            adr.Y = -10f*Game1.Scaler1600;
            adr.X = -32*Game1.Scaler1600;
            playerWeapon2 = lightingGun = new LightingGun(bulletManager, position, settowerLevel+10, true);
            ammoEatType = Game1.AmmoEatType.Energy;
            // Cost is 30 + 15 × (level − 1), from 30 to 120; other levels leave it unchanged.
            if (settowerLevel == 1) energyEat = 30f;
            if (settowerLevel == 2) energyEat = 45f;
            if (settowerLevel == 3) energyEat = 60f;
            if (settowerLevel == 4) energyEat = 75f;
            if (settowerLevel == 5) energyEat = 90f;
            if (settowerLevel == 6) energyEat = 105f;
            if (settowerLevel == 7) energyEat = 120f;

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The base draws first, so the hole sprite lands on top of the tower, using the same
            // texture and scale.
            base.Draw(spriteBatch);
            if (isDeploy)
            {
                spriteBatch.Draw(texture, holePos + position, hole, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            }
        }

        public override void Update(float dts)
        {
            if (isDeploy)
            {
                if (lightingGun.Ready)lightingGun.Update(dts, position+adr, speed, true); else lightingGun.Update(dts, position+adr, speed, false);
                
            }
            base.Update(dts);
        }

        public override void PickUpTower()
        {
            // Damage is stopped before the weapon is destroyed and before the base pickup runs.
            lightingGun.StopDamage();
            lightingGun.WeaponDestroy();
            base.PickUpTower();
        }

    }
}
