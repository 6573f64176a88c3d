/*
 * Animates the left-hand scoreboard panel: a main plate with holders, a glow and a grid, plus a
 * second button that can slide out later. The constructor reads every sprite region and its screen
 * position, scaled by Game1.Scaler1600 and shifted down by Game1.offsetY. PlayIn starts staggered
 * faders and registers them in the faders list. Update advances them and turns their progress into
 * holder rotations. Draw turns fader progress into sliding offsets, so each piece starts off to
 * the left and settles at its placed position.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using GameTest.Utlities;
using GameTest.GameObject.Interface;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;



namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ScoreLeft : ShopAnimation
    {
        Rectangle b2Main;
        Vector2 b2MainPos;

        Rectangle b2Glow;
        Vector2 b2GlowPos;

        Rectangle b2Setka;
        Vector2 b2SetkaPos;


        Rectangle holder1;
        Vector2 holder1Pos;
        Vector2 holder1Origin;
        float holder1Rot = 0;

        Rectangle holder2;
        Vector2 holder2Pos;
        Vector2 holder2Origin;
        float holder2Rot = 0;

        Rectangle main;
        Vector2 mainPos;

        Rectangle glow;
        Vector2 glowPos;

        Rectangle setka;
        Vector2 setkaPos;

        /// <summary>
        /// Recomputed every Draw; offsetB2 is the button's own slide added on top of the panel's
        /// slide, so the button follows the panel as well.
        /// </summary>
        Vector2 offset;
        Vector2 offsetB2;


        Fader rotationFader = new Fader();
        Fader glowFader = new Fader();
        Fader flickFader = new Fader();
        Fader backer = new Fader();

        Fader distanceFaderB2 = new Fader();
        Fader glowFaderB2 = new Fader();

        Fader distanceFader2 = new Fader();
        Fader distanceFader = new Fader();

        /// <summary>
        /// Slide distances are scaled once, when the field is initialized.
        /// </summary>
        Vector2 distance = new Vector2(-200 * Game1.Scaler1600, 0);
        Vector2 distance2 = new Vector2(-300 * Game1.Scaler1600, 0);

        Vector2 distance3 = new Vector2(55 * Game1.Scaler1600, 0);
        Vector2 distance4 = new Vector2(-200 * Game1.Scaler1600, 0);

        List<Fader> faders = new List<Fader>();

        /// <summary>
        /// OpenButton sets buttonOpening; Update clears it and sets buttonOpened once
        /// distanceFaderB2.Alpha is exactly 1.
        /// </summary>
        public bool buttonOpened = false;
        public bool buttonOpening = false;
       
        /// <summary>
        /// These two faders are not in the faders list, so Update advances them separately.
        /// </summary>
        Fader clickButton1 = new Fader();
        Fader clickButton2 = new Fader();

        public ScoreLeft()
        {
            faders = new List<Fader>();
            
             rotationFader = new Fader();
             glowFader = new Fader();
             flickFader = new Fader();
             backer = new Fader();

             distanceFaderB2 = new Fader();
             glowFaderB2 = new Fader();

             distanceFader2 = new Fader();
             distanceFader = new Fader();

            // Each GetLastPlacement or GetLastOrigin read directly follows its GetScoreBoard call,
            // and the code relies on that pairing, so keep each pair together and in order.
            b2Main = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.LeftButton2Main);
            b2MainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            b2Glow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.LeftButton2Glow);
            b2GlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            b2Setka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.LeftButton2Setka);
            b2SetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            holder1 = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Left1Holder1);
            holder1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            holder1Origin = BasicLevelTexture.GetLastOrigin;
            
            holder2 = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Left2Holder2);
            holder2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            holder2Origin = BasicLevelTexture.GetLastOrigin;

            main = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Left3Main);
            mainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            glow = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Left4Glow);
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);


            setka = BasicLevelTexture.GetScoreBoard(BasicLevelTexture.ScoreBoard.Left5Setka);
            setkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        }
        public override void  PlayIn()
        {
            distanceFader.Start(0.001f);
            distanceFader.waitPause = 1735;
            faders.Add(distanceFader);

            distanceFader2.Start(0.001f);
            distanceFader2.waitPause = 800;
            faders.Add(distanceFader2);

            backer.Start(0.001f);
            backer.waitPause = 1900;
            faders.Add(backer);

            // Only a starting value; Update overwrites holder1Rot from distanceFader on every
            // frame.
            holder1Rot = (float)Helper.DegreeToRadians(50);

            glowFader.Start(0.001f);
            glowFader.waitPause = 2500;
            faders.Add(glowFader);


            // Pulsing fader that makes the main glow flicker until it is bright enough to be drawn
            // steadily in Draw.
            flickFader.Start(0.025f,true,0,0,0.45f,1);
            flickFader.waitPause = 0;
            faders.Add(flickFader);

            // The second button's faders are registered here but only started by OpenButton, so
            // OpenButton needs PlayIn to have run before its slide can advance.
            faders.Add(distanceFaderB2);
            faders.Add(glowFaderB2);
        }
        public override void PlayOut()
        {
            // The waitPause values stagger the exit: glows and button first (150), then the panel
            // (350), then the holder slide (650).
            glowFader.FadeOut(500);
            glowFader.waitPause = 150;
            glowFaderB2.FadeOut(500);
            glowFaderB2.waitPause = 150;

            distanceFader.FadeOut(750);
            distanceFader.waitPause = 350;
            distanceFaderB2.FadeOut(750);
            distanceFaderB2.waitPause = 150;
                        distanceFader2.FadeOut(750);
            distanceFader2.waitPause = 650;
        }

        public void ClickButton1()
        {
            // A click briefly raises this fader; Draw multiplies the matching glow by (1 - Alpha),
            // so the glow dims while it runs.
            clickButton1.Start(0.015f, false, 0, 0, 0f, 0.35f);
        }
        public void ClickButton2()
        {
            clickButton2.Start(0.015f, false, 0, 0, 0f, 0.35f);
        }

        public void OpenButton()
        {
            buttonOpening = true;
            
            distanceFaderB2.Start(0.003f);
            distanceFaderB2.waitPause = 250;
            glowFaderB2.Start(0.005f);
            glowFaderB2.waitPause = 350;
        }

        public override void Update(float miliseconds)
        {
            if(distanceFaderB2.Alpha == 1 && buttonOpening)
            {
                buttonOpening = false;
                buttonOpened = true;
            }

            clickButton1.Update(miliseconds);
            clickButton2.Update(miliseconds);

            // At Alpha 0 the holder is tilted 49 degrees, and at Alpha 1 it is level.
            holder1Rot = (float)Helper.DegreeToRadians(49 - 49 * distanceFader.Alpha);
            // 4·a·(1−a) is 0 at both ends and peaks at a = 0.5, so the holder swings to −4.95
            // degrees mid-slide and returns to 0.
            holder2Rot = -(float)Helper.DegreeToRadians(4 * distanceFader.Alpha * (1 - distanceFader.Alpha) * 4.95f);

            for (int a = 0; a < faders.Count; a++) faders[a].Update(miliseconds);
        }
        public override void Draw()
        {
            // distance and distance3 both follow distanceFader. At every Alpha 0 the X offset is
            // (−200 − 300 + 55)·Scaler1600 = −445·Scaler1600. Once distanceFader reaches 1 and
            // distanceFader2 is still 0, only −300·Scaler1600 remains.
            offset = distance * (1 - distanceFader.Alpha) + distance2 * (1 - distanceFader2.Alpha) + distance3 * (1-distanceFader.Alpha);
            // The button adds its own −200·Scaler1600 until distanceFaderB2 reaches 1, so it stays
            // tucked behind the panel until opened.
            offsetB2 = distance4 * (1 - distanceFaderB2.Alpha) + offset;

            Game1.spriteBatch.Draw(ShopScene.Shop2, b2MainPos + offsetB2, b2Main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(ShopScene.Shop2, b2GlowPos + offsetB2, b2Glow, Color.White * (glowFaderB2.Alpha * (1 - clickButton2.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(ShopScene.Shop2, b2SetkaPos + offsetB2, b2Setka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(ShopScene.Shop2, holder1Pos + offset, holder1, Color.White, holder1Rot, holder1Origin, Game1.Scaler1600, SpriteEffects.None, 0);
            // This holder follows only distance2, not the full panel offset, so it slides in on
            // the earlier distanceFader2 timing.
            Game1.spriteBatch.Draw(ShopScene.Shop2, holder2Pos + distance2 * (1-distanceFader2.Alpha), holder2, Color.White, holder2Rot, holder2Origin, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(ShopScene.Shop2, mainPos + offset, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // Below 0.6 the glow is multiplied by flickFader to flicker. Above 0.6, or once the
            // button is open, it shows steadily and only click feedback dims it.
            if(glowFader.Alpha > 0.6f || buttonOpened)
                Game1.spriteBatch.Draw(ShopScene.Shop2, glowPos + offset, glow, Color.White * (glowFader.Alpha*(1-clickButton1.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            else
                Game1.spriteBatch.Draw(ShopScene.Shop2, glowPos + offset, glow, Color.White * (glowFader.Alpha * flickFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(ShopScene.Shop2, setkaPos + offset, setka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }

    }
}
