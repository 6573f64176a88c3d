/*
 * Represents an unflipped cannon built from three layers: a backdrop, a slider that moves up and
 * down, and the body drawn on top. The constructor positions the layers and the bounding rectangle
 * and creates a fader, which the first Update starts with 1. Each Update moves every layer by a
 * shared offset and sets the slider height from the fader's Alpha while intact and on screen. It
 * swaps in a damaged body 0.3 seconds after ZombieMod, after which only the body is drawn.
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
    class RobotPlugSlider : RobotBaseCannon
    {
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

        GameTest.GameObject.Interface.FaderS faderSlider;

        /// <summary>
        /// Offset from posMain where ZombieMod spawns its explosion.
        /// </summary>
        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(5));

        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;

        public RobotPlugSlider(Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(null, setposition, setspeed, 0, false)
        {
            texture = Core.Level.levelShips;

            Scale *= Game1.windowWidth / 1600f;
            //Main
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonSlider3Main);
            drawLevel = 3;
            if (fixposition)
            {
                // Fixed cannons are pulled back by the scaled placement, draw at level 2 and stop
                // following the level scroll.
                posMain = position - BasicLevelTexture.GetLastPlacement * Scale;
                drawLevel = 2;
                geom = false;
            }
            else
                posMain = position;
            originMain = new Vector2(0, 0);

            //Slider
            sourceSlider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonSlider2Slider);
            // The slider and the backdrop each start at the body plus the scaled placement read
            // after their own lookup; only the slider's Y is recomputed later.
            posSlider = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            //FonSlider
            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonSlider1Fon);
            posFon = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            //BoundRect
            boundRect = sourceMain;
            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)posMain.Y;
            boundRect.Width = (int)((boundRect.Width) * Scale);
            boundRect.Height = (int)((boundRect.Height + 10) * Scale);

            faderSlider = new GameTest.GameObject.Interface.FaderS();

            color = Color.White;

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 15;

            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.05f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (startState)
            {
                faderSlider.Start(1f, true);
                startState = false;
            }

            // Own speed times seconds, plus the scroll for free cannons; all four positions take
            // the same offset so the layers stay aligned.
            offset = speed * dts;
            if (geom) offset.X += Core.Level.additionalOffset;

            posMain += offset;
            posSlider += offset;
            posFon += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            // At Alpha 0 the slider hangs 10*Scale below the body's top, at Alpha 1 20*Scale; at
            // Scale 0.8 that is 8 to 16 pixels.
            if (!DrawZombie && IsOnScreen)
            {
                faderSlider.Update(dts);
                posSlider.Y = posMain.Y + 10 * Scale + 10 * faderSlider.Alpha * Scale;
            }

            //Zombie
            if (this.TurnIntoZombie)
            {
                // After 0.3 s the damaged body replaces the intact one, shifted by its scaled
                // placement, and position follows; clearing the flag prevents repeats.
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonSlider4Damaged);

                    position = posMain = posMain + BasicLevelTexture.GetLastPlacement * Scale;

                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(46, 9) * Game1.Scaler1600);
                    CreateEf(false);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!DrawZombie)
            {
                // Back to front: backdrop, slider, body, so the body covers the other two in call
                // order.
                spriteBatch.Draw(texture, posFon, sourceFon, color, 0, originMain, Scale, SpriteEffects.None, 0);
                spriteBatch.Draw(texture, posSlider, sourceSlider, color, 0, originMain, Scale, SpriteEffects.None, 0);
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.None, 0);
            }
            else
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.None, 0);

            // Only the body takes part in the flash, so one entry is filled and DrawFlash gets 1.
            Enemy.listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.None);
            DrawFlash(1, 6f);
        }

        public override void DieLeft()
        {
            this.IsAlive = false;

            base.DieLeft();
        }

        public override void ZombieMod()
        {
            // Stops collisions and starts the wreck delay; a single explosion is fired whose speed
            // adds the cannon's own speed to the level scroll times 1000, then the score is
            // awarded and the sound plays.
            isCollisioned = false;
            TurnIntoZombie = true;

            ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(posMain + slider, speed + Level.additionalSpeedVect * 1000f, 1, true, true, false);

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
