/*
 * Models a non-shooting robot plate built from three stacked sprites: a background, a sliding part
 * and a front body. The first Update starts a FaderS, and while the robot is intact and on screen
 * its Alpha drives the slider's vertical offset. All parts and the float hit-box corner move by
 * the same offset each frame. ZombieMod spawns explosions, score and a sound, and 0.3 s later
 * Update swaps in a single damaged sprite and calls CreateEf.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotPlugPlata : RobotBaseCannon
    {
        #region var
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        Rectangle sourceSlider;
        Vector2 posSlider;
        Vector2 originSlider;


        Rectangle sourceFon;
        Vector2 posFon;
        Vector2 originFon;

        Vector2 posRect;

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(10));

        /// <summary>
        /// Drives the slider animation; only its Alpha is read.
        /// </summary>
        FaderS faderSlider;

        bool TurnIntoZombie;
        float zombietimer;

        bool DrawZombie;
        #endregion

        public RobotPlugPlata(Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(null, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;

            Scale *= Game1.windowWidth / 1600f;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlata3Main);
            drawLevel = 3;

            if (fixposition)
            {
                posMain = position - BasicLevelTexture.GetLastPlacement * Scale;
                drawLevel = 2;
                geom = false;
            }
            else
                posMain = position;

            originMain = new Vector2(0, 0);

            sourceSlider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlata2Slider);
            // The slider and the background are each placed from the atlas placement read right
            // after their own lookup, relative to the body.
            posSlider = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlata1Fon);
            posFon = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            boundRect = sourceMain;

            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)posMain.Y;
            boundRect.Width = (int)(boundRect.Width * Scale);
            // Height is extended by 10 source pixels, scaled.
            boundRect.Height = (int)((boundRect.Height + 10) * Scale);

            faderSlider = new FaderS();

            color = Color.White;

            isTurnZombie = true;
            
            isGeometryCollisioned = false;
            Health = 5;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            //start state construct and launch

            if (startState)
            {
                // The fader starts on the first Update, not in the constructor.
                faderSlider.Start(0.5f, true, 0.0f);

                startState = false;
            }

            offset = speed * dts;

            if (geom)
                offset.X += GameTest.Core.Level.additionalOffset;
            posMain += offset;
            // The slider's X follows this offset, but its Y is recomputed below whenever the robot
            // is intact and on screen.
            posSlider += offset;
            posFon += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (!DrawZombie && IsOnScreen)
            {
                faderSlider.Update(dts);
                // Y is the body top plus 3 scaled pixels plus 40 scaled pixels times Alpha. With
                // Scale 0.5 and Alpha 0.5 that gives posMain.Y + 1.5 + 10. Off screen the fader is
                // not advanced.
                posSlider.Y = posMain.Y + 3 * Scale + 40 * faderSlider.Alpha * Scale;
            }
            if (TurnIntoZombie)
            {
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    // 0.3 s after ZombieMod, the body is swapped to the damaged sprite and posMain
                    // is shifted by its placement. position is synced before CreateEf(false) runs.
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlata4Damaged);
                    position = posMain = posMain + BasicLevelTexture.GetLastPlacement * Scale;

                    TurnIntoZombie = false;

                    DrawZombie = true;

                    efOffset.Add(new Vector2(31, 26) * Game1.Scaler1600);

                    CreateEf(false);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // An intact robot is drawn back to front (background, slider, body), so the body
            // covers the slider; all three use the zero originMain. A destroyed robot draws only
            // the damaged body.
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, posFon, (Rectangle?)sourceFon,
                    color, 0f, originMain, Scale,
                    SpriteEffects.None, 0f);

                spriteBatch.Draw(texture, posSlider, (Rectangle?)sourceSlider,
                    color, 0f, originMain, Scale,
                    SpriteEffects.None, 0f);
                spriteBatch.Draw(texture, posMain, (Rectangle?)sourceMain,
                    color, 0f, originMain, Scale,
                    SpriteEffects.None, 0f);
            }
            else
                spriteBatch.Draw(texture, posMain, (Rectangle?)sourceMain,
                    color, 0f, originMain, Scale,
                    SpriteEffects.None, 0f);

            // Only the body gets a hit-flash entry, even while the slider is visible.
            Enemy.listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0f, Scale, originMain, SpriteEffects.None);

            base.DrawFlash(1, 6f);
        }

        public override void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }

        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;

            // Both explosions move with the level scroll vector scaled by 1000 and ignore the
            // robot's own speed.
            RandomDamage.RandomExplosion2Robots(posMain + slider, GameTest.Core.Level.additionalSpeedVect * 1000f, 1.0f, true, true, false, false);
            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, GameTest.Core.Level.additionalSpeedVect * 1000f, 1.1f, (int)Helper.Rand(0f, 3f), false, 0f, false);

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioManager.Play("sfx_explosion_generic_geometry_1");


        }
    }
}
