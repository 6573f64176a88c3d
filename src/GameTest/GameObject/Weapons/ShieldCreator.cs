/*
 * Emits an AuraShieldWave effect at the weapon's position, sized 40 times scale, at most once
 * every rateOfFire of accumulated dts, and only on updates where isActive is true.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Weapons
{
    class ShieldCreator:Weapon
    {
        public ShieldCreator(GameTest.GameObjectManager.BulletManager bulletManager, Microsoft.Xna.Framework.Vector2 position, int weaponLevel, Game1.Ownership weaponOwner)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 1f;
        }
        public override void Update(float dts, Microsoft.Xna.Framework.Vector2 position, Microsoft.Xna.Framework.Vector2 playerPosition, bool isActive)
        {
            time += dts;
            // time keeps growing while the weapon is inactive and is reset only after a wave is
            // made, so after a long inactive spell the first active update emits a wave at once.
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.AuraShieldWave, position, 40 * scale, Microsoft.Xna.Framework.Color.White);
                    time = 0;
                }
            }
        }
    }
}
