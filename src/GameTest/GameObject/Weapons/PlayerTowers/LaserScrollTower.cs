/*
 * Wraps the beam weapon in a deployable tower. The constructor sets the sprite and bounds, builds
 * the laser at level + 10 with a back-reference, and sets the energy cost by level. While the
 * tower is deployed, the beam is always requested; picking the tower up hides it.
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
    class LaserScrollTower : PlayerTower
    {

        Vector2 origin;
        private LaserScrollWeapon laser;
        public LaserScrollTower(BulletManager bulletManager, Vector2 setposition, int settowerLevel) : base(setposition, settowerLevel)
        {
            this.bulletManager = bulletManager;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggTower1BackMain);
            boundRect = new Rectangle((int)position.X, (int)position.Y, source.Width, source.Height);
            laser = new LaserScrollWeapon(bulletManager, setposition, settowerLevel+10);
            laser.tower = this;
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

        public override void Update(float dts)
        {
            if (isDeploy)
            {
                // isActive is always true here, so the beam stays on for as long as the tower is
                // deployed.
                laser.Update(dts, position, speed, true);
            }
            base.Update(dts);
        }

        public override void PickUpTower()
        {
            isDeploy = false;
            isPickUp = false;
            time = 0;
            // A zero-length update with isActive false, after earlier frames have advanced the
            // laser's timers, takes its stop path. That hides the beam and fades its light, but
            // keeps the beam effect.
            laser.Update(0f, position, speed, false);
        }

    }
}
