/*
 * Drives a small boss cannon that flashes and fires a fan of five needle bullets at a fixed
 * interval. ShootStart arms it with a delay, an interval and a pattern number. Update counts down
 * the delay, then fires whenever the interval has built up, pulsing the glow gear through a fader.
 * Draw renders its three gear sprites at the public position, turned by the public rotation.
 * Setting stop freezes all updating, including the glow fade.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.BackGroundManager.HardDecorations.Robots;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class PoliceBossMiniCannon
    {
        //Sprite of cannon
        Rectangle main;

        //Gears
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        float Scale;

        bool isShooting;
        float shootingtimer;
        float shootinginterval;
        Vector2 bulletSpeed;
        bool isStart;
        float timer;
        float delay;
        int version;

        Fader glowFader;
        Vector2 shootPos;

        public bool stop;
        public Vector2 position;
        public float rotation;

        public PoliceBossMiniCannon(Vector2 pos, bool btm)
        {
            faders = new List<Fader>();
            // Common parts
            Gears = new List<ShipGearsHard>();
            // Three sprites are read from consecutive texture IDs starting at this one, with each
            // gear's placement, origin and rotation read right after its lookup.
            int ID = (int)BasicLevelTexture.Humans.PoliceBoss_SmallCannon_Lights;
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 3; ++i)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + ID));
                Gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;  
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            // The bottom variant replaces only the middle gear's sprite rectangle; placement and
            // origin stay those of the top sprite.
            if (btm) Gears[1].source = new Rectangle(678, 146, 80, 40);
            glowFader = new Fader();
            faders.Add(glowFader);

            // Main part
            this.bulletSpeed = new Vector2(-350*Game1.SCALE, 0);
            this.isStart = false;
            this.isShooting = false;
        }

        public void Update(float miliseconds)
        {
            // While stop is set, nothing advances, including the delay, the interval and the glow
            // fade, so they all resume from where they were.
            if (stop) return;
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
            if (isStart)
            {
                this.timer += miliseconds;
                // Once the delay passes, shooting starts with shootingtimer left at the zero set
                // by ShootStart, so the first volley still waits one full interval.
                if (this.timer >= this.delay)
                {
                    this.isShooting = true;
                    this.isStart = false;
                    this.timer = 0;
                }
            }

            // Gear 0 is tinted by the glow fader's Alpha, so it becomes visible only while a shot
            // flash is fading.
            Gears[0].color = Color.White * glowFader.Alpha;

            if (this.isShooting)
            {
                this.shootingtimer += miliseconds;
                if (this.shootingtimer > this.shootinginterval)
                {
                    // The muzzle sits 40 scaled units left of gear 0's placement; the cannon's
                    // rotation is not applied here.
                    shootPos = position + Gears[0].DefaultPosition - new Vector2(40,0)*Game1.Scaler1600;
                    //glow
                    glowFader.Start(0.0075f, false, 150, 0);
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, shootPos, new Vector2(35, 35), new Color(125, 125, 255) * 0.75f, 0.075f, 0.1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    // Version 0 fans five needles downward with Y speeds of 0, 40, 80, 120 and 160
                    // scaled units.
                    if (version == 0)
                    {
                        bulletSpeed.Y = 0;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = 40*Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = 80 * Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = 120 * Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = 160 * Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        // Subtracting the interval keeps the overshoot; for example, with a 300 ms
                        // interval and 316 ms built up, 16 ms carries into the next shot.
                        shootingtimer -= shootinginterval;
                    }

                    // Version 1 mirrors version 0, fanning upward with Y speeds of 0 to -160.
                    if (version == 1)
                    {
                        bulletSpeed.Y = 0;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = -40 * Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = -80 * Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = -120 * Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = -160 * Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        shootingtimer -= shootinginterval;
                    }

                    // Version 2 is a narrow fan symmetric around the straight shot, with Y speeds
                    // of 0, +10, -10, +20 and -20 scaled units.
                    if (version == 2)
                    {
                        bulletSpeed.Y = 0;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = 10*Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y *= -1;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y = 20*Game1.SCALE;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        bulletSpeed.Y *= -1;
                        Core.Level.StaticBulletManager.NeedleBullet(shootPos, bulletSpeed, new Vector2(0, 0), 1, Game1.Ownership.Enemy, 5, 1);
                        shootingtimer -= shootinginterval;
                    }
                }
            }
        }

        public void Draw()
        {
            for (int i = Gears.Count - 1; i >= 0; --i)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Core.Level.bossTexture, Gears[i].DefaultPosition + position + Gears[i].position, Gears[i].source, Gears[i].color, Gears[i].rotation + rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
        }

        public void ShootStart(float DelayMls, float mls, int setversion)
        {
            // The first volley comes delay plus one interval after this call; ShootStart(1000,
            // 400, 2) fires about 1400 ms later and then every 400 ms.
            delay = DelayMls;
            isShooting = false;
            shootinginterval = mls;
            version = setversion;
            timer = 0;
            shootingtimer = 0;
            isStart = true;
        }

        public void ShootStop()
        {
            // isStart is left alone, so if a ShootStart delay is still counting down, shooting
            // will begin when it ends.
            this.isShooting = false;
        }
    }
}
