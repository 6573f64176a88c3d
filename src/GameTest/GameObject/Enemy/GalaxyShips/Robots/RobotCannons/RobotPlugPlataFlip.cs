/*
 * Builds a horizontally mirrored wall cannon from three stacked sprites: a background plate, a
 * slider and a main body, all placed from texture-atlas lookups and drawn at one scale. Each
 * update moves all three positions and a float-tracked collision box by the same offset, and bobs
 * the slider with a fader while the cannon is intact and on screen. ZombieMod starts a 0.3 s
 * countdown during which Update keeps drawing the intact sprites; Update then swaps in the damaged
 * body, hides the slider and background, and spawns the wreck effect. The flash overlay is
 * re-initialised from the current body sprite on every draw.
 */
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.Utlities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotPlugPlataFlip: RobotBaseCannon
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
        /// <summary>
        /// Fixed offset from posMain at which the destruction explosions are centred in ZombieMod.
        /// </summary>
        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(10));
        FaderS faderSlider;


        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;




        /// <summary>
        /// When fixposition is true the cannon gets a lower draw level and geom is cleared, so
        /// Update does not add Level.additionalOffset to its movement.
        /// </summary>
        public RobotPlugPlataFlip(Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(null, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;
            
            // Scales from a 1600-pixel-wide design width; at a 1600-wide window Scale is
            // unchanged.
            Scale = Scale * Game1.windowWidth / 1600;


            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlata3Main);
            posMain = position;
            originMain = new Vector2(0, 0);

            sourceSlider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlata2Slider);
            // The slider and background offsets are read from GetLastPlacement immediately after
            // each lookup and scaled to screen size.
            posSlider = posMain + BasicLevelTexture.GetLastPlacement * Scale;
            
            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlata1Fon);
            posFon = posMain + BasicLevelTexture.GetLastPlacement * Scale;

           
            drawLevel = 3;




            if (fixposition)
            {
                
                drawLevel = 2;
                geom = false;
            }

            // The collision box starts from the body's source rectangle and is stretched 10 design
            // units upward; e.g. a 40-high body at Scale 1 gives a 50-high box whose top is 10
            // above posMain.
            boundRect = sourceMain;
            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)(posMain.Y - 10 * Scale);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 10) * Scale);

           

            faderSlider = new FaderS();

            color = Color.White;

            isTurnZombie = true;

            isGeometryCollisioned = false;
   
            Health = 5.0f;

            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.05f;


        }




        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            // On the first update the slider fader is started, and startState is cleared so it
            // starts only once.
            if (startState)
            {
                 faderSlider.Start(0.5f, true, 0);
                startState = false;
            }

            offset = speed * dts;
            if (geom) offset.X += Level.additionalOffset;


            posMain += offset;
            posSlider += offset;
            posFon += offset;

            // The box origin is kept in the float posRect and truncated only when copied to
            // boundRect, so fractional per-frame movement is not lost to int rounding.
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (!DrawZombie && IsOnScreen)
            { 
            faderSlider.Update(dts);
            // Y is recomputed from posMain rather than accumulated: at Scale 1 an alpha of 0 puts
            // the slider 3 above the body and an alpha of 1 puts it 33 below.
            posSlider.Y = posMain.Y - 3 * Scale + 36 * faderSlider.Alpha*Scale;
            }



            if (TurnIntoZombie)
            {

                zombietimer += dts;
                // dts is accumulated until it passes 0.3; only then is the damaged sprite
                // installed and the wreck effect created, once, because TurnIntoZombie is cleared
                // here.
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPlata4Damaged);
                    position = posMain;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(35,13) * Game1.Scaler1600);
                    CreateEf(true);

                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {


            // After the zombie swap only the damaged body is drawn; before it the background,
            // slider and body are drawn in that order.
            if (!DrawZombie)
            {
            spriteBatch.Draw(texture, posFon, sourceFon, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw(texture, posSlider, sourceSlider, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);
            }
            else spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);


            // Slot 0 of the flash list is refreshed every frame so the flash follows the current
            // body sprite and position.
            listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.FlipHorizontally);
            DrawFlash(1, 6);


         
        }

        public override void DieLeft()
        {
            // IsAlive is cleared before the base handler runs.
            IsAlive = false;
            base.DieLeft();
        }

        /// <summary>
        /// Turns off collisions and marks the cannon for the delayed zombie swap; explosions, the
        /// score popup and the sound happen immediately at posMain plus the slider offset.
        /// </summary>
        public override void ZombieMod()
        {
            isCollisioned = false;

            TurnIntoZombie = true;

 
            ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(posMain + slider, Level.additionalSpeedVect * 1000, 1.0f, true, true, false, false);
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, Level.additionalSpeedVect * 1000, 1.1f, (int)Helper.Rand(0, 3), false, 180, false);
            
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }


    }
}
