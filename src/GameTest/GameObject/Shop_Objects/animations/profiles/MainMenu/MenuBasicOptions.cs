/*
 * Builds a main-menu option entry from fourteen interface sprites, enum values 162 to 175, and
 * animates it with faders held in the base class's faders list. Update turns the play-in, choose,
 * click and availability state into fader speeds and per-sprite colours. Draw then places each
 * sprite relative to sprite 6's stored placement, shrinking it with the play-in fader. Two linked
 * MenuObjects, one and two, follow this entry: choosing and unchoosing are passed to both,
 * availability is copied to them, and the left and right arrows click one or two.
 */
using System.Collections.Generic;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu
{
    class MenuBasicOptions : MenuObject
    {
        List<ShipGearsHard> Gears;
        string text;
        Vector2 originPos;
       
        /// <summary>
        /// Linked entries that receive choose, unchoose, availability and arrow clicks from this
        /// one; the IsAvaliable setter checks only one for null, so both must be set or both null.
        /// </summary>
        MenuObject one, two;
        public MenuBasicOptions(Vector2 pos,string text, EkranMenu.ActionType actionType, MenuObject one, MenuObject two)
            : base(pos, actionType, 0)
        {
            this.one = one;
            this.two = two;
            this.text = text;
            // Label origin estimated at 10 units per character, e.g. a 6-letter label gives X =
            // 60.
            originPos.X = 10 * text.Length;
            originPos.Y = 25;

            Gears = new List<ShipGearsHard>();

            // Sprite i is looked up as interface enum value AddOffset + i, so the loop covers 162
            // to 175.
            int AddOffset = 162;

            Scale = Game1.Scaler1600;
            int a; 
            for (a = 0; a < 14; a++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[a].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(a + AddOffset));
                // The GetLast* values are read right after GetInterFace for the same sprite, so
                // they describe that sprite; the placement is scaled to the current resolution and
                // also kept as DefaultPosition.
                Gears[a].DefaultPosition = Gears[a].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[a].origin = BasicLevelTexture.GetLastOrigin;
                Gears[a].rotation = BasicLevelTexture.GetLastRotation;
                Gears[a].isDrawable = true;
                Gears[a].spriteEffects = BasicLevelTexture.SpriteEffects;
                Gears[a].color = Color.White;
                Gears[a].Scale = Scale;
            }

            // Hit area of 375x63 in 1600-wide layout units, resized by FixRect1600 and moved 180
            // and 28 scaled units right of and below the entry's position.
            rect = Helper.FixRect1600(new Rectangle(0,0, 375,63 ));
            rect.X = (int)(position.X + 180*Game1.Scaler1600); 
            rect.Y = (int)(position.Y + 28 * Game1.Scaler1600);

            #region faders
            idleFader = new Fader();
            faders.Add(idleFader);
            // A random starting alpha gives separate entries different idle phases.
            idleFader.Alpha = Helper.Rand(0, 1);
            idleFader.Start(0.003f,true,0,0);
            idleFader.SaveBaseSpeed();

            idleFader.SetAllSpeedPercent(0.5f);

            chooseFader = new Fader();
            chooseFader.Alpha = 0;
            faders.Add(chooseFader);


            faderGlow = new Fader();
            faders.Add(faderGlow);
            faderGlow.Start(0.01f, true, 0);
            faderGlow.SaveBaseSpeed();

            clickFader = new Fader();
            faders.Add(clickFader);

            playinFader = new Fader();
            faders.Add(playinFader);

            faderDistance1 = new Fader();
            faderDistance2 = new Fader();
            // Each distance fader gets a speed randomised within ±20% of 0.004 and a random start,
            // so sprites 4 and 5 drift out of step.
            faderDistance1.Start(0.004f * Helper.Rand(0.8f,1.2f), true, 0);
            faderDistance1.slowSoft = true;
            faderDistance1.SaveBaseSpeed();
            faderDistance1.Alpha = Helper.Rand(0, 1);
            faderDistance2.Start(0.004f * Helper.Rand(0.8f, 1.2f), true, 0);
            faderDistance2.slowSoft = true;
            faderDistance2.SaveBaseSpeed();
            faderDistance2.Alpha = Helper.Rand(0, 1);

            faders.Add(faderDistance1);
            faders.Add(faderDistance2);

            chooseFader.Alpha = 0;
            glowFader2 = new Fader();
            glowFader2 = new Fader();
            glowFader2.Start(0.0025f, true, 0);
            glowFader2.SaveBaseSpeed();
            faders.Add(glowFader2);
            #endregion
        }
        private Fader idleFader, clickFader, faderGlow, glowFader2;
        private float avaliableAlpha = 1;
        /// <summary>
        /// Horizontal travel of sprites 4 and 5 in Draw: at distance-fader alpha 1 they sit 164
        /// scaled layout units to the right.
        /// </summary>
        private Vector2 distance = new Vector2(164, 0) * Game1.Scaler1600;
        public override void Update(float miliseconds)
        {
            // An unavailable entry dims to 20% and its faders slow; e.g. faderGlow runs at 0.2 ×
            // 0.2 = 0.04 of base speed when unchosen, against 0.2 when available.
            if (!IsAvaliable) avaliableAlpha = 0.2f;
            else avaliableAlpha = 1;
            // Visibility and input follow the play-in fader: the entry is hidden and inactive only
            // while that alpha is exactly 0.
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

            int a;
            // The first four sprites are tinted from the idle fader through staggered
            // GradientWithStart windows from 0.2a to 0.3(a+1), e.g. sprite 2 uses 0.4 to 0.9.
            for (a = 0; a < 4; a++)
            {
                Gears[a].color = Color.White * (Helper.GradientWithStart(idleFader.Alpha, 0.2f * a, 0.3f * (a + 1)));
            }

            base.Update(miliseconds);

            // Speeds are set after base.Update. Idle runs at 0.1 of base at rest, up to 0.3 when
            // fully chosen and available, and up to 0.7 more with a full click fader.
            idleFader.SetAllSpeedPercent(chooseFader.Alpha * 0.2f * avaliableAlpha + 0.1f + 0.7f * clickFader.Alpha);
            faderGlow.SetAllSpeedPercent(0.2f * avaliableAlpha + 0.8f * chooseFader.Alpha);
            glowFader2.SetAllSpeedPercent(0.2f * avaliableAlpha + 0.8f * chooseFader.Alpha);
            UpdateUddon(miliseconds);

            // The distance faders run at 0.1 when idle and available and reach 1.0 when fully
            // chosen.
            faderDistance1.SetAllSpeedPercent(0.1f * avaliableAlpha + 0.9f * chooseFader.Alpha);
            faderDistance2.SetAllSpeedPercent(0.1f * avaliableAlpha + 0.9f * chooseFader.Alpha);
        }
        Fader faderDistance1, faderDistance2;
        /// <summary>
        /// Cross-fades sprite pairs. Sprites 10 and 11 weigh the two distance faders so their
        /// alphas sum to 1. Sprites 6 and 7 show only while chosen. Sprites 8 and 9 alternate with
        /// the glow and never drop below 0.3. It is virtual so subclasses can replace this
        /// colouring.
        /// </summary>
        protected virtual void UpdateUddon(float miliseconds)
        {
            Gears[10].color = Color.White * (((1 - faderDistance1.Alpha) * 0.5f) + (1 - faderDistance2.Alpha) * 0.5f);
            Gears[11].color = Color.White * ((faderDistance1.Alpha * 0.5f) + faderDistance2.Alpha * 0.5f);

            Gears[6].color = Color.White * (faderGlow.Alpha * chooseFader.Alpha);
            Gears[7].color = Color.White * ((1 - faderGlow.Alpha) * chooseFader.Alpha);

            Gears[8].color = Color.White * (0.3f + 0.5f * (1 - faderGlow.Alpha) + 0.2f * chooseFader.Alpha);
            Gears[9].color = Color.White * (0.3f + 0.5f * (faderGlow.Alpha) + 0.2f * chooseFader.Alpha);
            Gears[7].color = Color.White * (0);
        }

        public override bool IsAvaliable
        {
            get
            {
                return base.IsAvaliable;
            }
            set
            {
                // Availability reaches both linked entries before the base stores it.
                if (one != null)
                {
                    one.IsAvaliable = value;
                    two.IsAvaliable = value;
                }



                base.IsAvaliable = value;
            }
        }
        float scalar = 0;
        public override void Draw()
        {
            // The play-in alpha is used as the scale, so sprites grow out of the anchor as the
            // entry plays in.
            scalar = playinFader.Alpha;
            int a;
            // The loop stops at Count - 1, so it draws sprites 0 to 12.
            for (a = 0; a < Gears.Count - 1; a++)
            {
                if (Gears[a].isDrawable && Gears[a].color.A > 0)
                {
                    // Every sprite's offset is scaled by the play-in alpha and added to position
                    // plus sprite 6's placement. Opacity runs from 0.35 unchosen to 1.0 chosen,
                    // times availability; e.g. choose 0.5 while unavailable gives (0.35 + 0.325) ×
                    // 0.2 = 0.135.
                    switch (a)
                    {
                        case 4:
                            Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[a].position * scalar + position + Gears[6].position + distance * faderDistance1.Alpha, Gears[a].source,
                            Gears[a].color * ((0.35f + 0.65f * chooseFader.Alpha) * avaliableAlpha), Gears[a].rotation, Gears[a].origin, Gears[a].Scale * scalar, Gears[a].spriteEffects, 0);
                            break;
                        case 5:
                            Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[a].position * scalar + position + Gears[6].position + distance * faderDistance2.Alpha, Gears[a].source,
                            Gears[a].color * ((0.35f + 0.65f * chooseFader.Alpha) * avaliableAlpha), Gears[a].rotation, Gears[a].origin, Gears[a].Scale * scalar, Gears[a].spriteEffects, 0);
                            break;
                        default:
                            Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[a].position * scalar + position + Gears[6].position, Gears[a].source,
                            Gears[a].color * ((0.35f + 0.65f * chooseFader.Alpha) * avaliableAlpha), Gears[a].rotation, Gears[a].origin, Gears[a].Scale * scalar, Gears[a].spriteEffects, 0);
                            break;
                    }
                }
            }
        }

        public override void PlayIn(float miliseconds)
        {
            base.PlayIn(miliseconds);
            // waitPause is set after Start to the caller's delay.
            playinFader.Start(0.005f);
            playinFader.waitPause = miliseconds;
        }
        public override void PlayOut(float miliseconds)
        {
            base.PlayOut(miliseconds);
            playinFader.FadeOut(350);
            playinFader.waitPause = miliseconds;
        }

        public override void Choose()
        {
            // The guard keeps repeated Choose calls from adding more choose requests to the linked
            // entries.
            if (!isChoosed)
            {
                one.AddChoose();
                two.AddChoose();
                chooseFader.Start(0.02f);
                base.Choose();
            }
        }

        public override void UnChoose()
        {
            if (isChoosed)
            {
                one.AddUnChoose();
                two.AddUnChoose();
                chooseFader.FadeOut(100);
                base.UnChoose();
            }
        }
        public override void Click(float miliseconds)
        {
            if (clickFader.Alpha == 0)
            {
              
            }
        }

        public override void LeftArrow()
        {
            // The left arrow clicks the first linked entry with no delay before the base handles
            // it; the right arrow does the same with two.
            one.Click(0);
            base.LeftArrow();
        }
        public override void RightArrow()
        {
            two.Click(0);
            base.RightArrow();
        }
    }
}
