/*
 * Drives a horizontally mirrored machine-gun turret whose barrel turns toward the player. The
 * constructor lays out the body, the barrel pivot and an upward-extended hit box in window-scaled
 * units. Update moves all of them by one shared offset, creates the weapon on the first frame,
 * turns the barrel at a capped rate and runs a 2.5 s fire cycle; the muzzle point comes from
 * GetWeaponPosition. ZombieMod disables collisions, destroys the weapon and starts a 0.3 s timer.
 * After that timer, Update swaps in the damaged sprite and Draw stops showing the barrel.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Weapons;
using GameTest.ParticleSys.MySystem;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonMachineGunFlip : RobotBaseCannon
    {
        #region bullet
        Vector2 posRect;
        /// <summary>
        /// Offset from the top-left position to the point where ZombieMod places its explosions.
        /// </summary>
        Vector2 slider = new Vector2(Utlities.Helper.FixX(10), Utlities.Helper.FixX(20));
        #endregion

        #region texture and position
        Rectangle source;
        Vector2 origin;
        Rectangle sourceBarrel;
        Vector2 positionBarrel;
        Vector2 originBarrel;
        float rotationBarrel;
        float barrelLong;
        #endregion

        #region zombie region
        bool TurnIntoZombie;
        float zombietimer; 
        bool DrawZombie;
        #endregion

        #region AI
        float dx;
        float dy;
        float angle;
        float difference;
        Vector2 rotateBack;
        #endregion

        public RobotCannonMachineGunFlip(GameObjectManager.BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;

            // Sprites are scaled relative to a 1600-pixel-wide window, so at 800 pixels wide a
            // base Scale of 1 becomes 0.5.
            Scale = Scale * Game1.windowWidth / 1600;
            source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonMashineGunMain);
            origin = new Vector2(0, 0);
            drawLevel = 3;

            // With fixposition the cannon moves left by the scaled CannonMashineGunPos X and is
            // drawn one level lower. geom is cleared, so Update stops adding
            // Level.additionalOffset.
            if (fixposition == true)
            {
                position.X = position.X - Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonMashineGunPos).X * Scale;
                drawLevel = 2;
                geom = false;
            }
            
            sourceBarrel = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonMashineGunBarrel);
            positionBarrel = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            // The pivot is lowered by one scaled barrel height. barrelLong, the scaled barrel
            // width, is the pivot-to-muzzle distance that GetWeaponPosition uses.
            positionBarrel.Y += sourceBarrel.Height * Scale;
            originBarrel = Utlities.BasicLevelTexture.GetLastOrigin;
            barrelLong = sourceBarrel.Width * Scale;

            boundRect = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonMashineGunRect);
            posRect.X = boundRect.X = (int)(position.X + boundRect.X * Scale);
            // Y rises by 15*Scale and Height grows by as much, so the box extends 15 texture
            // pixels upward while its bottom edge stays put.
            posRect.Y = boundRect.Y = (int)(position.Y + (boundRect.Y - 15) * Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 15) * Scale);

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 65;
            enemyScore = Game1.EnemyScore.s25;
            spellPower = 0.05f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);
            if (startState == true)
            {
                // The weapon is built on the first Update at the rotated muzzle point.
                weapon = new Weapons.RobotMachineGunWeapon(bulletManager, GetWeaponPosition(), 1, Game1.Ownership.Enemy);
                startState = false;
            }
            offset = speed * dts;
            offset += offset2;
            if (geom == true) offset.X += Level.additionalOffset;
            position += offset;
            positionBarrel += offset;
            // posRect accumulates movement in floats, and the integer box is recut from it so
            // sub-pixel steps are not truncated away.
            posRect += offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            #region Zombie draw region
            if (TurnIntoZombie == true)
            {
                zombietimer += dts;
                // The damaged sprite appears 0.3 s after ZombieMod. Here the body position is not
                // shifted.
                if (zombietimer > 0.3f)
                {
                    source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonDamagedMashineGun);

                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(33, 14) * Game1.Scaler1600);
                     CreateEf(true);
                }
            } 
            #endregion

            #region Weapon and bullet controller
            if (IsOnScreen == true && isCollisioned == true)
            {
                dx = playerPosition.X - positionBarrel.X;
                dy = playerPosition.Y - positionBarrel.Y;
                // The target angle adds pi to atan2 of the pivot-to-player vector. For example, a
                // player straight to the right (dx > 0, dy = 0) gives 3.14. CalcAngle then
                // receives the gap to the current barrel angle.
                angle = 3.14f + (float)(Math.Atan2(dy, dx));
                difference = Utlities.Helper.CalcAngle(angle - rotationBarrel);
                // The gap is clamped to ±0.005 and multiplied by 62.5*dts. This caps the turn rate
                // at 0.3125 rad/s, about 0.0052 rad per frame at 60 fps.
                difference = MathHelper.Clamp(difference, -0.005f, 0.005f);
                rotationBarrel += difference * 62.5f * dts;
                // Whatever the target, the barrel stays between -0.7 rad (about 40 degrees) and 0.
                rotationBarrel = MathHelper.Clamp(rotationBarrel, -0.7f, 0);
                // Below 2 s of cb the weapon updates without firing, and above 2 s it fires if
                // allowed. Past 2.5 s cb resets, giving roughly 0.5 s bursts every 2.5 s. At
                // exactly 2, neither update call runs.
                cb += dts;
                if (cb < 2) weapon.Update(dts, GetWeaponPosition(), rotationBarrel, playerPosition, false);
                if (cb > 2) if (IsShootAllowed) weapon.Update(dts, GetWeaponPosition(), rotationBarrel, playerPosition, true);
                if (cb > 2.5) cb = 0; 
            } 
            #endregion
        }

        #region Draw overide and methods
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (DrawZombie == false)
            {
                // The barrel is drawn before the body, so the body covers its base.
                spriteBatch.Draw(texture, positionBarrel, sourceBarrel, color, rotationBarrel, originBarrel, Scale, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.FlipHorizontally, 0);

            }
            else spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.FlipHorizontally, 0);
            
            listOfDrawFlash[0].Init(texture, position, source, 0, Scale, origin, SpriteEffects.FlipHorizontally);
            DrawFlash(1, 7);
        }

        private Vector2 GetWeaponPosition()
        {
            // The muzzle starts barrelLong to the left of the pivot and is rotated around it by
            // 360 minus the barrel angle in degrees. The angle passed is 360 at rotation 0 and
            // about 400 at -0.7.
            rotateBack.X = positionBarrel.X - barrelLong;
            rotateBack.Y = positionBarrel.Y;
            return Utlities.Helper.RotateVector(positionBarrel, rotateBack, 360 - Utlities.Helper.RadiansToDegree(rotationBarrel));
        } 
        #endregion

        #region Die and zombie
        public override void DieLeft()
        {
            IsAlive = false;
            weapon.WeaponDestroy();
            // The weapon is destroyed before base.DieLeft runs.
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            
            // Update skips aiming and firing while isCollisioned is false, so the weapon destroyed
            // below is not driven from there.
            isCollisioned = false;
            TurnIntoZombie = true;
            weapon.WeaponDestroy();
            Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.1f, 1.5f, 5);
            // A cannon with geom set gets explosion velocity zero. Otherwise the explosion gets
            // the cannon's speed minus additionalSpeedVect*1000.
            if (geom == true) RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeYellow, position + slider, Vector2.Zero, 1, EffectManager.EffectProfile.Robots, 0, true);
            else RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeYellow, position + slider, speed - Core.Level.additionalSpeedVect * 1000, 1, EffectManager.EffectProfile.Robots, 0, true);
            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, actualSpeed, 1.1f, (int)Utlities.Helper.Rand(1, 5), false, 180, false);
            Game1.scoreManager.CreatePoint(enemyScore, bVEC2);
            AudioManager.Play("sfx_explosion_generic_geometry_1");
        } 
        #endregion
    }
}
