/*
 * Drives a horizontally mirrored laser turret. The constructor lays out the body, a muzzle glow
 * and a hit box in window-scaled units. Update moves all of them by one shared offset each frame,
 * creates the weapon on the first frame and runs a timed charge-and-fire cycle. ZombieMod, called
 * on destruction, disables collisions, destroys the weapon and starts a 0.3 s timer after which
 * Update swaps in the damaged sprite. Draw shows the glow only while the cycle is in its firing
 * phase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Weapons;
using GameTest.ParticleSys.MySystem;
using GameTest.Core;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonLaserFlip : RobotBaseCannon
    {
        #region bullet
        Vector2 posRect;
        /// <summary>
        /// Offset from the top-left position to the point where ZombieMod places its explosions.
        /// </summary>
        Vector2 slider = new Vector2(Utlities.Helper.FixX(35), Utlities.Helper.FixX(15));
        #endregion

        #region texture and position
        Rectangle source;
        Vector2 origin;
        Rectangle sourceGlow;
        Vector2 positionGlow;
        Vector2 originGlow;
        float vis;
        Vector2 weaponPos;
        #endregion

        #region zombie region
        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;
        #endregion

        public RobotCannonLaserFlip(GameObjectManager.BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;

            // Sprites are scaled relative to a 1600-pixel-wide window, so at 800 pixels wide a
            // base Scale of 1 becomes 0.5.
            Scale = Scale * Game1.windowWidth / 1600;
            source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonLaserMain);
            origin = new Vector2(0, 0);
            drawLevel = 3;

            // With fixposition the cannon moves left by the scaled CannonLaserPos X and is drawn
            // one level lower. geom is cleared, so Update no longer adds Level.additionalOffset to
            // its movement.
            if (fixposition == true)
            {
                position.X = position.X - Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonLaserPos).X * Scale;
                drawLevel = 2;
                geom = false;
            }

            sourceGlow = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonLaserGlow);
            // Placement and origin are read straight after the glow lookup, before any other
            // GetRobots call.
            positionGlow = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            positionGlow.Y += 2f * Scale;
            originGlow = Utlities.BasicLevelTexture.GetLastOrigin;

            weaponPos = Scale * new Vector2(15, 28);

            boundRect = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonLaserRect);
            // The box grows 14 texture pixels upward: Y rises by 14*Scale and Height grows by the
            // same amount. The bottom edge therefore stays at position.Y + (Y + H)*Scale. posRect
            // keeps a float copy of the corner.
            posRect.X = boundRect.X = (int)(position.X + boundRect.X * Scale);
            posRect.Y = boundRect.Y = (int)(position.Y + (boundRect.Y - 14) * Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 14) * Scale);

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 100;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;   
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
           
            base.Update(dts, playerPosition, playerSpeed);
            #region init and position
            if (startState == true)
            {
                // The weapon is built on the first Update, not in the constructor, with its muzzle
                // at position + weaponPos.
                weapon = new FirstLaser(bulletManager, position + weaponPos, 1, Game1.Ownership.Enemy);
                startState = false;
            }
            offset = speed * dts;
            offset += offset2;
            if (geom == true) offset.X += Level.additionalOffset;
            position += offset;
            positionGlow += offset;
            // Movement accumulates in the float posRect and the integer box is recut from it each
            // frame. This keeps sub-pixel steps, such as 0.4 per frame, from being lost to
            // truncation.
            posRect += offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;
            #endregion

            #region damage region
            if (TurnIntoZombie == true)
            {
                zombietimer += dts;
                // The damaged sprite appears 0.3 s after ZombieMod, about 19 frames at 60 fps. The
                // damaged lookup's placement X shifts the body sideways.
                if (zombietimer > 0.3f)
                {
                    source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonDamagedLaser);
                    position.X = position.X + Utlities.BasicLevelTexture.GetLastPlacement.X * Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(35, 28) * Game1.Scaler1600);
                    CreateEf(true);
                }
            } 
            #endregion

            #region Weapon and bullet controller
            // The cb cycle works like this: up to 2 s the weapon updates without firing, and from
            // 2 to 4.5 s it fires and the glow shows. After that cb resets. While shooting is
            // disallowed, cb is pinned at 1.75, which keeps it in the non-firing part.
            if (IsOnScreen == true && isCollisioned == true)
            {
                cb += dts;
                if (IsShootAllowed == false) cb = 1.75f;
                if (cb <= 2)
                {
                    weapon.Update(dts, position + weaponPos, playerPosition, false);
                }
                if (cb > 2)
                {
                    weapon.Update(dts, position + weaponPos, playerPosition, true);
                    vis = 1;
                }
                if (cb > 4.5)
                {
                    cb = 0;
                    vis = 0;
                }
            } 
            #endregion
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (DrawZombie == false)
            {
                spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.FlipHorizontally, 0);
                // Glow alpha is color scaled by vis, so vis 0 hides the glow.
                spriteBatch.Draw(texture, positionGlow, sourceGlow, color * vis, 0, originGlow, Scale, SpriteEffects.FlipHorizontally, 0);

            }
            else 
            {
                spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.FlipHorizontally, 0);
            }

            // Flash entry 0 is reinitialised every frame with the body's current source and
            // position.
            listOfDrawFlash[0].Init(texture, position, source, 0, Scale, origin, SpriteEffects.FlipHorizontally);
            DrawFlash(1, 7);
        }

        public override void DieLeft()
        {
            // The weapon is destroyed before base.DieLeft runs.
            IsAlive = false;
            weapon.WeaponDestroy();
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            // A cannon with geom set gets explosion velocity zero. Otherwise the explosion gets
            // the cannon's speed minus additionalSpeedVect*1000.
            if (geom == true) RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeRed, position + slider, Vector2.Zero, 1, EffectManager.EffectProfile.Robots, 0, true);
            else RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeRed, position + slider, speed - Core.Level.additionalSpeedVect * 1000, 1, EffectManager.EffectProfile.Robots, 0, true);
            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, actualSpeed, 1.1f, (int)Utlities.Helper.Rand(1, 5), false, 180, false);
            Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.1f, 1.5f, 5);
            weapon.Update(16f, position + weaponPos, Vector2.Zero, false);
            weapon.WeaponDestroy();

            
            // Clearing isCollisioned makes Update skip the weapon block. TurnIntoZombie starts the
            // 0.3 s sprite timer there.
            isCollisioned = false;
            TurnIntoZombie = true;
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
