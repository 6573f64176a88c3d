/*
 * Represents a single-sprite cannon that scrolls with the level, is drawn unflipped, and is
 * replaced by a destroyed sprite shortly after being killed. The constructor places the body and
 * its bounding rectangle. Update moves both by one offset per frame and finishes the wreck swap
 * 0.3 seconds after ZombieMod starts it. Draw renders whichever sprite is current and feeds it to
 * the flash pass.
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
    class RobotPlugLab : RobotBaseCannon
    {
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;
        
        Vector2 posRect;

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(15));

        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;

        public RobotPlugLab(Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(null, setposition, setspeed, 0, false)
        {
            texture = Core.Level.levelShips;

            Scale *= Game1.windowWidth / 1600f;
            //Main
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GLabMain);
            drawLevel = 3;
            if (fixposition)
            {
                // The body is pulled back by the scaled placement, then pushed right by a quarter
                // of the scaled width; e.g. width 80 at Scale 0.8 adds 16 pixels.
                posMain = position - BasicLevelTexture.GetLastPlacement * Scale;
                //Lil fix for GLab, cause it's FIX
                posMain.X += sourceMain.Width * Scale / 4;
                // Fixed cannons draw at level 2 and stop adding the level scroll in Update.
                drawLevel = 2;
                geom = false;
            }
            else
                posMain = position;
            originMain = new Vector2(0, 0);
            
            //BoundRect
            boundRect = sourceMain;
            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)posMain.Y;
            boundRect.Width = (int)((boundRect.Width) * Scale);
            boundRect.Height = (int)((boundRect.Height + 10) * Scale);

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

            // The same offset moves body and rectangle, so the collision area tracks the sprite.
            posMain += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            //Zombie
            if (this.TurnIntoZombie)
            {
                // After 0.3 s the destroyed sprite replaces the body, shifted by its scaled
                // placement, and position is synced to it; clearing the flag keeps this to one
                // swap.
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GLabDestroyed);

                    position = posMain = posMain + BasicLevelTexture.GetLastPlacement * Scale;

                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(30, 23) * Game1.Scaler1600);
                    CreateEf(false);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.None, 0);

            // One sprite, so one flash entry is filled and DrawFlash gets 1.
            Enemy.listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.None);
            DrawFlash(1, 6f);
        }


        public override void DieLeft()
        {
            // Clears IsAlive before the base DieLeft runs.
            this.IsAlive = false;

            base.DieLeft();
        }

        public override void ZombieMod()
        {
            // Stops collisions and starts the wreck delay, then shakes the screen, spawns
            // explosions at the slider offset, awards the score at posMain and plays the sound.
            isCollisioned = false;
            TurnIntoZombie = true;

            Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.1f, 1.5f, 4);
            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeRed, posMain + slider, speed, 0.85f, EffectManager.EffectProfile.Robots, 0, true);
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, Level.additionalSpeedVect * 1000f, 1.1f, (int)Helper.Rand(0, 3), false, 0, false);

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
