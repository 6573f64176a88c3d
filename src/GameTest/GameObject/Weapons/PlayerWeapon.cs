/*
 * Base class for player weapons. It stores the bullet manager, position, level and optional tower
 * it is given, along with fire-rate, damage and resource-cost fields that subclasses fill in.
 * Subclasses override its empty virtual Update, Draw and WeaponDestroy hooks. Firing readiness
 * comes from the time field measured against rateOfFire.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
namespace GameTest.GameObject.Weapons
{
    class PlayerWeapon
    {
        protected BulletManager bulletManager;
        protected float cs = 1;
        public Game1.ItemType type;
        protected Vector2 position;
        protected Vector2 speed;
        protected Vector2 acceleration;
        protected Game1.Ownership weaponOwner = Game1.Ownership.Player;
        public bool towerWeapon;
        protected bool isActive;
        protected float time;
        protected int weaponLevel;
        protected float rateOfFire;
        protected float damage;
        public float energyEat;
        public float matterEat;
        public float hpEat;
        public Game1.AmmoEatType ammoEatType;
        protected bool ready;
        public PlayerTower tower;

        public bool Ready
        {
            get
            {
                // Ready once time has reached rateOfFire. With rateOfFire 0.5, a time of 0.3 gives
                // a ratio of 0.6 and returns false; a time of 0.5 gives 1 and returns true.
                if (time / rateOfFire >= 1) return true;
                else return false;
            }
        }

        public PlayerWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel, PlayerTower tower = null)
        {
            this.bulletManager = bulletManager;
            this.position = position;
            this.tower = tower;
            this.weaponLevel = weaponLevel;
        }

        public virtual void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        { 
        
        }

        public virtual void Update(float dts, Vector2 position, float rotation, bool isActive)
        {

        }

        public virtual void Draw0(SpriteBatch spriteBatch) { }
        public virtual void Draw(SpriteBatch spriteBatch) { }
        public virtual void Draw2(SpriteBatch spriteBatch) { }
        public virtual void Draw3(SpriteBatch spriteBatch) { }
        public virtual void Draw4(SpriteBatch spriteBatch) { }
        /// <summary>
        /// Multiplies cs, speed and acceleration by Game1.SCALE. Each call scales them again, so
        /// calling this twice applies the factor twice.
        /// </summary>
        public void FixResolution()
        {
            cs *= Game1.SCALE;
            speed *= Game1.SCALE;
            acceleration *= Game1.SCALE;
        }

        public virtual void WeaponDestroy()
        { 
        }

        public void Recharge()
        {
            // Setting time to rateOfFire makes the ratio in Ready exactly 1, so the weapon reports
            // ready at once.
            this.time = this.rateOfFire;
        }
    }
}
