/*
 * Runs one of two player special weapons chosen by settype: type 1 fires a radial burst of
 * ShotGunBulletSpecial pellets with flash, distortion and light effects, and type 2 drives a
 * ShieldAbsorbPlayer. Update adds up time and acts only once it exceeds rateOfFire while isActive
 * is true, then resets it. While inactive the timer keeps growing, so the next activation acts at
 * once. WeaponDestroy switches the shield off for type 2.
 */
using GameTest.GameObject.Bullets;
using GameTest.GameObject.Objects;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Weapons.PlayerWeapons
{
    class SpecialWeapon : PlayerWeapon
    {
        int stype;

        //BlastCannon
        float blastCountBullets;
        float blastBulletsDamage;

        //Shield
        ShieldAbsorbPlayer absorbShield;
        bool isStart;
        Vector2 playerCenter;

        public SpecialWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel, int settype) : base(bulletManager, position, weaponLevel, null)
        {
            stype = settype;
            playerCenter = Core.Level.playerCopy.Center;

            //BlastCannon
            if (stype == 1)
            {
                rateOfFire = 4;
                // Starting one below the interval makes the first blast ready after just over one
                // time unit instead of four.
                time = rateOfFire - 1;
                // Damage stays 5 at every level; only the pellet count grows, from 300 to 400.
                // Levels outside 1–7 leave the count at 0, so no pellets fire and koef is 0.
                switch (weaponLevel)
                {
                    case 1:
                        blastBulletsDamage = 5;
                        blastCountBullets = 300;
                        break;
                    case 2:
                        blastBulletsDamage = 5;
                        blastCountBullets = 315;
                        break;
                    case 3:
                        blastBulletsDamage = 5;
                        blastCountBullets = 330;
                        break;
                    case 4:
                        blastBulletsDamage = 5;
                        blastCountBullets = 350;
                        break;
                    case 5:
                        blastBulletsDamage = 5;
                        blastCountBullets = 360;
                        break;
                    case 6:
                        blastBulletsDamage = 5;
                        blastCountBullets = 380;
                        break;
                    case 7:
                        blastBulletsDamage = 5;
                        blastCountBullets = 400;
                        break;
                }
            }

            //Shield
            if (stype == 2)
            {
                rateOfFire = 0;
                // With an interval of 0 and time starting at -1, the first activation waits until
                // the summed time passes 0. After that every active frame passes, so ShieldOn runs
                // once and the shield's Update runs on each later active frame.
                time = -1;
                absorbShield = new ShieldAbsorbPlayer(75, 0.5f, 0.5f, playerCenter, Color.White);
            }
        }
        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            time += dts;
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    //BlastCannon
                    if (stype == 1)
                    {
                        Vector2 speed;
                        float random;
                        Vector2 blastEffectPosition = Core.Level.playerCopy.Center;
                        int bullets = (int)blastCountBullets;
                        // koef grades the blast by level: 300 pellets give 0.75, and 400 give 1.
                        float koef = bullets / 400f;
                        AudioManager.Play("sfx_player_special_blast");
                        for (int i = 0; i < bullets; i++)
                        {
                            random = Helper.Rand(0.3f, 1f);
                            speed = Helper.RotateVector(Vector2.Zero, new Vector2(500, 0), Helper.Rand(0, 360)) * random;
                            // Pellet speed is 500 × random, so 150 to 500, then scaled by 0.5 +
                            // 0.5 × koef, e.g. × 0.875 at level 1.
                            speed = speed * 0.5f + speed * 0.5f * koef;
                            // Slower pellets get a larger scale: (1 - random) × 0.75 + 0.25 runs
                            // from 0.775 at random 0.3 to 0.25 at random 1. Acceleration opposes
                            // speed at a fifth of it, lifetime is 375 + 375 × koef, and the trail
                            // length is halved.
                            bulletManager.CBullets.Add(new ShotGunBulletSpecial(blastEffectPosition, speed, -speed * 0.2f, ((1 - random) * 0.75f + 0.25f) * 1, Game1.Ownership.Player, blastBulletsDamage, 1, 375 + 375 * koef, 0.5f));
                        }

                        //Effect
                        Game1.effectManager.CreateCircle3D(blastEffectPosition,Vector2.Zero, 12.5f*koef + 6.25f, 0, 2, new Color(255, 179, 35));
                        // Layer depth is set on the effect just created, so each create call and
                        // its GetLastCreated must stay adjacent.
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, blastEffectPosition, 100 + 100 * koef, 1, Color.White * 0.7f);
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, blastEffectPosition, 50 * koef + 50, new Color(255, 150, 100) * 0.8f, 0.25f, 1);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                    }

                    //Shield
                    if (stype == 2)
                    {
                        if (!isStart) { absorbShield.ShieldOn(); isStart = true; }
                        else absorbShield.Update(dts, Core.Level.playerCopy.Center);
                    }

                    time = 0;
                }
            }
        }

        public override void WeaponDestroy()
        {
            if (stype == 2)
            {
                absorbShield.ShieldOff();
            }
        }
    }
}
