/*
 * Defines a robot button part. SimpleButton adds an on flag with virtual On and Off to a Geometry
 * that has its middle and right rectangle flags switched off. RobotButton90 draws an eyed button
 * that switches itself on once its left side is damaged. It also advances its faders before the
 * base update, fills the flash list while intact, and uses its own explosion effect and sound when
 * its left side explodes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys;
using GameTest.ParticleSys.MySystem;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Geometries.Robots
{
    class SimpleButton : Geometry
    {
        public bool on = false;
        protected bool allButtons = false;

        public SimpleButton(Vector2 position, Vector2 speed,
           int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            midleRect = false;
            rightRect = false;
            RectsAdd();
            
        }
        /// <summary>
        /// Virtual so that subclasses can add behavior; here it only sets the flag, and calling it
        /// again changes nothing.
        /// </summary>
        public virtual void On()
        {
            if (!on) on = true;
        }
        public virtual void Off()
        {
            if (on) on = false;
        }
       
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }

    class RobotButton90 : SimpleButton
    {
        Rectangle main;
        Rectangle eye;
        Rectangle lights;
        Rectangle damaged;

        Vector2 eyePos;
        Vector2 lightsPos;
        Vector2 damagedPos;

        Fader fader = new Fader();
        Fader faderLights = new Fader();
        /// <summary>
        /// Offset from position to the explosion point, scaled by Game1.Scaler1600 like the sprite
        /// offsets.
        /// </summary>
        Vector2 sliderE = new Vector2(35, 32) * Game1.Scaler1600;
        public RobotButton90(Vector2 position, Vector2 speed,
           int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            // The left bounding rectangle comes from the main sprite's rectangle passed through
            // FixRect1600, while the offsets below are multiplied by Game1.Scaler1600.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Main));

            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Main);
            eye = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Eye);
            eyePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            lights = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Lights);
            lightsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            damaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Damaged);
            damagedPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            fader.Start(0.001f, true, 0);
            faderLights.Start(0.001f, true, 0);
            faderLights.waitPause = 500;
            hpLeft = 20;
        }
        public override void Update(float miliseconds)
        {
            // Switches the button on in the first frame that damagedLeft is set; after that on
            // stays true and On is not called again. Both faders then advance before the base
            // update.
            if (damagedLeft && !on)
            {
                On();
            }
            faderLights.Update(miliseconds);
            fader.Update(miliseconds);
            base.Update(miliseconds);
        }
        /// <summary>
        /// Sets the left side to zombie with a timer of 300, then spawns the no-shake explosion at
        /// the sliderE offset with a velocity of the part's speed plus the level's extra speed,
        /// each times 1000.
        /// </summary>
        protected override void ExplodeLeft()
        {
            zombieLeft = true;
            timerLeft = 300;
            // explosion 2 between robots no shake
            RandomDamage.RandomExplosion2RobotsNoShake(position + sliderE, speed * 1000 + Core.Level.additionalSpeedVect * 1000, 0.9f);
            AudioManager.Play("sfx_explosion_generic_geometry_1");
            
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // While intact, the frame, the eye and the fading lights are drawn, and flash entries
            // 0 and 1 are set to the frame and the eye before DrawFlash(2, 3) is called.
            if (!damagedLeft)
            {
                spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                spriteBatch.Draw(Core.Level.levelShips, eyePos + position, eye, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                spriteBatch.Draw(Core.Level.levelShips, lightsPos + position, lights, Color.White * faderLights.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                listOfDrawFlash[0].Init(Core.Level.levelShips, position, main, 0, Game1.Scaler1600, Vector2.Zero, SpriteEffects.None);
                listOfDrawFlash[1].Init(Core.Level.levelShips, eyePos + position, eye, 0, Game1.Scaler1600, Vector2.Zero, SpriteEffects.None);
                DrawFlash(2, 3);
            }
            else
            {
                // Once damaged, the eye and the lights are no longer drawn; the damaged overlay
                // goes on top of the frame at its scaled offset.
                spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                spriteBatch.Draw(Core.Level.levelShips, damagedPos + position, damaged, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            base.Draw(spriteBatch);

        }
    }
}
