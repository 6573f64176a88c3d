/*
 * Two robot-themed trigger parts. RobotTrigger is a SimpleTrigger with no collision area that
 * starts switched on with 10 hit points. Its overrides only forward to SimpleTrigger, which
 * receives the button and geometry lists unchanged. RobotButton90F is a SimpleButton drawn flipped
 * vertically from a body, an eye and fading lights. Once damaged it switches itself on during
 * Update. Its explosion skips the base version and sets the zombie state and timer itself.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotTrigger : SimpleTrigger
    {
        /// <summary>
        /// Every argument, including the button list, geometry list, speedAdd and timeAdd, goes to
        /// SimpleTrigger unchanged; only the fields below are adjusted.
        /// </summary>
        public RobotTrigger(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2, List<SimpleButton> listButtons, List<Geometry> geomList,int speedAdd,int timeAdd)
            : base(position, speed, number, typeNumber1, typeNumber2, listButtons, geomList, speedAdd, timeAdd)
        {
            hpLeft = 10;
            // An empty bound together with leftRect false leaves the trigger without a collision
            // rectangle.
            BoundRectLeft = Rectangle.Empty;
            on = true;
            leftRect = false;
        }
        /// <summary>
        /// This override and the On, Off and Draw overrides below only call the base, so behaviour
        /// is exactly that of SimpleTrigger.
        /// </summary>
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }
        public override void Off()
        {
            base.Off();
        }
        public override void On()
        {
            base.On();
        }


        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }



    }

    class RobotButton90F : SimpleButton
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
        /// Offset from the button's position to the centre of its explosion, in 1600 units scaled
        /// to the current resolution.
        /// </summary>
        Vector2 sliderE=new Vector2(35,32)*Game1.Scaler1600;
        public RobotButton90F(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Main));
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Main);
            eye = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Eye);
            // The eye and lights placements are raised by 55 scaled units and the damaged overlay
            // by 23.
            eyePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600-new Vector2(0,55)*Game1.Scaler1600;
            lights = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Lights);
            lightsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600-new Vector2(0, 55) * Game1.Scaler1600;
            damaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEye90Damaged);
            damagedPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 - new Vector2(0, 23) * Game1.Scaler1600;
            // Both faders start with the same arguments, but faderLights also gets a 500 wait
            // pause.
            fader.Start(0.001f, true, 0);
            faderLights.Start(0.001f, true, 0);
            faderLights.waitPause = 500f;
            hpLeft = 20;
        }

        public override void Update(float miliseconds)
        {
            // This is checked every frame, so once damaged the button is switched back on whenever
            // it is found off.
            if (damagedLeft)
            {
                if (!on)
                {
                    On();
                }
            }
            // Both faders are advanced in milliseconds.
            faderLights.Update(miliseconds);
            fader.Update(miliseconds);
            base.Update(miliseconds);
        }
        protected override void ExplodeLeft()
        {
            // Does not call base.ExplodeLeft; the zombie flag and timer are set here.
            zombieLeft = true;
            timerLeft = 300;
            // The explosion is centred at position plus sliderE and carries both the own and level
            // speeds multiplied by 1000.
            RandomDamage.RandomExplosion2RobotsNoShake(position+sliderE, speed * 1000 + Level.additionalSpeedVect * 1000,0.9f);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0f);
                spriteBatch.Draw(Core.Level.levelShips, eyePos + position, eye, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0f);
                // Only the lights layer fades; its opacity is faderLights.Alpha.
                spriteBatch.Draw(Core.Level.levelShips, lightsPos + position, lights, Color.White * faderLights.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0f);


                // Flash entries cover the body and the eye only, refreshed each frame with current
                // positions.
                listOfDrawFlash[0].Init(Core.Level.levelShips, position, main, 0, Game1.Scaler1600, Vector2.Zero, SpriteEffects.FlipVertically);
                listOfDrawFlash[1].Init(Core.Level.levelShips, eyePos + position, eye, 0, Game1.Scaler1600, Vector2.Zero, SpriteEffects.FlipVertically);
                DrawFlash(2, 3);
            }
            else
            {
                // Unlike the intact state, damage keeps the body and adds the damaged overlay
                // instead of the eye and lights.
                spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0f);
                spriteBatch.Draw(Core.Level.levelShips, damagedPos + position, damaged, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0f);
            }
            base.Draw(spriteBatch);
        }
    }
}
