/*
 * Runs a laser turret enemy. The constructor builds its body, glow and hit box from
 * BasicLevelTexture data scaled to the window width. Update runs after the base update: it creates
 * a FirstLaser on the first frame, moves every stored position by one per-frame offset, and drives
 * a timed firing cycle while the turret is on screen and collidable. ZombieMod disables collision,
 * destroys the weapon and plays effects, and about 0.3 s later Update swaps in the damaged sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ParticleSystem;
using GameTest.Utlities;
using GameTest.GameObject.Weapons;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using static ParticleSystem.ParticleSys.EffectManager;
using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Enemy.GalaxyShips;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotCannonLaser : RobotBaseCannon
    {
        #region Locals
        Vector2 slider = new Vector2(Helper.FixX(42), Helper.FixX(15)); 

        /// <summary>
        /// Float copy of the hit box corner. boundRect holds ints, so moving it directly would lose
        /// sub-pixel offsets every frame; Update moves this vector and truncates it into boundRect.
        /// </summary>
        Vector2 posRect;

        Rectangle source;
        Vector2 origin;

        Rectangle sourceGlow;
        Vector2 positionGlow;
        Vector2 originGlow;

        /// <summary>
        /// Glow opacity used by Draw: the fire cycle sets it to 1 once cb passes 2 and back to 0
        /// when the cycle resets.
        /// </summary>
        float vis;

        bool TurnIntoZombie;
        float zombietimer;

        bool DrawZombie;

        Vector2 weaponPos;
        #endregion

        #region Constructor
        public RobotCannonLaser(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            
            texture = Core.Level.levelShips;

            // Scales from a 1600-pixel-wide layout; for example, a 1280-wide window multiplies
            // Scale by 0.8.
            Scale *= Game1.windowWidth / 1600f;

            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonLaserMain);
            origin = new Vector2(0f, 0f);
           

            drawLevel = 3;

            // A fixed turret is moved back by the sprite's anchor offset and drawn on level 2
            // instead of 3. It also has geom cleared, so Update does not add the level's
            // additional X offset.
            if (fixposition)
            {
                position.X -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonLaserPos).X*Scale;
                position.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonLaserPos).Y*Scale;
            
                drawLevel = 2;
                geom = false;
            }

            sourceGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonLaserGlow);
            // GetLastPlacement and GetLastOrigin are read right after the glow lookup, so they
            // belong to that sprite; putting another GetRobots call between them would change
            // both.
            positionGlow = position + BasicLevelTexture.GetLastPlacement*Scale;
            originGlow = BasicLevelTexture.GetLastOrigin;

            weaponPos = Scale * new Vector2(15, 27);

            boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonLaserRect);
            posRect.X = boundRect.X = (int)(position.X + boundRect.X*Scale);
            posRect.Y = boundRect.Y = (int)(position.Y + boundRect.Y*Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 14)*Scale);

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 100;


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
                weapon = new FirstLaser(bulletManager, position + weaponPos, 1, Game1.Ownership.Enemy);
                startState = false;
            }

            // Per-frame movement is own speed times frame time plus offset2, and turrets with geom
            // also follow the level's additional X offset. The same offset moves body, glow and
            // hit box so they stay aligned.
            offset = speed * dts ;
            offset += offset2;

            if (geom)
            {
                offset.X += Core.Level.additionalOffset;
            }

            position += offset;
            positionGlow += offset;
            posRect += offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (TurnIntoZombie)
            {
                // After 0.3 s of accumulated frame time the damaged sprite replaces the body, and
                // position shifts by that sprite's placement from the lookup just above.
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDamagedLaser);
                    position = position + BasicLevelTexture.GetLastPlacement*Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(31, 10) * Game1.Scaler1600);
                    CreateEf();
                }
            }
            
            // Fire cycle: cb counts up only while the turret is on screen and collidable. Up to 2
            // the weapon is updated with false, above 2 with true and the glow on, and past 4.5 cb
            // resets. That gives about 2 s quiet and 2.5 s firing.
            if (IsOnScreen&&isCollisioned)
            {
               
                cb += dts;

                #region Timer

                // While shooting is not allowed, cb is pinned at 1.75 every frame, so it never
                // reaches the firing window; once allowed again, firing starts after about 0.25 s.
                if (!IsShootAllowed) cb = 1.75f;
               
                if (cb <= 2)
                {
                    weapon.Update(dts, position + weaponPos, playerPosition, false);
                }

                if (cb > 2)
                {
                    weapon.Update(dts, position + weaponPos, playerPosition, true);
                    vis = 1;    
                }

                if (cb > 4.5f)
                {
                    cb = 0;
                    vis = 0;
                }
                #endregion
            }
        }
        #endregion

        #region Draw
        public override void Draw(SpriteBatch spriteBatch)
        {

            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, positionGlow, sourceGlow, color * vis, 0f, originGlow, Scale, SpriteEffects.None, 0f);
            }
            else
            {
                spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, SpriteEffects.None, 0f);
            }
            Enemy.listOfDrawFlash[0].Init(texture, position, source, 0f, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 7f);
                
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
            // Clearing isCollisioned ends the fire cycle. Before it is destroyed, the weapon gets
            // one last update with a 16 s step, the fire flag off and a zero target.
            weapon.Update(16, position + weaponPos, Vector2.Zero, false);
            weapon.WeaponDestroy();

            Game1.PostEffect.shake.CreateShake(0.1f,3f,0.1f,1.5f,5f);

            // With geom the explosion has no velocity; otherwise it gets the turret speed minus
            // the level's additional speed vector times 1000.
            if (geom)
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeRed, position + slider, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            else
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeRed, position + slider, speed - Core.Level.additionalSpeedVect * 1000f, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);

            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, actualSpeed, 1.1f, (int)Helper.Rand(1, 5), false, 0f, false);

            Game1.scoreManager.CreatePoint(enemyScore, Center);

            AudioManager.Play("sfx_explosion_generic_geometry_1");

        }
        #endregion

    }
}
