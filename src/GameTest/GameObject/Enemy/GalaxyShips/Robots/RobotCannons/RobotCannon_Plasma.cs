/*
 * Runs a plasma turret enemy that charges one growing plasma bullet at a time and then launches it
 * toward the player. The constructor places body, glow, rotor and hit box from BasicLevelTexture
 * data and picks the launch speed by difficulty. Update runs after the base update: it moves
 * posMain, posGlow, posRotor and posRect by one per-frame offset, spins the rotor, and while
 * shooting is allowed runs the charge: create, grow, light, launch, reset. ZombieMod stops
 * collision and kills a charging bullet.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ParticleSystem;
using GameTest.Utlities;
using GameTest.GameObject.Weapons;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using static ParticleSystem.ParticleSys.EffectManager;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Enemy.GalaxyShips;
using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonPlasma:RobotBaseCannon
    {
        #region Locals
        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(20)); 

        bool light = false;
        Rectangle sourceGlow;
        Vector2 posGlow;
        Vector2 originGlow;

        
        
            /// <summary>
            /// This Update moves posMain and never position, and Draw uses posMain for the body;
            /// position is set from it again only when the damaged sprite is swapped in.
            /// </summary>
            Rectangle sourceMain;
            Vector2 posMain;
            Vector2 originMain;

           
                Rectangle sourceRotor;
                Vector2 posRotor;
                Vector2 originRotor;
                float rotation;

        Vector2 posRect;

        /// <summary>
        /// Charge level: it starts at 1, grows by 48 per second while charging, and is also the
        /// scale given to the bullet. A value of 1 means a new bullet is due.
        /// </summary>
        float bulletSize = 1;
        float rotationVel = 1;

        bool TurnIntoZombie;
        float zombietimer;

        bool DrawZombie;

        /// <summary>
        /// Factor on both growth rates; nothing in this class changes it from 1.
        /// </summary>
        float constantSpeedMultiplayer = 1;

        /// <summary>
        /// The bullet being charged. Its Enemy field is set to this cannon, and the checks before
        /// scaling or pushing it require that it still is.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf bullet;

        Vector2 bulletSpeed;

        float dx;
        float dy;
        float k;
        float maxSpeed;

        Vector2 addSpeed;
        #endregion

        #region Constructor
        public RobotCannonPlasma(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Core.Level.levelShips;

            Scale *= Game1.windowWidth / 1600f;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlasmaMain);
            originMain = new Vector2(0f, 0f);

            drawLevel = 3;
                      
            if (fixposition)
            {
                posMain.X = position.X -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlasmaPos).X*Scale;
                posMain.Y = position.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlasmaPos).Y*Scale;
                drawLevel = 2;
                geom = false;
            }
            else
               posMain = position;

            sourceGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlasmaGlow);
            // Glow and rotor each take their placement and origin right after their own lookup, so
            // reordering the GetRobots calls would mix them up.
            posGlow = position + BasicLevelTexture.GetLastPlacement*Scale; 
            originGlow = BasicLevelTexture.GetLastOrigin;
            
            sourceRotor = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlasmaRotator);
            posRotor = position + BasicLevelTexture.GetLastPlacement*Scale; 
            originRotor = BasicLevelTexture.GetLastOrigin;


            boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlasmaRect);
            posRect.X = boundRect.X = (int)(position.X + boundRect.X*Scale);
            posRect.Y = boundRect.Y = (int)(position.Y + boundRect.Y*Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 12)*Scale);

            // Launch speed is 300, 330 on Hard and 360 on Very Hard, each times Game1.FRX.
            maxSpeed = 300f * Game1.FRX;
            if (Game1.Difficulty == Game1.GameDifficulty.Hard) maxSpeed = 330f * Game1.FRX;
            if (Game1.Difficulty == Game1.GameDifficulty.Very_Hard) maxSpeed = 360f * Game1.FRX;

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 75;


            enemyScore = Game1.EnemyScore.s50;

            spellPower = 0.05f;
        }
        #endregion

        #region Update
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);
            if (startState)
            {

                startState = false;
            }

            offset = speed * dts ;
            offset += offset2;

            if (geom)
                offset.X += Core.Level.additionalOffset;

            posRotor += offset;
            posMain += offset;
            posGlow += offset;
            posRect += offset;
            // rotationVel rises while charging, so the rotor spins faster before each launch.
            rotation += rotationVel * dts;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (TurnIntoZombie)
            {
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDamagedPlasma);
                    position = posMain = posMain + BasicLevelTexture.GetLastPlacement*Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;

                    efOffset.Add(new Vector2(43, 16) * Game1.Scaler1600);
                    CreateEf();
                }
            }

            if (IsShootAllowed)
            if (IsOnScreen&&isCollisioned)
            {
                #region Rotate

                // Speed given to new bullets and the light: the turret's own speed, or, when the
                // turret is still, the level's additional speed vector times 1000.
                if (speed != Vector2.Zero) addSpeed = speed;
                else addSpeed = Core.Level.additionalSpeedVect*1000;

                    // Exact comparison with 1 works because bulletSize is only ever set back to
                    // exactly 1. It grows in the same frame, so each charge creates one bullet.
                    if (bulletSize == 1)
                    {
                        Game1.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet,
                                                         new Vector2(posRotor.X + Helper.FixX(1), posRotor.Y), addSpeed,
                                                         Vector2.Zero,
                                                         Game1.Ownership.Enemy, Helper.FixX(1), 10, 1);

                        bullet = Game1.effectManager.GetLastCreated();
                        bullet.Enemy = this;
                    }
                       
                    if (bullet!=null)
                    if (bullet.Enemy == this)
                    bullet.SetScale(bulletSize);

                // Timing: bulletSize goes from 1 past 55 in about 54 / 48 ≈ 1.13 s, and the light
                // appears past 47 after about 0.96 s. By launch, rotationVel has grown to about 1
                // + 22.5 × 1.13 ≈ 26 rad/s.
                rotationVel += 22.5f * dts * constantSpeedMultiplayer;
                bulletSize += 48 * dts * constantSpeedMultiplayer;
                    
                    if (bullet != null)
                    if (bullet.Enemy==this)
                    if (bulletSize > 47 && !light)
                    {
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, posRotor, 7f, Color.White, 0.2f, 0.75f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(addSpeed);

                        light = true;
                    }

                    if (bulletSize > 55)
                    {
                        // Aim: k is atan2 of the vector from player to rotor, clamped to 0..1.57,
                        // and the velocity is its negated cosine and sine, so shots go only left,
                        // up-left or up. For example, a player straight left gives k = 0 and
                        // (-maxSpeed, 0); below-left also clamps to 0.
                        dx = posRotor.X - playerPosition.X;
                        dy = posRotor.Y - playerPosition.Y;
                        k = (float) Math.Atan2(dy, dx);
                        k = MathHelper.Clamp(k, 0, 1.57f);


                        bulletSpeed.X =  (-maxSpeed * (float)Math.Cos(k));
                        bulletSpeed.Y = (-maxSpeed * (float)Math.Sin(k));

                        if (bullet != null)
                        if (bullet.Enemy == this)
                            bullet.GiveImpulse(bulletSpeed);

                        // The reset runs even when bullet is null or no longer tagged, so the next
                        // frame starts a fresh charge at size 1.
                        bullet = null;

                        rotationVel = 1;

                        bulletSize = 1;

                        light = false;
                    }

                #endregion
            }


            // When shooting is disallowed, a charging bullet is killed and forgotten, but
            // bulletSize keeps its value. Once shooting is allowed again, no new bullet appears
            // until the charge passes 55 and resets.
            if (bullet != null && !IsShootAllowed)
            {
                bullet.Die();
                bullet = null;
                light = false;
            }
        }
        #endregion

        #region Draw
        public override void Draw(SpriteBatch spriteBatch)
        {
            if(!DrawZombie)
            {
                // The rotor is drawn first, then the body, then the glow on top; the glow is
                // always drawn at full color.
                spriteBatch.Draw(texture, posRotor, sourceRotor, color, rotation, originRotor, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0f, originMain, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, posGlow, sourceGlow, color, 0f, originGlow, Scale, SpriteEffects.None, 0f);
            }
            else 
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0f, originMain, Scale, SpriteEffects.None, 0f);

            Enemy.listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0f, Scale, originMain, SpriteEffects.None);
            DrawFlash(1, 6f);
                
        }
        #endregion

        #region Die Methods
        public override void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;

            RandomDamage.RandomExplosion2Robots(posMain + slider, actualSpeed, 1.1f,true,true,false,false);

            // Because bulletSize is reset to 1 after each launch, this range covers any charge in
            // progress, so the charging bullet dies with the turret.
            if (bulletSize >= 1 && bulletSize <= 55)
            {
                if (bullet != null) bullet.Die();
            }

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
        #endregion

    }
}
