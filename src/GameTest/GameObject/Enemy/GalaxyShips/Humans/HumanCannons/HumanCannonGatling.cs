/*
 * A gatling turret enemy built from ten sprite parts. Parts 0–7 are barrel frames cycled to show
 * spin, part 8 is the rotating housing, and part 9 is the base that also defines the hitbox.
 * Update optionally raises the turret in through a Fader before making it vulnerable. Once it is
 * on screen and collidable, it turns toward the player at a capped rate within minRot..maxRot.
 * While locked it drives a HumanMachineGunWeapon in 1-second-on, 1-second-off bursts. ZombieMod
 * triggers explosions, and 0.3 s later Update swaps the base for a debris sprite.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons
{
        class HumanCannonGatling : RobotBaseCannon
        {
            List<ShipGears> gears;
            SpriteEffects spriteEffect = SpriteEffects.None;
            //Animated
            Fader animatedF = new Fader();
            /// <summary>
            /// Barrel rotation limits in radians; the constructor arguments overwrite them.
            /// </summary>
            float minRot = -0.1f;
            float maxRot = 0.7f;
            /// <summary>
            /// Pivot for the barrel, relative to the base part's offset; used by Draw and
            /// Getweapon1Position.
            /// </summary>
            Vector2 additionalRotatePoint = new Vector2(37, 8) * Game1.Scaler1600;
            
            /// <summary>
            /// While true, Health stays at the constructor's 500000; Update drops it to 100 once
            /// the fader passes 0.9.
            /// </summary>
            bool undestr = true;


            #region debris
            /// <summary>
            /// Starts large so the first locked shot respawns the smoke at once.
            /// </summary>
            float smokeTimer=9999;

            #endregion
            Vector2 shellPos = new Vector2(-2,-15)*Game1.Scaler1600;//смещение гильзен


            /// <summary>
            /// Counted down in EnemyManager.elapsedMiliseconds; while it is above 0 the whole
            /// shooting block is skipped.
            /// </summary>
            public float shootPause = 0; //пауза между выстрелами, чтобы не вылетали пулеметы
           
            #region Effect Position
            Vector2 posRect;
       
            Vector2 rotateBack;
            float barrelLong;

            float rotatespeed;
            int barrelnumber;

            float timeshoot;
            bool shoot;

            bool TurnIntoZombie;
            float zombietimer;
            bool DrawZombie;
            Vector2 slider = new Vector2(Helper.FixX(15),Helper.FixX(15));//для дополнительной позиции взрыва
            Rectangle defMain;
            #endregion

            #region Requeared Find Target
            float dx;
            float dy;
            float angle;
            float difference;
            bool isLocked;
            float rotationBarrel;
            bool lockable;//блокируемся по объекту, если false то пушка будет стрелять вагонами
            float vagonTimer;
            float shootingTimer;//время, сколько она стреляет. если превышает 1 секунду, пушка перестает стрелять
            #endregion

            #region Animated
            public bool dontDrawDebris;
            Vector2 animatedDistance;
            #endregion
        
         ParticleSystem.ParticleSys.BaseEf smoke;
         int boundHeight;



         HumanMachineGunWeapon weapon1;

        /// <summary>
        /// With fixposition false, geom is set and Update adds Level.additionalOffset to X every
        /// frame.
        /// </summary>
        public HumanCannonGatling(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition,byte type, bool animated = false,float minRot = -0.1f,float maxRot = 0.7f,bool lockable=true
            ) : base(bulletManager, setposition, setspeed, 0, false)
        {
            
            this.lockable = lockable;
            this.minRot = minRot;
            this.maxRot = maxRot;
            texture = Level.levelShips;

            Scale = Scale * Game1.windowWidth / 1600f;
            gears = new List<ShipGears>();

          
            drawLevel = 3;
            animatedF.Alpha = 1;

            if (!fixposition)
            {
                geom = true;
            }

            int i = 17;
            
            // Loads Humans sprites 17 to 26 into parts 0 to 9. Placement, origin and rotation are
            // read from BasicLevelTexture's last lookup, so they must follow the GetHumans call
            // for that part.
            for (int n = 0; n < 10; n++)
            {
                gears.Add(new ShipGears());
                gears[n].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(n + i));
                BasicLevelTexture.newSystem = true;
                gears[n].position = BasicLevelTexture.GetLastPlacement * Scale;
                gears[n].origin = BasicLevelTexture.GetLastOrigin;
                gears[n].rotation = BasicLevelTexture.GetLastRotation;
                
                
            }
            // Keeps the base's full rectangle so the rise-in can shrink its height and later
            // restore it.
            defMain = gears[9].source;

            if (animated)
            {
                // The fader starts at 0 and is advanced with elapsed milliseconds. Over the full
                // rise the turret moves by animatedDistance, which is 80 × Scaler1600 upward.
                animatedF.Alpha = 0;
                animatedF.Start(0.00075f);
                animatedDistance = new Vector2(0, -80) * Game1.Scaler1600;

                gears[9].source.Height = 0;
            }
            #region Find Target
            barrelLong = gears[1].source.Width * Scale;

            #endregion
           
            // The hitbox width comes from the base sprite scaled, and the height is fixed at 65 ×
            // Scale. posRect offsets it to the base position less 10 × Scale.
            boundRect = gears[9].source;

            posRect.X = gears[9].position.X;
            posRect.Y = gears[9].position.Y - 10 * Scale;

            boundRect.Width = (int)(boundRect.Width * Scale);
            boundHeight = boundRect.Height = (int)(65 * Scale);
            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 500000;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;
            rotatespeed = 0.25f;
      }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);


            // Without animation the fader is already 1, so vulnerability switches on at the first
            // Update.
            if (animatedF.Alpha > 0.9f && undestr)
            {
                undestr = false;
                Health = 100;
            }


        #region Startup
            // The weapon and smoke effect are created on the first Update, not in the constructor.
            // ZombieMod and DieLeft use both and rely on this having run.
            if (startState)
            {
                #region Weapons
                weapon1 = new HumanMachineGunWeapon(bulletManager, Getweapon1Position(), 1, Game1.Ownership.Enemy);
                startState = false;
                #endregion

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.GatlingSmokeRespawn, position, 35, new Color(100, 100, 100) * 0.7f);
                // GetLastCreated returns the effect just made, so it must directly follow
                // CreateEffect.
                smoke = Game1.effectManager.GetLastCreated();
                smoke.SetLayerDepth(0);
            }
        #endregion

        #region Action code
            // Aiming and shooting run only once the fader Alpha equals exactly 1.
            if (animatedF.Alpha != 1)
            {
                // Removing the old offset and adding the new one moves the turret by
                // animatedDistance × (new Alpha − old Alpha). The base is drawn at half height at
                // Alpha 0 and full height at 1.
                position -= animatedDistance * animatedF.Alpha;
                animatedF.Update(EnemyManager.elapsedMiliseconds);
                position += animatedDistance * animatedF.Alpha;
                gears[9].source.Height = (int)(defMain.Height * animatedF.Alpha * 0.5f + defMain.Height * 0.5f);
               
            }
            else
            {
                gears[9].source.Height = defMain.Height;
                if (IsOnScreen && isCollisioned)
                {
                   
                    #region Find Target

                    // cb grows by 1.5 per second when locked and 0.85 when not. Each 0.05 advances
                    // one of 8 barrel frames, giving about 30 or 17 frames per second. The cap
                    // limits the advance to one frame per call.
                    if (cb > 0.05f)
                    {
                        barrelnumber++;
                        barrelnumber %= 8;
                        cb -= 0.05f;
                    }

                    if (cb > 0.05)
                        cb = 0.05f;


                    dx = playerPosition.X - position.X;
                    dy = playerPosition.Y - position.Y;
                    // Rotation 0 means aiming toward negative X, matching the weapon's −500 X
                    // muzzle speed, hence the added 3.14.
                    angle = 3.14f + (float)Math.Atan2(dy, dx);
                    difference = Helper.CalcAngle(angle - rotationBarrel);

                    if (lockable)
                    {
                        // Lockable turrets count as locked within 0.2 radians of the player.
                        if (Math.Abs(difference) < 0.2f)
                            isLocked = true;
                        else
                            isLocked = false;
                    }
                   
                    else
                    {
                        // Non-lockable turrets repeat a 1.3 s cycle, locked for the first 0.3 s
                        // and unlocked for the rest, so they fire in short bursts whatever their
                        // aim.
                        vagonTimer += dts;
                        if (vagonTimer < 0.3f)
                        {
                            isLocked = true;
                        }
                        else
                            if (vagonTimer > 0.3f)
                            {
                                isLocked = false;
                            }
                        if (vagonTimer > 1.3f)
                        {
                            vagonTimer -= 1.3f;
                        }
                    }


                    // The turn is capped at 0.005 × 100 = 0.5 rad/s, which is 0.008 rad per call
                    // at dts 0.016.
                    difference = MathHelper.Clamp(difference, -0.005f, 0.005f);

                    rotationBarrel += difference * 100 * dts;


                    rotationBarrel = MathHelper.Clamp(rotationBarrel, minRot, maxRot);

                    // Only the housing and the frame about to be drawn need the current angle.
                    gears[8].rotation = gears[barrelnumber].rotation = rotationBarrel;




                #endregion


                #region Shooting
                        smokeTimer += dts;

                        shootPause -= EnemyManager.elapsedMiliseconds;
                        if (shootPause <= 0)
                        {
                               if (isLocked)
                            {
                                shootingTimer += dts;
                                // Smoke respawns at most once every 1.5 s of firing time.
                                if (smokeTimer > 1.5f)
                                {
                                    smoke.SetEffectSpeed(Level.additionalSpeedVect * 1000 + speed);
                                    smoke.SetEffectPosition(Getweapon1Position());
                                    smoke.Respawn();
                                    smokeTimer = 0;
                                }

                                // Fires while shootingTimer is at most 1 s, stays silent until it
                                // passes 2 s, then restarts. The shell leaves from shellPos
                                // rotated with the barrel plus the housing offset.
                                if (shootingTimer <= 1)
                                    weapon1.Update(dts, Getweapon1Position(), gears[8].rotation, playerPosition, true, position + Helper.RotateVector(rotationBarrel, Vector2.Zero, shellPos) + gears[8].position, speed + Level.additionalSpeedVect * 1000);
                                else
                                    if (shootingTimer > 2)
                                    {
                                        shootingTimer = 0;
                                    }

                            }
                            else
                            {
                                // Losing lock resets the burst. The weapon is still updated with
                                // isActive false, so its fire timer keeps running and the first
                                // locked call can shoot.
                                shootingTimer = 0;
                                weapon1.Update(dts, Getweapon1Position(), gears[8].rotation, playerPosition, false, position + Helper.RotateVector(rotationBarrel, Vector2.Zero, shellPos) + gears[8].position, speed + Level.additionalSpeedVect * 1000);
                            }

                        }
                        


                    }
                #endregion
            }
        #endregion

            if (geom)
            {
                // Positions with geom set follow Level.additionalOffset each frame.
                position.X += Level.additionalOffset;
            }
            position = position + speed * dts;
            if (isLocked)
                cb += dts * 1.5f;
            else
                cb += dts * 0.85f;
            boundRect.X = (int)(posRect.X + position.X);
            boundRect.Y = (int)(posRect.Y + position.Y);

            if (animatedF.Alpha != 1)
            {
                // During the rise-in, the hitbox height scales with the fader Alpha.
                boundRect.Height = (int)(boundHeight * animatedF.Alpha); 
            }

            if (TurnIntoZombie)
            {
                // After 0.3 s the base becomes debris, and its offset shifts once by the debris
                // placement.
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    gears[9].source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.GatlingDebris);
                    gears[9].position = gears[9].position + BasicLevelTexture.GetLastPlacement * Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

            // Parts are drawn barrel frame, then housing, then base. The barrel frame is rotated
            // about additionalRotatePoint plus the base offset.
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, Helper.RotateVector(gears[barrelnumber].rotation, additionalRotatePoint + gears[9].position, gears[barrelnumber].position) + position, gears[barrelnumber].source,
                       gears[barrelnumber].color, gears[barrelnumber].rotation, gears[barrelnumber].origin, Scale, spriteEffect, 0.0f);

                spriteBatch.Draw(texture, gears[8].position + position, gears[8].source,
                  gears[8].color, gears[8].rotation, gears[8].origin, Scale, spriteEffect, 0.0f);
                spriteBatch.Draw(texture, gears[9].position + position, gears[9].source,
                    gears[9].color, gears[9].rotation, gears[9].origin, Scale, spriteEffect, 0.0f);

            }
            else if (!dontDrawDebris)
                spriteBatch.Draw(texture, gears[9].position + position, new Rectangle(1625, 589, 48, 31),
                    gears[9].color, gears[9].rotation, gears[9].origin, Scale, spriteEffect, 0.0f);


        }

        public override void ZombieMod()
        {
            // Clearing isCollisioned makes the explosions and score run once, and also stops
            // aiming in Update.
            if (isCollisioned)
            {
                isCollisioned = false;
                TurnIntoZombie = true;
                weapon1.WeaponDestroy();
                AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                // Explosion velocity is zero for geom turrets; otherwise it is speed minus the
                // level vector.
                if (geom)
                    ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeYellow, position + slider, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                else
                    ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeYellow, position + slider, speed - Level.additionalSpeedVect * 1000, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, actualSpeed, 1.1f, (int)Helper.Rand(1, 5), false);
                Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.1f, 1.5f, 5);
                Game1.scoreManager.CreatePoint(enemyScore, Center);
            }
        }
        /// <summary>
        /// Uses weapon1 and smoke, which exist only after the first Update.
        /// </summary>
        public override void DieLeft()
        {

           
            IsAlive = false;
            weapon1.WeaponDestroy();
            smoke.Destroy();
            base.DieLeft();

        }

        /// <summary>
        /// Muzzle point: part 0's top-left corner in the world, lowered by 5 × Scaler1600. It is
        /// rotated about the pivot by 360 minus the housing rotation in degrees.
        /// </summary>
        Vector2 Getweapon1Position()
        {
            //позиция вылета пуль первого пулемета
            rotateBack.X = position.X - barrelLong;

            rotateBack = gears[0].position-gears[0].origin*Scale + position;
            rotateBack.Y += 5 * Game1.Scaler1600;
            return Helper.RotateVector(position + additionalRotatePoint, rotateBack, 360 - Helper.RadiansToDegree(gears[8].rotation));
        }
    }
}
