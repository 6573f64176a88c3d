/*
 * Runs a robot cannon that loads and throws LightningDisk enemies in a repeating 4.5-second cycle
 * while it is on screen, may shoot and can still be hit. The constructor places the body, the
 * rotor and the loaded disk from texture-atlas placements, scaled to the window. Update moves
 * every part by the same offset each frame, runs the short delay before the wreck sprite appears,
 * and advances the throw timer cb. The timer fades the disk in, turns the rotor, adds one disk to
 * the enemy manager, then turns the rotor back. ZombieMod stops the cycle by turning off
 * collision, spawns explosions and the score, and starts the swap to the damaged sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameTest.Utlities;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    /// <summary>
    /// Fires through the shared enemy list instead of the bullet manager, so thrown disks are full
    /// enemies that can be hit and scored.
    /// </summary>
    class RobotCannonDiskThrower : RobotBaseCannon
    {
        /// <summary>
        /// Gives access to the enemy list where launched disks are added.
        /// </summary>
        EnemyManager manager;
        Vector2 posRect;

        Rectangle source;
        Vector2 origin;
        Rectangle sourceRotor;
        Vector2 posRotor;
        Vector2 originRotor;
        float rotation;
        float rotationSpeed;
        Rectangle sourceDisk;
        Vector2 weaponPos;

        /// <summary>
        /// Alpha of the loaded disk drawn on the cannon; it rises during the cycle and drops to 0
        /// at launch.
        /// </summary>
        float vis = 1;
        bool TurnIntoZombie;

        float zombietimer = 0;

        bool DrawZombie = false;

        /// <summary>
        /// Makes sure only one disk is thrown per cycle even though cb stays above 3 for many
        /// frames.
        /// </summary>
        bool isReady = true;
        /// <summary>
        /// Offset from position to the point where the wreck explosion is spawned.
        /// </summary>
        Vector2 slider = new Vector2(Helper.FixX(15), Helper.FixX(15));

        public RobotCannonDiskThrower(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            manager = enemyManager;
            texture = Level.levelShips;
            Scale *= Game1.windowWidth / 1600f;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDisckThrowerMain);
            origin = new Vector2(0, 0);
            drawLevel = 3;
            // With fixposition, position is moved back by the atlas anchor offset so that
            // setposition names that anchor. The cannon is then drawn on level 2 and does not
            // scroll with the level offset.
            if (fixposition)
            {
                position.X -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDisckThrowerPos).X * Scale;
                position.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDisckThrowerPos).Y * Scale;
                drawLevel = 2;
                geom = false;
            }

            // The atlas rectangle holds a local offset and size; here it becomes a screen box, and
            // its height is stretched by 18 atlas units before scaling.
            boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDiskThrowerRect);
            posRect.X = boundRect.X = (int)(position.X + boundRect.X * Scale); ;
            posRect.Y = boundRect.Y = (int)(position.Y + boundRect.Y * Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 18) * Scale);

            sourceRotor = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDiskThrowerRotator);
            // GetLastPlacement and GetLastOrigin are read right after the matching GetRobots call,
            // so the order of these lines pairs each placement with its sprite.
            posRotor = position + BasicLevelTexture.GetLastPlacement * Scale;
            originRotor = BasicLevelTexture.GetLastOrigin;
            sourceDisk = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDiskThrowerDisk);

            weaponPos = position + BasicLevelTexture.GetLastPlacement * Scale;

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 100;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;
        }

        override public void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (startState)
            {
                startState = false;
            }

            // One shared offset (speed, plus offset2, plus the level scroll in geom mode) moves
            // every part, so the body, rotor, disk and box stay aligned.
            offset = speed * dts;
            offset += offset2;
            if (geom)
                offset.X += Level.additionalOffset;

            position += offset;
            posRotor += offset;
            posRect += offset;

            weaponPos += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            // The wreck sprite appears 0.3 s after ZombieMod. Its own placement is added to
            // position, and an effect offset is queued before CreateEf.
            if (TurnIntoZombie)
            {
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDamagedDiskThrower);
                    position += BasicLevelTexture.GetLastPlacement * Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(31, 9) * Game1.Scaler1600);
                    CreateEf(false);
                }
            }
            // Firing needs shooting allowed, the cannon on screen and isCollisioned; ZombieMod
            // clears the last one, so a wrecked cannon stops throwing.
            if (IsShootAllowed)
            if (IsOnScreen && isCollisioned)
            {
                // Example cycle: vis = cb / 1.05 reaches 1 at 1.05 s. The rotor turns +0.6 rad/s
                // from 2 to 3 s, the disk is thrown just after 3 s, the rotor turns back from 3.5
                // to 4.5 s, and after 4.5 s the cycle restarts.
                cb += dts;
                {
                    if (cb < 3)
                    {
                        vis = cb / 1.05f;
                    }
                    if (cb >= 2 && cb < 3)
                    {
                        rotation += 0.6f * dts;
                    }
                    if (cb > 3)
                    {
                        {
                            if (isReady)
                            {
                                vis = 0;
                                // In geom mode the disk starts with the level scroll speed (scroll
                                // vector times 1000); otherwise it takes the cannon speed. Its cap
                                // is -150 scaled on X, with the current Speed.Y on Y.
                                if (geom)
                                    manager.enemies.Add(new LightningDisk(bulletManager, weaponPos, Level.additionalSpeedVect * 1000, 0, new Vector2(-150, Speed.Y) * Game1.Scaler1600));
                                else
                                    manager.enemies.Add(new LightningDisk(bulletManager, weaponPos, speed, 0, new Vector2(-150, Speed.Y) * Game1.Scaler1600));
                                isReady = false;
                            }
                        }
                    }
                    if (cb >= 3.5f && cb < 4.5f)
                    {
                        rotation -= 0.6f * dts;
                    }
                    if (cb > 4.5f)
                    {
                        cb = 0;
                        isReady = true;
                    }
                }
            }
        }

        /// <summary>
        /// The rotor is drawn under the body, and the loaded disk on top faded by vis. After the
        /// wreck swap only the damaged body is drawn.
        /// </summary>
        override public void Draw(SpriteBatch spriteBatch)
        {
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, posRotor, sourceRotor, color, rotation, originRotor, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, weaponPos, sourceDisk, color * vis, 0, origin, Scale, SpriteEffects.None, 0f);
            }
            else
            {
                spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.None, 0f);
            }
            // Flash slots 0 and 1 copy the body and rotor sprites, so hit flashes line up with
            // what was just drawn.
            Enemy.listOfDrawFlash[0].Init(texture, position, source, 0, Scale, origin, SpriteEffects.None);
            Enemy.listOfDrawFlash[1].Init(texture, posRotor, sourceRotor, rotation, Scale, originRotor, SpriteEffects.None);
            DrawFlash(2, 7);
        }

        /// <summary>
        /// Marks the cannon dead before the base class handles leaving the screen.
        /// </summary>
        override public void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }

        /// <summary>
        /// Turning off collision stops both hits and the throw cycle. The sprite swap waits for the
        /// timer in Update.
        /// </summary>
        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;

            RandomDamage.RandomExplosion2Robots(position + slider, actualSpeed, 1, true, true, false, false);
            
            Game1.scoreManager.CreatePoint(enemyScore, Center);
        }
    }
}
