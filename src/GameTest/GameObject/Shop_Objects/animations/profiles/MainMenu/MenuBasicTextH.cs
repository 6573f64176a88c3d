/*
 * A main-menu text button assembled from layered interface sprites and animated by five faders.
 * The constructor builds Gears as 12 base sprites, plus 7 horizontally flipped and 7 vertically
 * flipped copies of sprites 5–11, for 26 entries. It then makes every position relative to
 * Gears[0]. playinFader handles visibility and scale during PlayIn/PlayOut; chooseFader handles
 * the hover highlight; clickFader handles a one-shot click pulse. faderGlow and idleFader loop.
 * UpdateUddon turns these alphas into per-sprite colours each frame, and Draw scales and draws the
 * sprites, the caption and up to two extra lines of text.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu
{
    class MenuBasicTextH : MenuObject
    {
        /// <summary>
        /// Layout: 0 is the main plate, 1–4 are glow/highlight layers, 5–11 are base detail
        /// sprites, 12–18 are their horizontal mirrors, and 19–25 their vertical mirrors.
        /// </summary>
        List<ShipGearsHard> Gears;
        Vector2 originPos;
        float additionalTextScaler = 1.0f;
        string additionalText;
        Vector2 additionalTextPos;

        float additionalTextScaler2 = 1.0f;
        string additionalText2;
        Vector2 additionalTextPos2;

        Fader idleFader;
        Fader clickFader;
        Fader faderGlow;
        Color textColor;

        public MenuBasicTextH(Vector2 pos, string text, EkranMenu.ActionType actionType, float addScale = 1.0f) :
            base(pos, actionType)
        {
            this.text = text;
            // Approximates the centre of the caption at 15 units per character. For example, 8
            // characters give an X origin of 60.
            originPos.X = 7.5f * text.Length;
            originPos.Y = 17.0f;

            Gears = new List<ShipGearsHard>();
            int startNumber = 126;
            Scale = Game1.Scaler1600*addScale;
            for (int i = 0; i < 12; i++)
            {
                Gears.Add(new ShipGearsHard());
                // GetInterFace updates the last placement, origin, rotation and SpriteEffects that
                // the following lines read.
                Gears[i].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(i + startNumber));
                Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].DefaultPosition = Gears[i].position;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].spriteEffects = BasicLevelTexture.SpriteEffects;
                Gears[i].color = Color.White;

                Gears[i].Scale = Scale;
            }

            // The list already holds 12 entries, so each Add here lands at index i+7 (12–18).
            // newSystem and FlipX are set before the placement and origin are read.
            for (int i = 5; i < 12; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i + 7].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(i + startNumber));
                BasicLevelTexture.newSystem = true;
                BasicLevelTexture.FlipX = true;
                Gears[i + 7].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i + 7].DefaultPosition = Gears[i + 7].position;
                Gears[i + 7].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i + 7].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i + 7].isDrawable = true;
                Gears[i + 7].spriteEffects = SpriteEffects.FlipHorizontally;
                Gears[i + 7].color = Color.White;

                Gears[i + 7].Scale = Scale;
            }

            // These land at indices i+14 (19–25), with FlipY set in place of FlipX.
            for (int i = 5; i < 12; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i + 14].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(i + startNumber));
                BasicLevelTexture.newSystem = true;
                BasicLevelTexture.FlipY = true;
                Gears[i + 14].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i + 14].DefaultPosition = Gears[i + 14].position;
                Gears[i + 14].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i + 14].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i + 14].isDrawable = true;
                Gears[i + 14].spriteEffects = SpriteEffects.FlipVertically;
                Gears[i + 14].color = Color.White;

                Gears[i + 14].Scale = Scale;
            }

            // Positions become offsets from Gears[0], which keeps its own offset; Draw adds
            // Gears[0].position back.
            for(int i=1;i<Gears.Count;i++)
            {
                Gears[i].position -= Gears[0].position;
            }

            rect = Helper.FixRect1600(Gears[0].source);
            rect.X = (int)position.X;
            rect.Y = (int)position.Y;

            idleFader = new Fader();
            faders.Add(idleFader);
            // A random starting alpha keeps several buttons' idle pulses out of step.
            idleFader.Alpha = Helper.Rand(0.0f, 1.0f);
            idleFader.Start(0.003f, true, 0, 0);
            idleFader.SaveBaseSpeed();
            idleFader.SetAllSpeedPercent(0.5f);

            chooseFader = new Fader();
            chooseFader.Alpha = 0;
            faders.Add(chooseFader);
            faderGlow = new Fader();
            faders.Add(faderGlow);
            faderGlow.Start(0.001f, true, 0);
            clickFader = new Fader();
            faders.Add(clickFader);
            playinFader = new Fader();
            faders.Add(playinFader);

            // Only these two action types get extra text; for any other, additionalText stays null
            // and Draw skips it.
            switch (actionType)
            {
                case EkranMenu.ActionType.RestartOptions:
                    additionalText = "重新开始游戏后，一些更改才能应用";
                    additionalTextPos = position + new Vector2(-740, -735)*Game1.Scaler1600-new Vector2(0, Game1.offsetY);
                    additionalTextScaler = 0.8f;
                    break;
                case EkranMenu.ActionType.DestroySaveYes:
                    additionalText = "开始新游戏后，你将丢失之前所有的存档数据。";
                    additionalTextPos = position + new Vector2(-405, -535) * Game1.Scaler1600 - new Vector2(0, Game1.offsetY);
                    additionalTextScaler = 0.8f;

                    additionalText2 = "确定继续吗?";
                    additionalTextPos2 = position + new Vector2(-180, -500) * Game1.Scaler1600 - new Vector2(0, Game1.offsetY);
                    additionalTextScaler2 = 0.8f;
                    break;
            }

            Gears[0].color = new Color(60, 159, 222);
        }

        public override void Update(float miliseconds)
        {
            // The button is hidden and inactive exactly while playinFader's alpha is 0.
            if (playinFader.Alpha == 0)
            {
                isDrawable = false;
                isActive = false;
            }
            else
            {
                isDrawable = true;
                isActive = true;
            }
            base.Update(miliseconds);
            // The idle speed runs at 10% at rest, 30% when fully chosen, and 100% with a full
            // click on top (0.2 + 0.1 + 0.7).
            idleFader.SetAllSpeedPercent(chooseFader.Alpha * 0.2f + 0.1f + 0.7f * clickFader.Alpha);
            UpdateUddon(miliseconds);

            if (!aniPlayed && ((playinFader.Alpha > 0 && playinFader.inHit) || (playinFader.Alpha > 0.4f && playinFader.outHit)))
            {
                aniPlayed = true;

            }
        }

        protected virtual void UpdateUddon(float miliseconds)
        {
            // Available buttons get a blue plate and blue text; unavailable ones get a white plate
            // and grey text.
            if (IsAvaliable)
            textColor=Gears[0].color = new Color(60, 159, 222);
            else
            {
                Gears[0].color = new Color(255, 255, 255);
                textColor = new Color(141,141,141);
            }
            // Colours Gears[5..25], 21 entries. Each gets its own window of idleFader's alpha,
            // scaled from 25% up to 100% by chooseFader. Example: i = 2 gives a window from 0.081
            // to 0.081 + 0.121 = 0.202.
            for (int i = 0; i < Gears.Count - 5; i++)
            {
                Gears[i + 5].color = Color.White * (Helper.GradientWithStart(idleFader.Alpha, 0.04047619f * i, 0.04047619f * i + 0.04047619f*(i+1))*
                    (0.75f*chooseFader.Alpha+0.25f));
            }

            // Layers 1 and 2 cross-fade with faderGlow and show only while chosen. Layers 3 and 4
            // cross-fade the other way, with the click adding up to 30%.
            Gears[1].color = Color.White * (faderGlow.Alpha * chooseFader.Alpha);
            Gears[2].color = Color.White * ((1.0f - faderGlow.Alpha) * chooseFader.Alpha);

            Gears[3].color = Color.White * (clickFader.Alpha * 0.30f + 0.70f * (1.0f - faderGlow.Alpha));
            Gears[4].color = Color.White * (clickFader.Alpha * 0.30f + 0.70f * faderGlow.Alpha);
        }

        float scalar;
        float scalarPos;
        public override void Draw()
        {
            // The scale is 0.9 at rest, 1.0 when chosen, and 0.05 less during a click, all
            // multiplied by the play-in alpha. Example: chosen, clicked, play-in 0.5 gives (1.0 -
            // 0.05) × 0.5 = 0.475.
            scalar = (chooseFader.Alpha * 0.1f+0.9f - 0.05f*clickFader.Alpha);
            scalar *= playinFader.Alpha;

            // Starts at 1 because Gears[0] is drawn last, on top of the rest.
            for (int i = 1; i<Gears.Count;i++)
             {
                 if (Gears[i].isDrawable && Gears[i].color.A > 0)
                 {
                     Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[i].position*scalar + position+Gears[0].position,
                         Gears[i].source, Gears[i].color*(0.35f+0.65f*chooseFader.Alpha), Gears[i].rotation, Gears[i].origin, Gears[i].Scale*scalar,
                          Gears[i].spriteEffects, 0);
                     // Detail sprites also draw their partner at index Count - i + 4, tinted with
                     // sprite i's colour. With 26 entries, i = 5 pairs with 25 and i = 25 pairs
                     // with 5.
                     if (i >= 5)
                     {
                         Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[Gears.Count - i + 4].position * scalar + position + Gears[0].position,
                          Gears[Gears.Count-i+4].source, Gears[i].color * (0.5f + 0.5f * chooseFader.Alpha), Gears[i].rotation, Gears[Gears.Count - i + 4].origin, Gears[i].Scale*scalar,
                           Gears[Gears.Count - i + 4].spriteEffects, 0);
                     }
                 }
             }

             Game1.spriteBatch.DrawString(Game1.scoreFont22, text, position + Gears[0].position,
                 textColor * playinFader.Alpha, 0.0f, originPos, Game1.Scaler1600*scalar, SpriteEffects.None, 0);
             // The extra lines reuse the caption's origin and are not scaled by the play-in
             // scalar.
             if(additionalText!=null)
                 Game1.spriteBatch.DrawString(Game1.scoreFont22, additionalText, position+additionalTextPos,
                 textColor * playinFader.Alpha, 0.0f, originPos, Game1.Scaler1600*additionalTextScaler, SpriteEffects.None, 0);
             if (additionalText2 != null)
                 Game1.spriteBatch.DrawString(Game1.scoreFont22, additionalText2, position + additionalTextPos2,
                 textColor * playinFader.Alpha, 0.0f, originPos, Game1.Scaler1600 * additionalTextScaler, SpriteEffects.None, 0);


             // The plate's position is not multiplied by scalar, so it stays in place while the
             // other layers scale around it.
             int j=0;
            //Draw Rout атолуцное
             Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[j].position + position,
                 Gears[j].source, Gears[j].color * (0.5f + 0.5f * chooseFader.Alpha), Gears[j].rotation, Gears[j].origin, Gears[j].Scale * scalar,
                  Gears[j].spriteEffects, 0);
        }
        bool aniPlayed = false;
        /// <summary>
        /// Resets aniPlayed so Update can set it again once the new play-in fade is under way.
        /// </summary>
        public override void PlayIn(float miliseconds)
        {
            aniPlayed = false;
            base.PlayIn(miliseconds);
            playinFader.Start(0.005f);
            playinFader.waitPause = miliseconds;
        }
        /// <summary>
        /// Fades out over 350 after the given pause; Update hides the button once the alpha reaches
        /// 0.
        /// </summary>
        public override void PlayOut(float miliseconds)
        {
            aniPlayed = false;
            base.PlayOut(miliseconds);
            playinFader.FadeOut(350);
            playinFader.waitPause = miliseconds;
        }
        /// <summary>
        /// The isChoosed guard stops repeated hover calls from restarting the highlight fade.
        /// </summary>
        public override void Choose()
        {
            if (!isChoosed)
            {
                chooseFader.Start(0.020f);
                base.Choose();
            }
        }
        public override void UnChoose()
        {
            if (isChoosed)
            {
                chooseFader.FadeOut(100);
                base.UnChoose();
            }
        }
        /// <summary>
        /// Clicks are ignored while a previous pulse is still visible. The pulse is started without
        /// looping.
        /// </summary>
        public override void Click(float miliseconds)
        {
            if (clickFader.Alpha == 0)
            {
                clickFader.Start(0.02f, false);
                base.Click(miliseconds);
            }
        }
    }
}
