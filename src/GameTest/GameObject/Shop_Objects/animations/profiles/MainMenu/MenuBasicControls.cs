/*
 * A menu entry on the controls screen. It draws one tinted bar sprite from Game1.MenuDxt, a
 * caption, and a label showing the key or gamepad button currently bound to its action. The faders
 * it registers in the base faders list shape its appearance. playinFader shows and scales the
 * entry and also turns it on and off. chooseFader brightens it while it is selected, and
 * clickFader runs a one-shot click animation. Update rebuilds the binding label every frame from
 * Game1.inputType and Controls, so a change of binding or input device shows up at once.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using ActionType = GameTest.GameObject.Shop_Objects.animations.profiles.EkranMenu.ActionType;

namespace GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu
{
    class MenuBasicControls : MenuObject
    {
        /// <summary>
        /// Only Gears[0] is built here. Its position is added as an extra offset to the bar and
        /// both labels.
        /// </summary>
        List<ShipGearsHard> Gears;

        Vector2 originPos;
        string additionalText;
        Vector2 additionalTextPos;
        float additionalTextScaler = 1f;
        Vector2 additionalTextOrigin;

        string additionalText2;
        Vector2 additionalTextPos2;
        float additionalTextScaler2 = 1f;

        Vector2 textPos;

        Fader idleFader;
        Fader clickFader;
        Fader faderGlow;

        bool aniPlayed;

        Color textColor;

        public MenuBasicControls(Vector2 pos, string text, EkranMenu.ActionType actionType, float addScale = 1)
            : base(pos, actionType, 0)
        {
            this.text = text;
            this.text = text;
            // The origin shifts the caption left by 8 units per character. For example, a
            // 10-character caption gets origin (80, 20).
            originPos.X = 8 * text.Length;
            originPos.Y = 20;

            textPos = new Vector2(150, 30) * Game1.Scaler1600;
            
            Gears = new List<ShipGearsHard>();
            int gc = 126;
            // Scale combines the screen scaler with addScale, and the bar uses it. The caption
            // ignores addScale and uses Game1.Scaler1600 directly.
            Scale = Game1.Scaler1600 * addScale;

            for (int i = 0; i < 1; ++i)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = new Rectangle(41, 841, 424, 54);
                Gears[i].DefaultPosition = Gears[i].position = Vector2.Zero;
                Gears[i].origin = Vector2.Zero;
                Gears[i].rotation = 0;
                Gears[i].isDrawable = true;
                Gears[i].spriteEffects = SpriteEffects.None;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }

            // The hit rectangle is the bar's source rectangle passed through Helper.FixRect1600,
            // then moved to the entry's position.
            rect = Helper.FixRect1600(Gears[0].source);
            rect.X = (int)position.X;
            rect.Y = (int)position.Y;    

            idleFader = new Fader();
            faders.Add(idleFader);
            idleFader.Alpha = Helper.Rand(0, 1);
            idleFader.Start(0.003f, true, 0, 0);
            // The base speed is saved first so that the SetAllSpeedPercent calls here and in
            // Update scale relative to it instead of compounding.
            idleFader.SaveBaseSpeed();
            idleFader.SetAllSpeedPercent(0.5f);

            chooseFader = new Fader();
            // Starting at 0 means the entry begins unselected. In that state Draw shows the bar at
            // 35% and the text at 50% strength.
            chooseFader.Alpha = 0;
            faders.Add(chooseFader);

            faderGlow = new Fader();
            faders.Add(faderGlow);
            faderGlow.Start(0.001f,true,0);

            clickFader = new Fader();
            faders.Add(clickFader);

            playinFader = new Fader();
            faders.Add(playinFader);

            Gears[0].color = new Color(60, 159, 222);

            additionalTextScaler = 0.8f;
            additionalTextPos = new Vector2(360, 11) * Game1.Scaler1600;
        }

        public override void Update(float miliseconds)
        {
            // Whenever playinFader alpha is exactly 0, the entry is hidden and inactive. It stays
            // that way until PlayIn raises the alpha again.
            if (playinFader.Alpha == 0)
            {
                isDrawable = false; 
                isActive = false;
            }
            else 
            {
                isDrawable = true; isActive = true; 
            }

            base.Update(miliseconds);

            // Idle speed is 10% of base when unselected, 30% when selected, 80% when clicked while
            // unselected, and 100% when clicked while selected (0.2 + 0.1 + 0.7).
            idleFader.SetAllSpeedPercent(chooseFader.Alpha * 0.2f + 0.1f + 0.7f * clickFader.Alpha);

            UpdateUddon(miliseconds);

            // aniPlayed latches true once playinFader is above 0 and reports inHit, or is above
            // 0.4 and reports outHit. PlayIn and PlayOut clear it.
            if (!aniPlayed && ((playinFader.Alpha > 0 && playinFader.inHit) || (playinFader.Alpha > 0.4f && playinFader.outHit)))
            {
                aniPlayed = true;
            }

            // The label is cleared before the switch so that actions without a binding show no
            // label. With a keyboard, the Controls key value is printed. Otherwise movement
            // actions show a fixed glyph and the weapon actions show Controls.GetButtonName of the
            // gamepad binding. Turret actions ignore the input type.
            additionalText = "";
            switch (actionType)
            {
                case ActionType.Controls_Up: { if (Game1.inputType == Game1.InputType.Keyboard) additionalText = Controls.UP.ToString(); else additionalText = "上"; } break;
                case ActionType.Controls_Down: { if (Game1.inputType == Game1.InputType.Keyboard) additionalText = Controls.DOWN.ToString(); else additionalText = "下"; } break;
                case ActionType.Controls_Left: { if (Game1.inputType == Game1.InputType.Keyboard) additionalText = Controls.LEFT.ToString(); else additionalText = "左"; } break;
                case ActionType.Controls_Right: { if (Game1.inputType == Game1.InputType.Keyboard) additionalText = Controls.RIGHT.ToString(); else additionalText = "右"; } break;
                case ActionType.Controls_Energy: { if (Game1.inputType == Game1.InputType.Keyboard) additionalText = Controls.EWeapon.ToString(); else additionalText = Controls.GetButtonName(Controls.EWeaponGP); } break;
                case ActionType.Controls_Matter: { if (Game1.inputType == Game1.InputType.Keyboard) additionalText = Controls.KWeapon.ToString(); else additionalText = Controls.GetButtonName(Controls.KWeaponGP); } break;
                case ActionType.Controls_Support: { if (Game1.inputType == Game1.InputType.Keyboard) additionalText = Controls.SWeapon.ToString(); else additionalText = Controls.GetButtonName(Controls.SWeaponGP); } break;
                case ActionType.Controls_Special: { if (Game1.inputType == Game1.InputType.Keyboard) additionalText = Controls.Special.ToString(); else additionalText = Controls.GetButtonName(Controls.SpecialGP); } break;
                case ActionType.Controls_TurretEnergy: { additionalText = Controls.ETower.ToString(); } break;
                case ActionType.Controls_TurretMatter: { additionalText = Controls.KTower.ToString(); } break;
                case ActionType.Controls_TurretMod: { additionalText = Controls.GetButtonName(Controls.TowerModeGP); } break;
            }

            // The label shifts left 9 units per character; for example, 4 characters give 36. A Y
            // origin of -4 moves it slightly down.
            additionalTextOrigin.X = 9 * additionalText.Length;
            additionalTextOrigin.Y = -4;
        }

        protected virtual void UpdateUddon(float miliseconds)
        {
            // Available entries use the blue tint for both bar and text. Unavailable ones get a
            // white bar with grey text. Subclasses can override this hook, which Update calls
            // after adjusting the idle speed.
            if (IsAvaliable) textColor = Gears[0].color = new Color(60, 159, 222);
            else { Gears[0].color = new Color(255, 255, 255); textColor = new Color(141, 141, 141); }
        }

        float scalar;
        float scalarPos;

        public override void Draw()
        {
            // scalar follows playinFader alpha. The bar's size and its Gears offset grow from zero
            // as the entry plays in.
            scalar = 1f * playinFader.Alpha;

            for (int i = 0; i < Gears.Count; ++i)
            {

                if (Gears[i].isDrawable && Gears[i].color.A > 0)
                {
                    // Multiplying the colour fades all channels. The bar runs from 0.35 strength
                    // when unselected to 1.0 when selected; halfway through the choose fade it is
                    // 0.35 + 0.325 = 0.675.
                    Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[i].position * scalar + position + Gears[0].position, Gears[i].source, Gears[i].color * (0.35f + 0.65f * chooseFader.Alpha), Gears[i].rotation, Gears[i].origin, Gears[i].Scale * scalar, Gears[i].spriteEffects, 0f);
                    if (i >= 5)
                    {
                        Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[Gears.Count - i + 4].position * scalar + position + Gears[0].position, Gears[Gears.Count - i + 4].source, Gears[i].color * (0.5f + 0.5f * chooseFader.Alpha), Gears[i].rotation, Gears[Gears.Count - i + 4].origin, Gears[i].Scale * scalar, Gears[Gears.Count - i + 4].spriteEffects, 0f);
                    }
                }
            }
            // Caption opacity is playin alpha times a selection factor from 0.5 to 1.0. Its size
            // is 0.75 of the scaler times scalar, so it grows along with the bar.
            Game1.spriteBatch.DrawString(Game1.scoreFont22, text, position + Gears[0].position + textPos, textColor * playinFader.Alpha * (0.5f + 0.5f * chooseFader.Alpha), 0, originPos, Game1.Scaler1600 * scalar * 0.75f, SpriteEffects.None, 0);

            // The binding label is drawn at 0.8 × 0.9 = 0.72 of Scaler1600 and does not grow with
            // scalar, unlike the caption.
            if (additionalText != null) Game1.spriteBatch.DrawString(Game1.scoreFont22, additionalText, position + additionalTextPos + Gears[0].position, textColor * (playinFader.Alpha * (0.5f + 0.5f * chooseFader.Alpha)), 0, additionalTextOrigin, Game1.Scaler1600 * additionalTextScaler * .9f, SpriteEffects.None, 0);
            if (additionalText2 != null) Game1.spriteBatch.DrawString(Game1.scoreFont22, additionalText2, position + additionalTextPos2, textColor * (playinFader.Alpha * (0.5f + 0.5f * chooseFader.Alpha)), 0, originPos, Game1.Scaler1600 * additionalTextScaler, SpriteEffects.None, 0);
        
        }

        public override void PlayIn(float miliseconds)
        {
            aniPlayed = false;
            base.PlayIn(miliseconds);
            // Fades in at rate 0.005. The caller's value becomes waitPause rather than a fade
            // duration.
            playinFader.Start(0.005f);
            playinFader.waitPause = miliseconds;
        }

        public override void PlayOut(float miliseconds)
        {
            aniPlayed = false;
            base.PlayOut(miliseconds);
            // The fade-out is 350, with the caller's value as waitPause. When alpha reaches 0,
            // Update hides and deactivates the entry.
            playinFader.FadeOut(350);
            playinFader.waitPause = miliseconds;
        }

        public override void Choose()
        {
            // Guarded by isChoosed, so repeated calls while chosen do not restart chooseFader.
            if (!isChoosed)
            {
                chooseFader.Start(0.02f);
                base.Choose();
            }
        }

        public override void UnChoose()
        {
            // Only a chosen entry fades its highlight out over 100, so unchoosing twice does
            // nothing.
            if (isChoosed)
            {
                chooseFader.FadeOut(100);
                base.UnChoose();
            }
        }

        public override void Click(float miliseconds)
        {
            // A click is accepted only when clickFader alpha is 0. Clicks during the running click
            // animation are ignored and do not reach base.Click.
            if (clickFader.Alpha == 0)
            {
                clickFader.Start(0.02f, false, 0f);
                base.Click(miliseconds);
            }
        }
    }
}
