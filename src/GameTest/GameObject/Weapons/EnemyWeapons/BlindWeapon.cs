/*
 * A weapon that owns one blinding ray effect instead of firing bullets. The constructor creates
 * the ray, and Update moves it every frame but starts or stops it only when isActive changes.
 * WeaponDestroy stops it, lets it die and drops the reference.
 */
using Microsoft.Xna.Framework;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Weapons.EnemyWeapons
{
    class BlindWeapon : Weapon
    {
        BaseEf ray;
        float size;
        /// <summary>
        /// Whether the ray is started, so start and stop calls happen once per change.
        /// </summary>
        bool isWork;


        public BlindWeapon(GameObjectManager.BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner, int setsize)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            damage = 0.1f;
            size = setsize * Game1.SCALE;
            time = rateOfFire;

            Game1.effectManager.CreateBullet(EffectManager.Effects.RayOfBlind, position, weaponOwner, size, damage, 1, Color.White);
            // Taken right after CreateBullet so the handle refers to this ray.
            ray = Game1.effectManager.GetLastCreated();
            ray.SetLayerDepth(1);
        }


        public override void Update(float dts, Vector2 position, Vector2 playerPosition, bool isActive)
        {
            ray.SetParticlesPosition(position);

            if (isWork == false)
            {
                if (isActive)
                {
                    ray.StartActivity();
                    isWork = true;
                }                
            }
            else
            {
                if (isActive == false)
                {
                    ray.StopActivity();
                    isWork = false;
                }
            }
        }

        public override void WeaponDestroy()
        {
            if(ray != null)
            {
                ray.StopActivity();
                ray.Die(400);
            }
            ray = null;
        }
    }
}
