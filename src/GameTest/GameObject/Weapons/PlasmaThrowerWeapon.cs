/*
 * Keeps one continuous FireGun effect for the whole life of the weapon, paid for in hit points.
 * The constructor creates the effect once, Update moves it to the player and switches it on or
 * off, and WeaponDestroy destroys it. Damage is 30 at level 1, 40 at level 2 and 50 otherwise.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.ComplexEnemies;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Weapons
{
    class PlasmaThrowerWeapon : PlayerWeapon
    {
        float k = -90f;
        BaseEf shoot;
        int size;
    
        public PlasmaThrowerWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel)
            : base(bulletManager, position, weaponLevel)
        {
            time = rateOfFire = 1f;
            damage = 50;
            ammoEatType = Game1.AmmoEatType.HP;
            hpEat = 0.1f;
            if (weaponLevel == 1)
            {
                damage = 30;
                hpEat = 0.1f;
            }
            else if (weaponLevel == 2)
            {
                damage = 40;
                hpEat = 0.1f;
            }
            // The scale field is multiplied by Game1.SCALE before it sizes the effect on a later
            // line as 100 times the scale.
            cs *= Game1.SCALE;
                

            size = 100;

            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.FireGun, position, weaponOwner, size * cs, damage, weaponLevel);
            // GetLastCreated returns the effect from the call above, so the two calls must stay
            // adjacent.
            shoot = Game1.effectManager.GetLastCreated();
            shoot.SetRotationEffect(k);
        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            // Update runs on every frame, active or not, so the effect follows the player even
            // while it is off.
            shoot.SetParticlesPosition(position);
            if (isActive) shoot.StartActivity(); else shoot.StopActivity();
        }

        public override void WeaponDestroy()
        {
            // The field is left null, so Update must not be called after WeaponDestroy.
            if (shoot != null) shoot.Destroy();
            shoot = null;
        }
    }
}
