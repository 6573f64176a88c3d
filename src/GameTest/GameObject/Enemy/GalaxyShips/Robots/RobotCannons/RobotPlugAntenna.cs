/*
 * Models a non-shooting robot base whose antenna swings back and forth, so the base class gets a
 * null bullet manager. The constructor positions the body and the antenna from atlas placements
 * scaled to the window width. Update moves both parts together with the hit box and swings the
 * antenna until the robot is destroyed. 0.3 s after ZombieMod, Update replaces the pair with a
 * single damaged sprite. Draw feeds both parts to the hit-flash list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotPlugAntenna : RobotBaseCannon
    {
        #region var
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        

        Rectangle sourceAntenna;
        Vector2 posAntenna;
        Vector2 originAntenna;

        float rotation;
        /// <summary>
        /// Swing rate in radians per second; its sign flips at each end of the ±0.2 range.
        /// </summary>
        float rotoffset = 0.1f;

        /// <summary>
        /// Float hit-box corner; boundRect receives the truncated value each frame.
        /// </summary>
        Vector2 posRect;

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(30));

        bool TurnIntoZombie;
        float zombietimer;

        bool DrawZombie;
        #endregion

        public RobotPlugAntenna(Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(null, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;

            Scale *= Game1.windowWidth / 1600f;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonAntena1Main);

            drawLevel = 3;

            if (fixposition)
            {
                // For fixed robots the body is moved back by the CannonAntena1Main placement, and
                // geom is turned off so the body stops following the level scroll.
                posMain = position - BasicLevelTexture.GetLastPlacement * Scale;
                drawLevel = 2;
                geom = false;
            }
            else
                posMain = position;

            originMain = new Vector2(0, 0);

            sourceAntenna = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonAntena2Antena);

            // The antenna is placed from its own atlas placement and nudged 3 scaled pixels right
            // and down.
            posAntenna = posMain - BasicLevelTexture.GetLastPlacement * Scale;
            posAntenna.X += 3 * Scale;
            posAntenna.Y += 3 * Scale;

            // originAntenna is also the pivot for the rotation used in Draw, and the antenna
            // position is moved by half of it.
            originAntenna = BasicLevelTexture.GetLastOrigin;
            posAntenna += originAntenna / 2;

            boundRect = sourceMain;

            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)posMain.Y;
            boundRect.Width = (int)(boundRect.Width * Scale);
            // Height is extended by 12 source pixels, scaled.
            boundRect.Height = (int)((boundRect.Height + 12) * Scale);

            // Each antenna starts at a random angle inside the swing range.
            rotation = Helper.Rand(-0.2f, 0.2f);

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

            //!-- Start state

            if (startState)
            {


                startState = false;
            }

            offset = speed * dts;
            
            if (geom)
                offset.X += GameTest.Core.Level.additionalOffset;
          
            posMain += offset;
            posAntenna += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (!DrawZombie)
            {
                // At 0.1 rad/s, a swing from -0.2 to 0.2 takes about 4 s. The bound is checked
                // after adding the step, so the angle can pass ±0.2 by one frame's step before it
                // reverses.
                rotation += rotoffset * dts;
                if (rotation > 0.2f)
                    rotoffset = -rotoffset;
                if (rotation < -0.2f)
                    rotoffset = -rotoffset;
            }

            if (TurnIntoZombie)
            {
                zombietimer += dts;
                // After 0.3 s the damaged sprite replaces the body and posMain is shifted by that
                // sprite's placement. position follows, so CreateEf(false) uses the new spot.
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Cannon3AntenaDamaged);
                    position = posMain = posMain + BasicLevelTexture.GetLastPlacement * Scale;

                    TurnIntoZombie = false;
                    DrawZombie = true;

                    efOffset.Add(new Vector2(30, 22) * Game1.Scaler1600);

                    CreateEf(false);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Before destruction, the body and the rotated antenna are drawn. Afterwards only the
            // damaged body is drawn.
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, posMain, (Rectangle?)sourceMain,
                    color, 0f, originMain, Scale,
                    SpriteEffects.None, 0f);

                spriteBatch.Draw(texture, posAntenna, (Rectangle?)sourceAntenna,
                    color, rotation, originAntenna, Scale,
                    SpriteEffects.None, 0f);
            }
            else
                spriteBatch.Draw(texture, posMain, (Rectangle?)sourceMain,
                    color, 0f, originMain, Scale,
                    SpriteEffects.None, 0f);

            // Both flash entries are filled every frame, even after destruction, and DrawFlash
            // uses two of them.
            Enemy.listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0f, Scale, originMain, SpriteEffects.None);
            Enemy.listOfDrawFlash[1].Init(texture, posAntenna, sourceAntenna, rotation, Scale, originAntenna, SpriteEffects.None);

            base.DrawFlash(2, 7f);
        }

        public override void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            // Turning collision off and setting TurnIntoZombie hands the sprite swap to Update's
            // timer.
            isCollisioned = false;
            TurnIntoZombie = true;

            // The main explosion moves with the robot's speed plus the level scroll vector scaled
            // by 1000. The fire parts move with the scroll vector alone.
            RandomDamage.RandomExplosion2Robots(posMain + slider, speed + GameTest.Core.Level.additionalSpeedVect * 1000f, 1.0f, true, true, false, false);
            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, GameTest.Core.Level.additionalSpeedVect * 1000f, 1.1f, (int)Helper.Rand(0f, 3f), false, 0f, false);

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioManager.Play("sfx_explosion_generic_geometry_1");


        }
    }
}
