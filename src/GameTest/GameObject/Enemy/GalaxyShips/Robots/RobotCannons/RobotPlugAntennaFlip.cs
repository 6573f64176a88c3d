/*
 * Draws a horizontally flipped cannon body with a separate antenna sprite that sways while the
 * enemy is intact and on screen, then swaps in a damaged body after it is killed. The constructor
 * lays out the body, the antenna and the bounding rectangle from the level's robot sprites. Update
 * moves all three by one shared offset, swings the antenna and completes the wreck swap 0.3
 * seconds after ZombieMod starts it. Draw renders both parts or only the wreck, then fills the
 * flash entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.ParticleSys;
using ParticleSystem;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotPlugAntennaFlip : RobotBaseCannon
    {
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        Rectangle sourceAntenna;
        Vector2 posAntenna;
        Vector2 originAntenna;

        Vector2 posRect;

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(15));

        /// <summary>
        /// TurnIntoZombie marks the wait started by ZombieMod; DrawZombie, set when that wait ends,
        /// limits Draw to the body and freezes the antenna.
        /// </summary>
        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;

        /// <summary>
        /// Antenna angle in radians, replaced in the constructor by a random start between -1.77
        /// and -1.37; at a rate of 0.1 rad/s a full 0.4 rad sweep takes 4 seconds.
        /// </summary>
        float rotation = -1.57f;
        float rotoffset = 0.1f;

        public RobotPlugAntennaFlip(Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(null, setposition, setspeed, 0, false)
        {
            texture = Core.Level.levelShips;

            // Scales to window width against a 1600-pixel reference, e.g. 1280 wide multiplies
            // Scale by 0.8.
            Scale *= Game1.windowWidth / 1600f;
            //Main
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonAntena1Main);
            posMain = position;
            originMain = new Vector2(0, 0);

            sourceAntenna = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonAntena2Antena);

            // With placement (10, 20), Scale 0.5 and antenna origin (6, 30), the antenna lands at
            // posMain + (-5 + 2 + 3, -10 + 3.5 + 15) = posMain + (0, 8.5); the origin is halved
            // but not scaled.
            posAntenna = posMain - BasicLevelTexture.GetLastPlacement * Scale;
            posAntenna.X += 4 * Scale;
            posAntenna.Y += 7 * Scale;
            originAntenna = BasicLevelTexture.GetLastOrigin;
            posAntenna += originAntenna / 2;

            drawLevel = 3;
            // Fixed cannons draw at level 2 and stop adding the level scroll in Update; the body
            // position itself is not shifted.
            if (fixposition)
            {
                drawLevel = 2;
                geom = false;
            }

            //BoundRect
            rotation = Helper.Rand(-1.77f, -1.37f);

            // Source rect plus 12 pixels of height, scaled and raised by 12*Scale, e.g. 40x30 at
            // Scale 0.5 gives 20x21.
            boundRect = sourceMain;
            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)(posMain.Y - 12 * Scale);
            boundRect.Width = (int)((boundRect.Width) * Scale);
            boundRect.Height = (int)((boundRect.Height + 12) * Scale);

            color = Color.White;

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 20;

            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.05f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (startState)
            {
                startState = false;
            }

            offset = speed * dts;
            if (geom) offset.X += Core.Level.additionalOffset;

            posMain += offset;
            posAntenna += offset;
            posRect += offset;

            // posRect keeps the float position, so truncating to int here does not accumulate
            // drift.
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            // The direction flips after a limit is passed instead of clamping, so the angle can
            // overshoot by one step of rotoffset * dts.
            if (!DrawZombie && IsOnScreen)
            {
                rotation += rotoffset * dts;

                if (rotation > -1.37f) rotoffset = -rotoffset;

                if (rotation < -1.77f) rotoffset = -rotoffset;
            }

            //Zombie
            if (this.TurnIntoZombie)
            {
                // About 18 frames at 60 fps; clearing TurnIntoZombie makes the swap happen once.
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Cannon3AntenaDamaged);

                    position = posMain;

                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(42, 13) * Game1.Scaler1600);
                    CreateEf(true);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(texture, posAntenna, sourceAntenna, color, rotation, originAntenna, Scale, SpriteEffects.None, 0);
            }
            else
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);

            // DrawFlash gets 2 for the two entries filled here; once wrecked, the antenna entry
            // keeps its last pose.
            Enemy.listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.FlipHorizontally);
            Enemy.listOfDrawFlash[1].Init(texture, posAntenna, sourceAntenna, rotation, Scale, originAntenna, SpriteEffects.None);
            DrawFlash(2, 6f);
        }


        public override void DieLeft()
        {
            this.IsAlive = false;

            base.DieLeft();
        }

        public override void ZombieMod()
        {
            // Collisions stop at once, and the explosions spawn at the slider offset with the
            // level scroll vector times 1000 as speed.
            isCollisioned = false;
            TurnIntoZombie = true;

            ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(posMain + slider, Level.additionalSpeedVect * 1000f, 1, true, true, false);
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, Level.additionalSpeedVect * 1000f, 1.1f, (int)Helper.Rand(0, 3), false, 180, false);

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
