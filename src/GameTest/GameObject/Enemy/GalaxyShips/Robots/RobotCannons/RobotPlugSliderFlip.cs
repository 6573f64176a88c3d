/*
 * Vertically flipped robot cannon built from a background, a slider and a body sprite that all
 * move by one shared offset each frame while the slider bobs up to 10 scaled pixels below the
 * body. ZombieMod stops hits and spawns an explosion, score and sound; 0.3 s later the body
 * becomes the damaged sprite and is drawn alone. With fixposition set it draws on level 2 and
 * ignores the level's extra scroll offset.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObject;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotPlugSliderFlip : RobotBaseCannon
    {
        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(5));

        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        Rectangle sourceSlider;
        Vector2 posSlider;
        Vector2 originSlider;

        Rectangle sourceFon;
        Vector2 posFon;
        Vector2 originFon;
        /// <summary>
        /// Float copy of the hit box corner; moving this and truncating into boundRect keeps
        /// sub-pixel movement from being lost each frame.
        /// </summary>
        Vector2 posRect;

        FaderS faderSlider;
      
        public RobotPlugSliderFlip(Vector2 setposition, Vector2 setspeed, bool fixposition):
            base(null, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;
            Scale *= Game1.windowWidth / 1600f;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonSlider3Main);
            posMain = position;
            originMain = new Vector2(0, 0);

            sourceSlider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonSlider2Slider);
            // GetLastPlacement is read straight after each GetRobots lookup, giving the slider and
            // background their own horizontal shift from the body.
            posSlider = posMain; posSlider.X += BasicLevelTexture.GetLastPlacement.X * Scale;
           

            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonSlider1Fon);
            posFon = posMain;posFon.X += BasicLevelTexture.GetLastPlacement.X*Scale;

            drawLevel = 3;
            if (fixposition)
            {
                drawLevel = 2;
                geom = false;
            }
            
            // Copying sourceMain only supplies the size; the box is then moved onto the body and
            // raised 10 unscaled pixels, so a 30-high source at Scale 1.2 gives a 48-high box
            // starting 12 pixels above the body.
            boundRect = sourceMain; posRect.X = boundRect.X = (int)posMain.X; posRect.Y = boundRect.Y = (int)(posMain.Y - 10 * Scale);
            boundRect.Width = (int)(boundRect.Width * Scale); boundRect.Height = (int)((boundRect.Height + 10) * Scale);
            faderSlider = new FaderS();
            color = Color.White;
            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 15f;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;
        }
        bool TurnIntoZombie;
        float zombietimer;
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);
            if (startState) { faderSlider.Start(1, true, 0); startState = false; }
            offset = speed * dts;
            if (geom) offset.X += Level.additionalOffset;
            // One shared offset keeps the three sprites and the hit box aligned.
            posMain += offset; posSlider += offset; posFon += offset; posRect += offset;
            boundRect.X = (int) posRect.X; boundRect.Y = (int) posRect.Y;

            // The slider animates only while undamaged and on screen; at fader alpha 0.5 and Scale
            // 1.2 it sits 6 pixels below the body.
            if (!DrawZombie) if (IsOnScreen)
            {
            faderSlider.Update(dts);
            posSlider.Y = posMain.Y + 10 * faderSlider.Alpha*Scale;
            }
            if (TurnIntoZombie)
            {
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonSlider4Damaged);
                    position = posMain;
                    TurnIntoZombie = false;
                    DrawZombie = true; 
                    efOffset.Add(new Vector2(41, 9) * Game1.Scaler1600);
                    CreateEf(true);
                }
            }
           
        }
        bool DrawZombie;
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawn back to front from top-left origins, so the flipped body covers the slider and
            // background.
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, posFon, sourceFon, color, 0, originMain, Scale, SpriteEffects.None, 0);
                spriteBatch.Draw(texture, posSlider, sourceSlider, color, 0, originMain, Scale, SpriteEffects.None, 0);
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipVertically, 0);
            }
            else
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipVertically, 0);
            Enemy.listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.FlipVertically);
            DrawFlash(1, 6f);
     }
   
        public override void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }
        public override void ZombieMod()
        {
            // Collisions stop at once, while the sprite swap waits for the 0.3 s timer in Update.
            isCollisioned= false;
            TurnIntoZombie = true;
            ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(posMain + slider, speed + Level.additionalSpeedVect * 1000f, 1, true, true, false, false);
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
