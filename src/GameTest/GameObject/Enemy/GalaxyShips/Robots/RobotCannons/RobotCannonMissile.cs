/*
 * Runs a robot cannon that carries a separate missile enemy and lets it go after a delay. On the
 * first Update it creates a RobotMissile and adds it to the EnemyManager's list. While the cannon
 * is still ready, each frame copies the cannon's speed onto the missile so the missile rides
 * along. After four seconds of being on screen and collidable, the cannon ignites the missile
 * once. ZombieMod destroys the missile only if it has not been launched yet, then starts a 0.3
 * second delay before the body switches to its damaged sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObjectManager;


namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCannonMissile : RobotBaseCannon
    {
        EnemyManager manager;

        Vector2 posRect;

        // main part
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        // missile
        Rectangle sourceMissile;

        Vector2 posMissile;
        bool TurnIntoZombie = false;
        /// <summary>
        /// Offset from posMain at which the damage explosions are spawned.
        /// </summary>
        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(20));
        float zombietimer = 0;
        bool DrawZombie = false;

        /// <summary>
        /// Created on the first Update rather than in the constructor, so it stays null until
        /// Update has run once.
        /// </summary>
        RobotMissile robotMissile;
        /// <summary>
        /// Stays true until the missile is ignited and never returns to true, so the cannon
        /// launches only once.
        /// </summary>
        bool isReady = true;

        public RobotCannonMissile(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Core.Level.levelShips;

            manager = enemyManager;
            // Sprites are scaled to the window width against a 1600 baseline; for example, an 800
            // wide window halves Scale.
            Scale = Scale * Game1.windowWidth / 1600f;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissileMain);
            originMain = new Vector2(0, 0);
            drawLevel = 3;
            if (fixposition)
            {
                // With fixposition the given position is treated as an anchor and is shifted back
                // by the scaled CannonMissilePos offset.
                posMain.X = position.X - BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissilePos).X * Scale;
                posMain.Y = position.Y - BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissilePos).Y * Scale;
                drawLevel = 2;
                geom = false;
            }
            else
            {
                posMain = position;
            }

            sourceMissile = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissileMissile);
            // GetLastPlacement is read right after the missile lookup, giving the missile's scaled
            // offset from the body.
            posMissile = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            // bounding rect
            boundRect = sourceMain;
            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)posMain.Y;
            boundRect.Width = (int)(boundRect.Width * Scale);
            // Adds 5 source pixels to the height before scaling; for example, a height of 40 at
            // Scale 0.5 becomes (40+5)*0.5, which truncates to 22.
            boundRect.Height = (int)((boundRect.Height + 5) * Scale);

            isTurnZombie = true;
            isGeometryCollisioned = false;

            Health = 50;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;
        }


        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (startState)
            {
                // The missile is registered as its own enemy, so the manager updates it and it can
                // be hit separately from the cannon.
                robotMissile = new RobotMissile(bulletManager, posMissile, speed);
                manager.enemies.Add(robotMissile);
                startState = false;
            }

            //Render
            offset = speed * dts;
            offset += offset2;
            if (geom) offset.X += Core.Level.additionalOffset;
            posMain += offset;

            // posRect keeps the fractional position, and boundRect is rebuilt from it each frame
            // so integer truncation does not pile up.
            posRect += offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;
            
            if (isReady)
            {
                // Until launch, the missile is held in place by matching the cannon's movement and
                // by ignoring geometry collisions.
                robotMissile.Speed = speed;
                robotMissile.isGeometryCollisioned = false;
            }
            else
            {
                robotMissile.isGeometryCollisioned = true;
            }

            if (IsShootAllowed)
                if (TurnIntoZombie)
                {
                    zombietimer += dts;

                    // The damaged sprite appears 0.3 s after ZombieMod; this timer only advances
                    // while shooting is allowed.
                    if (zombietimer > 0.3f)
                    {
                        sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDamagedMissile);
                        position = posMain + BasicLevelTexture.GetLastPlacement * Scale;
                        TurnIntoZombie = false;
                        DrawZombie = true;

                        efOffset.Add(new Vector2(0, 0) * Game1.Scaler1600);
                        CreateEf();
                    }
                }


            if (IsOnScreen && isCollisioned)
            {
                if (isReady)
                {
                    cb += dts;

                    // cb only grows while the cannon is ready, on screen and collidable, so the
                    // launch needs more than 4 s of such frames in total.
                    if (cb > 4)
                    {
                        robotMissile.Ignite();
                        cb = 0;
                        isReady = false;
                    }
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, posMain, sourceMain, color, 0f, originMain, Scale, SpriteEffects.None, 0f);
            listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0f, Scale, originMain, SpriteEffects.None);
            DrawFlash(1, 7f);
        }

        public override void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            // An already launched missile keeps flying; only one still attached is removed along
            // with the cannon.
            if (isReady) robotMissile.Die();
            efOffset.Add(new Vector2(20, 13) * Game1.Scaler1600);

            isCollisioned = false;
            TurnIntoZombie = true;
            Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.1f, 1.5f, 5);
            if (geom) GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeRed, posMain + slider, Vector2.Zero, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            else GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeRed, posMain + slider, speed - Core.Level.additionalSpeedVect*1000f, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, actualSpeed, 1.1f, (int)Helper.Rand(1, 5), false, 0, false);
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
        }
    }
}
