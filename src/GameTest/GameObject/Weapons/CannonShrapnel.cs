/*
 * A weapon that fires a fan of round bullets in one burst through Shoot. Its Update does nothing,
 * so the owner calls Shoot directly, with isActive choosing between firing and only moving the
 * muzzle effect. The constructor creates that muzzle effect and WeaponDestroy removes it.
 */
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Weapons
{
    class CannonShrapnel:Weapon
    {
        public ParticleSystem.ParticleSys.BaseEf shoot;
        float maxspeed;
        Vector2 direction;
        float scaleBullet;
        Vector2 maxSpeedD, minSpeedD, maxSpeedB, minSpeedB;
        public int bulletsRaw = 8;
        public int bulletsColumn = 8;

        Color color = new Color(155, 214, 255);
        public CannonShrapnel(GameObjectManager.BulletManager bulletManager, Vector2 position, int weaponLevel, Game1.Ownership weaponOwner, Color color, float scaleEffect = 1, float scaleBullet = 1)
            : base(bulletManager, position, weaponLevel, weaponOwner)
        {
            rateOfFire = 1;
            this.scaleBullet = scaleBullet;
            damage = 25;
            speed = new Vector2(-300, 0);
            maxspeed = 600 * Game1.SCALE;
            this.color = color;
            FixResolution();
            time = rateOfFire;
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.CannonShoot, position, 35 * scaleEffect, color);
            shoot = Game1.effectManager.GetLastCreated();
            shoot.SetLayerDepth(1);

            maxSpeedD = new Vector2(-450, -50) * Game1.Scaler1600;
            minSpeedD = new Vector2(-350, 50) * Game1.Scaler1600;
            
        }

        public override void Update(float dts, Vector2 position, float rotation, Vector2 playerPosition, bool isActive)
        {
        }
        public void Shoot(Vector2 position, bool isActive, bool left=true)
        {
            // Left shots use no rotation; otherwise the base speed vectors turn by about 90
            // degrees, and the muzzle effect's angle follows: 180 for left, about 90 otherwise.
            float shootRot = 3.14f / 2;
            if (left)
                shootRot = 0;
            maxSpeedB = Utlities.Helper.RotateVector(Vector2.Zero, maxSpeedD, shootRot);
            minSpeedB = Utlities.Helper.RotateVector(Vector2.Zero, minSpeedD, shootRot);
            shoot.SetParticlesPosition(position);
            if (isActive)
            {
                shoot.Respawn(180 - (shootRot * 180 / 3.14f));
                // Column i fires bulletsRaw - i - 1 bullets, so with 8 and 8 the burst is
                // 7+6+...+0 = 28 bullets. X speed drops by 0.3·i/8, about 26% in the last column,
                // and in column 0 Y runs from 0.75 to -0.75 of maxSpeedB.Y, a symmetric fan.
                for (int i = 0; i < bulletsColumn; i++)
                    for (int r = 1; r < bulletsRaw - i; r++)
                    {
                        Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.RoundBullet, position,new Vector2(maxSpeedB.X-maxSpeedB.X*i/bulletsColumn*0.3f,maxSpeedB.Y-maxSpeedB.Y*2*r/(bulletsRaw-i)), Vector2.Zero, weaponOwner, 25 * scaleBullet * scale, 2.5f, 5, color, 0);
                    }
                 time = 0;
            }
        }
        public override void WeaponDestroy()
        {
            if (shoot != null)
            shoot.Destroy();
            shoot = null;
        }

    }
}
