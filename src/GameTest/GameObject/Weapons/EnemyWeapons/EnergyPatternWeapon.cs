/*
 * Enemy weapon that, once at least 2 seconds have built up and the caller passes isActive true,
 * plays a sound and asks the BulletManager for a leftward EnergyPattern1 shot with damage 30.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Bullets;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Weapons.EnemyWeapons
{
    class EnergyPatternWeapon : Weapon
    {
        private Vector2 direction;
        private float maxspeed;

        public EnergyPatternWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 2f;

            damage = 30f;

            speed = new Vector2(-200, 0);

            FixResolution();
            // Starting the timer at rateOfFire makes the first active Update with a positive dts
            // fire at once.
            time = rateOfFire;
        }

        public override void Update(float dts, Vector2 position, Vector2 playerPosition, bool isActive)
        {
            // The timer runs even while inactive. For example, time 1.5 plus 1 second inactive
            // gives 2.5, so the weapon fires on the first active frame.
            time += dts;

            if (time > rateOfFire)
            {
                if (isActive)
                {
                    AudioPlayer.AudioManager.Play("sfx_big_energy_bullet_1");
                    bulletManager.EnergyPattern1(position, speed, acceleration, scale, weaponOwner, damage, weaponLevel);
                    // The timer resets only when a shot is fired.
                    time = 0;
                }
            }

        }

        public override void WeaponDestroy()
        {

        }

       
    }
}
