/*
 * Models a wall cannon that carries a RobotMissile and launches it once. The constructor places
 * the cannon body, the missile spawn point and a hit box from sprite-atlas rectangles scaled to
 * the window width. The first Update spawns the missile into the EnemyManager's enemy list, and
 * each later Update moves the body and keeps the missile's speed matched to it until launch. After
 * four seconds on screen while the cannon is intact, the missile is ignited. ZombieMod destroys a
 * missile that has not launched and spawns explosions and score, and 0.3 s later Update swaps in
 * the damaged sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonMissileFlip : RobotBaseCannon
    {
        #region var
        /// <summary>
        /// Kept so the missile created in Update can be registered as its own enemy.
        /// </summary>
        EnemyManager manager;

        /// <summary>
        /// Float copy of the hit-box corner; offsets accumulate here and boundRect gets the
        /// truncated value each frame, so sub-pixel movement is not lost to int rounding.
        /// </summary>
        Vector2 posRect;

        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        Rectangle sourceMissile;
        Vector2 posMissile;

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(20));

        bool TurnIntoZombie;
        float zombietimer;

        bool DrawZombie;

        bool isReady = true;

        /// <summary>
        /// Assigned in the first Update's startState block; every later read in Update and
        /// ZombieMod depends on that block having run.
        /// </summary>
        RobotMissile robotMissile;

        #endregion

        public RobotCannonMissileFlip(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;
            manager = enemyManager;

            // Sprites are sized for a 1600-pixel-wide window, so at 800 pixels wide this halves
            // Scale.
            Scale *= Game1.windowWidth / 1600f;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissileMain);
            originMain = new Vector2(0, 0);

            drawLevel = 3;

            if (fixposition)
            {
                // Fixed cannons are shifted left by the atlas X of the CannonMissilePos rectangle,
                // scaled, and drawn one layer lower; with geom off, Update does not add the level
                // scroll.
                posMain.X = position.X - BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissilePos).X * Scale;
                posMain.Y = position.Y;

                drawLevel = 2;
                geom = false;
            }
            else
                posMain = position;

            sourceMissile = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissileMissile);
            // GetLastPlacement is read right after the missile rectangle lookup, so the spawn
            // point is that rectangle's placement relative to the body, then pushed down by two
            // scaled missile heights.
            posMissile = posMain + BasicLevelTexture.GetLastPlacement * Scale;
            posMissile.Y += 2 * sourceMissile.Height * Scale;

            // Width and height start from the main sprite rectangle; X and Y are replaced by the
            // screen position, with the top raised by 5 scaled pixels and the height grown by the
            // same 5 source pixels.
            boundRect = sourceMain;

            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)(posMain.Y - 5 * Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 5) * Scale);

            isTurnZombie = true;
            
            isGeometryCollisioned = false;
            Health = 50;
            enemyScore = Game1.EnemyScore.s25;
            spellPower = 0.05f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            //start state construct and launch

            if (startState)
            {
                // The missile starts at posMissile with the cannon's speed and is added to the
                // manager, so it is updated and drawn as a separate enemy.
                robotMissile = new RobotMissile(bulletManager, posMissile, speed);
                manager.enemies.Add(robotMissile);
                startState = false;
            }

            // offset2 comes from the base class and is added on top of this frame's own movement.
            offset = speed * dts;          
            offset += offset2;

            if (geom)
                offset.X += GameTest.Core.Level.additionalOffset;

            posMain += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            // Until launch the missile rides with the cannon: its speed is overwritten each frame
            // and geometry collision stays off. After launch it keeps its own speed and collides
            // with geometry.
            if (isReady)
            {
                robotMissile.Speed = speed;
                robotMissile.isGeometryCollisioned = false;
            }
            else
                robotMissile.isGeometryCollisioned = true;
            
            if (TurnIntoZombie)
            {
                zombietimer += dts;
                // The damaged sprite replaces the body 0.3 s after ZombieMod; position is synced
                // to posMain before CreateEf(true) runs.
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDamagedMissile);
                    position = posMain;

                    TurnIntoZombie = false;

                    DrawZombie = true;

                    efOffset.Add(new Vector2(11, 13) * Game1.Scaler1600);

                    CreateEf(true);
                }
            }

            // Both checks must pass, and ZombieMod clears isCollisioned, so a destroyed cannon
            // never ignites its missile.
            if (IsShootAllowed)
            if (IsOnScreen && isCollisioned)
            {
                

                if (isReady)
                {
                    cb += dts;
                    // cb counts only while the missile is loaded. Once it passes 4 s, Ignite is
                    // called and isReady goes false for good, which stops both this timer and the
                    // speed sync, so each cannon launches at most one missile.
                    if (cb > 4f)
                    {
                        robotMissile.Ignite();
                        cb = 0;
                        isReady = false;
                    }              
                }
            }
        }

        float cb;


        public override void Draw(SpriteBatch spriteBatch)
        {
            // The body is always drawn flipped vertically, and the flash entry gets the same flip
            // so the hit flash lines up with it.
            spriteBatch.Draw(texture,
                posMain, (Rectangle?)sourceMain,
                color, 0f, originMain, Scale,
                SpriteEffects.FlipVertically, 0f);

            Enemy.listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0f, Scale, originMain, SpriteEffects.FlipVertically);

            base.DrawFlash(1, 7f);
        }

        public override void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            // A missile that has not launched is still attached to the cannon, so it dies with it;
            // a launched one keeps flying.
            if (isReady)
                robotMissile.Die();

            efOffset.Add(new Vector2(20, 13) * Game1.Scaler1600);

            // Clearing isCollisioned stops the launch countdown, and TurnIntoZombie starts the 0.3
            // s timer in Update.
            isCollisioned = false;
            TurnIntoZombie = true;

            Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.1f, 1.5f, 5f);

            // Free cannons explode with zero velocity; fixed ones use their speed minus the level
            // scroll vector scaled by 1000.
            if (geom)
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeRed, posMain + slider, Vector2.Zero, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            else
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeRed, posMain + slider, speed - GameTest.Core.Level.additionalSpeedVect * 1000f, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
                     
            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, actualSpeed, 1.1f, (int)Helper.Rand(1f, 5f), false, 180f, false);

            Game1.scoreManager.CreatePoint(enemyScore, posMain);
        }
    }
}
