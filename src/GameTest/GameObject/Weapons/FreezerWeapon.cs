/*
 * Weapon that fires a burst of three electric bullets along the gun's direction, at most once
 * every rateOfFire seconds and only while the caller reports it active.
 */
using System;

using Microsoft.Xna.Framework;

using GameTest.GameObjectManager;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Weapons
{
    class FreezerWeapon : Weapon
    {
        float maxspeed;
        Vector2 direction;
        Color color = new Color(81, 134, 255);

        public FreezerWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner) :
            base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 3;
            damage = 10f;
            speed = new Vector2(-400f, 0);

            maxspeed = 400f * Game1.SCALE;
            FixResolution();
            // time starts at the full rate, so the first active Update fires immediately. While
            // inactive it keeps growing, so firing resumes on the first active frame.
            time = rateOfFire;
        }
        public override void Update(float dts, Vector2 position, float rotation, Vector2 playerPosition, bool isActive)
        {
            time += dts;

            if (time > rateOfFire)
            {
                if (isActive)
                {
                    AudioManager.Play("sfx_enemy_electro_bullet_shoot");

                    direction.X = (float)Math.Cos(rotation);
                    direction.Y = (float)Math.Sin(rotation);

                    // At rotation 0 the direction is (1, 0) and the bullets head left. The three
                    // bullets use full, two-thirds and half of this speed (400, about 267 and 200
                    // at SCALE 1), so they spread out along one line.
                    speed = -maxspeed * direction;

                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position, speed, acceleration, weaponOwner, 20 * scale, damage, weaponLevel, color);
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position, speed/1.5f, acceleration, weaponOwner, 20 * scale, damage, weaponLevel, color);
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position, speed/2f, acceleration, weaponOwner, 20 * scale, damage, weaponLevel, color);

                    time = 0;
                }
            }
        }
    }
}
