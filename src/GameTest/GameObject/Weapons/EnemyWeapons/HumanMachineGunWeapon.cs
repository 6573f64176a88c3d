/*
 * An enemy machine gun that fires at most once per 0.1 s through
 * bulletManager.RobotMachineGunBullet, with a muzzle flash effect and a shell effect. The override
 * Update shoots along the stored speed. The overload turns the base speed by a rotation and also
 * places the flash and ejects a shell, as HumanCannonGatling uses it. In both, the fire timer
 * keeps counting while inactive, so the first active call after a pause can shoot. WeaponDestroy
 * destroys both effects.
 */
using System;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.Utlities;


namespace GameTest.GameObject.Weapons.EnemyWeapons
{
    class HumanMachineGunWeapon : Weapon
    {

        public ParticleSystem.ParticleSys.BaseEf shoot;
        public ParticleSystem.ParticleSys.BaseEf shell;//затвор ружья

        float maxspeed;
        Vector2 slide; //смещение эффекта для машинки

        public HumanMachineGunWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            speed = new Vector2(-500f, 0f);
            FixResolution();
            // maxspeed is read after FixResolution, so the rotated overload uses the
            // resolution-adjusted −500.
            maxspeed = speed.X;
            damage = 5;
           
            rateOfFire = 0.1f;
            // Starting at rateOfFire means the first active call with positive dts fires at once.
            time = rateOfFire;
            slide = new Vector2(-10, 0f);
            slide.X *= Game1.FRX;
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MahineGunShoot, position + slide, 15, Color.White);
            shoot = Game1.effectManager.GetLastCreated();
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MahineGunShell, position, 17, Color.White);
            shell = Game1.effectManager.GetLastCreated();
            // Shells go to layer 4 below weapon level 11; HumanCannonGatling passes level 1.
            if (weaponLevel < 11)
                shell.SetLayerDepth(4);
        }

        public override void Update(float dts, Vector2 position, Vector2 playerPosition, bool isActive)
        {
            // time accumulates whether or not isActive, and only a shot resets it.
            time += dts;
            if (time > rateOfFire)
            {
                if (isActive)
                {
                    AudioPlayer.AudioManager.Play("sfx_enemy_machine_gun_fire");
                    bulletManager.RobotMachineGunBullet(position, 0, speed, acceleration, scale, weaponOwner, damage, 1);
                    shoot.SetParticlesPosition(position);
                    shoot.Respawn();
                    time = 0f;
                }
            }
        }

        public void Update(float dts, Vector2 position,float rotation, Vector2 playerPosition, bool isActive, Vector2 shellPos, Vector2 speedEf)
        {

             
                    time += dts;
                    if (time > rateOfFire)
                    {
                        if (isActive)
                        {
                            AudioPlayer.AudioManager.Play("sfx_enemy_machine_gun_fire");

                            // maxspeed is negative, so rotation 0 fires toward −X. At an unscaled
                            // 500, rotation 0.5 gives about (−439, −240).
                            speed.X = (float)(maxspeed  * Math.Cos(rotation));
                            speed.Y = (float)(maxspeed  * Math.Sin(rotation));

                            bulletManager.RobotMachineGunBullet(position, rotation, speed, acceleration, scale, weaponOwner, damage, 1);
                            #region Effect
                            // The flash is offset by slide rotated with the barrel, and the effect
                            // is turned by the angle in degrees minus 180.
                            shoot.SetParticlesPosition(position + Helper.RotateVector(Vector2.Zero, slide, 180 - Helper.RadiansToDegree(rotation)));
                            shoot.SetRotationEffect((float)Helper.RadiansToDegree(rotation) - 180);
                            shoot.Respawn();
                            // The shell starts at the caller's position with the caller's
                            // velocity.
                            shell.SetEffectPosition(shellPos);
                            shell.SetEffectSpeed(speedEf);
                            shell.Respawn();
                            #endregion
                            time = 0f;
                        }

                    }
                }
             
        public override void WeaponDestroy()
        {
            // The null checks let this be called more than once.
            if(shoot != null)
                shoot.Destroy();
            shoot = null;
            if(shell != null)
                shell.Destroy();
            shell = null;
        }
    }
}
