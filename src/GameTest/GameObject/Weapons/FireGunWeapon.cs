/*
 * Flamethrower weapon built around one long-lived flame effect that is switched on and off rather
 * than re-created. The constructor creates the effect and picks a fixed or spinning aim from the
 * angle range. Update turns the effect and a looping sound on or off to match isActive.
 * WeaponDestroy shuts both down.
 */
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using ParticleSystem;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Audio;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Weapons
{
    class FireGunWeapon : Weapon
    {
        private BaseEf shoot;
        private int size;
        private float k;
        private float rotate;
        /// <summary>
        /// True while no loop is playing; it keeps the sound from being started twice or stopped
        /// twice.
        /// </summary>
        private bool isSoundReady = true;
        private Cue cue;

        public FireGunWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner, Vector2 minmaxAngle)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {

            time = rateOfFire = 1f;
            damage = 5f;
            scale *= Game1.SCALE;
            
            size = 75;
            Game1.effectManager.CreateBullet(EffectManager.Effects.FireGun2, position, weaponOwner, size * scale, damage, weaponLevel);
            shoot = Game1.effectManager.GetLastCreated();

            // The flame starts at 90 degrees. A zero-width angle range holds it there, and a full
            // 360 range adds 1 degree per Update call, so spin speed follows the frame rate.
            k = 90f;
            if ((minmaxAngle.Y - minmaxAngle.X) == 0) rotate = 0f;
            if ((minmaxAngle.Y - minmaxAngle.X) == 360) rotate = 1f;

            shoot.SetRotationEffect(k);
        }

        public override void Update(float dts, Vector2 position, Vector2 playerPosition, bool isActive)
        {
            k += rotate;
            shoot.SetRotationEffect(k, 0f);
            shoot.SetParticlesPosition(position);
            if (isActive)
            {
                if (isSoundReady)
                {
                    // The cue is kept so the same loop can be stopped later.
                    cue = AudioManager.PlayLoop("sfx_enemy_flamethrower_loop");
                    isSoundReady = false;
                }
                shoot.StartActivity();
            }
            else
            {
                if (!isSoundReady)
                {
                    AudioManager.StopLoop(cue);
                    isSoundReady = true;
                }
                   
                shoot.StopActivity();
            }
        }

        public override void WeaponDestroy()
        {
            // The loop is stopped before the effect is released; otherwise the flame sound would
            // keep playing after the weapon is gone.
            if (!isSoundReady)
            {
                AudioManager.StopLoop(cue);
                isSoundReady = true;
            }
            if (shoot != null)
            {

                shoot.StopActivity();
                shoot.Die(250f);
            }
            
            shoot = null;

        }

      
    }
}
