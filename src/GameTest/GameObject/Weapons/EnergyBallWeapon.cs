/*
 * Fires plasma balls through the effect manager on a timer, either along a given rotation or
 * straight at the player. Both Update overloads add dts to time; when time passes rateOfFire and
 * the weapon is active, they spawn one bullet and reset the timer. While inactive, time keeps
 * growing, so the next active call fires at once.
 */
using System;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Weapons
{
    class EnergyBallWeapon: Weapon
    {
        private Vector2 direction;
        private float maxspeed;
        private Color color;

        public EnergyBallWeapon(GameTest.GameObjectManager.BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner) : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 2f;
            damage = 15;
            // Level 1 fires at 400 in white; level 2 fires at 200 with a red tint; other levels
            // leave maxspeed and color at their defaults.
            if (weaponLevel == 1)
            {
                speed = new Vector2(-400, 0);
                maxspeed = 400f * Game1.SCALE;
                color = Color.White;
            }
            if(weaponLevel == 2)
            {
                speed = new Vector2(-200, 0);
                maxspeed = 200 * Game1.SCALE;
                color = new Color(255, 100, 100);
            }
            FixResolution();
            // Starting the timer at rateOfFire lets the first active Update with positive dts
            // fire.
            time = rateOfFire;
        }
        
        public override void Update(float dts, Vector2 position, float rotation, Vector2 playerPosition, bool isActive)
        {
            time = time + dts;
            if(time > rateOfFire)
            {
                if(isActive)
                {
                    //spawn ball
                    direction.X = (float)Math.Cos((double)rotation);
                    direction.Y = (float)Math.Sin((double)rotation);
                    // Negated, so rotation 0 sends the ball toward negative X at maxspeed.
                    speed = -maxspeed * direction;
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position, speed, acceleration, weaponOwner, 50*scale, damage, weaponLevel, color, 0f);
                    time = 0;
                }
            }
        }
        public override void Update(float dts, Vector2 position, Vector2 playerPosition, bool isActive)
        {
            time = time + dts;
            if(time > rateOfFire)
            {
                if(isActive)
                {
                    //spawn ball
                    float player_x = position.X - playerPosition.X;
                    float player_y = position.Y - playerPosition.Y;
                    // The angle points from the player to the weapon, and the minus sign below
                    // reverses it. A weapon at (1000, 300) and a player at (200, 300) give angle 0
                    // and speed (-400, 0), toward the player.
                    float angle = (float)Math.Atan2(player_y, player_x);
                    direction.X = (float)Math.Cos((double)angle);
                    direction.Y = (float)Math.Sin((double)angle);
                    // This overload uses a fixed 400 instead of maxspeed, so weapon level and
                    // SCALE do not change the aimed speed.
                    speed = -400 * direction;
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position, speed, acceleration, weaponOwner, 50 * scale, damage, weaponLevel, color, 0f);
                    time = 0;
                }
            }
        }
        public override void WeaponDestroy()
        {

        }
    }
}
