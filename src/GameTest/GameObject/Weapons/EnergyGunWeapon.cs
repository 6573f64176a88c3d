/*
 * Player energy gun whose stats and bullet pattern depend on its weapon level. The constructor
 * creates a muzzle flash effect and fills in fire rate, damage and energy cost for the level. It
 * also picks a gun offset: levels up to 10 get a larger one than higher levels. Each Update moves
 * the flash and the bullet spawn point with the carrier position. Once the accumulated time passes
 * rateOfFire while active, it plays the shot sound, replays the flash and asks the BulletManager
 * for a volley that depends on the level. WeaponDestroy releases the flash effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Weapons
{
    class EnergyGunWeapon : PlayerWeapon
    {
        /// <summary>
        /// Muzzle flash effect, held from construction until WeaponDestroy; Update repositions it
        /// every frame and respawns it on each shot.
        /// </summary>
        private BaseEf shoot;
        /// <summary>
        /// Correction added to the flash position on top of gunposoffset.
        /// </summary>
        private Vector2 coorect = new Vector2(-8, 12) * Game1.Scaler1600;
        /// <summary>
        /// These offsets carry only a Y component, so speed plus or minus one of them tilts a
        /// bullet up or down from the straight path; e.g. speed + offset gives (800, 10*cs).
        /// </summary>
        private Vector2 offset;
        private Vector2 offset2;
        private Vector2 offset3;
        private Vector2 offset4;
        private Vector2 offset5;
        /// <summary>
        /// Correction added to the bullet spawn point, so bullets start 27 scaled units left of the
        /// flash and 12 above it.
        /// </summary>
        private Vector2 coorect2 = new Vector2(-35, 0) * Game1.Scaler1600;

        private Vector2 gunposition;

        /// <summary>
        /// Size factor multiplied into cs for SimpleEnergyBullet2 and SimpleEnergyBullet3 shots;
        /// only levels 4 to 7 and 14 to 17 set it and read it.
        /// </summary>
        private float AddScaler;

        /// <summary>
        /// Damage of the larger inner pair at level 4 or 14; no other level reads it.
        /// </summary>
        private float damage2;

        /// <summary>
        /// Muzzle position relative to the carrier position, in cs-scaled units.
        /// </summary>
        private Vector2 gunposoffset;

        public EnergyGunWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel)
            : base(bulletManager, position, weaponLevel, null)
        {
            // Levels above 10 get a smaller flash, 10 instead of 20.
            if (weaponLevel <= 10) Game1.effectManager.CreateEffect(EffectManager.Effects.PlayerEnergyGun, position, 20, Color.White);
            else Game1.effectManager.CreateEffect(EffectManager.Effects.PlayerEnergyGun, position, 10, Color.White);
            shoot = Game1.effectManager.GetLastCreated();
            // Only levels up to 10 move the flash to layer depth 4.
            if (weaponLevel < 11) shoot.SetLayerDepth(4);
            // Levels 1 to 7 and 11 to 17 share stats in pairs. Level -1 changes only the fire
            // rate, and any other level keeps the values it already has.
            if (weaponLevel == -1) rateOfFire = 0.7f;
            if (weaponLevel == 1 || weaponLevel == 11)
            {
                rateOfFire = 0.15f;
                damage = 5f;
                energyEat = 4f;
            }
            if (weaponLevel == 2 || weaponLevel == 12)
            {
                rateOfFire = 0.12f;
                damage = 5f;
                energyEat = 4f;
            }
            if (weaponLevel == 3 || weaponLevel == 13)
            {
                rateOfFire = 0.12f;
                damage = 5f;
                energyEat = 5f;
            }
            if (weaponLevel == 4 || weaponLevel == 14)
            {
                rateOfFire = 0.15f;
                damage = 5f;
                damage2 = 8f;
                energyEat = 7f;
                AddScaler = 0.65f;
            }
            if (weaponLevel == 5 || weaponLevel == 15)
            {
                rateOfFire = 0.15f;
                damage = 7f;
                energyEat = 9f;
                AddScaler = 0.65f;
            }
            if (weaponLevel == 6 || weaponLevel == 16)
            {
                rateOfFire = 0.15f;
                damage = 14f;
                energyEat = 10f;
                AddScaler = 0.65f;
            }
            if (weaponLevel == 7 || weaponLevel == 17)
            {
                rateOfFire = 0.15f;
                damage = 13f;
                energyEat = 11f;
                AddScaler = 0.65f;
            }
            // Ammo is paid only in energy. Bullets move right at 800 before the spread offsets are
            // added.
            ammoEatType = Game1.AmmoEatType.Energy;
            matterEat = 0f;
            speed = new Vector2(800, 0);
            FixResolution();
            offset.Y = 10 * cs;
            offset2.Y = 75 * cs;
            offset3.Y = 30 * cs;
            offset4.Y = 50 * cs;
            offset5.Y = 75 * cs;



            // Levels up to 10 put the muzzle at (75, 13)*cs, higher levels at (52, 6.5)*cs. Both
            // branches set the same flash and spawn corrections.
            if (weaponLevel <= 10)
            {
                gunposoffset.X = 75 * cs;
                gunposoffset.Y = 13 * cs;
                coorect = new Vector2(-8, 12) * Game1.Scaler1600;
                coorect2 = new Vector2(-35, 0) * Game1.Scaler1600;
            }
            else
            {
                gunposoffset.X = 52 * cs;
                gunposoffset.Y = 6.5f * cs; 
                coorect = new Vector2(-8, 12) * Game1.Scaler1600;
                coorect2 = new Vector2(-35, 0) * Game1.Scaler1600;
            }
            gunposition = position + gunposoffset;
            // Starting time at rateOfFire means the first active Update with positive dts already
            // passes the threshold, so the first shot fires at once.
            time = rateOfFire;
        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            // time keeps growing while the gun is inactive, so after a pause it fires on the first
            // active frame.
            time += dts;
            gunposition = position + gunposoffset + coorect2;
            shoot.SetParticlesPosition(position + gunposoffset + coorect);
            if (time > rateOfFire)
            {             
                if (isActive == true)
                {
                    AudioManager.PlayStereoSfx("sfx_weapon_player_energy_shot_16", position);
                    shoot.Respawn();
                    if(Level.playerCopy != null) Level.playerCopy.MakeLight(0.02f, 0, 0.03f, new Color(57, 187, 255) * 0.85f, tower);
                    // Volleys by level: 1 and 2 fire one pair. Level 3 adds a wide pair at quarter
                    // damage (5/4 = 1.25) along (800, ±75*cs). Level 4 swaps the inner pair for
                    // larger SimpleEnergyBullet2 shots at damage2. Level 5 fires four
                    // SimpleEnergyBullet2 shots, level 6 two SimpleEnergyBullet3 shots and level 7
                    // four of them. Levels 11 to 17 match their level minus 10.
                    if (weaponLevel == 1 || weaponLevel == 2 || weaponLevel == 11 || weaponLevel == 12)
                    {
                        bulletManager.SimpleEnergyBullet(gunposition, speed + offset, acceleration, cs, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet(gunposition, speed - offset, acceleration, cs, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 3 || weaponLevel == 13)
                    {
                        bulletManager.SimpleEnergyBullet(gunposition, speed + offset, acceleration, cs, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet(gunposition, speed - offset, acceleration, cs, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet(gunposition, speed + offset2, acceleration, cs, weaponOwner, damage/4, weaponLevel);
                        bulletManager.SimpleEnergyBullet(gunposition, speed - offset2, acceleration, cs, weaponOwner, damage/4, weaponLevel);
                    }
                    else if (weaponLevel == 4 || weaponLevel == 14)
                    {
                        bulletManager.SimpleEnergyBullet2(gunposition, speed + offset, acceleration, cs * AddScaler, weaponOwner, damage2, weaponLevel);
                        bulletManager.SimpleEnergyBullet2(gunposition, speed - offset, acceleration, cs * AddScaler, weaponOwner, damage2, weaponLevel);
                        bulletManager.SimpleEnergyBullet(gunposition, speed + offset2, acceleration, cs, weaponOwner, damage/4, weaponLevel);
                        bulletManager.SimpleEnergyBullet(gunposition, speed - offset2, acceleration, cs, weaponOwner, damage/4, weaponLevel);
                    }
                    else if (weaponLevel == 5 || weaponLevel == 15)
                    {
                        bulletManager.SimpleEnergyBullet2(gunposition, speed + offset, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet2(gunposition, speed - offset, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet2(gunposition, speed + offset3, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet2(gunposition, speed - offset3, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 6 || weaponLevel == 16)
                    {
                        bulletManager.SimpleEnergyBullet3(gunposition, speed + offset, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet3(gunposition, speed - offset, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                    }
                    else if (weaponLevel == 7 || weaponLevel == 17)
                    {
                        bulletManager.SimpleEnergyBullet3(gunposition, speed + offset, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet3(gunposition, speed - offset, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet3(gunposition, speed + offset3, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                        bulletManager.SimpleEnergyBullet3(gunposition, speed - offset3, acceleration, cs * AddScaler, weaponOwner, damage, weaponLevel);
                    }
                    // The timer resets only after an active frame, so the interval is counted from
                    // the last shot.
                    time = 0;
                }
            }
        }

        /// <summary>
        /// Destroys the flash effect and clears the reference, so a second call does nothing.
        /// </summary>
        public override void WeaponDestroy()
        {
            if(shoot != null)shoot.Destroy();
            shoot = null;
        }
    }
}
