/*
 * Runs a machine-gun turret enemy whose barrel turns toward the player. The constructor scales
 * body, barrel and hit box from BasicLevelTexture data. Update runs after the base update: it
 * builds a RobotMachineGunWeapon on the first frame, shifts all positions by one per-frame offset,
 * turns the barrel by a limited step, and updates the weapon at the muzzle point from
 * GetWeaponPosition. ZombieMod stops collision and the weapon and plays effects, and about 0.3 s
 * later Update swaps in the damaged body.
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
    class RobotCannonMachineGun:RobotBaseCannon
    {
        #region Locals

        Vector2 slider = new Vector2(Helper.FixX(15), Helper.FixX(15));

        Vector2 posRect;

        Rectangle source;
        Vector2 origin;

        Rectangle sourceBarrel;
        Vector2 positionBarrel;
        Vector2 originBarrel;

        /// <summary>
        /// Barrel angle in radians; Update keeps it between 0 and 0.7 and passes it to both Draw
        /// and the weapon.
        /// </summary>
        float rotationBarrel = 0f;
        float barrelLong = 0f;

        bool TurnIntoZombie;
        float zombietimer;

        bool DrawZombie;

        float dx;
        float dy;
        float angle;
        float difference;

        Vector2 rotateBack;
        #endregion

        #region Constructor
        public RobotCannonMachineGun(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Core.Level.levelShips;

            
            Scale *= Game1.windowWidth / 1600f;

            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMashineGunMain);
            origin = new Vector2(0f,0f);

            drawLevel = 3;

            if (fixposition)
            {
                position.X -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMashineGunPos).X*Scale;
                position.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMashineGunPos).Y*Scale;

                drawLevel = 2;
                geom = false;
            }

            sourceBarrel = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMashineGunBarrel);
            // Barrel pivot and origin come from the placement of the barrel lookup just above, so
            // that lookup must stay directly before them.
            positionBarrel = position + BasicLevelTexture.GetLastPlacement*Scale; 
            originBarrel = BasicLevelTexture.GetLastOrigin;
            // Scaled barrel length; GetWeaponPosition uses it to put the muzzle one barrel length
            // from the pivot.
            barrelLong = sourceBarrel.Width * Scale;

            boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMashineGunRect);
            posRect.X = boundRect.X = (int)(position.X + boundRect.X*Scale);
            posRect.Y = boundRect.Y = (int)(position.Y + boundRect.Y*Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height+15)*Scale);

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 65;

            enemyScore = Game1.EnemyScore.s25;

            spellPower = 0.05f;
        }
        #endregion

        #region Update
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);
            if (startState)
            {
                weapon = new RobotMachineGunWeapon(bulletManager, GetWeaponPosition(), 1, Game1.Ownership.Enemy);
                startState = false;
            }

            offset = speed * dts ;
            offset += offset2;

            if (geom)
                offset.X += Core.Level.additionalOffset;

            position += offset;
            positionBarrel += offset;
            // posRect keeps the hit box corner as floats so sub-pixel moves add up; boundRect only
            // gets the truncated values.
            posRect += offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (TurnIntoZombie)
            {
                zombietimer += dts;

                if (zombietimer > 0.3f)
                {
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDamagedMashineGun);
                    position = position + BasicLevelTexture.GetLastPlacement*Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(31, 15) * Game1.Scaler1600);
                    CreateEf(); 
                }
            }

            if (IsOnScreen&&isCollisioned)
            {
                // Target angle is atan2 of the vector from barrel pivot to player, plus 3.14. For
                // example, a player up-left at (-100, -100) gives atan2 ≈ -2.356 and a target of
                // about 0.78.
                dx = playerPosition.X - positionBarrel.X;
                dy = playerPosition.Y - positionBarrel.Y;

                angle = 3.14f + (float)Math.Atan2(dy, dx);

               
               
                difference = Helper.CalcAngle(angle - rotationBarrel);
                // The step is capped at ±0.005 and scaled by 62.5 per second, so the barrel turns
                // at most 0.3125 rad/s; at 60 frames a second that is about 0.0052 rad per frame.
                difference = MathHelper.Clamp(difference, -0.005f, 0.005f);
                rotationBarrel += difference * 62.5f * dts;
                



                // The angle is clamped to 0..0.7 rad, so with the 0.78 target above the barrel
                // stops at 0.7.
                rotationBarrel = MathHelper.Clamp(rotationBarrel, 0, 0.7f);
               
                
                // Fire cycle: under 2 the weapon is updated with false, above 2 with true if
                // shooting is allowed, and past 2.5 cb resets, giving about 2 s quiet and 0.5 s
                // firing. A disallowed shot only skips the update, and cb keeps running.
                cb += dts;

                if (cb < 2)
                     weapon.Update(dts, GetWeaponPosition(), rotationBarrel, playerPosition, false);

                if (cb > 2)
                    if (IsShootAllowed)
                        weapon.Update(dts, GetWeaponPosition(), rotationBarrel, playerPosition, true);

                if (cb > 2.5f)
                    cb = 0f;
            }
        }
        #endregion

        #region Draw
        public override void Draw(SpriteBatch spriteBatch)
        {

            if (!DrawZombie)
            {
                // The barrel is drawn first so the body sprite is drawn over it.
                spriteBatch.Draw(texture, positionBarrel, sourceBarrel, color, rotationBarrel, originBarrel, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, SpriteEffects.None, 0f);
            }
            else
                spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, SpriteEffects.None, 0f);
            Enemy.listOfDrawFlash[0].Init(texture, position, source, 0f, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 7f);
        }
        #endregion

        #region Private Methods
        private Vector2 GetWeaponPosition()
        {
            // The method starts from the point one barrel length left of the pivot. It passes that
            // point, the pivot and 360 minus the barrel angle in degrees to Helper.RotateVector to
            // get the muzzle point.
            rotateBack.X = positionBarrel.X - barrelLong;
            rotateBack.Y = positionBarrel.Y ;
            return Helper.RotateVector(positionBarrel, rotateBack, 360 - Helper.RadiansToDegree(rotationBarrel));
        }
        #endregion

        #region Die Methods
        public override void DieLeft()
        {
            IsAlive = false;
            weapon.WeaponDestroy();
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;
            // The weapon is destroyed without a last update. The explosion moves with the turret's
            // speed minus the level speed times 1000 unless geom is set.
            weapon.WeaponDestroy();
            if (geom)
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeYellow, position + slider, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            else
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeYellow, position + slider, speed - Core.Level.additionalSpeedVect * 1000f, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);

            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, actualSpeed,1.1f,(int)Helper.Rand(1,5),false,0f,false);

            Game1.PostEffect.shake.CreateShake(0.1f,3f,0.1f,1.5f);

            Game1.scoreManager.CreatePoint(enemyScore, Center);

            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
        #endregion

    }
}
