/*
 * Fires cannon bullets in a direction derived from a rotation angle or a fixed left/right choice,
 * with a muzzle-flash effect created once in the constructor. Update fires on a timer that counts
 * dts up to rateOfFire, while the two Shoot overloads fire on demand. Every shot sends its bullet
 * opposite to the (cos, sin) of its angle, at maxspeed. An exact Blue colour selects the standard
 * bullet; any other colour selects the orange one. WeaponDestroy releases the effect.
 */
using System;

namespace GameTest.GameObject.Weapons
{
    class Cannon : Weapon
    {
        public ParticleSystem.ParticleSys.BaseEf shoot;
        /// <summary>
        /// The constructor overwrites this default with the colour it is given.
        /// </summary>
        Microsoft.Xna.Framework.Color color = new Microsoft.Xna.Framework.Color(155, 214, 255);


        float maxspeed;
        Microsoft.Xna.Framework.Vector2 direction;
        float scaleBullet;
        public Cannon(GameObjectManager.BulletManager bulletManager, Microsoft.Xna.Framework.Vector2 position, int weaponLevel, Game1.Ownership weaponOwner, Microsoft.Xna.Framework.Color color, float scaleEffect = 1, float scaleBullet = 1, float maxSpeedB = 1)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 1;
            this.scaleBullet = scaleBullet;
            damage = 25f;
            speed = new Microsoft.Xna.Framework.Vector2(-300, 0);
            // Muzzle speed is 600 scaled by SCALE and the maxSpeedB multiplier, for example
            // 1200*SCALE when maxSpeedB is 2.
            maxspeed = 600f * Game1.SCALE * maxSpeedB;
            this.color = color;

            FixResolution();

            // Starting the timer at rateOfFire means the first Update with a positive dts already
            // passes the check and fires if active.
            time = rateOfFire;

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.CannonShoot, position, 35 * scaleEffect, color);
            shoot = Game1.effectManager.GetLastCreated();
            shoot.SetLayerDepth(1);
        }
        public override void Update(float dts, Microsoft.Xna.Framework.Vector2 position, float rotation, Microsoft.Xna.Framework.Vector2 playerPosition, bool isActive)
        {
            time += dts;

            shoot.SetParticlesPosition(position);

            if (time > rateOfFire)
            {
                if (isActive)
                {
                    // Converts rotation to degrees using 3.14 for pi and mirrors it, so rotation 0
                    // gives 180 degrees.
                    shoot.Respawn(180 - rotation * 180 / 3.14f);
                    AudioPlayer.AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_7");

                    direction.X = (float)Math.Cos(rotation);
                    direction.Y = (float)Math.Sin(rotation);

                    // The bullet travels against the rotation vector: rotation 0 gives (-maxspeed,
                    // 0), straight left.
                    speed = -maxspeed * direction;

                    // Only an exact match with Color.Blue selects the standard bullet; any other
                    // tint, including the default, gives the orange bullet.
                    if (color == Microsoft.Xna.Framework.Color.Blue) bulletManager.CannonBullet(position, speed, acceleration, scale * scaleBullet, weaponOwner, damage, weaponLevel);
                    else bulletManager.CannonBulletOrange(position, speed, acceleration, scale * scaleBullet, weaponOwner, damage, weaponLevel);
                    time = 0;
                }
            }
        }
        /// <summary>
        /// Fires right away, whatever isActive is, and does not touch the timer, so Update's
        /// cadence is unaffected.
        /// </summary>
        public void Shoot(Microsoft.Xna.Framework.Vector2 position, float rotation, Microsoft.Xna.Framework.Vector2 playerPosition, bool isActive)
        {
            AudioPlayer.AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_7");
            shoot.Respawn(180 - rotation * 180 / 3.14f);

            direction.X = (float)Math.Cos(rotation);
            direction.Y = (float)Math.Sin(rotation);

            speed = -maxspeed * direction;

            if (color == Microsoft.Xna.Framework.Color.Blue) bulletManager.CannonBullet(position, speed, acceleration, scale * scaleBullet, weaponOwner, damage, weaponLevel);
            else bulletManager.CannonBulletOrange(position, speed, acceleration, scale * scaleBullet, weaponOwner, damage, weaponLevel);
        }

        public void Shoot(Microsoft.Xna.Framework.Vector2 position, bool isActive, bool left = true)
        {
            AudioPlayer.AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_7");

            // Left uses angle 0 and the flash respawns at 180 degrees; otherwise 1.57 gives about
            // 90 degrees.
            float angle = 1.57f;

            if (left) angle = 0;

            shoot.SetParticlesPosition(position);

            if (isActive)
            {
                if (left)
                {
                    shoot.Respawn(180 - angle * 180 / 3.14f);
                    // Only the X speed is set, so Y keeps whatever the last shot left in speed.
                    speed.X = -maxspeed;
                }
                else
                {
                    shoot.Respawn(180 - angle * 180 / 3.14f);
                    speed.X = maxspeed;
                }


                // Unlike the other paths, bullet scale here leaves out the scaleBullet factor.
                if (color == Microsoft.Xna.Framework.Color.Blue) bulletManager.CannonBullet(position, speed, acceleration, scale, weaponOwner, damage, weaponLevel);
                else bulletManager.CannonBulletOrange(position, speed, acceleration, scale, weaponOwner, damage, weaponLevel);
                time = 0;
            }

        }
        /// <summary>
        /// Destroys the flash effect and nulls the field so the null check stops a second call from
        /// destroying it again.
        /// </summary>
        public override void WeaponDestroy()
        {
            if (shoot != null) shoot.Destroy();

            shoot = null;
        }
    }
}
