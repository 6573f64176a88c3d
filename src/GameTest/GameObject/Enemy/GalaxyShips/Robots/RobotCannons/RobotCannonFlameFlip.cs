/*
 * Drives a vertically flipped robot flame cannon whose turret sweeps a flame jet between two
 * angles on a repeating on/off cycle, and which becomes a static debris sprite when destroyed. The
 * constructor builds five body parts and five flame-glow frames from consecutive texture ids and
 * sets up five faders: faders[0] is the work cycle, faders[1] and faders[2] drive the warning
 * blink, faders[3] the gun sweep and faders[4] the outline pulse. Update switches the flame
 * through StartShoot and StopShoot as the work cycle reaches or leaves full alpha. ZombieMod
 * starts destruction, and Update finishes it 0.2 seconds later.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;


namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonFlameFlip : RobotBaseCannon
    {
        /// <summary>
        /// Body parts from texture ids 245 to 249; index 0 is the turret that the flame, glow and
        /// muzzle pivot around, and index 1 defines the collision box and later becomes the debris
        /// sprite.
        /// </summary>
        private List<ShipGears> gears;
        private Vector2 posRect;
        private float animationSpeed = 2f / 1000f;
        /// <summary>
        /// Five faders with Alpha in 0..1, all updated every frame with the manager's elapsed
        /// milliseconds.
        /// </summary>
        private List<Fader> faders;
        private BaseEf fireGun;
        private Vector2 fireGunPos;
        private SpriteEffects spriteEffect = SpriteEffects.None;
        /// <summary>
        /// Flame and glow frames from texture ids 240 to 244; their positions are offsets from the
        /// turret, not screen positions.
        /// </summary>
        private List<ShipGears> Shok;
        private float damage;
        private float gunRotationMin;
        private float gunRotationMax;
        private float rotationSpeed;
        /// <summary>
        /// Chooses which flame frame is drawn; values above 4 draw nothing, which makes the flame
        /// flicker.
        /// </summary>
        private int z = 0;
        private float zTimer;
        /// <summary>
        /// Seconds since ZombieMod; the debris swap happens once this passes 0.2.
        /// </summary>
        private float zombietimer;
        private bool DrawZombie;
        private Vector2 rotateBack;
        private bool shooting;
        private bool alarm;
        private bool fireShoot;
        private Vector2 slider;
        private bool TurnIntoZombie;

        public RobotCannonFlameFlip(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition, byte type,
            int WaitBeforeStartMiliseconds = 1000,
            int WorkMiliseconds = 6000,
            int WaitBeforeNextMiliseconds = 6000,
            int startAngle = -1, int endAngle = -1, //угол, между которым работает орудие. от -90 до 90
            int speedMultiPlayer = 1 // speed = speed*speedMultiPlayer
        )
            : base(bulletManager, setposition, setspeed, 0, false)
        {

            texture = Level.levelShips;
            Scale = Scale * Game1.windowWidth / 1600;
            
            gears = new List<ShipGears>();

            // Called only for its side effect of setting GetLastPlacement, which is used below to
            // shift a wall-mounted cannon by the gun offset.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonFlameGunOffset);

            drawLevel = 3;
            
            // если орудие стоит на стене
            if (fixposition)
            {
                position.X = position.X - BasicLevelTexture.GetLastPlacement.X * Scale;
                position.Y = position.Y - BasicLevelTexture.GetLastPlacement.Y * Scale;
                drawLevel = 2;
                geom = false;
            }
            
            // turret;gun;underpart;overpart;material
            int importNumber = 245;
            int i = 0;
            for (; i < 5; i++)
            {
                gears.Add(new ShipGears());
                if (i != 1)
                {
                    // Every part except index 1 is fetched with the vertical flip flags set before
                    // the lookup, so its placement and origin come back flipped.
                    BasicLevelTexture.FlipY = true;
                    BasicLevelTexture.FlipYOrigin = true;
                    BasicLevelTexture.newSystem = true;
                }
                gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + importNumber));
                gears[i].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                if (i != 1)
                    BasicLevelTexture.FlipYOrigin = true;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            spriteEffect = SpriteEffects.FlipVertically;

            // The collision box takes the size of gears[1]'s texture region, scaled, and is
            // positioned from posRect.
            boundRect = gears[1].source;
            
            posRect.X = gears[1].position.X;
            posRect.Y = gears[1].position.Y;
            
            boundRect.Width = (int)(boundRect.Width * Scale);

            boundRect.Height = (int)(boundRect.Height * Scale);

            // для пламени
            importNumber = 240;

            Shok = new List<ShipGears>();
            for (i = 0; i < 5; i++)
            {
                Shok.Add(new ShipGears());
                Shok[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + importNumber));
                Shok[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Shok[i].origin = BasicLevelTexture.GetLastOrigin;
                Shok[i].rotation = BasicLevelTexture.GetLastRotation;
            }
            
            isTurnZombie = true;
            isGeometryCollisioned = false;

            Health = 100f;
            damage = 25f/1000f;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 50f/1000f;
            faders = new List<Fader>();
            for (i = 0; i < 5; i++)
            {
                faders.Add(new Fader());
            }

            // A work time of zero becomes 999999 ms, about 16.7 minutes of continuous firing.
            if (WorkMiliseconds == 0) WorkMiliseconds = 999999;

            // The work cycle fades in, holds for WorkMiliseconds and waits
            // WaitBeforeNextMiliseconds; waitPause is then overwritten with the start delay.
            faders[0].Start(animationSpeed, isFadeInOut: true, timeDelta: WorkMiliseconds, waitPause: WaitBeforeNextMiliseconds);
            faders[0].waitPause = WaitBeforeStartMiliseconds;
            faders[4].Start(5f/1000f, isFadeInOut: true, target: 0.5f, end: 1f);

            fireGunPos = new Vector2(20, 0)*Game1.Scaler1600;

            // Angles here are in degrees: type 0 sweeps 0 to 1, type 1 sweeps 45 to 46, and any
            // other type sweeps 0 to 90.
            switch (type)
            {
                // для кода 81
                case 0:
                    gunRotationMin = 0;
                    gunRotationMax = 1;
                    rotationSpeed = 1f / 10000;
                    break;

                case 1:
                    gunRotationMin = 45        ;
                    gunRotationMax = 46;
                    rotationSpeed = 1f / 10000;
                    break;

                // для кода 82
                default:
                    gunRotationMin = 0f;
                    gunRotationMax = 90f;
                    rotationSpeed = 2f / 10000;
                    break;

            }

            // Explicit angles replace the type's range whenever startAngle is not -1, and endAngle
            // is used exactly as given.
            if (startAngle != -1)
            {
                gunRotationMin = startAngle;
                gunRotationMax = endAngle;
            }

            // Angles are stored negated and in radians: 90 degrees becomes about -1.571, so the
            // default sweep runs from 0 to -1.571.
            gunRotationMax = -(float)Helper.DegreeToRadians(gunRotationMax);
            gunRotationMin = -(float)Helper.DegreeToRadians(gunRotationMin);

            // The final rotation speed is 0.00005 times speedMultiPlayer whatever the type, e.g.
            // 0.0001 with a multiplier of 2.
            rotationSpeed = 0.5f/10000 * speedMultiPlayer;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (TurnIntoZombie)
            {
                zombietimer += dts;
                // After 0.2 seconds the gun is swapped for its debris sprite, fetched with the
                // vertical flip. The enemy position jumps to the debris placement, so later
                // movement carries the debris along.
                if (zombietimer > 0.2f)
                {
                    gears[1].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonFlameGunDebris);
                    BasicLevelTexture.FlipY = true;
                    BasicLevelTexture.newSystem = true;
                    gears[1].position = BasicLevelTexture.GetLastPlacement * Scale + position;
                    position = gears[1].position;
                    TurnIntoZombie = false;
                    DrawZombie = true;

                    // An extra effect anchor at a scaled (25, 35) is added before CreateEf(true)
                    // spawns the effects.
                    efOffset.Add(new Vector2(25, 35) * Scale);
                    CreateEf(true);
                }
            }

            if (!DrawZombie)
            {
                #region Создание пули и респавн для Location

                // First frame only: create the flame bullet effect at the muzzle and keep it
                // inactive until shooting starts.
                if (startState)
                {
                    Game1.effectManager.CreateBullet(EffectManager.Effects.FireGun,
                         fireGunPos + position, Game1.Ownership.Enemy, 90f * Game1.Scaler1600, damage, 1);
                    fireGun = Game1.effectManager.GetLastCreated();
                    fireGun.SetLayerDepth(2);
                    fireGun.StopActivity();
                    fireGun.SetRotation(0);

                    startState = false;
                }
                // When geom is false, as set for wall-mounted cannons, the flame uses the cannon's
                // own speed; otherwise it uses the level scroll vector scaled by 1000.
                if (!geom)
                    fireGun.SetEffectSpeed(speed);
                else
                    fireGun.SetEffectSpeed(Level.additionalSpeedVect * 1000f);

                for (int i = 0; i < faders.Count; i++)
                    faders[i].Update(EnemyManager.elapsedMiliseconds);

                // The flame is on only while the work cycle is at full alpha and shooting is
                // allowed. Every other frame calls StopShoot, which does nothing unless shooting
                // was active.
                if (faders[0].Alpha == 1 && IsShootAllowed)
                    StartShoot();
                else
                    StopShoot();

                // When the work cycle starts rising, the warning begins: faders[1] ramps up and
                // faders[2] blinks between 0.3 and 1.
                if (faders[0].Alpha > 0 && !alarm)
                {
                    alarm = true;
                    faders[1].Start(animationSpeed);
                    faders[2].Start(animationSpeed, isFadeInOut: true, timeDelta: 0, waitPause: 0, target: 0.3f, end: 1);
                }
                // Until full power, the blink speed follows faders[1], from 0.005 at Alpha 0 up to
                // 0.04 at Alpha 1, so the blink quickens before firing.
                if (alarm && faders[0].Alpha != 1)
                    faders[2].fadeSpeed = faders[2].dieFadeSpeed = 0.005f + 0.035f * faders[1].Alpha;
                // The warning re-arms only after the cycle has faded fully out.
                if (faders[0].Alpha == 0)
                {
                    alarm = false;
                }

                // для моргания
                zTimer += 8f + EnemyManager.elapsedMiliseconds;
                // zTimer gains 8 plus the frame's milliseconds and rolls over every 30. At each
                // rollover z is drawn from 1 up to 6 + 22 * (1 - Alpha): 6 at full power, 17 at
                // half power and 28 when off, so frames of 4 or less come up more often as power
                // rises.
                if (zTimer > 30f)
                {
                    zTimer -= 30;
                    z = (int)Helper.Rand(1, 6 + 22*(1-faders[0].Alpha));
                }

                // The turret angle is interpolated by faders[3]; for the default type at Alpha 0.5
                // it is about -0.785 rad, or -45 degrees.
                gears[0].rotation = faders[3].Alpha * (gunRotationMax - gunRotationMin) + gunRotationMin;
                // The effect angle is the turret angle negated, in degrees, plus 90, so -45
                // degrees becomes 135. The second argument is 2.5 times rotationSpeed over 0.0002,
                // which is 0.625 with a multiplier of 1.
                fireGun.SetRotationEffect((float)Helper.RadiansToDegree(-gears[0].rotation) + 90, 2.5f * rotationSpeed / (2f / 10000));
                Vector2 pos = Helper.RotateVector(gears[0].rotation, new Vector2(0, 0), fireGunPos + gears[0].position - position);
                fireGun.SetEffectPosition(GetWeaponPosition());
                #endregion
            }
            // offset2 is added on top of the speed step; for geom cannons the level scroll offset
            // is added to both the offset and the position.
            offset = speed * dts;
            offset += offset2;
            if (geom)
            {
                offset.X += Level.additionalOffset;
                position.X += Level.additionalOffset;
            }

            // All parts and the collision anchor share one offset so they stay aligned; boundRect
            // is rebuilt from posRect, not from position.
            for (int i = 0; i < gears.Count; i++)
                gears[i].position = gears[i].position + offset;

            posRect = posRect + offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // 0-overpart;1-material;2-turret;3-underpart;4-gun
            if (!DrawZombie)
            {
                for (int i = 0; i < gears.Count; i++)
                {
                    if (gears[i].isDrawable)
                    {
                       switch (i)
                        {
                            // для обводки
                            case 2:
                                // Index 2 is the outline, visible only while the work cycle is on
                                // and pulsing with faders[4].
                                spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color * (faders[0].Alpha * faders[4].Alpha), gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                                break;
                            // 4 нужно рисовать с облачком вспышки
                            case 4:
                                // Index 4 is tinted by the warning and flash fader faders[2].
                                spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color * faders[2].Alpha, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                                break;
                            // для основных движущихся тел
                            default:
                                spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                                break;
                        }

                    }
                }
                // The first three parts are loaded into the shared Enemy.listOfDrawFlash slots
                // before DrawFlash is called with 3 and 0.7.
                for (int i = 0; i < 3; i++)
                {
                    Enemy.listOfDrawFlash[i].Init(texture, gears[i].position, gears[i].source, gears[i].rotation, Scale, gears[i].origin, spriteEffect);
                }
                DrawFlash(3, 0.7f);
                //для свечения тела
                spriteBatch.Draw(texture, GetLightingPossition(-Shok[0].position), Shok[0].source, Shok[0].color * (faders[0].Alpha) * 2, gears[0].rotation, Shok[0].origin, Scale, spriteEffect, 0);

                // вспышка пламени
                if (faders[0].Alpha > 0.4f)
                {
                    // Flame frame z is drawn only above 0.4 work-cycle alpha and only when z is 4
                    // or less, a valid Shok index.
                    if (z <= 4)
                        spriteBatch.Draw(texture, GetLightingPossition(-Shok[z].position), Shok[z].source, Shok[z].color, gears[0].rotation, Shok[z].origin, Scale, spriteEffect, 0);
                }
            }
            else
                spriteBatch.Draw(texture, gears[1].position, gears[1].source, gears[1].color, gears[1].rotation, gears[1].origin, Scale, spriteEffect, 0);

        }

        /// <summary>
        /// Flags the cannon dead and ends the flame effect before the base handling runs.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
            fireGun.StopActivity();
            fireGun.Die(1f);
            base.DieLeft();
        }

        /// <summary>
        /// Muzzle position: the point fireGunPos away from the turret pivot (pivot minus
        /// fireGunPos) is rotated about the pivot by 360 minus the turret angle in degrees, so the
        /// flame follows the sweep.
        /// </summary>
        private Vector2 GetWeaponPosition()
        {
            rotateBack.X = gears[0].position.X - fireGunPos.X;
            rotateBack.Y = gears[0].position.Y - fireGunPos.Y;

            return Helper.RotateVector(gears[0].position, rotateBack, 360 - Helper.RadiansToDegree(gears[0].rotation));
        }
        

        /// <summary>
        /// Same rotation as GetWeaponPosition, but for a flame frame. Callers pass the negated
        /// frame offset, so the start point is pivot plus offset, moved by a fixed scaled (-33,
        /// -16) correction before rotating.
        /// </summary>
        private Vector2 GetLightingPossition(Vector2 pos)
        {
            rotateBack.X = gears[0].position.X - pos.X;
            rotateBack.Y = gears[0].position.Y - pos.Y;

            // накастылили, но зато работает
            rotateBack = rotateBack - new Vector2(33, 16)*Game1.Scaler1600; // -25,15 по размеру 1520x865

            return Helper.RotateVector(gears[0].position, rotateBack, 360 - Helper.RadiansToDegree(gears[0].rotation));
        }

        /// <summary>
        /// Runs every frame while firing. Only the first frame stops the warning fade-outs, forces
        /// faders[2] to full and starts the sweep fader with a 1750 ms pause.
        /// </summary>
        private void StartShoot()
        {
            if (!shooting)
            {
                faders[1].StopOut();
                faders[2].StopOut();
                faders[2].Alpha = 1;
                //доп аниматоры на движение пушки
                faders[3].Start(rotationSpeed, true, 150, 0);
                faders[3].waitPause = 1750;

                shooting = true;
            }

            if (!fireShoot)
            {
                // The flame effect is activated only while the cannon is on screen.
                if (IsOnScreen)
                    fireGun.StartActivity();
            }

        }

        /// <summary>
        /// Acts only on the transition out of shooting: the flash and sweep fade over 1250 ms and
        /// the flame stops.
        /// </summary>
        private void StopShoot()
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
        /// Starts destruction: disables collision, shakes the screen, fades the work cycle out over
        /// 180 ms, stops the flame, spawns explosions, awards score and plays a sound. The debris
        /// swap happens in Update 0.2 seconds later.
        /// </summary>
        public override void ZombieMod()
        {
            isCollisioned = false;

            TurnIntoZombie = true;
            Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.1f, 1.5f, 6f);

            faders[0].FadeOut(180f);
            fireGun.StopActivity();
            StopShoot();

            // создание партиклов...
            slider.X = gears[3].source.Width / 2 * Scale;
            slider.Y = gears[3].source.Height / 2 * Scale;
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(
                gears[3].position + slider, actualSpeed, 1.1f, (int)Helper.Rand(1, 2), false, 180f, false);

            Vector2 set;
            // geom cannons get a motionless explosion; others use their speed minus the level
            // scroll vector times 1000.
            if (geom)
                set = Vector2.Zero;
            else
                set = speed - Level.additionalSpeedVect * 1000f;

            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.RedOrangeGeomBack,
                gears[3].position + slider, set, 1.2f, EffectManager.EffectProfile.Robots, 0, true);

            Game1.scoreManager.CreatePoint(enemyScore, Center);

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
        }
    }
}
