/*
 * A rapid-fire enemy gun that, while active, fires one bullet per rate-of-fire interval along a
 * given angle with slight random spread, and moves a muzzle-flash effect to match.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.GameObject.Weapons
{
    class RobotMachineGunWeapon:Weapon
    {
        public BaseEf shoot;
        float maxspeed;
        Vector2 slide;

        public RobotMachineGunWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            speed = new Vector2(-500f, 0);
            FixResolution();
            // maxspeed is read after FixResolution, so it holds the resolution-adjusted negative
            // speed; with rotation 0, bullets travel left.
            maxspeed = speed.X;
            damage = 5f;
            rateOfFire = .07f;
            // Starting time at rateOfFire lets the first active Update with a positive dts fire at
            // once.
            time = rateOfFire;

            slide = new Vector2(-10f, 0);
            slide.X *= Game1.FRX;
            Game1.effectManager.CreateEffect(EffectManager.Effects.MahineGunShoot, position + slide, 15f, Color.White);
            shoot = Game1.effectManager.GetLastCreated();
        }

        /// <summary>
        /// Теперь оружие использует радианы
        /// </summary>
        public override void Update(float dts, Vector2 position,float rotation,Vector2 playerPosition, bool isActive)
        {
            time += dts;
            // time keeps growing while the gun is inactive, so the first active frame after a
            // pause fires immediately.
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    AudioManager.Play("sfx_enemy_machine_gun_fire");
                    // A spread of ±0.015 rad, under one degree, is applied before the velocity is
                    // derived from the angle.
                    rotation += Helper.Rand(-.015f, .015f);
                    speed.X = (float)(maxspeed * Math.Cos(rotation));
                    speed.Y = (float)(maxspeed * Math.Sin(rotation));
                    bulletManager.RobotMachineGunBullet(position, rotation, speed, acceleration, scale, weaponOwner, damage,1);
                    // The flash offset is rotated by 180 minus the angle in degrees, and the
                    // effect itself by the angle minus 180, so both turn with the shot.
                    shoot.SetParticlesPosition(position + Helper.RotateVector(Vector2.Zero, slide, 180 - Helper.RadiansToDegree(rotation)));
                    shoot.SetRotationEffect((float)Helper.RadiansToDegree(rotation)-180);
                    shoot.Respawn();
                    time = 0;
                }
            }
        }


        public override void WeaponDestroy()
        {
            if(shoot!=null)
            shoot.Destroy();
            shoot = null;
        }
    }
}
