/*
 * Two eye-shaped buttons on SimpleButton, one drawn mirrored and one not, each built from six
 * atlas frames layered at offsets. The constructor reads each frame and its placement. Update runs
 * two faders that move the slider and fade the lights. Draw stacks background, slider, body, eye
 * and lights while intact, or a blacked-out background, body and damage overlay once damagedLeft
 * is set. Destroying a button switches it on.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.ParticleSys;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotButtonFliped : SimpleButton
    {
        private Rectangle main, fon, eye, lights, slider, damaged;
        private Vector2 fonPos, eyePos, lightsPos, sliderPos, damagedPos;

        private Vector2 sliderDis;

        private Interface.Fader fader = new Interface.Fader();
        private Interface.Fader faderLights = new Interface.Fader();

        private Vector2 sliderE = new Vector2(15, 32) * Game1.Scaler1600;
        
        public RobotButtonFliped(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2) :
            base(position, speed, number, typeNumber1, typeNumber2)
        {
            BoundRectLeft = Utlities.Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeMain));

            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeMain);
            fon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeFon);
            // Each GetLastPlacement call returns the offset of the frame fetched just before it,
            // so every lookup must stay directly after its GetRobots call.
            fonPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // In the mirrored button each Y offset becomes body height minus part height minus the
            // atlas offset, counted from the other edge. For example, body 100, part 40 and offset
            // 10 at scale 1 give 50. Only the background uses 1.005 of the body height.
            fonPos.Y = main.Height * Game1.Scaler1600*1.005f - fon.Height * Game1.Scaler1600 - fonPos.Y;
            eye = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeEye);
            eyePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            eyePos.Y = main.Height * Game1.Scaler1600 - eye.Height * Game1.Scaler1600 - eyePos.Y;
            slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeSlider);
            sliderPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // sliderDis is taken before sliderPos.Y is rewritten, so it spans from the atlas
            // placement to GetMaxPosition; Draw adds it scaled by fader.Alpha.
            sliderDis = BasicLevelTexture.GetMaxPosition() * Game1.Scaler1600 - sliderPos;
            sliderPos.Y = main.Height *Game1.Scaler1600 - slider.Height * Game1.Scaler1600 - sliderPos.Y;
            lights = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeLights);
            lightsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            lightsPos.Y = main.Height * Game1.Scaler1600 - lights.Height * Game1.Scaler1600 - lightsPos.Y;
            damaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeDamaged);
            damagedPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            damagedPos.Y = main.Height * Game1.Scaler1600 - damaged.Height * Game1.Scaler1600 - damagedPos.Y;

            // Both faders start with the same arguments; only the lights fader gets a waitPause of
            // 500.
            fader.Start(0.001f, true, 0f);
            faderLights.Start(0.001f, true, 0f);
            faderLights.waitPause = 500f;

            hpLeft = 20;
        }

        public override void Update(float miliseconds)
        {
            // Destroying the button triggers On whenever it is damaged and not yet on.
            if (damagedLeft && !on)
            {
                On();
            }

            faderLights.Update(miliseconds);
            fader.Update(miliseconds);
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            // This override does not call base.ExplodeLeft; it sets zombieLeft and timerLeft
            // itself and puts the explosion at sliderE, whose X is 15 here and 35 in RobotButton.
            zombieLeft = true;
            timerLeft = 300;
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShake(position + sliderE, (speed + Level.additionalSpeedVect) * 1000f, 0.9f);
            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                // Drawn back to front: background at 0.98 of the scale, slider shifted by
                // sliderDis times fader.Alpha, then body, eye and lights faded by
                // faderLights.Alpha.
                spriteBatch.Draw(Level.levelShips, fonPos + position, fon, Color.White, 0, Vector2.Zero, Game1.Scaler1600 * 0.98f, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(Level.levelShips, sliderPos + sliderDis * fader.Alpha + position, slider, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(Level.levelShips, eyePos + position, eye, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(Level.levelShips, lightsPos + position, lights, Color.White*faderLights.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                // The flash covers the body and the eye, so DrawFlash gets two entries.
                listOfDrawFlash[0].Init(Level.levelShips, position, main, 0f, Game1.Scaler1600, Vector2.Zero, SpriteEffects.FlipHorizontally);
                listOfDrawFlash[1].Init(Level.levelShips, eyePos + position, eye, 0f, Game1.Scaler1600, Vector2.Zero, SpriteEffects.FlipHorizontally);
                DrawFlash(2, 3f);
            }
            else
            {
                // Damaged look: background tinted black, body, then the damage overlay at
                // damagedPos; no flash is set up.
                spriteBatch.Draw(Level.levelShips, fonPos + position, fon, Color.Black, 0, Vector2.Zero, Game1.Scaler1600 * 0.98f, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(Level.levelShips, damagedPos + position, damaged, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
            }
            base.Draw(spriteBatch);
        }
    }

    // Кнопка-глаз без отражения: те же спрайты, что у RobotButtonFliped
    class RobotButton : SimpleButton
    {
        private Rectangle main, fon, eye, lights, slider, damaged;
        private Vector2 fonPos, eyePos, lightsPos, sliderPos, damagedPos;

        private Vector2 sliderDis;

        private Interface.Fader fader = new Interface.Fader();
        private Interface.Fader faderLights = new Interface.Fader();

        /// <summary>
        /// Explosion point in 1600-scale pixels, used by ExplodeLeft.
        /// </summary>
        private Vector2 sliderE = new Vector2(35, 32) * Game1.Scaler1600;

        public RobotButton(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2) :
            base(position, speed, number, typeNumber1, typeNumber2)
        {
            BoundRectLeft = Utlities.Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeMain));

            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeMain);
            fon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeFon);
            // Offsets are kept as read from the atlas, without the Y recomputation the mirrored
            // button applies.
            fonPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            eye = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeEye);
            eyePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            slider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeSlider);
            sliderPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // sliderPos is never rewritten here, so sliderDis is the plain travel from the atlas
            // placement to GetMaxPosition.
            sliderDis = BasicLevelTexture.GetMaxPosition() * Game1.Scaler1600 - sliderPos;
            lights = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeLights);
            lightsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            damaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonEyeDamaged);
            damagedPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            fader.Start(0.001f, true, 0f);
            faderLights.Start(0.001f, true, 0f);
            faderLights.waitPause = 500f;

            hpLeft = 20;
        }

        public override void Update(float miliseconds)
        {
            // As in the mirrored button, destruction triggers On while the button is not yet on.
            if (damagedLeft && !on)
            {
                On();
            }

            faderLights.Update(miliseconds);
            fader.Update(miliseconds);
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            // No base.ExplodeLeft call; the same zombie timer of 300 and explosion as the mirrored
            // button, from its own sliderE.
            zombieLeft = true;
            timerLeft = 300;
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShake(position + sliderE, (speed + Level.additionalSpeedVect) * 1000f, 0.9f);
            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                // Same back-to-front layering as the mirrored button, with SpriteEffects.None
                // throughout.
                spriteBatch.Draw(Level.levelShips, fonPos + position, fon, Color.White, 0, Vector2.Zero, Game1.Scaler1600 * 0.98f, SpriteEffects.None, 0);
                spriteBatch.Draw(Level.levelShips, sliderPos + sliderDis * fader.Alpha + position, slider, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                spriteBatch.Draw(Level.levelShips, eyePos + position, eye, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                spriteBatch.Draw(Level.levelShips, lightsPos + position, lights, Color.White * faderLights.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                listOfDrawFlash[0].Init(Level.levelShips, position, main, 0f, Game1.Scaler1600, Vector2.Zero, SpriteEffects.None);
                listOfDrawFlash[1].Init(Level.levelShips, eyePos + position, eye, 0f, Game1.Scaler1600, Vector2.Zero, SpriteEffects.None);
                DrawFlash(2, 3f);
            }
            else
            {
                // Damaged look matches the mirrored button without the flip.
                spriteBatch.Draw(Level.levelShips, fonPos + position, fon, Color.Black, 0, Vector2.Zero, Game1.Scaler1600 * 0.98f, SpriteEffects.None, 0);
                spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                spriteBatch.Draw(Level.levelShips, damagedPos + position, damaged, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            base.Draw(spriteBatch);
        }
    }
}
