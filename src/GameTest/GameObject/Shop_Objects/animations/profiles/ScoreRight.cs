/*
 * Animates a right-hand scoreboard built from six sprite regions of the ShopScene.Shop2 sheet: it
 * slides the pieces in horizontally, swings one holder into place, and fades a glow and lights
 * layer with a flicker. The constructor looks up each region and its scaled screen position from
 * BasicLevelTexture. PlayIn starts the faders and registers them in a list, and Update advances
 * that list plus clickFader each frame. Draw then turns the fader alphas into offsets, a rotation
 * and tint opacities. PlayOut fades the same faders back down, and All and ClickButton adjust the
 * glow and lights after the intro.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ScoreRight : ShopAnimation
    {
        Rectangle holder1;
        float holder1Rot = 0.0f;
        Vector2 holder1Pos;
        Vector2 holder1Origin;

        Rectangle holder2;
        Vector2 holder2Pos;
        Vector2 holder2Origin;
        float holder2Rot;

        Rectangle main;
        Vector2 mainPos;

        Rectangle glow;
        Vector2 glowPos;

        Rectangle setka;
        Vector2 setkaPos;

        Rectangle lights;
        Vector2 lightsPos;

        /// <summary>
        /// Each distance is scaled by Game1.Scaler1600 and applied in Draw as distance times (1 -
        /// fader alpha), so a piece is fully displaced at alpha 0 and in place at alpha 1.
        /// </summary>
        Vector2 distance = new Vector2(200 * Game1.Scaler1600, 0);
        Vector2 distance2 = new Vector2(300 * Game1.Scaler1600, 0);
        Vector2 distance3 = new Vector2(-55 * Game1.Scaler1600, 0);

        Fader rotationFader = new Fader();
        Fader distanceFader2 = new Fader();
        Fader glowFader = new Fader();
        Fader lightsFader = new Fader();
        Fader flickFader = new Fader();
        Fader allTimeFader = new Fader();
        Fader distanceFader = new Fader();

        /// <summary>
        /// Update advances only the faders in this list, so a fader that PlayIn never adds keeps
        /// its current alpha.
        /// </summary>
        List<Fader> faders = new List<Fader>();
        /// <summary>
        /// Kept out of the list and updated separately, so ClickButton can restart it at any time
        /// without touching the list.
        /// </summary>
        Fader clickFader = new Fader();

        Vector2 offset;

        public ScoreRight()
        {
            faders = new List<Fader>();
            rotationFader = new Fader();
            distanceFader2 = new Fader();
            glowFader = new Fader();
            lightsFader = new Fader();
            flickFader = new Fader();
            allTimeFader = new Fader();
            distanceFader = new Fader();

            // Each position is read from GetLastPlacement right after its GetScoreBoard call, then
            // scaled and shifted down by Game1.offsetY; only holder1 also takes an origin, because
            // it is the only piece drawn rotated.
            holder1 = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Right1Holder1);
            holder1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            holder1Origin = BasicLevelTexture.GetLastOrigin;

            holder2 = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Right2Holder2);
            holder2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            main = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Right3Main);
            mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            glow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Right4Glow);
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            setka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Right5Setka);
            setkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            lights = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Right6Lights);
            lightsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        }

        public override void PlayIn()
        {
            // Every call appends these faders to the list again, so repeating PlayIn makes them
            // update more than once per frame.
            distanceFader.Start(0.001f);
            distanceFader.waitPause = 1735;
            faders.Add(distanceFader);

            distanceFader2.Start(0.001f);
            distanceFader2.waitPause = 800;
            faders.Add(distanceFader2);

            // Update recomputes holder1Rot every frame from distanceFader, so this value lasts
            // only until the first Update.
            holder1Rot = (float)Helper.DegreeToRadians(-55);

            glowFader.Start(0.001f);
            glowFader.waitPause = 2500;
            faders.Add(glowFader);

            flickFader.Start(0.025f, true, 0.00f, 0.00f, 0.45f, 1f);
            flickFader.waitPause = 0;
            faders.Add(flickFader);

            lightsFader.Start(0.005f, true, 0.0f, 0.0f, 0.0f, 0.0f);
            lightsFader.waitPause = 2500;
            faders.Add(lightsFader);

            allTimeFader.Start(0.001f, true, 0f, 0f, 0.65f, 0.65f);
            // The alpha is forced to full here, so the glow starts at full strength.
            allTimeFader.Alpha = 1f;
            allTimeFader.waitPause = 2500;
            faders.Add(allTimeFader);
        }

        /// <summary>
        /// The faders stay in the list, so Update keeps driving them as they fade and the pieces
        /// slide back out.
        /// </summary>
        public override void PlayOut()
        {
            distanceFader.FadeOut(750);
            distanceFader.waitPause = 950;

            distanceFader2.FadeOut(750);
            distanceFader2.waitPause = 800;

            glowFader.FadeOut(1000);
            flickFader.FadeOut(1000);
            lightsFader.FadeOut(1000);
            allTimeFader.FadeOut(1000);
        }

        /// <summary>
        /// Stops any fade-out on the two faders and restarts them with their alphas set to 0.65 and
        /// 0.35.
        /// </summary>
        public void All()
        {
            allTimeFader.StopOut();
            lightsFader.StopOut();

            allTimeFader.Start(0.001f, true, 0f, 0f, 0.65f, 1f);
            allTimeFader.Alpha = 0.65f;
            lightsFader.Start(0.005f, true, 0.0f, 0.0f, 0.35f, 1f);
            lightsFader.Alpha = 0.35f;
        }

        public override void Update(float miliseconds)
        {
            // Maps distanceFader from 0..1 to -54..0 degrees; for example, alpha 0.5 gives -27
            // degrees, so the holder swings upright as the board slides in.
            holder1Rot = (float)Helper.DegreeToRadians(-54  + 54 * distanceFader.Alpha);

            clickFader.Update(miliseconds);

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            
        }

        public void ClickButton()
        {
            // Draw multiplies the steady glow by (1 - clickFader.Alpha), so a click dims the glow
            // but leaves the lights as they are.
            clickFader.Start(0.02f, false, 0f, 0f, 0f, 0.35f);
        }

        public override void Draw()
        {
            // Example with Scaler1600 = 1 and both alphas 0: 200 + 300 - 55 gives a 445-pixel
            // shift. Once distanceFader2 reaches 1, 145 pixels remain.
            offset = distance * (1f - distanceFader.Alpha) + distance2 * (1f - distanceFader2.Alpha) + distance3 * (1f - distanceFader.Alpha);

            // The holders follow only distance2, so they arrive before the main body, which also
            // waits on distanceFader.
            Game1.spriteBatch.Draw(ShopScene.Shop2, holder1Pos + distance2 * (1f - distanceFader2.Alpha), holder1, Color.White, holder1Rot, holder1Origin,
                    Game1.Scaler1600,
                    SpriteEffects.None, 0.0f);

            Game1.spriteBatch.Draw(ShopScene.Shop2, holder2Pos + distance2 * (1f - distanceFader2.Alpha), holder2, Color.White, 0.0f, Vector2.Zero,
                    Game1.Scaler1600,
                    SpriteEffects.None, 0.0f);

            Game1.spriteBatch.Draw(ShopScene.Shop2, mainPos + offset, main, Color.White, 0.0f, Vector2.Zero,
                    Game1.Scaler1600,
                    SpriteEffects.None, 0.0f);

            // Above 0.6 the glow is steady and responds to clicks. At or below 0.6 it is
            // multiplied by flickFader, so it flickers while it fades in or out.
            if (glowFader.Alpha > 0.6f)
            {
                Game1.spriteBatch.Draw(ShopScene.Shop2, glowPos + offset, glow, Color.White * (glowFader.Alpha * allTimeFader.Alpha * (1f - clickFader.Alpha)), 0.0f, Vector2.Zero,
                    Game1.Scaler1600,
                    SpriteEffects.None, 0.0f);

            }
            else
            {
                Game1.spriteBatch.Draw(ShopScene.Shop2, glowPos + offset, glow, Color.White * (glowFader.Alpha * flickFader.Alpha * allTimeFader.Alpha), 0.0f, Vector2.Zero,
                    Game1.Scaler1600,
                    SpriteEffects.None, 0.0f);

            }

            Game1.spriteBatch.Draw(ShopScene.Shop2, setkaPos + offset, setka, Color.White, 0.0f, Vector2.Zero,
                    Game1.Scaler1600,
                    SpriteEffects.None, 0.0f);

            // At exactly 0.6 the glow takes its flicker branch while the lights take their
            // lightsFader branch. Below 0.6 the lights flicker along with the glow.
            if (glowFader.Alpha < 0.6f)
                Game1.spriteBatch.Draw(ShopScene.Shop2, lightsPos + offset, lights, Color.White * (glowFader.Alpha * flickFader.Alpha), 0.0f, Vector2.Zero,
                    Game1.Scaler1600,
                    SpriteEffects.None, 0.0f);
            else
                Game1.spriteBatch.Draw(ShopScene.Shop2, lightsPos + offset, lights, Color.White * (glowFader.Alpha * lightsFader.Alpha), 0.0f, Vector2.Zero,
                    Game1.Scaler1600,
                    SpriteEffects.None, 0.0f);


        }
    }
}
