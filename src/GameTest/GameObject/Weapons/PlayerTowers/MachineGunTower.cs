/*
 * A deployable tower that carries a machine gun. While deployed, it passes its position to the gun
 * each frame and draws a hole sprite on top of the base tower. The gun is created at tower level
 * plus 10, and the matter cost is set from a table for levels 1 to 7.
 */
using GameTest.GameObjectManager;
using GameTest.GameObject.Bullets;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.GameObject.Weapons.PlayerTowers
{
    class MachineGunTower : PlayerTower
    {
        Vector2 origin;
        MachineGun machineGun;
        Rectangle hole;
        Vector2 holePos;
        public MachineGunTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel)
            : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggTower1BackMain);
            boundRect = new Rectangle((int)position.X, (int)position.Y, source.Width, source.Height);
            hole = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggGilzaHole);
            // Read right after the hole lookup so that it gives the hole's placement, scaled to
            // the screen.
            holePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The weapon level is offset by 10, so tower level 3 gives weapon level 13.
            machineGun = new MachineGun(bulletManager, position, settowerLevel+10);
            machineGun.tower = this;
            ammoEatType = Game1.AmmoEatType.Matter;
            // Levels outside 1–7 leave matterEat at its inherited value.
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
            base.Draw(spriteBatch);
            // The hole is drawn after base.Draw so that it sits on top of the tower.
            if (isDeploy)
            {
                spriteBatch.Draw(texture, holePos + position, hole, Color.White, 0f, Vector2.Zero,
                                scale, SpriteEffects.None, 0);
            }
            
        }

        public override void Update(float dts)
        {
            if (isDeploy)
            {
                // The gun's Ready flag is passed as its active argument, so the gun updates on
                // every deployed frame but is only active when ready.
                if (machineGun.Ready) machineGun.Update(dts, position, speed, true); else machineGun.Update(dts, position, speed, false);
            }
           
            base.Update(dts);
        }
        public override void RechargeWeapon()
        {
            machineGun.Recharge();
        }
    }
}
