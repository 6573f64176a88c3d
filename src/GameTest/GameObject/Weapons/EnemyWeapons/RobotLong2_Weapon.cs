/*
 * Fires a stream of accelerating bullets for an enemy robot. The constructor creates a muzzle
 * effect and sets speed, acceleration, damage and the fire interval. Each Update keeps that effect
 * on the muzzle position, plays a flash of lights and a ring just before a shot, and spawns the
 * bullet once the interval has passed. WeaponDestroy destroys the muzzle effect.
 */
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Weapons.EnemyWeapons
{
    class RobotLong2Weapon : Weapon
    {
        BaseEf shoot;

        float maxspeed;
        Vector2 slide;
        bool effect;
        public RobotLong2Weapon(BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {


            Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaShoot2, position, 30, new Color(100, 220, 255));
            shoot = Game1.effectManager.GetLastCreated();
            shoot.SetLayerDepth(4);

            speed = new Vector2(-100, 0);
            acceleration = new Vector2(-400, 0);
            FixResolution();
            maxspeed = speed.X;
            damage = 5;
            rateOfFire = 0.1f;
            // Starting time at the interval lets the first flash and the first shot both happen on
            // the first active Update.
            time = rateOfFire;

             

        }


        public override void Update(float dts, Vector2 position, Vector2 Dspeed, Vector2 playerPosition, bool isActive)
        {
            
            time += dts;
            shoot.SetParticlesPosition(position);
            // The flash threshold is 0.15 before the shot, which with a 0.1 interval is below
            // zero. So after each shot resets time to 0, the flash plays on the very next active
            // Update, before the bullet is due.
            if (time > rateOfFire - 0.15f)
            {

                // The effect flag lets the flash play once per shot, and only firing a bullet
                // clears it. While inactive, time keeps growing, so the flash and the shot both
                // happen on the first active frame.
                if (!effect && isActive)
                {
                    Shooted = true;
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position, new Vector2(25, 25), new Color(0, 0, 255) * 1f, 0.075f, 0.4f);
                    // Each GetLastCreated call refers to the effect created just before it.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                    Game1.effectManager.GetLastCreated().GiveImpulse(Dspeed);
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position, new Vector2(15, 15), new Color(20, 200, 255) * 0.75f, 0.075f, 0.4f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.GetLastCreated().GiveImpulse(Dspeed);
                    Game1.effectManager.CreateCircle3D(position, Dspeed, 5, -90, 1f, new Color(160, 200, 220));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    shoot.Respawn();

                    effect = true;
                }

            }
            if (time > rateOfFire)
            {

                
                if (isActive)
                {
                    effect = false;
                    bulletManager.SpringBullet(position, speed, acceleration, scale * 0.35f, weaponOwner, damage, 1);
                    
                    time = 0;

                }
            }


        }

        public override void WeaponDestroy()
        {
            if (shoot!=null)shoot.Destroy();
            shoot = null;
        }

    }
}
