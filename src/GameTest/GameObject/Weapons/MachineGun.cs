/*
 * Fires a machine gun that spends matter. The constructor creates a muzzle-flash effect and a
 * shell effect, then picks damage, matter cost, volley gap, bullet scale and vertical spread by
 * level. Each Update moves both effects to the gun. Once more than rateOfFire seconds have passed
 * and firing is requested, it plays a sound, adds a light, replays both effects and spawns one
 * volley whose pattern depends on the level.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using GameTest.Core;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Weapons
{
    class MachineGun : PlayerWeapon
    {
        /// <summary>
        /// Muzzle-flash effect, replayed on every volley.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf shoot;
        ParticleSystem.ParticleSys.BaseEf shell;
        /// <summary>
        /// Vertical step between bullets in a volley; the patterns use it at 1×, 2× or 4×.
        /// </summary>
        Vector2 offset;
        /// <summary>
        /// Forward X shift for the extra middle bullet. Subtracted instead, it pulls the outer pair
        /// of the five-bullet volleys back.
        /// </summary>
        Vector2 leveloffset;
        
        private Vector2 gunposition;
        private Vector2 shellPos;
        private Vector2 gunposoffset;
        private float bulletScale;
        private Vector2 bulletOffset;
        /// <summary>
        /// Bullet size factor for levels 3–7; levels 1–2 use bulletScale unmultiplied.
        /// </summary>
        private float addScalerBullet;

        private float rand;
        public MachineGun(BulletManager bulletManager, Vector2 position, int weaponLevel) : base(bulletManager, position, weaponLevel, null)
        {
            ammoEatType = Game1.AmmoEatType.Matter;
            speed = new Vector2(1000f, 0f);
            // Each effect is fetched with GetLastCreated right after it is created, so these
            // create/fetch pairs must not be interleaved.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MahineGunShoot, position, 12f, Color.White);
            shoot = Game1.effectManager.GetLastCreated();
            shoot.SetParametrs(false);
            // Only levels below 11 get layer depth 4; higher levels keep the manager's depth.
            if(weaponLevel<11)shoot.SetLayerDepth(4);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MahineGunShell, position, 17f, Color.White);
            shell = Game1.effectManager.GetLastCreated();
            if (weaponLevel < 11) shell.SetLayerDepth(4);

            FixResolution();
            leveloffset = new Vector2(10f * Game1.SCALE, 0);
            // Every row uses a 0.1 s gap. With dts 0.016, time reaches 0.112 on the 7th frame, so
            // a volley fires every 7th frame. A level with no row keeps the base class values, and
            // Update then plays the sound and effects but spawns no bullets.
            if (weaponLevel == 1 || weaponLevel == 11)
            {
                damage = 5f;
                matterEat = 0.5f;
                rateOfFire = 0.1f;
                offset = new Vector2(0, 10f * Game1.SCALE);
            }
            if (weaponLevel == 2 || weaponLevel == 12)
            {
                damage = 4f;
                matterEat = 0.75f;
                rateOfFire = 0.1f;
                offset = new Vector2(0, 10f * Game1.SCALE);
            }
            if (weaponLevel == 3 || weaponLevel == 13)
            {
                damage = 7f;
                matterEat = 1f;
                rateOfFire = 0.1f;
                addScalerBullet = 0.75f;
                offset = new Vector2(0, 10f * Game1.SCALE);
            }
            if (weaponLevel == 4 || weaponLevel == 14)
            {
                damage = 6.5f;
                matterEat = 1.25f;
                rateOfFire = 0.1f;
                addScalerBullet = 0.75f;
                // From level 4 the step is 3 × SCALE, but volleys use 2 × offset, so the outer
                // pair sits ±6 × SCALE from the centre.
                offset = new Vector2(0, 3f * Game1.SCALE);
            }
            if (weaponLevel == 5 || weaponLevel == 15)
            {
                damage = 8f;
                matterEat = 1.5f;
                rateOfFire = 0.1f;
                addScalerBullet = 1f;
                offset = new Vector2(0, 3f * Game1.SCALE);
            }
            if (weaponLevel == 6 || weaponLevel == 16)
            {
                damage = 10f;
                matterEat = 2f;
                rateOfFire = 0.1f;
                addScalerBullet = 0.9f;
                offset = new Vector2(0, 3f * Game1.SCALE);
            }
            if (weaponLevel == 7 || weaponLevel == 17)
            {
                damage = 12f;
                matterEat = 2.5f;
                rateOfFire = 0.1f;
                addScalerBullet = 0.75f;
                offset = new Vector2(0, 4f*Game1.SCALE);
            }
            // Levels 10 and below use the larger layout. The shell offset works out to (−27, −4) ×
            // cs here and (−23, 0) × cs below, behind the muzzle.
            if (weaponLevel <= 10)
            {
                gunposoffset.X = 62f * cs;
                gunposoffset.Y = 23f * cs;
                shellPos = new Vector2(6f, 0f) * cs;
                // Unlike the other offsets, bulletOffset is in unscaled pixels.
                bulletOffset = new Vector2(0f, -1f);
                shellPos.X -= 33f * cs;
                shellPos.Y -= 4f * cs;
            }
            else
            {
                gunposoffset.X = 37f * cs;
                gunposoffset.Y = 16f * cs;
                shellPos = new Vector2(14f, 0f) * cs;
                bulletOffset = new Vector2(0f, -2f);
                shellPos.X -= 37f * cs;
            }
            bulletScale = Game1.SCALE;
            gunposition = position + gunposoffset;
            // Because time starts at rateOfFire, the first Update with positive dts already
            // exceeds it, so the first volley fires without waiting.
            time = rateOfFire;
        }


        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            // time keeps growing while the gun is idle, so after a pause the next volley fires on
            // the first active frame.
            time += dts;
            
            gunposition = position + gunposoffset;
            shoot.SetParticlesPosition(gunposition);
            shell.SetParticlesPosition(gunposition+shellPos);
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    // The sound is placed at the player position passed in, not at the gun
                    // position.
                    AudioManager.PlayStereoSfx("sfx_player_weapon_machinegun_fire_1", position);
                    // Without Level.playerCopy, the volley still fires but makes no light.
                    if (Level.playerCopy != null)
                    {
                        Level.playerCopy.MakeLight(0.02f, 0f, 0.02f, new Color(255, 246, 100) * 0.75f, tower, false, false);
                    }
                    shoot.Respawn();
                    shell.Respawn();
                    // Volley patterns: level 1 fires two bullets, at the centre and one step
                    // below. Level 2 fires three: ±1 step plus a forward one. Level 3 fires two
                    // scaled SimpleBullet2. Level 4 fires three at ±2 steps plus a forward one.
                    // Level 5 is level 4 with SimpleBullet3. Level 6 fires five, adding ±4 steps
                    // pulled back by leveloffset. Level 7 is level 6 with SimpleBullet3.
                    if (weaponLevel == 1 || weaponLevel == 11)
                    {
                        
                        bulletManager.SimpleBullet(gunposition + bulletOffset, speed, acceleration, bulletScale, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet(gunposition + offset + bulletOffset, speed, acceleration, bulletScale, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 2 || weaponLevel == 12)
                    {
                        bulletManager.SimpleBullet(gunposition + bulletOffset - offset, speed, acceleration, bulletScale, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet(gunposition + bulletOffset + offset, speed, acceleration, bulletScale, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet(gunposition + bulletOffset + leveloffset, speed, acceleration, bulletScale, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 3 || weaponLevel == 13)
                    {
                        bulletManager.SimpleBullet2(gunposition + bulletOffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet2(gunposition + bulletOffset + offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 4 || weaponLevel == 14)
                    {
                        bulletManager.SimpleBullet2(gunposition + bulletOffset - 2*offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet2(gunposition + bulletOffset + 2 * offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet2(gunposition + bulletOffset + leveloffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 5 || weaponLevel == 15)
                    {
                        bulletManager.SimpleBullet3(gunposition + bulletOffset - 2 * offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet3(gunposition + bulletOffset + 2 * offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet3(gunposition + bulletOffset + leveloffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 6 || weaponLevel == 16)
                    {
                        bulletManager.SimpleBullet2(gunposition + bulletOffset - 2 * offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet2(gunposition + bulletOffset + 2 * offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet2(gunposition + bulletOffset + leveloffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet2(gunposition + bulletOffset - 4 * offset - leveloffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet2(gunposition + bulletOffset + 4 * offset - leveloffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 7 || weaponLevel == 17)
                    {
                        bulletManager.SimpleBullet3(gunposition + bulletOffset - 2 * offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet3(gunposition + bulletOffset + 2 * offset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet3(gunposition + bulletOffset + leveloffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet3(gunposition + bulletOffset - 4 * offset - leveloffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleBullet3(gunposition + bulletOffset + 4 * offset - leveloffset, speed, acceleration, bulletScale * addScalerBullet, weaponOwner, damage, weaponLevel);
                    }
                    // time is reset to 0 instead of subtracting rateOfFire, so any overshoot is
                    // dropped and at most one volley fires per frame.
                    time = 0;
                }
            }
        }

        public override void WeaponDestroy()
        {
            if(shoot!=null)shoot.Destroy();
            // Nulling the field makes a repeated call skip Destroy.
            shoot = null;
        }

        
    }
}
