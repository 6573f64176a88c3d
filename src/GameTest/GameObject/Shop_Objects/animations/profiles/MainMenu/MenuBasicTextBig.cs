/*
 * Builds a larger labelled menu entry from sixteen interface sprites, enum values 138 to 153, plus
 * a picture pair d1/d2 chosen by the action type. The difficulty actions also add two lines of
 * description text. Sprites 1 to 15 are stored relative to sprite 0, and Draw places everything at
 * position plus sprite 0's placement, scaled by a factor built from the choose, click and play-in
 * faders. Update sets visibility from the play-in fader and adjusts the idle speed, and
 * UpdateUddon recolours and spins the sprites. Choosing starts a fast choose fader and a slow
 * second fader that types out the description; clicking runs a click fader.
 */
using System.Collections.Generic;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu
{
    class MenuBasicTextBig : MenuObject
    {
        Vector2 startTExtP = new Vector2(230, 130) * Game1.Scaler1600;
        Vector2 textOffsetP = new Vector2(0, 20) * Game1.Scaler1600;
        List<ShipGearsHard> Gears;
        Vector2 originPos, rotationCenter = new Vector2(143, 369) * Game1.Scaler1600;
        Rectangle d1, d2;
        Vector2 d1Pos, d2Pos, d1Orig, d2Orig;
        float avalerAlpha = 1;
        private List<TextObject> textP;
        /// <summary>
        /// Scale used for the d1/d2 pictures: Scale when allowPictScale is true, otherwise the
        /// plain resolution scale that ignores scalerADD.
        /// </summary>
        private float PictScale;
        /// <summary>
        /// scalerADD multiplies the sprite and label scale, e.g. 1.2 makes the entry 20% larger
        /// than the 1600-wide layout.
        /// </summary>
        public MenuBasicTextBig(Vector2 pos, string text, EkranMenu.ActionType actionType, float scalerADD = 1f, bool allowPictScale = true)
            : base(pos, actionType, 0)
        {
            this.text = text;
            // Label origin estimated at 8.5 units per character, used as the DrawString origin;
            // e.g. a 10-character label gives X = 85.
            originPos.X = 8.5f * text.Length;
            originPos.Y = 23;

            Gears = new List<ShipGearsHard>();

            int AddOffset = 138;
            Scale = Game1.Scaler1600 * scalerADD;

            if (allowPictScale) PictScale = Scale;
            else PictScale = Game1.Scaler1600;

            int a;
            for (a = 0; a < 16; a++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[a].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(a + AddOffset));
                Gears[a].DefaultPosition = Gears[a].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[a].origin = BasicLevelTexture.GetLastOrigin;
                Gears[a].rotation = BasicLevelTexture.GetLastRotation;
                Gears[a].isDrawable = true;
                Gears[a].spriteEffects = BasicLevelTexture.SpriteEffects;
                Gears[a].color = Color.White;
                Gears[a].Scale = Scale;
            }

            // Sprites 1 to 15 become offsets from sprite 0, which keeps its absolute placement and
            // serves as the anchor in Draw. This must run before rect and d1Pos/d2Pos read
            // Gears[11].
            for (a = 1; a < Gears.Count; a++) { Gears[a].position = Gears[a].position - Gears[0].position; }
            // The hit area takes sprite 11's source size, cut to 72% wide and 70% high, with its
            // corner at the entry's position.
            rect = Helper.FixRect1600(Gears[11].source);
            rect.Width = (int)(rect.Width * 0.72f);
            rect.Height = (int)(rect.Height * 0.7f);
            rect.X = (int)position.X; rect.Y = (int)position.Y;

            #region faders
            idleFader = new Fader();
            faders.Add(idleFader);
            idleFader.Alpha = Helper.Rand(0, 1);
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

            secondChooseFader = new Fader();
            faders.Add(secondChooseFader);
            #endregion

            textP = new List<TextObject>();
            // Option actions scale picture placements by the resolution scale alone, while
            // difficulty actions use Scale, which includes scalerADD. Difficulty actions also add
            // text at layout (220,177) and (220,225). TextObject later multiplies by Scaler1600,
            // so the screen Y is 177 × Scaler1600 + offsetY. Other action types leave d1, d2 and
            // their offsets at defaults.
            switch (actionType)
            {
                case EkranMenu.ActionType.Audio:

                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOptionsAudio1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    d1Orig = BasicLevelTexture.GetLastOrigin;

                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOptionsAudio2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    d2Orig = BasicLevelTexture.GetLastOrigin;
                    break;

                case EkranMenu.ActionType.Controls:

                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOptionsControls1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    d1Orig = BasicLevelTexture.GetLastOrigin;

                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOptionsControls2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    d2Orig = BasicLevelTexture.GetLastOrigin;
                    break;

                case EkranMenu.ActionType.Graphic:

                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOptionsGraphic1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    d1Orig = BasicLevelTexture.GetLastOrigin;

                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOptionsGraphic2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    d2Orig = BasicLevelTexture.GetLastOrigin;

                    break;

                case EkranMenu.ActionType.Game:

                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOptionsGame1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    d1Orig = BasicLevelTexture.GetLastOrigin;

                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuOptionsGame2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    d2Orig = BasicLevelTexture.GetLastOrigin;
                    break;

                case EkranMenu.ActionType.Easy:

                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuSuperEasy1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = BasicLevelTexture.GetLastOrigin;

                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuSuperEasy2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = BasicLevelTexture.GetLastOrigin;

                    textP.Add(new TextObject("哈，那些可怜的人类会被你的英气吓得蜷缩成一团的！", new Vector2(220, 177) + new Vector2(0, Game1.offsetY) / Game1.Scaler1600, Game1.scoreFont, 1.25f));
                    textP.Add(new TextObject("得分加倍: x1", new Vector2(220, 225) + new Vector2(0, Game1.offsetY) / Game1.Scaler1600, Game1.scoreFont, 1.25f));
                    break;

                case EkranMenu.ActionType.Medium:

                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuEasy1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = BasicLevelTexture.GetLastOrigin;

                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuEasy2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = BasicLevelTexture.GetLastOrigin;

                    textP.Add(new TextObject("人类奋勇好斗，但是他们比不上你的飞行技术。", new Vector2(220, 177) + new Vector2(0, Game1.offsetY) / Game1.Scaler1600, Game1.scoreFont, 1.25f));
                    textP.Add(new TextObject("得分加倍: x2", new Vector2(220, 225) + new Vector2(0, Game1.offsetY) / Game1.Scaler1600, Game1.scoreFont, 1.25f));
                    break;

                case EkranMenu.ActionType.Hard:

                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuMedium1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = BasicLevelTexture.GetLastOrigin;

                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuMedium2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = BasicLevelTexture.GetLastOrigin;

                    textP.Add(new TextObject("想来点难的，是吧? 这才是真正的游戏。", new Vector2(220, 177) + new Vector2(0, Game1.offsetY) / Game1.Scaler1600, Game1.scoreFont, 1.25f));
                    textP.Add(new TextObject("得分加倍: x3", new Vector2(220, 225) + new Vector2(0, Game1.offsetY) / Game1.Scaler1600, Game1.scoreFont, 1.25f));
                    break;

                case EkranMenu.ActionType.veryHard:

                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuHard1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = BasicLevelTexture.GetLastOrigin;

                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuHard2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = BasicLevelTexture.GetLastOrigin;

                    textP.Add(new TextObject("准备受烤吧！人类会嘲笑你的。", new Vector2(220, 177) + new Vector2(0, Game1.offsetY) / Game1.Scaler1600, Game1.scoreFont, 1.25f));
                    textP.Add(new TextObject("得分加倍: x4", new Vector2(220, 225) + new Vector2(0, Game1.offsetY) / Game1.Scaler1600, Game1.scoreFont, 1.25f));
                    break;

                default: break;
            }


            // Turns the picture placements into offsets from sprite 11. Draw adds
            // Gears[11].position back, so the net point is position + placement + origin ×
            // PictScale.
            d1Pos = d1Pos - Gears[11].position + d1Orig * PictScale;
            d2Pos = d2Pos - Gears[11].position + d2Orig * PictScale;
        }
        private Fader idleFader, clickFader, faderGlow;

        private bool aniPlayed;

        public override void Update(float miliseconds)
        {
            // The entry is hidden and inactive only while the play-in alpha is exactly 0.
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


            // Idle speed is 0.1 of base at rest, 0.3 when fully chosen, and up to 0.7 more while
            // the click fader is up.
            idleFader.SetAllSpeedPercent(chooseFader.Alpha * 0.2f + 0.1f + 0.7f * clickFader.Alpha);
            UpdateUddon(miliseconds);

            // Latches once the play-in fader is above 0 with inHit, or above 0.4 with outHit;
            // PlayIn and PlayOut clear it.
            if (!aniPlayed && ((playinFader.Alpha > 0 && playinFader.inHit) || (playinFader.Alpha > 0.4f && playinFader.outHit)))
            {
                aniPlayed = true;
            }
        }

        /// <summary>
        /// Sprite a uses a GradientWithStart window that starts at 0.2a and widens with choose. For
        /// sprite 1 it runs 0.2 to 0.35 when unchosen and 0.2 to 0.8 when chosen; sprite 0's window
        /// is 0 to 0.
        /// </summary>
        protected virtual void UpdateUddon(float miliseconds)
        {
            int a;
            for (a = 0; a < 4; a++)
            {
                Gears[a].color = Color.White * (Helper.GradientWithStart(idleFader.Alpha, 0.25f * a * 0.8f, 0.25f * a * 0.8f + 0.25f * a * 1.2f * (a + 1) * (0.75f * chooseFader.Alpha + 0.25f)));
            }

            // Sprites 9 and 10 cross-fade with the glow and show only while chosen. Sprites 12 to
            // 15 alternate in pairs against the glow, and the click fader adds up to 0.3.
            Gears[9].color = Color.White * (faderGlow.Alpha * chooseFader.Alpha);
            Gears[10].color = Color.White * ((1 - faderGlow.Alpha) * chooseFader.Alpha);

            Gears[12].color = Color.White * (clickFader.Alpha * 0.3f + 0.7f * (1 - faderGlow.Alpha));
            Gears[13].color = Color.White * (clickFader.Alpha * 0.3f + 0.7f * faderGlow.Alpha);
            Gears[14].color = Color.White * (clickFader.Alpha * 0.3f + 0.7f * (1 - faderGlow.Alpha));
            Gears[15].color = Color.White * (clickFader.Alpha * 0.3f + 0.7f * faderGlow.Alpha);

            // Rotation grows with the elapsed-time argument, faster while chosen; e.g. sprite 4 at
            // 16 turns 0.016 unchosen and 0.096 fully chosen, and alternate sprites turn the
            // opposite way.
            Gears[4].rotation += 0.001f * miliseconds + 0.005f * miliseconds * chooseFader.Alpha;
            Gears[5].rotation -= 0.001f * miliseconds + 0.004f * miliseconds * chooseFader.Alpha;

            Gears[6].rotation += 0.0005f * miliseconds + 0.003f * miliseconds * chooseFader.Alpha;
            Gears[7].rotation -= 0.0005f * miliseconds + 0.002f * miliseconds * chooseFader.Alpha;

            Gears[8].rotation += 0.00035f * miliseconds + 0.0015f * miliseconds * chooseFader.Alpha;
        }

        float scalar;
        public override void Draw()
        {
            // Scale is 0.9 at rest, 1.0 when chosen and 0.05 less at a full click, all times the
            // play-in alpha; e.g. chosen, fully clicked and fully played in gives 0.95.
            scalar = chooseFader.Alpha * 0.1f + 0.9f - 0.05f * clickFader.Alpha;
            scalar *= playinFader.Alpha;

            int a;
            for (a = 0; a < Gears.Count; a++)
            {
                if (Gears[a].isDrawable && Gears[a].color.A > 0)
                {
                    switch (a)
                    {
                        // Sprite 7 is drawn twice; the second copy is turned by 3.14 radians,
                        // about half a turn, at lower opacity (0.15 to 0.6).
                        case 7:
                            Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[a].position * scalar + position + Gears[0].position, Gears[a].source,
                            Gears[a].color * ((0.35f + 0.65f * chooseFader.Alpha) * avalerAlpha), Gears[a].rotation, Gears[a].origin, Gears[a].Scale * scalar, Gears[a].spriteEffects, 0);

                            Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[a].position * scalar + position + Gears[0].position, Gears[a].source,
                            Gears[a].color * ((0.15f + 0.45f * chooseFader.Alpha) * avalerAlpha), 3.14f + Gears[a].rotation, Gears[a].origin, Gears[a].Scale * scalar, Gears[a].spriteEffects, 0);
                            break;
                        default:
                            Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[a].position * scalar + position + Gears[0].position, Gears[a].source,
                            Gears[a].color * ((0.35f + 0.65f * chooseFader.Alpha) * avalerAlpha), Gears[a].rotation, Gears[a].origin, Gears[a].Scale * scalar, Gears[a].spriteEffects, 0);
                            break;
                    }
                }
            }

            // The first picture shows at 0.85 × choose alpha and the second at 1 − choose alpha,
            // so they cross-fade on selection. Both are also multiplied by play-in, which scalar
            // already holds, so they fade and shrink together.
            Game1.spriteBatch.Draw(Game1.MenuColor, position + d1Pos + Gears[11].position, d1,
                Color.White * (playinFader.Alpha * (0.85f * chooseFader.Alpha) * avalerAlpha), 0, d2Orig, PictScale * scalar, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(Game1.MenuColor, position + d2Pos + Gears[11].position, d2,
                Color.White * (playinFader.Alpha * (1 - chooseFader.Alpha) * avalerAlpha), 0, d2Orig, PictScale * scalar, SpriteEffects.None, 0);


            // The label is drawn at the anchor in a fixed blue and fades with play-in.
            Game1.spriteBatch.DrawString(Game1.scoreFont22, text,
                    position + Gears[0].position, new Color(60, 159, 222) * (playinFader.Alpha * avalerAlpha), 0, originPos, Scale * scalar, SpriteEffects.None, 0);

            // Description text is drawn only while the choose fader is above 0.
            if (chooseFader.Alpha > 0)
            {
                for (a = 0; a < textP.Count; a++)
                {
                    textP[a].Draw(secondChooseFader.Alpha, chooseFader.Alpha);
                }
            }
        }

        public override void PlayIn(float miliseconds)
        {
            aniPlayed = false;
            // Starting the play-in also clears restartOptions on the start scene's menu screen.
            Game1.startScene.ekran.restartOptions = false;
            base.PlayIn(miliseconds);
            playinFader.Start(0.005f);
            playinFader.waitPause = miliseconds;
        }
        public override void PlayOut(float miliseconds)
        {
            aniPlayed = false;
            base.PlayOut(miliseconds);
            playinFader.FadeOut(350);
            playinFader.waitPause = miliseconds;
        }

        public override void Choose()
        {
            if (!isChoosed)
            {
                // The second fader runs at 0.001, slower than the choose fader's 0.02, so the
                // description types out after the highlight appears.
                secondChooseFader.Start(0.001f);
                chooseFader.Start(0.02f);
                base.Choose();
            }
        }

        public override void UnChoose()
        {
            if (isChoosed)
            {
                // The second fader's FadeOut uses 1000, against 100 for the choose fader.
                secondChooseFader.FadeOut(1000);
                chooseFader.FadeOut(100);
                base.UnChoose();
            }
        }
        public override void Click(float miliseconds)
        {
            // A click is ignored while the click fader alpha is above 0.
            if (clickFader.Alpha == 0)
            {
                clickFader.Start(0.02f, false, 0);
                base.Click(miliseconds);
            }
        }


        /// <summary>
        /// One line of description text. The constructor converts its offset and scale from
        /// 1600-wide layout units to screen units.
        /// </summary>
        private class TextObject
        {
            public string text;
            public Vector2 offset;
            public float Scale;
            public SpriteFont font;

            public TextObject(string text, Vector2 offset, SpriteFont font, float Scale = 1)
            {
                this.Scale = Scale * Game1.Scaler1600;
                this.offset = offset * Game1.Scaler1600;
                this.text = text;
                this.font = font;
            }

            /// <summary>
            /// Draws the text at its own screen offset, not relative to the entry. The first alpha
            /// sets how many characters show, and secondsAlpha sets the colour's opacity.
            /// </summary>
            public void Draw(float alpha, float secondsAlpha)
            {
                string dispText = "";
                // Shows the first (int)(alpha × length) characters; e.g. 20 characters at alpha
                // 0.5 show 10, and alpha 1 shows all.
                for (int a = 0; a < (int)(alpha * text.Length); a++) dispText += text[a];

                Game1.spriteBatch.DrawString(font, dispText,
                    offset, new Color(60, 159, 222) * secondsAlpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
            }
        }
    }
}
