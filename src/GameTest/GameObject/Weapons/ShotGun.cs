/*
 * A player shotgun that fires a fan of ShotGunBullet pellets once its timer passes rateOfFire and
 * it is active, with muzzle, shell, sound, vibration, light and screen-shake feedback. The
 * constructor takes damage, cost, pellet count and pellet scale from a table in which levels n and
 * n+10 share stats for n from 1 to 7. Levels 11 and up get different gun and shell offsets and
 * keep the effects at their default layer depth. Update keeps the muzzle and shell effects at the
 * gun position every frame, whether or not it fires.
 */
using GameTest.AudioPlayer;
using GameTest.GameObjectManager;
using GameTest.GameObject.Bullets;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Core;


namespace GameTest.GameObject.Weapons
{
    class ShotGun : PlayerWeapon
    {
        private float accuracy = 0;
        private float timeAlive = 0;
        private float acclerationMulty = 1;
        private BaseEf shoot;
        private BaseEf shell;
        public ShotGun(BulletManager bulletManager, Vector2 position, int weaponLevel)
            : base(bulletManager, position, weaponLevel, null)
        {
            ammoEatType = Game1.AmmoEatType.Matter;
            speed = new Vector2(700f, 0f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.CannonShootPlayer, position, 25, Color.White);
            shoot = Game1.effectManager.GetLastCreated();
            // Only levels below 11 move the effects to layer depth 4.
            if (weaponLevel < 11)
                shoot.SetLayerDepth(4);
            Game1.effectManager.CreateEffect(EffectManager.Effects.MahineGunShell, position, 25, Color.White);
            shell = Game1.effectManager.GetLastCreated();
            if (weaponLevel < 11)
                shell.SetLayerDepth(4);

            FixResolution();
            if (weaponLevel == 1 || weaponLevel == 11)
            {
                damage = 7.5f;
                matterEat = 5;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10 * Game1.SCALE);
                numberOfBullets = 9;
                accuracy = 0;
                timeAlive = 500;
                acclerationMulty = 1;
                bulletScale = 0.75f;
            }
            if (weaponLevel == 2 || weaponLevel == 12)
            {
                damage = 8;
                matterEat = 6.5f;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10 * Game1.SCALE);
                numberOfBullets = 12;
                accuracy = 0f;
                timeAlive = 500;
                acclerationMulty = 1;
                bulletScale = 0.77f;
            }
            if (weaponLevel == 3 || weaponLevel == 13)
            {
                damage = 9f;
                matterEat = 7.5f;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10 * Game1.SCALE);
                numberOfBullets = 15;
                accuracy = 0f;
                timeAlive = 500;
                acclerationMulty = 1;
                bulletScale = 0.79f;
            }
            if (weaponLevel == 4 || weaponLevel == 14)
            {
                damage = 10;
                matterEat = 8.5f;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10 * Game1.SCALE);
                numberOfBullets = 18;
                accuracy = 0;
                timeAlive = 500;
                acclerationMulty = 1;
                bulletScale = 0.81f;
            }
            if (weaponLevel == 5 || weaponLevel == 15)
            {
                damage = 11;
                matterEat = 10;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10 * Game1.SCALE);
                numberOfBullets = 20;
                accuracy = 0;
                timeAlive = 500;
                acclerationMulty = 1;
                bulletScale = 0.83f;
            }
            if (weaponLevel == 6 || weaponLevel == 16)
            {
                damage = 12f;
                matterEat = 12;
                rateOfFire = 0.75f;
                offset = new Vector2(0, 10 * Game1.SCALE);
                numberOfBullets = 22;
                accuracy = 0f;
                timeAlive = 500;
                acclerationMulty = 1;
                bulletScale = 0.9f;
            }
            if (weaponLevel == 7 || weaponLevel == 17)
            {
                damage = 13;
                matterEat = 14;
                // Level 7 is the only level with a shorter cycle, 0.55 instead of 0.75.
                rateOfFire = 0.55f;
                offset = new Vector2(0, 10 * Game1.SCALE);
                numberOfBullets = 24;
                accuracy = 0;
                timeAlive = 500;
                acclerationMulty = 1;
                bulletScale = 0.90f;
            }

            // Levels below 11 and levels 11 and up use different gun, shell and bullet offsets.
            if (weaponLevel < 11)
            {
                gunposoffset.X = 62 * cs;
                gunposoffset.Y = 23 * cs;
                shellPos = new Vector2(6, 0)*cs;
                bulletOffset = new Vector2(0, -1);
                shellPos.X -= 33 * cs;
                shellPos.Y -= 4 * cs;
            }
            else
            {
                gunposoffset.X = 37 * cs;
                gunposoffset.Y = 16 * cs;
                shellPos = new Vector2(14, 0)*cs;
                bulletOffset = new Vector2(0, -2);
                shellPos.X -= 37 * cs;
             
            }
            bulletScale *= Game1.SCALE;
            gunposition = position + gunposoffset;
            // Starting time at rateOfFire makes the first active frame fire at once, because time
            // += dts then already exceeds it.
            time = rateOfFire;
            // numberOfBullets is a float, so this is float division: 9 pellets give 3.33 between
            // base angles.
            degreeRange = 30 / numberOfBullets;
        }
        private Vector2 gunposition;
        private Vector2 shellPos;
        private Vector2 offset;
        private Vector2 gunposoffset;
        private float bulletScale;

        private float aoeScale;
        private float aoeDamage;
        private float numberOfBullets;
        private Vector2 bulletOffset;
        private Vector2 tempoffset;
        private float degreeRange;
        private float degreeRotate;
        private Vector2 speed1;
        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
         
            // The timer keeps growing while inactive, so a weapon that becomes active after its
            // cooldown fires on that frame.
            time += dts;
            gunposition = position + gunposoffset;
            shoot.SetParticlesPosition(gunposition);
            shell.SetParticlesPosition(gunposition + shellPos);
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    shell.SetParametrs(true);
                    shoot.Respawn();
                    shell.Respawn();
                    AudioManager.Play("sfx_player_weapon_shotgun_shoot_2");
                    AudioManager.StartVibr(1, 100);
                    Level.playerCopy.MakeLight(0.02f, 0, 0.004f, new Color(255, 246, 100) * 1f, tower, false, false);
                    Game1.PostEffect.shake.CreateShake(0.05f, 3, 0, 0.3f, 4);
                  
                    degreeRotate = 0;
                    for (int i = 0; i < numberOfBullets; i++)
                    {
                        // Base angles run from -15 upward in degreeRange steps: 9 pellets give
                        // -15, -11.67 … 11.67, a fan just under 30 wide before jitter.
                        degreeRotate = -15+degreeRange*i;
                        // Each angle is scaled by 0.75–1.25 (-15 may become -18.75 or -11.25), and
                        // the 1000-unit speed is scaled by 0.8–1.
                        speed1 = Helper.RotateVector(Vector2.Zero, new Vector2(1000, 0), degreeRotate * Helper.Rand(0.75f,1.25f))* Helper.Rand(0.8f,1);
                        speed1 *= Game1.SCALE;
                        // The acceleration points against the velocity at a tenth of its size,
                        // which slows each pellet; timeAlive becomes the pellet's wait before its
                        // fade-out.
                        bulletManager.SpiteBullets.Add(new ShotGunBullet(gunposition, speed1, -speed1*0.1f*acclerationMulty, bulletScale, Game1.Ownership.Player, damage, weaponLevel,timeAlive,1));
                    }

                    // The timer is reset only after a shot, so the cooldown counts from the firing
                    // frame.
                    time = 0f;
                }
            }
        }
        public override void WeaponDestroy()
        {
            if (shoot != null)shoot.Destroy();
            shoot = null;
        }
    }
}
