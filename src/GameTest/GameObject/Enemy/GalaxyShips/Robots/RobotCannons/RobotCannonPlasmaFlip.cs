/*
 * Drives a horizontally mirrored plasma cannon that grows a plasma bullet on its rotor and throws
 * it toward the player. Update moves the rotor, body, glow and hit box by one shared offset. While
 * shooting is allowed, Update creates a bullet through the effect manager and keeps it scaled to
 * bulletSize as that grows and the rotor spins faster. It adds one light near full size and, past
 * size 55, gives the bullet an aimed impulse and restarts the charge. The bullet field carries the
 * charging bullet between frames and is cleared on launch, when shooting is disallowed, or when
 * ZombieMod removes a charging one.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.ParticleSys.MySystem;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonPlasmaFlip : RobotBaseCannon
    {
        #region bullet
        Vector2 posRect;
        /// <summary>
        /// Set once the light for the current charge has been spawned, so each charge makes at most
        /// one light.
        /// </summary>
        bool light = false;
        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;
        /// <summary>
        /// The bullet currently being charged. It is null between a launch or removal and the next
        /// charge.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf bullet;
        /// <summary>
        /// Charge level. A value of exactly 1 marks a fresh charge, and that is the frame on which
        /// Update creates a new bullet.
        /// </summary>
        float bulletSize = 1;
        #endregion

        #region texture and position
        Vector2 slider = new Vector2(Utlities.Helper.FixX(10), Utlities.Helper.FixX(20));
        Rectangle sourceGlow;
        Vector2 posGlow;
        Vector2 originGlow;
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;
        Rectangle sourceRotor;
        Vector2 posRotor;
        Vector2 originRotor;
        #endregion

        #region Rotation
        float rotation;
        private float rotationVel = 1;
        #endregion

        #region AI
        Vector2 bulletSpeed;
        float dx;
        float dy;
        float k;
        float maxSpeed;
        Vector2 addSpeed;
        /// <summary>
        /// Scales both the charge growth and the rotor spin-up rate.
        /// </summary>
        private float constantSpeedMultiplayer = 1;
        #endregion

        public RobotCannonPlasmaFlip(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;

            Scale = Scale * Game1.windowWidth / 1600;

            #region positions
            sourceMain = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonPlasmaMain);
            originMain = new Vector2(0, 0);
            drawLevel = 3;

            if (fixposition == true)
            {
                // With fixposition, position and posMain move left by the scaled CannonPlasmaPos
                // X. Otherwise posMain starts at position. From here on Update moves posMain, not
                // position.
                posMain.X = position.X = position.X - Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonPlasmaPos).X * Scale;
                posMain.Y = position.Y;
                drawLevel = 2; 
                geom = false;
            }
            else posMain = position;

            sourceGlow = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonPlasmaGlow);
            posGlow = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            // The glow is lowered by its own height plus 2, scaled. The rotor below is raised by
            // 6.35*Scale.
            posGlow.Y += (sourceGlow.Height + 2) * Scale;
            originGlow = Utlities.BasicLevelTexture.GetLastOrigin;

            sourceRotor = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonPlasmaRotator);
            posRotor = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            posRotor.Y -= 6.35f * Scale;
            originRotor = Utlities.BasicLevelTexture.GetLastOrigin;

            boundRect = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonPlasmaRect);
            posRect.X = boundRect.X = (int)(position.X + boundRect.X * Scale);
            // Y rises by 12*Scale and Height grows by as much, so the hit box extends 12 texture
            // pixels upward with its bottom edge unchanged.
            posRect.Y = boundRect.Y = (int)(position.Y + (boundRect.Y - 12) * Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 12) * Scale); 
            #endregion

            #region AImaxSpeed
            // Launch speed is 300, 330 on Hard or 360 on Very_Hard, each times Game1.FRX.
            maxSpeed = 300 * Game1.FRX;
            if (Game1.Difficulty == Game1.GameDifficulty.Hard) maxSpeed = 330 * Game1.FRX;
            if (Game1.Difficulty == Game1.GameDifficulty.Very_Hard) maxSpeed = 360 * Game1.FRX; 
            #endregion
            #region setup
            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 75;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;
            #endregion
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);
            if (startState == true)
            {
                startState = false;
            }
            offset = speed * dts;
            offset += offset2;
            if (geom == true) offset.X += Level.additionalOffset;
            posRotor += offset;
            posMain += offset;
            posGlow += offset;
            posRect += offset;
            // rotationVel rises while charging and drops back to 1 at launch.
            rotation += rotationVel * dts;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            #region damage region
            if (TurnIntoZombie == true)
            {
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    sourceMain = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonDamagedPlasma);
                    // position is synced to the moved posMain at the moment the damaged sprite
                    // appears.
                    position = posMain;

                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(44, 28) * Game1.Scaler1600);
                    CreateEf(true);
                }
            } 
            #endregion

            #region Weapon and bullet controller
            if (IsShootAllowed == true)
                if (IsOnScreen == true && isCollisioned == true)
                {
                    // A moving cannon passes its own speed to the bullet and light. A stationary
                    // one passes additionalSpeedVect*1000 instead.
                    if (speed != Vector2.Zero) addSpeed = speed;
                    else addSpeed = Core.Level.additionalSpeedVect * 1000;
                    // bulletSize is reset to exactly 1, so this comparison holds only on the first
                    // frame of a charge. One frame later it is 1 + 48*dts.
                    if (bulletSize == 1)
                    {
                        Game1.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, new Vector2(posRotor.X + Utlities.Helper.FixX(1), posRotor.Y), addSpeed, Vector2.Zero, Game1.Ownership.Enemy, Utlities.Helper.FixX(1), 10,1);
                        bullet = Game1.effectManager.GetLastCreated();
                        bullet.Enemy = this;
                    }
                    // The bullet is resized, lit or launched only while its Enemy field still
                    // names this cannon.
                    if (bullet != null)
                        if (bullet.Enemy == this) bullet.SetScale(bulletSize);
                    // With multiplier 1, bulletSize grows 48 per second, so going from 1 to 55
                    // takes 54/48 = 1.125 s. Over that time rotationVel climbs from 1 to about 26
                    // rad/s. The light comes at size 47, about 0.96 s into the charge.
                    rotationVel += 22.5f * dts*constantSpeedMultiplayer;
                    bulletSize += 48 * dts*constantSpeedMultiplayer;
                    if (bullet != null)
                        if (bullet.Enemy == this)
                            if (bulletSize > 47 && light == false)
                            {
                                Game1.effectManager.CreateLight(1.0f, EffectManager.Effects.HardLight, posRotor, 7, Color.White, 0.2f, 0.75f);
                                Game1.effectManager.GetLastCreated().GiveImpulse(addSpeed);
                                light = true;
                            }
                    if (bulletSize > 55)
                    {
                        #region AI
                        // dx and dy run from the player to the rotor, and k is clamped to [-1.57,
                        // 0], so the shot goes between straight left and straight down. If the
                        // player is level and to the left, k is 0 and the velocity is (-maxSpeed,
                        // 0). If the player is 45 degrees below-left, k is about -0.785 and the
                        // velocity is about (-0.707, 0.707)*maxSpeed. If the player is above-left,
                        // k clamps to 0.
                        dx = posRotor.X - playerPosition.X;
                        dy = posRotor.Y - playerPosition.Y;
                        k = (float)(Math.Atan2(dy, dx));
                        k = MathHelper.Clamp(k, -1.57f, 0);
                        bulletSpeed.X = -maxSpeed * (float)(Math.Cos(k));
                        bulletSpeed.Y = -maxSpeed * (float)(Math.Sin(k));
                        #endregion
                        if (bullet != null)
                            if (bullet.Enemy == this)
                                bullet.GiveImpulse(bulletSpeed);
                        // Clearing the reference releases the launched bullet. The resets below
                        // start the next charge on the following frame.
                        bullet = null;
                        rotationVel = 1;
                        bulletSize = 1;
                        light = false;
                    }
                } 
            #endregion
            // When shooting is disallowed, a charging bullet is removed. bulletSize and
            // rotationVel are left unchanged. Once shooting resumes, the charge runs on to 55 with
            // no bullet, and a new bullet appears only after that reset.
            if (bullet != null && !IsShootAllowed)
            {
                bullet.Die();
                bullet = null;
                light = false;
            }
            
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (DrawZombie == false)
            {
                // The rotor is drawn first, then the body over it, then the glow on top.
                spriteBatch.Draw(texture, posRotor, sourceRotor, color, rotation, originRotor, Scale, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(texture, posGlow, sourceGlow, color, 0, originGlow, Scale, SpriteEffects.FlipHorizontally, 0);
            }
            else spriteBatch.Draw(texture,posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);
            // Flash entry 0 is reinitialised every frame with the body's current source and
            // posMain.
            listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.FlipHorizontally);
            DrawFlash(1, 6);
        }

        public override void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;
            RandomDamage.RandomExplosion2Robots(posMain + slider, actualSpeed, 1.1f, true, true, false, false);
            // A bullet still held by this cannon is removed. A launched one was already released,
            // because the field was set to null at launch.
            if (bulletSize >=1 && bulletSize<=55)
            {
                if (bullet != null) bullet.Die(); 
            }
            // The score point is placed at posMain, the body position that Update actually moves.
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
