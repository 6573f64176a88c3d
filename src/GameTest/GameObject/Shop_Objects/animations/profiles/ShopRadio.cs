/*
 * Animates a shop radio. The constructor builds three sprite lists from consecutive shop texture
 * entries (ten gears, nine lamps and eight equalizer bars) plus two sets of Faders. Update turns
 * the current music volume into speed and intensity factors that drive those faders. Draw renders
 * a backdrop, the bars, a scrolling track title, the gears and the lamps, offset by position and
 * defPos. Left, Right and mouse hits on two fixed rectangles step the static curentMelody between
 * 0 and maxMelody, and ChooseMelody starts the matching track and sets its default speed and
 * intensity. PlayIn syncs the title without replaying music and raises maxMelody from unlocked
 * levels.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopRadio : ShopAnimation
    {
        List<ShipGearsHard> gears;
        List<ShipGearsHard> lamps;
        /// <summary>
        /// Highest track index the arrows may reach; PlayIn raises it according to which levels are
        /// open.
        /// </summary>
        public int maxMelody=2;
        float Scale;
        public  Vector2 position;
        #region eq
        List<ShipGearsHard> eq;

        Rectangle eqRect;
        List<Fader> faders;
        List<Fader> eQFaders;
        /// <summary>
        /// Per-bar profile, symmetric from the outer bars (1) to the centre (0.18 and 0.24); it
        /// sets each bar's fader speed and minimum height.
        /// </summary>
        float[] eqKoef;
        int numeq;
        float MusicSpeed = 1;
        float MusicHardnees = 0.5f;
        float DefMusicSpeed = 1;
        float DefMusicHardnees = 0.5f;
        /// <summary>
        /// Copy of the music volume fader's alpha, refreshed in Update; it scales speed, intensity
        /// and bar brightness.
        /// </summary>
        float power2 = 0;
        /// <summary>
        /// Public brightness factor for the glow, title, lit gears and indicator lamps; this class
        /// reads it but never assigns it.
        /// </summary>
        public float power;
        bool antena = false;
        #endregion
        /// <summary>
        /// A 64x64 source patch stretched by blackScale into the dark screen; at scale 1 it covers
        /// about 159 by 110 pixels.
        /// </summary>
        private Rectangle white = new Rectangle(1440, 270, 64, 64);
        private Vector2 blackPos = new Vector2(62, 93) * Game1.Scaler1600;
        private Vector2 blackScale = new Vector2(2.4843f, 1.71875f) * Game1.Scaler1600;
        private Vector2 defPos = new Vector2(601, 536) * Game1.Scaler1600;
        private Rectangle textRect = new Rectangle(3892, 2019, 153, 25);
        private Vector2 textPos = new Vector2(148, 108) * Game1.Scaler1600;
        /// <summary>
        /// Integer division gives (76, 12), so the title rotates about a point half a pixel off its
        /// true centre.
        /// </summary>
        private Vector2 textOrigin = new Vector2(153 / 2, 25 / 2);
        private Color eqColor = new Color(255, 255, 255);
        private Vector2 glowPos = new Vector2(57, 97) * Game1.Scaler1600;
        private Rectangle glowRect = new Rectangle(1440, 354, 174, 50);
        private Rectangle naklon = new Rectangle(1306, 198, 7, 12);
        private Vector2 naklonPos = new Vector2(0, 0) * Game1.Scaler1600;
        private Vector2 naklonOrigin = new Vector2(4.5f, 7.5f);
        private Vector2 naklenPos2 = new Vector2(-2, -2)*Game1.Scaler1600;
        /// <summary>
        /// Screen-space hit areas for the left and right arrows, built in the constructor from
        /// fixed coordinates plus Game1.offsetY, independent of position.
        /// </summary>
        private Rectangle r1, r2;
        /// <summary>
        /// Horizontal offset into the title strip; it runs from -widthText up to 2 * widthText and
        /// then wraps.
        /// </summary>
        private float scrollText = 0;
        public ShopRadio(Vector2 position):base()
        {
            // The arrow hit boxes are 22x19 layout units, scaled and shifted by the same vertical
            // offset that defPos receives.
            r1.X = (int)(760 * Game1.Scaler1600);
            r1.Y = (int)(656 * Game1.Scaler1600 + Game1.offsetY);
            r1.Width = (int)(22 * Game1.Scaler1600);
            r1.Height = (int)(19 * Game1.Scaler1600);
            r2.X = (int)(802 * Game1.Scaler1600);
            r2.Y = (int)(652 * Game1.Scaler1600 + Game1.offsetY);
            r2.Width = (int)(22 * Game1.Scaler1600);
            r2.Height = (int)(19 * Game1.Scaler1600);
            antena = false;
            this.position = position;
            // Base shop texture index; the gears take entries 110 to 119, the lamps 120 to 128 and
            // the bars 129 to 136.
            int shopReferencer = 110;
            Scale = Game1.Scaler1600;
            #region eq
            gears = new List<ShipGearsHard>();
            for (int i = 0; i < 10; i++)
            {
                gears.Add(new ShipGearsHard());
                gears[i].source = BasicLevelTexture.GetShop((BasicLevelTexture.Shop)(i + shopReferencer));
                // GetLastPlacement and GetLastOrigin are read right after GetShop for the same
                // index, so the sprite takes the placement of the entry just fetched.
                BasicLevelTexture.newSystem = true;
                gears[i].position = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].Scale = Game1.Scaler1600;
                gears[i].rotation = 0;
                gears[i].spriteEffects = SpriteEffects.None;
                gears[i].color = Color.White;
            }
            // Gear 0 is pinned to the shared origin instead of its looked-up placement.
            gears[0].position = new Vector2(0, 0);

            #region lamps
            shopReferencer = 120;
            lamps = new List<ShipGearsHard>();
            for (int i = 0; i < 9; i++)
            {
                lamps.Add(new ShipGearsHard());
                lamps[i].source = BasicLevelTexture.GetShop((BasicLevelTexture.Shop)(i + shopReferencer));
                BasicLevelTexture.newSystem = true;
                lamps[i].position = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                lamps[i].origin = BasicLevelTexture.GetLastOrigin;
                lamps[i].Scale = Game1.Scaler1600;
                lamps[i].rotation = 0;
                lamps[i].spriteEffects = SpriteEffects.None;
                lamps[i].color = Color.White;
            }
            #endregion
            shopReferencer = 129;
            eq = new List<ShipGearsHard>();
            for (int i = 0; i < 8; i++)
            {
                eq.Add(new ShipGearsHard());
                eq[i].defSource = eq[i].source = BasicLevelTexture.GetShop((BasicLevelTexture.Shop)(i + shopReferencer));
                BasicLevelTexture.newSystem = true;
                // Bars keep their start position in DefaultPosition and are nudged by (3, 5)
                // layout units from the lookup.
                eq[i].DefaultPosition= eq[i].position = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(3, 5) * Game1.Scaler1600;
                // The origin is the bottom centre of the full bar; together with the rotation of
                // about pi the bar is drawn upside down around that point.
                eq[i].origin.Y = eq[i].source.Height;
                eq[i].origin.X = eq[i].source.Width / 2;
                eq[i].Scale = Game1.Scaler1600;
                eq[i].rotation = 3.14f;
                eq[i].spriteEffects = SpriteEffects.None;
                eq[i].color = Color.White;
            }
            eqKoef = new float[8];
            eqKoef[0] = 1f;
            eqKoef[1] = 0.8f;
            eqKoef[2] = 0.5f;
            eqKoef[3] = 0.18f;
            eqKoef[4] = 0.24f;
            eqKoef[5] = 0.5f;
            eqKoef[6] = 0.8f;
            eqKoef[7] = 1f;
            eQFaders = new List<Fader>();
            for (int i = 0; i < 8; i++)
            {
                eQFaders.Add(new Fader());
                // Each bar's fader runs at 0.002 times its profile value and gets half the profile
                // value as its minimum, so the centre bar moves slowest and can drop lowest
                // (0.09).
                eQFaders[i].Start(0.002f * eqKoef[i], true, 0, 0, eqKoef[i] * 0.5f, 1);
                // Records the speed set by Start; Update later rescales it through
                // SetAllSpeedPercent.
                eQFaders[i].SaveBaseSpeed();
            }
            #endregion
            // defPos is recomputed here so it includes Game1.offsetY, which the field initializer
            // lacks.
            defPos = new Vector2(601, 536) * Game1.Scaler1600;
            defPos.Y += Game1.offsetY;
            faders = new List<Fader>();
            for (int i = 0; i < 10; i++)
            {
                faders.Add(new Fader());
            }
            // Faders 5 and 6 are only started by Left and Right, and faders 7 to 9 are created but
            // not started; the preset alphas on faders 3 and 4 put them out of phase.
            faders[0].Start(0.0085f, true, 0, 0, 0, 1, 0.0005f);
            faders[1].Start(true, 0.0005f, 0, 0, -0.5f, 1.35f);
            faders[2].Start(0.00125f, true, 0);
            faders[3].Start(0.020f, true, 0, 0, 0, 1, 0.01f);
            faders[3].Alpha = 0.25f;
            faders[4].Start(0.040f, true, 0, 0, 0, 1, 0.01f);
            faders[4].Alpha = 0.75f;
            faders[7].Alpha =0f;
            for (int i = 0; i < faders.Count; i++)faders[i].SaveBaseSpeed();
        }

        public override void Update(float miliseconds)
        {
            // Without active music the last power2 is kept, so the radio freezes at its previous
            // intensity rather than dropping to zero.
            if(Game1.music1!=null)power2 = Game1.music1.VolumeFader.Alpha;
            // Silence (power2 = 0) zeroes both factors, which stops bar movement and caps the bars
            // at half height.
            MusicSpeed = DefMusicSpeed * power2;
            MusicHardnees = DefMusicHardnees * power2;
            #region eq
            // Each frame picks one random bar and knocks it down by up to 25 percent of its
            // height, clamped between its floor and the current ceiling; at full intensity the
            // centre bar stays between 0.09 and 1.0.
            numeq = (int) Helper.Rand(0, 8);
            eQFaders[numeq].Alpha = MathHelper.Clamp(eQFaders[numeq].Alpha - eQFaders[numeq].Alpha * Helper.Rand(0, 0.25f),
                eqKoef[numeq] * 0.5f, 0.5f + MusicHardnees * 0.5f);
            // Gear 7 pulses with fader 4 in proportion to intensity, so it stays still when the
            // music is quiet.
            gears[7].Scale = Game1.Scaler1600*0.9f + 0.05f * faders[4].Alpha * MusicHardnees;
            // While a Left press fader is high, gears 1 and 2 shrink; at scale 1 they go from 1.0
            // at alpha 0 to 0.75 at alpha 1. Gears 3 and 4 do the same for Right.
            gears[1].Scale = gears[2].Scale = Game1.Scaler1600 * 0.75f + 0.25f * (1 - faders[5].Alpha);
            gears[3].Scale = gears[4].Scale = Game1.Scaler1600 * 0.75f + 0.25f * (1 - faders[6].Alpha);
            faders[3].SetAllSpeedPercent((0.75f + 0.25f * MusicSpeed)*power2);
            faders[4].SetAllSpeedPercent((0.75f + 0.25f * MusicSpeed) * power2);
            // Wrapping fader 1 back to -0.2 once it passes 1.25 makes the lamp sweep loop from
            // before the first lamp to past the last.
            if (faders[1].Alpha > 1.25f) faders[1].Alpha = -0.2f;
            faders[1].SetAllSpeedPercent(0.5f*MusicSpeed+0.5f*MusicSpeed*power2);
            for (int i = 0; i < eQFaders.Count; i++)
            {
                eQFaders[i].Update(miliseconds);
                // Raising or lowering the ceiling each frame lets the bars grow taller as the
                // music gets louder.
                eQFaders[i].maxAlpha = 0.5f + MusicHardnees * 0.5f;
                eQFaders[i].SetAllSpeedPercent(MusicSpeed);
            }
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }
            #endregion
            #region lamps
            // Gear 9 blinks with fader 0 and gear 6 stays lit, both dimmed by power.
            gears[9].color = Color.White * (faders[0].Alpha*power);
            gears[6].color = Color.White * (power);
            // The right indicator goes dark at the last track and the left one at track 0;
            // otherwise they alternate through fader 2 as complementary brightnesses.
            if (curentMelody == maxMelody) gears[4].color = Color.White * (0f);
            else
                gears[4].color = Color.White * (power * (1 - faders[2].Alpha));
            if (curentMelody == 0) gears[2].color = Color.White * (0f);
            else
                gears[2].color = Color.White * (power * faders[2].Alpha);
            #endregion
            #region text
            // At 0.05 source pixels per millisecond and widthText 200, one scroll cycle from -200
            // to 400 takes 12 seconds.
            scrollText += miliseconds * 0.05f;
            if (scrollText > widthText*2) scrollText = -widthText;
            #endregion
            base.Update(miliseconds);
        }
        /// <summary>
        /// Static, so the chosen track is shared by every radio and kept across shop visits; it
        /// starts at track 1.
        /// </summary>
        static int curentMelody = 1;
        public override void Draw()
        {
            // Draw order sets layering: backdrop, glow, bars, bar caps, title, gears, then lamps
            // on top.
            Game1.spriteBatch.Draw(Shop2, position + blackPos + defPos, white, Color.Black, 0, Vector2.Zero, blackScale, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Shop2, position + glowPos + defPos, glowRect, Color.White*power, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            for (int i = 0; i < eq.Count; i++)
            {
                eqRect = eq[i].source;
                // Bar height is cut in proportion to its fader; a 40-pixel source at alpha 0.5
                // draws 20 rows.
                eqRect.Height = (int)(eq[i].source.Height * eQFaders[i].Alpha);

                Game1.spriteBatch.Draw(Shop2, position + eq[i].position + defPos, eqRect, eqColor*power2, eq[i].rotation, eq[i].origin, eq[i].Scale, eq[i].spriteEffects, 0);

            }

            for (int i = 0; i < eq.Count; i++)
            {
                eqRect = eq[i].source;
                eqRect.Height = (int)(eq[i].source.Height * eQFaders[i].Alpha);
                // Places each black cap at the current top of its bar by moving it up the bar's
                // drawn height in screen pixels.
                naklonPos.Y = -eqRect.Height * Game1.Scaler1600;

                Game1.spriteBatch.Draw(Shop2, position + eq[i].position + defPos+naklonPos+naklenPos2
                    +eq[i].origin*Game1.Scaler1600, naklon, Color.Black, 0, naklonOrigin, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            // The title strip holds one 25-pixel row per track, so track 2 reads row y = 51, and
            // scrolling moves the 153-pixel-wide source window across it.
            textRect.X = (int)(minTextX+scrollText);
            textRect.Y = textY;
            Game1.spriteBatch.Draw(Game1.ShopText, position + textPos + defPos, textRect, new Color(175, 175, 175) * power, (float)Helper.DegreeToRadians(-2.86f), textOrigin, Game1.Scaler1600, SpriteEffects.None, 0);
            #region gears
            for (int i = 0; i < gears.Count; i++)
            {
                // While antena is false, as the constructor sets it, gears 8 and 9 are skipped.
                if (i < 8 || antena==true)
                    Game1.spriteBatch.Draw(Shop2, position + gears[i].position + defPos, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, gears[i].Scale, gears[i].spriteEffects, 0);
            }
            #endregion
            #region lamps
            for (int i = 0; i < lamps.Count; i++)
            {
                // Each lamp gets its own start point on the fader 1 sweep, at 0.11 * i - 0.05
                // (lamp 0 at -0.05, lamp 8 at 0.83), so the lamps light one after another.
                Game1.spriteBatch.Draw(Shop2, position + lamps[i].position + defPos, lamps[i].source, Color.White*Helper.GradientWithStart(faders[1].Alpha, 0.11f * i - 0.05f, 0.16f * (1 + i)), lamps[i].rotation, lamps[i].origin, lamps[i].Scale, lamps[i].spriteEffects, 0);
            }
            #endregion
        }
        /// <summary>
        /// Steps down one track only when not already at 0 and when the previous left-press
        /// animation has returned to alpha 0, which ignores presses during it.
        /// </summary>
        public void Left()
        {
            if (curentMelody > 0)
            {
                if (faders[5].Alpha == 0)
                {
                    faders[5].Start(0.02f, false, 0);
                    curentMelody--;
                    ChooseMelody();
                }
            }
        }
        /// <summary>
        /// Mirrors Left: moves up to maxMelody at most and uses fader 6 as the press lock.
        /// </summary>
        public void Right()
        {
            if (curentMelody < maxMelody)
            {
                if (faders[6].Alpha == 0)
                {
                    faders[6].Start(0.02f, false, 0);
                    curentMelody++;
                    ChooseMelody();
                }
            }
        }
        /// <summary>
        /// Left is tested first, so a rectangle touching both hit areas only steps left.
        /// </summary>
        public void SendMouse(Rectangle r)
        {
            if (r.Intersects(r1))Left();
            else
            if (r.Intersects(r2)) Right();
        }
        private int minTextX=1, widthText=200, textY = 1;
        /// <summary>
        /// Resets the title row and scroll and sets the defaults Update scales by volume; with play
        /// false only this visual and tuning state changes. Indexes with no case keep the previous
        /// speed and intensity but still move the title row.
        /// </summary>
        private void ChooseMelody(bool play=true)
        {
            minTextX = 1;
            widthText = 200;
            textY = 1+25*curentMelody;
            scrollText = -widthText;
            switch (curentMelody)
            {
                case 0: if(play)Game1.PlayDefaultMusic("Music_Menu_1");
                    DefMusicSpeed = 0.6f; DefMusicHardnees = 0.3f;
                    break;
                case 1:
                    if (play) Game1.PlayDefaultMusic("Music_Menu_2");
                    DefMusicSpeed = 0.8f; DefMusicHardnees =0.6f;
                    break;
                case 2: if (play) Game1.PlayDefaultMusic("Music_Robot1_0");
                    DefMusicSpeed = 0.6f; DefMusicHardnees =0.3f;
                    break;
                case 3:
                    if (play) Game1.PlayDefaultMusic("Music_Robot1_1");
                    DefMusicSpeed = 0.9f; DefMusicHardnees = 0.6f;
                    break;
                case 4:
                    if (play) Game1.PlayDefaultMusic("Music_Robot1_2");
                    DefMusicSpeed = 1.5f; DefMusicHardnees =1f;
                    break;
                #region robot2

                case 5: if (play) Game1.PlayDefaultMusic("Music_Robot2_0");
                    DefMusicSpeed = 0.6f; DefMusicHardnees = 0.3f;
                    break;
                case 6: if (play) Game1.PlayDefaultMusic("Music_Robot2_1");
                    DefMusicSpeed = 0.9f; DefMusicHardnees = 0.6f;
                    break;
                case 7:
                    if (play) Game1.PlayDefaultMusic("Music_Robot2_2");
                    DefMusicSpeed = 0.9f; DefMusicHardnees = 0.6f;
                    break;
                #endregion
                #region human1

                case 8: if (play) Game1.PlayDefaultMusic("Music_Human1_0");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 9: if (play) Game1.PlayDefaultMusic("Music_Human1_1");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 10:
                    if (play) Game1.PlayDefaultMusic("Music_Human1_2");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                #endregion
                #region robot3

                case 11: if (play) Game1.PlayDefaultMusic("Music_Robot3_0");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 12: if (play) Game1.PlayDefaultMusic("Music_Robot3_1");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 13:
                    if (play) Game1.PlayDefaultMusic("Music_Robot3_2");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                #endregion
                #region human2

                case 14: if (play) Game1.PlayDefaultMusic("Music_Human2_0");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 15:
                    if (play) Game1.PlayDefaultMusic("Music_Human2_2");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                #endregion
                case 16: if (play) Game1.PlayDefaultMusic("Music_Boss_1_0");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 17:
                    if (play) Game1.PlayDefaultMusic("Music_Boss_1_2");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                #region human3

                case 18: if (play) Game1.PlayDefaultMusic("Music_Human3_0");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 19:
                    if (play) Game1.PlayDefaultMusic("Music_Human3_2");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                #endregion
                #region robot4

                case 20:
                    if (play) Game1.PlayDefaultMusic("Music_Robot4_0");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 21: if (play) Game1.PlayDefaultMusic("Music_Robot4_1");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 22:
                    if (play) Game1.PlayDefaultMusic("Music_Robot4_2");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                #endregion
                #region boss2
                case 23: if (play) Game1.PlayDefaultMusic("Music_Boss_2_0");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                case 24:
                    if (play) Game1.PlayDefaultMusic("Music_Boss_2_2");
                    DefMusicSpeed = 1.5f; DefMusicHardnees = 1f;
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// Syncs the title and tuning to the stored track without restarting music. Then each open
        /// level in the list overwrites maxMelody, so the last open one wins; with levels 0 to 2
        /// open it becomes 5. If none are open, the previous value stays.
        /// </summary>
        public override void PlayIn()
        {
            ChooseMelody(false);
            if(LevelManager.LevelInterfaceManager.UILevels[0].isOpen)maxMelody = 2;
            if(LevelManager.LevelInterfaceManager.UILevels[1].isOpen)maxMelody = 3;
            if(LevelManager.LevelInterfaceManager.UILevels[2].isOpen)maxMelody = 5;
            if(LevelManager.LevelInterfaceManager.UILevels[3].isOpen)maxMelody = 7;
            if(LevelManager.LevelInterfaceManager.UILevels[4].isOpen)maxMelody = 10;
            if(LevelManager.LevelInterfaceManager.UILevels[7].isOpen)maxMelody = 14;
            if(LevelManager.LevelInterfaceManager.UILevels[10].isOpen)maxMelody = 18;
            if(LevelManager.LevelInterfaceManager.UILevels[14].isOpen)maxMelody = 20;
            if(LevelManager.LevelInterfaceManager.UILevels[20].isOpen)maxMelody = 22;
            if(LevelManager.LevelInterfaceManager.UILevels[22].isOpen)maxMelody = 24;
        }
        /// <summary>
        /// Does nothing on exit; the chosen track is not stopped here.
        /// </summary>
        public override void PlayOut()
        {
        }
    }
}
