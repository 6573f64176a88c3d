/*
 * Player cannon that fires one large shell each time its timer passes the rate of fire. The
 * constructor creates a muzzle effect and a shell-casing effect, then sets the stats for the
 * level. Levels 1–7 and 11–17 share stats in pairs, and above 10 the gun and casing offsets
 * differ. Update keeps both effects on the gun point and, on a shot, plays sound, vibration, two
 * lights, a screen shake and a bullet before resetting the timer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework.Audio;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Weapons
{
    class CannonGun : PlayerWeapon
    {

        private BaseEf shoot, shell;

       
        private Vector2 offset, tempoffset, gunposition;

        private Vector2 shellPos;
        private Vector2 gunposoffset;
        private float bulletScale;
        private float aoeScale;
        private float aoeDamage;
        private Vector2 bulletOffset;


        public CannonGun(BulletManager bulletManager, Vector2 position, int weaponLevel) : base(bulletManager, position, weaponLevel,null)
        {
            ammoEatType = Game1.AmmoEatType.Matter;
            speed = new Vector2(700, 0f);

            // GetLastCreated is read straight after each CreateEffect; putting another effect
            // creation in between would hand back the wrong effect.
            Game1.effectManager.CreateEffect(EffectManager.Effects.CannonShootPlayer, position, 25f, Color.White);
            shoot = Game1.effectManager.GetLastCreated();
            // Levels below 11 put both effects on layer 4; levels 11 and up keep the effect's own
            // layer.
            if (weaponLevel < 11) shoot.SetLayerDepth(4);

            Game1.effectManager.CreateEffect(EffectManager.Effects.MahineGunShell, position, 25f, Color.White);
            shell = Game1.effectManager.GetLastCreated();
            if (weaponLevel < 11) shell.SetLayerDepth(4);
            
            FixResolution();

            

            // Each level pair has its own stats. For example, level 6 or 16 gives 150 damage, 10
            // matter per shot and a 0.6 s interval, while levels 1–5 fire every 0.75 s.
            if (weaponLevel == 1 || weaponLevel == 11)
            {
                damage = 60f;
                matterEat = 5f;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10f * Game1.SCALE);

                aoeScale = 1.0f;
                bulletScale = 0.6f;
            }

            if (weaponLevel == 2 || weaponLevel == 12)
            {
                damage = 70f;
                matterEat = 6f;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10f * Game1.SCALE);

                aoeScale = 1.0f;
                bulletScale = 0.7f;
            }

            if (weaponLevel == 3 || weaponLevel == 13)
            {
                damage = 85f;
                matterEat = 7f;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10f * Game1.SCALE);

                aoeScale = 1.0f;
                bulletScale = 0.8f;
            }

            if (weaponLevel == 4 || weaponLevel == 14)
            {
                damage = 100f;
                matterEat = 8f;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10f * Game1.SCALE);

                aoeScale = 1.0f;
                bulletScale = 0.95f;
            }

            if (weaponLevel == 5 || weaponLevel == 15)
            {
                damage = 125f;
                matterEat = 9f;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10f * Game1.SCALE);

                aoeScale = 1.0f;
                bulletScale = 1.05f;
            }

            if (weaponLevel == 6 || weaponLevel == 16)
            {
                damage = 150f;
                matterEat = 10f;
                rateOfFire = 0.6f;
                offset = new Vector2(0, 10f * Game1.SCALE);

                aoeScale = 1.0f;
                bulletScale = 1.05f;
            }

            if (weaponLevel == 7 || weaponLevel == 17)
            {
                damage = 180f;
                matterEat = 12f;
                rateOfFire = 0.5f;
                offset = new Vector2(0, 10f * Game1.SCALE);

                aoeScale = 1.0f;
                bulletScale = 1.1f;
            }




            // Level 10 and below uses the larger offsets. The casing offset here ends at (6-33,
            // -4)·cs = (-27, -4)·cs; above 10 it is (14-37, 0)·cs = (-23, 0)·cs.
            if (weaponLevel <= 10)
            {
                gunposoffset.X = 62f * cs;
                gunposoffset.Y = 23f * cs;
                shellPos  = new Vector2(6, 0) * cs;
                bulletOffset = new Vector2(0f, -1f);


                shellPos.X -= 33 * cs;
                shellPos.Y -= 4 * cs;
            }
            else
            {
                gunposoffset.X = 37f * cs;
                gunposoffset.Y = 16f * cs;
                shellPos = new Vector2(14, 0) * cs;
                bulletOffset = new Vector2(0f,-2f);

               
                shellPos.X -= 37 * cs;
            }

            // Applied after the level table so every level's bullet size is scaled to resolution
            // the same way.
            bulletScale *= Game1.SCALE;

            gunposition = position + gunposoffset;
            // Starting the timer full lets the first active frame fire at once instead of waiting
            // one interval.
            time = rateOfFire;
        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            

            // The timer grows even while inactive, so the first active frame after a pause fires
            // immediately.
            time += dts;
            gunposition = position + gunposoffset;
                
            shoot.SetParticlesPosition(gunposition);
            shell.SetParticlesPosition(gunposition + shellPos);

            if (time > rateOfFire)
            {
                if (isActive)
                {
                    
                    AudioManager.Play("sfx_player_weapon_cannon_fire_1");
                    AudioManager.StartVibr(1.0f, 100f);
                    Core.Level.playerCopy.MakeLight(0.02f,0.0f, 0.005f, new Color(255, 246, 100) * 1f,tower, false, false);
                    Core.Level.playerCopy.MakeLight(0.01f,0.0f, 0.0025f, new Color(255, 170, 100) * 1f, tower, false, false);
                    
                    shoot.Respawn();
                    
                    shell.Respawn();

                    Game1.PostEffect.shake.CreateShake(0.05f, 3f, 0f, 0.3f, 4f);
                    bulletManager.CannonBulletPlayer(gunposition + bulletOffset, speed, acceleration, bulletScale, weaponOwner, damage, weaponLevel, aoeScale, aoeDamage);
                    
                    // The reset happens only when a shot is actually fired, so being inactive past
                    // the interval never loses the ready shot.
                    time = 0f;
                }
            }

        }
        public override void WeaponDestroy()
        {
            // Clearing the reference after Destroy makes a repeated call do nothing.
            if (shoot != null) shoot.Destroy(); 
            shoot = null;
        }
    }
}
