/*
 * Runs a flamethrower robot cannon: a gun that sweeps between two angles while a FireGun particle
 * effect fires, with warning lights and random lightning sprites around the muzzle. Five Fader
 * timers drive it. faders[0] is the work and pause cycle, 1 and 2 drive the warning light, 3 gives
 * the sweep angle, and 4 pulses gear 2. The constructor builds the gear sprites and the five
 * lightning frames from consecutive atlas entries and sets the sweep range and speed. Update
 * creates the effect on the first frame, starts or stops shooting from faders[0], and keeps the
 * effect aimed at the rotated muzzle. ZombieMod fades the cycle out and stops the fire; Update
 * then swaps in the debris sprite after 0.2 s.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameTest.Utlities;
using GameTest.Core;
using GameTest.ParticleSys;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonFlame : RobotBaseCannon
    {
        /// <summary>
        /// Gear 0 is the gun that rotates, gear 1 gives the hit box and the debris sprite, and
        /// gears 2 and 4 are drawn with fader alphas.
        /// </summary>
        List<ShipGears> gears;

        Vector2 posRect;

        float animationSpeed = 0.002f;

        List<Fader> faders;
        ParticleSystem.ParticleSys.BaseEf fireGun;
        Vector2 fireGunPos;

        /// <summary>
        /// Lightning frames. Their positions are scaled atlas offsets, not screen positions, and
        /// are turned into screen positions through GetLightingPossition.
        /// </summary>
        List<ShipGears> Shok;
        float damage;

        float gunRotationMin;
        float gunRotationMax;
        float rotationSpeed;
        float zTimer = 0;
        /// <summary>
        /// Index of the random lightning frame; values above 4 draw nothing, which leaves gaps in
        /// the flicker.
        /// </summary>
        int z = 0;

        float zombietimer = 0;

        bool DrawZombie = false;

        SpriteEffects spriteEffect = SpriteEffects.None;
        Vector2 rotateBack;

        bool shooting;
        bool alarm;
        bool fireShoot;

        Vector2 slider;

        bool TurnIntoZombie;

        public RobotCannonFlame(GameObjectManager.BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition, byte type,
            int WaitBeforeStartMiliseconds = 1000, int WorkMiliseconds = 6000, int WaitBeforeNextMiliseconds = 6000,
            int startAngle = -1, int endAngle = -1, int speedMultiPlayer = 1)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;
            Scale *= Game1.windowWidth / 1600f;
            gears = new List<ShipGears>();
            // Called only so that GetLastPlacement below holds the gun offset used by fixposition.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonFlameGunOffset);
            drawLevel = 3;
            if (fixposition)
            {   
                position.X -= BasicLevelTexture.GetLastPlacement.X * Scale;
                position.Y -= BasicLevelTexture.GetLastPlacement.Y * Scale;
                drawLevel = 2;
                geom = false;
            }

            // Gears use the five Robots values starting at 245, and the lightning frames use the
            // five starting at 240.
            int aa = 245;
            for (int a = 0; a < 5; ++a)
            {
                gears.Add(new ShipGears());
                gears[a].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(a + aa));
                BasicLevelTexture.newSystem = true;
                gears[a].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                gears[a].origin = BasicLevelTexture.GetLastOrigin;
                gears[a].rotation = BasicLevelTexture.GetLastRotation;
            }
            // The hit box is gear 1's atlas size scaled and placed at gear 1's position.
            boundRect = gears[1].source;
            posRect.X = gears[1].position.X; 
            posRect.Y = gears[1].position.Y;
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)(boundRect.Height * Scale);

            aa = 240;
            Shok = new List<ShipGears>();
            for (int a = 0; a < 5; ++a)
            {
                Shok.Add(new ShipGears());
                Shok[a].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(a + aa));
                Shok[a].position = BasicLevelTexture.GetLastPlacement * Scale;
                Shok[a].origin = BasicLevelTexture.GetLastOrigin;
                Shok[a].rotation = BasicLevelTexture.GetLastRotation;
            }
            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 100;
            damage = 0.025f;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;

            faders = new List<Fader>();
            for (int a = 0; a < 5; ++a)
            {
                faders.Add(new Fader());
            }

            // A work time of 0 becomes 999999 ms, which in effect keeps the gun firing once it
            // starts.
            if (WorkMiliseconds == 0)
                WorkMiliseconds = 999999;
            // faders[0] loops between work and pause times, and waitPause holds off the first
            // start by WaitBeforeStartMiliseconds.
            faders[0].Start(animationSpeed, true, WorkMiliseconds, WaitBeforeNextMiliseconds);
            faders[0].waitPause = WaitBeforeStartMiliseconds;
            // faders[4] runs its own looping cycle and is used only to scale gear 2's alpha in
            // Draw.
            faders[4].Start(0.005f, true, 0, 0, 0.5f, 1);

            fireGunPos = new Vector2(20, 0) * Game1.Scaler1600;
            // Presets are in degrees: type 0 sweeps 0 to 1 and type 1 sweeps 45 to 46, both
            // slowly; other types sweep 0 to 90 at twice the speed.
            switch (type)
            {
                case 0:
                    gunRotationMin = 0;
                    gunRotationMax = 1f;
                    rotationSpeed = 0.0001f;
                    break;
                case 1:
                    gunRotationMin = 45;
                    gunRotationMax = 46f;
                    rotationSpeed = 0.0001f;
                    break;
                default:
                    gunRotationMin = 0;
                    gunRotationMax = 90;
                    rotationSpeed = 0.0002f;
                    break;
            }
            // Any startAngle other than -1 replaces both bounds, so endAngle must be given with
            // it.
            if (startAngle != -1)
            {
                gunRotationMin = startAngle;
                gunRotationMax = endAngle;
            }
            gunRotationMax = (float)Helper.DegreeToRadians(gunRotationMax);
            gunRotationMin = (float)Helper.DegreeToRadians(gunRotationMin);

            // A nonzero multiplier replaces the preset speed. The default 1 gives 0.00005 and 4
            // gives 0.0002, so the type's speed is kept only when 0 is passed.
            if (speedMultiPlayer != 0)
                rotationSpeed = 0.00005f * speedMultiPlayer;
            if (WorkMiliseconds == 0)
                WorkMiliseconds = 999999;
        }

        override public void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            // The debris sprite appears 0.2 s after ZombieMod. Position moves to the debris gear,
            // and after that only the movement code below runs.
            if (TurnIntoZombie)
            {
                zombietimer += dts;
                if (zombietimer > 0.2f)
                {
                    gears[1].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonFlameGunDebris);
                    gears[1].position += BasicLevelTexture.GetLastPlacement * Scale;
                    position = gears[1].position;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(25, 35) * Scale);
                    CreateEf(false);
                }
            }
            if (!DrawZombie)
            {
                // The fire effect is created on the first update, not in the constructor, at the
                // muzzle offset from position. It starts stopped and at rotation 0 until
                // StartShoot.
                if (startState)
                {
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.FireGun, fireGunPos + position, Game1.Ownership.Enemy,
                        90 * Game1.Scaler1600, damage, 1);
                    fireGun = Game1.effectManager.GetLastCreated();
                    fireGun.SetLayerDepth(1);
                    fireGun.StopActivity();
                    fireGun.SetRotation(0);
                    startState = false;
                }
                // The effect moves with the cannon, or with the level scroll in geom mode, so
                // flames do not lag behind it.
                if (!geom)
                    fireGun.SetEffectSpeed(speed);
                else
                    fireGun.SetEffectSpeed(Level.additionalSpeedVect * 1000);

                // All faders advance by the enemy manager's elapsed milliseconds, not by dts.
                for (int a = 0; a < faders.Count; ++a)
                    faders[a].Update(GameObjectManager.EnemyManager.elapsedMiliseconds);

                // Fires only while faders[0] is at full alpha; every other frame goes through
                // StopShoot, which acts only if shooting is on.
                if (faders[0].Alpha == 1 && IsShootAllowed)
                {
                    StartShoot();
                }
                else
                {
                    StopShoot();
                }

                // The alarm starts as soon as faders[0] begins to rise. Until firing begins,
                // faders[2] blinks faster as faders[1] rises: from 0.005 at alpha 0 up to 0.04 at
                // alpha 1.
                if (faders[0].Alpha > 0 && !alarm)
                {
                    alarm = true;
                    faders[1].Start(animationSpeed);
                    faders[2].Start(animationSpeed, true, 0, 0, 0.3f, 1);
                }
                if (alarm && faders[0].Alpha != 1)
                    faders[2].fadeSpeed = faders[2].dieFadeSpeed = 0.005f + 0.035f * faders[1].Alpha;
                if (faders[0].Alpha == 0)
                {
                    alarm = false;
                }

                // Example at 16 ms per frame: the timer gains 24 per frame, so a new frame index
                // is picked on about two of every three frames. At full alpha the upper bound is 6
                // and at zero it is 28, so visible frames (1 to 4) come up far more often while
                // firing.
                zTimer += 8 + GameObjectManager.EnemyManager.elapsedMiliseconds;
                if (zTimer > 30)
                {
                    zTimer -= 30;
                    z = (int)Helper.Rand(1, 6 + 22 * (1 - faders[0].Alpha));
                }

                // Interpolates the gun angle by faders[3]: with a 0 to 90 degree range and alpha
                // 0.5 the gun points at 45 degrees, in radians.
                gears[0].rotation = faders[3].Alpha * (gunRotationMax - gunRotationMin) + gunRotationMin;

                // The effect takes its angle in degrees, mirrored and turned by 90. Its turn rate
                // scales with rotationSpeed against 0.0002, giving 2.5 at that speed.
                fireGun.SetRotationEffect((float)Helper.RadiansToDegree(-gears[0].rotation) + 90, 2.5f * rotationSpeed / 0.0002f);
                Vector2 pos = Helper.RotateVector(gears[0].rotation, Vector2.Zero, fireGunPos + gears[0].position - position);
                fireGun.SetEffectPosition(GetWeaponPosition());
            }


            offset = speed * dts;
            offset += offset2;
            // In geom mode the scroll offset moves position.X directly as well as going into the
            // offset applied to the gears and the box.
            if (geom)
            {
                offset.X += Level.additionalOffset;
                position.X += Level.additionalOffset;
            }

            for (int a = 0; a < gears.Count; ++a)
                gears[a].position += offset;
            posRect += offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;
        }

        /// <summary>
        /// Gear 2 fades with the work cycle times the pulse, gear 4 follows the alarm fader, and
        /// the other gears are drawn solid. A wreck draws only gear 1.
        /// </summary>
        override public void Draw(SpriteBatch spriteBatch)
        {
            if (!DrawZombie)
            {
                for (int a = 0; a < gears.Count; ++a)
                {
                    if(gears[a].isDrawable)
                    switch (a)
                    {
                        case 2:
                            {
                                spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color * (faders[0].Alpha * faders[4].Alpha),
                                    gears[a].rotation, gears[a].origin, Scale, spriteEffect, 0f);
                            } break;
                        case 4:
                            {
                                spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color * faders[2].Alpha,
                                    gears[a].rotation, gears[a].origin, Scale, spriteEffect, 0f);
                            } break;
                        default:
                            {
                                spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color,
                                    gears[a].rotation, gears[a].origin, Scale, spriteEffect, 0f);
                            } break;
                    }
                }
                // Flash slots 0 to 2 copy gears 0 to 2 so hit flashes follow the rotating gun.
                for (int a = 0; a < 3; ++a)
                {
                    Enemy.listOfDrawFlash[a].Init(texture, gears[a].position, gears[a].source, gears[a].rotation, Scale, gears[a].origin, spriteEffect);
                }
                DrawFlash(3, 0.7f);

                // Lightning frame 0 scales with the work cycle at double alpha. A random frame z
                // is added only above alpha 0.4, and both turn with the gun.
                spriteBatch.Draw(texture, GetLightingPossition(-Shok[0].position), Shok[0].source, Shok[0].color * faders[0].Alpha * 2,
                        gears[0].rotation, Shok[0].origin, Scale, spriteEffect, 0f);
                if (faders[0].Alpha > 0.4f)
                {
                    if (z <= 4)
                        spriteBatch.Draw(texture, GetLightingPossition(-Shok[z].position), Shok[z].source, Shok[z].color,
                            gears[0].rotation, Shok[z].origin, Scale, spriteEffect, 0f);
                }
            }
            else
                spriteBatch.Draw(texture, gears[1].position, gears[1].source, gears[1].color,
                    gears[1].rotation, gears[1].origin, Scale, spriteEffect, 0f);
        }

        /// <summary>
        /// Stops and removes the fire effect before the base class handles leaving the screen.
        /// </summary>
        override public void DieLeft()
        {
            IsAlive = false;
            fireGun.StopActivity();
            fireGun.Die();
            base.DieLeft();
        }

        /// <summary>
        /// Works out the muzzle point: the gun pivot offset by fireGunPos, rotated about the pivot
        /// by 360 minus the gun angle in degrees, so the flames follow the sweep.
        /// </summary>
        Vector2 GetWeaponPosition()
        {
            rotateBack.X = gears[0].position.X - fireGunPos.X;
            rotateBack.Y = gears[0].position.Y - fireGunPos.Y;
            return Helper.RotateVector(gears[0].position, rotateBack,
                360 - Helper.RadiansToDegree(gears[0].rotation));
        }
        /// <summary>
        /// Uses the same rotation as the muzzle, with an extra fixed shift of (33, 16) scaled, to
        /// place a lightning frame near the gun.
        /// </summary>
        Vector2 GetLightingPossition(Vector2 pos)
        {
            rotateBack.X = gears[0].position.X - pos.X;
            rotateBack.Y = gears[0].position.Y - pos.Y;
            rotateBack -= new Vector2(33, 16) * Game1.Scaler1600;
            return Helper.RotateVector(gears[0].position, rotateBack,
                360 - Helper.RadiansToDegree(gears[0].rotation));
        }

        /// <summary>
        /// The block that runs once per firing phase stops the alarm faders, holds the light at
        /// full alpha, and starts the sweep fader looping after a 1750 ms pause. The effect is
        /// restarted on any frame where the cannon is on screen.
        /// </summary>
        void StartShoot()
        {
            if (!shooting)
            {
                faders[1].StopOut();
                faders[2].StopOut();
                faders[2].Alpha = 1;
                faders[3].Start(rotationSpeed, true, 150, 0);
                faders[3].waitPause = 1750;
                shooting = true;
            }
            if (!fireShoot)
            {
                if ( IsOnScreen)
                    fireGun.StartActivity();
            }
        }
        /// <summary>
        /// Acts only when shooting is on: it fades the light and the sweep back over 1250 ms and
        /// stops the flames.
        /// </summary>
        void StopShoot()
        {
            if (shooting)
            {
                faders[2].FadeOut(1250);
                faders[3].FadeOut(1250);
                fireShoot = false;
                shooting = false;
                fireGun.StopActivity();
            }
        }

        /// <summary>
        /// Fading faders[0] over 180 ms drops it below 1, so Update stops firing from then on.
        /// Explosions spawn at gear 3's center; in geom mode their speed is zero, otherwise it is
        /// the cannon speed minus the level scroll.
        /// </summary>
        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;
            faders[0].FadeOut(180);

            fireGun.StopActivity();
            StopShoot();
            
            slider.X = gears[3].source.Width / 2 * Scale;
            slider.Y = gears[3].source.Height / 2 * Scale;

            Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.1f, 1.5f, 5);

            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(gears[3].position + slider, actualSpeed, 1.1f, (int)Helper.Rand(1, 2), false, 0, false);
            Vector2 backSpeed;
            if (geom)
                backSpeed = Vector2.Zero;
            else
                backSpeed = speed - Level.additionalSpeedVect * 1000;
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeGeomBack, gears[3].position + slider, backSpeed,
                1.2f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);

            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
        }
    }
}
