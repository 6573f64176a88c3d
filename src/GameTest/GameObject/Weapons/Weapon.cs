/*
 * Abstract base for weapons that stores the bullet manager used to spawn shots, the position, the
 * weapon level and the owner. It offers several empty Update overloads so each subclass can
 * override whichever parameter set it needs. FixResolution and SetRateOfFire change the protected
 * tuning values in place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
namespace GameTest.GameObject.Weapons
{
    abstract class Weapon
    {
        protected BulletManager bulletManager;
        
        protected Vector2 position;
        protected Vector2 speed;
        protected Vector2 acceleration;
        protected float time;

        protected int weaponLevel;
        protected float rateOfFire;
        protected float damage;

        public bool Shooted;

        protected Game1.Ownership weaponOwner;

        protected float scale = 1.0f;

        public Weapon(BulletManager bulletManager, Vector2 position, int weaponLevel,Game1.Ownership weaponOwner)
        {
            this.bulletManager = bulletManager;
            this.position = position;
            this.weaponLevel = weaponLevel;
            this.weaponOwner = weaponOwner;
        }

        public virtual void Update(float dts, Vector2 position, Vector2 speed, Vector2 playerPosition, bool isActive)
        {

        }

        public virtual void Update(float dts, Vector2 position, Vector2 playerPosition, bool isActive)
        {

        }
        public virtual void Update(float dts, Vector2 position, Vector2 speed)
        { }

        public virtual void Update(float dts, Vector2 position, float rotation, Vector2 playerPosition, bool isActive) { }

        /// <summary>
        /// Multiplies rather than assigns, so a second call scales scale, speed and acceleration by
        /// Game1.SCALE again.
        /// </summary>
        public void FixResolution()
        {
            scale *= Game1.SCALE;
            speed *= Game1.SCALE;
            acceleration *= Game1.SCALE;
        }

        public virtual void WeaponDestroy()
        {

        }

        /// <summary>
        /// Scales the current rate instead of replacing it: a rate of 0.5 with setROF 2 becomes
        /// 1.0.
        /// </summary>
        public void SetRateOfFire(float setROF) { rateOfFire *= setROF; }
    }
}
