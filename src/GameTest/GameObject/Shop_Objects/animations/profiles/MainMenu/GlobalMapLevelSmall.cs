/*
 * A small level node on the global map, drawn from layered sprite parts. The constructor builds
 * fourteen gear parts and seven star parts from consecutive BasicLevelTexture interface entries,
 * rebases their positions and registers a set of Faders. Update hides the node while the play-in
 * alpha is zero, and UpdateUddon animates rotations, glows, the gold and silver fill bars and a
 * one-time switch to completed art. Draw folds the choose, click, small-choose and play-in alphas
 * into one scale, then draws either the gears and the level number or the cost text and a lock
 * sprite.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu
{
    public class GlobalMapLevelSmall: MenuObject
    {
        /// <summary>
        /// Indices have fixed roles. Part 0 is the anchor that the later parts are positioned
        /// against. Parts 1 to 3 spin, 4 and 5 follow the slider faders, 7 and 8 crossfade, 9 and
        /// 10 are the silver and gold fill bars, and 13 glows.
        /// </summary>
        List<ShipGearsHard> Gears;
        /// <summary>
        /// The level number is kept as text, and its digit count also sets the text origin.
        /// </summary>
        string levelNumber;
        Vector2 originPos;
        string additionalText;
        Vector2 additionalTextPos;

        /// <summary>
        /// These parts are drawn only when both the gold and the silver fractions equal 1.
        /// </summary>
        List<ShipGearsHard> star;

        public Fader idleFader;
        public Fader chooseFader;
        public Fader clickFader;
        public Fader faderGlow;
        public Fader playinFader;

        Fader slider1Fader;
        Fader slider2Fader;
        bool complete;
        Fader starFader;
        Fader starGlowFader;
        float scalar;
        public int nogold;
        /// <summary>
        /// Both fractions are read as values from 0 to 1. Exactly 1 on both switches to the
        /// completed art and shows the stars.
        /// </summary>
        public float percGold;
        public float percSilver;
        public bool open;
        public bool demoLocked;
        public bool avaliables;


        public GlobalMapLevelSmall(Vector2 pos, int levelNumb, float addScale = 1f) : base(pos, EkranMenu.ActionType.None, 0)
        {            
            levelNumber = levelNumb.ToString();
            // The origin moves 5.25 px for each digit, so longer numbers shift further left. For
            // example, level 12 gives 10.5.
            originPos.X = 5.25f * levelNumber.Length;
            originPos.Y = 25f;
            Gears = new List<ShipGearsHard>();
            int num = 27;
            // Scale includes the optional addScale, but the fill-bar offsets in UpdateUddon use
            // Scaler1600 alone.
            Scale = Game1.Scaler1600*addScale;
            for (int i = 0; i < 14; i++)
            {
                Gears.Add(new ShipGearsHard());
                Rectangle rect;
                // Entries 27 to 40 map to gears 0 to 13. Each entry is paired with the GetLast*
                // placement, origin and rotation values read right after it.
                Gears[i].source = rect = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)num + i);
                Gears[i].defSource = rect;
                Vector2 vector2;
                Gears[i].position = vector2 = BasicLevelTexture.GetLastPlacement*Scale;
                Gears[i].DefaultPosition = vector2;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].spriteEffects = BasicLevelTexture.SpriteEffects;
                Gears[i].color = Color.White;
                Gears[i].Scale= Scale;
            }

            star = new List<ShipGearsHard>();

            // Entries 41 to 47 map to stars 0 to 6.
            num = 41;
            for (int i = 0; i < 7; i++)
            {
                star.Add(new ShipGearsHard());
                Rectangle rect;
                star[i].source = rect = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)num + i);
                star[i].defSource = rect;
                Vector2 vector2;
                star[i].position = vector2 = BasicLevelTexture.GetLastPlacement*Scale;
                star[i].DefaultPosition = vector2;
                star[i].origin = BasicLevelTexture.GetLastOrigin;
                star[i].rotation = BasicLevelTexture.GetLastRotation;
                star[i].isDrawable = true;
                star[i].spriteEffects = BasicLevelTexture.SpriteEffects;
                star[i].color = Color.White;
                star[i].Scale = Scale;
            }

            // Gears 4 to 13 become relative to Gears[0]. Draw's default case adds
            // Gears[0].position back.
            for (int i = 4; i < Gears.Count; i++)
            {
                Gears[i].position -= Gears[0].position;
            }
            // Gears 1 to 5 also have center subtracted, which Draw adds back for them, so gears 4
            // and 5 carry both shifts. Field initializers run before this body, so center is
            // already set here.
            for (int i = 1; i < 6; i++)
            {
                Gears[i].position -= center;
            }
            // The hit rectangle takes its size from gear 0's source and sits at the node position.
            this.rect = Helper.FixRect1600(Gears[0].source);
            this.rect.X = (int)this.position.X;
            this.rect.Y = (int)this.position.Y;
            idleFader = new Fader();
            faders.Add(idleFader);
            // A random start phase keeps the idle animations of different nodes out of step.
            idleFader.Alpha = Helper.Rand(0f, 1f);
            idleFader.Start(0.003f, true, 0f, 0f);
            idleFader.SaveBaseSpeed();
            idleFader.SetAllSpeedPercent(0.5f);

            chooseFader = new Fader();
            chooseFader.Alpha = 0f;
            faders.Add(chooseFader);

            faderGlow = new Fader();
            faders.Add(faderGlow);
            faderGlow.Start(0.001f, true, 0f);
            clickFader = new Fader();
            faders.Add(clickFader);
                       

            playinFader = new Fader();
            faders.Add(playinFader);

            // This fader is declared further down next to ChooseSmall. It must be created here,
            // before Update or Draw reads it.
            chooseFaderSmall = new Fader();
            faders.Add(chooseFaderSmall);
            

            isDrawable = true;
            isActive = true;
            // DefaultPosition is saved again after the rebasing, so the fill-bar math starts from
            // the rebased positions.
            for (int i = 0; i < Gears.Count; i++)
            {
                Gears[i].DefaultPosition = Gears[i].position;
            }

            slider1Fader = new Fader();
            faders.Add(slider1Fader);
            // The slider speed varies by up to 20% either way from 0.001.
            slider1Fader.Start(0.001f * Helper.Rand(0.8f, 1.2f), true, 0f);
            slider1Fader.slowSoft = true;
            slider1Fader.Alpha = Helper.Rand(0f, 1f);

            slider2Fader = new Fader();
            faders.Add(slider2Fader);
            slider2Fader.Start(0.001f * Helper.Rand(0.8f, 1.2f), true, 0f);
            slider2Fader.slowSoft = true;
            // The complementary alpha makes the two sliders start mirrored. For example, 0.3 for
            // the first gives 0.7 for the second.
            slider2Fader.Alpha = 1f - slider1Fader.Alpha;
            starFader = new Fader();
            starFader.Start(0.001f, true, 0f);
            starFader.startFrom0 = true;
            faders.Add(starFader);
            starGlowFader = new Fader();
            starGlowFader.Start(0.001f, true, 0f, 0f,0.5f,1f);
        }

        public override void Update(float miliseconds)
        {
            // The node is hidden and inactive whenever the play-in alpha is exactly 0, such as
            // before PlayIn or after PlayOut completes.
            if (playinFader.Alpha == 0f)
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
            // The idle speed percent is 0.1 when unchosen, 0.3 when chosen, and reaches 1.0 when
            // chosen with clickFader at full.
            idleFader.SetAllSpeedPercent(chooseFader.Alpha*0.2f + 0.1f + 0.7f * clickFader.Alpha);

            UpdateUddon(miliseconds);
        }

        protected virtual void UpdateUddon(float miliseconds)
        {
            // The completed look is applied once, when both fractions reach exactly 1. The
            // complete flag stops the 269 px source shift from repeating. Gears 9 and 10 keep
            // their source X.
            if (!complete && percGold == 1 && percSilver ==1)
            {
                complete = true;
                Gears[0].source.X += 269;
                Gears[1].source.X += 269;
                Gears[2].source.X += 269;
                Gears[3].source.X += 269;
                Gears[4].source.X += 269;
                Gears[5].source.X += 269;
                Gears[6].source.X += 269;
                Gears[7].source.X += 269;
                Gears[8].source.X += 269;
                Gears[11].source.X += 269;
                Gears[12].source.X += 269;
                Gears[13].source.Y= 435;
            }
            Gears[0].rotation += 0.1f*miliseconds;
            // Gears 1 to 3 turn at 0.7 of their base rate when unchosen, rising to the full rate
            // when chosen. Gear 2 turns the opposite way.
            Gears[1].rotation += 0.00075f * miliseconds * (0.7f+0.3f*chooseFader.Alpha);
            Gears[2].rotation -= 0.0015f * miliseconds * (0.7f + 0.3f * chooseFader.Alpha);
            Gears[3].rotation += 0.001f * miliseconds * (0.7f + 0.3f * chooseFader.Alpha);
            // Gear 13's brightness runs from 0.5 to 1 with faderGlow.
            Gears[13].color = Color.White*(0.5f+0.5f*faderGlow.Alpha);
            // A node that is not available keeps only gears 6 and 12 visible.
            if (IsAvaliable)
            {
                for (int i = 0; i < 14; i++)
                    Gears[i].isDrawable = true;
            }
            else
            {
                for (int i = 0; i < 14; i++)
                {
                    if (i != 12 && i != 6)
                        Gears[i].isDrawable = false;
                }
            }
            for (int i = 0; i < 5; i++)
            {
                // Star i brightens across the window from 0.2i−0.1 to 0.2i+0.3, so star 0 uses
                // −0.1 to 0.3 and star 4 uses 0.7 to 1.1. The stars therefore light in sequence as
                // starFader rises.
                star[i].color = Color.White * (0.5f + 0.5f *Helper.GradientWithStart(starFader.Alpha,0.2f*i-0.1f,0.2f*(i+1)+0.1f) );
            }
            star[6].color = Color.White * (starGlowFader.Alpha);
            // The bar is cropped from the top. With a source height of 40 and percGold 0.25, the
            // offset is 30, so source.Y becomes Y+29, the height becomes 12 and the position drops
            // by 30×Scaler1600. The −1 and +2 pad the edges by a pixel.
            Gears[10].source.Y = (int)(Gears[10].defSource.Y+Gears[10].defSource.Height*(1 - percGold))-1;
            Gears[10].source.Height = (int)(Gears[10].defSource.Height - Gears[10].defSource.Height * (1 - percGold))+2;
            Gears[10].position.Y = Gears[10].DefaultPosition.Y + Gears[10].defSource.Height * (1 - percGold)*Game1.Scaler1600;

            Gears[9].source.Y = (int)(Gears[9].defSource.Y + Gears[9].defSource.Height * (1 - percSilver))-1;
            Gears[9].source.Height = (int)(Gears[9].defSource.Height - Gears[9].defSource.Height * (1 - percSilver))+2;
            Gears[9].position.Y = Gears[9].DefaultPosition.Y + Gears[9].defSource.Height * (1 - percSilver) * Game1.Scaler1600;


            // The needle angle spans about 2.52 to 5.12 radians as the slider alpha goes from 0 to
            // 1.
            Gears[4].rotation = slider1Fader.Alpha*2.6f+3.14f-0.62f;
            Gears[5].rotation = slider2Fader.Alpha*2.6f + 3.14f - 0.62f;
            // Gears 7 and 8 crossfade, so their alphas always sum to 1.
            Gears[7].color = Color.White * faderGlow.Alpha;
            Gears[8].color = Color.White * (1-faderGlow.Alpha);
        }

        public override void Draw()
        {
            // An idle node draws at 0.9, a chosen one at 1.0, and a chosen one mid-click at 0.95.
            // Multiplying by the play-in alpha shrinks the node to zero size while it plays out.
            scalar = chooseFader.Alpha * 0.1f + 0.9f - 0.05f * clickFader.Alpha + 0.05f * chooseFaderSmall.Alpha;
            scalar *= playinFader.Alpha;
           // Gears are drawn only when no gold is owed and the node is open.
           if (!noGoldBool && open)
            {
            // The loop starts at 1, so gear 0 only serves as the anchor position.
            for (int i = 1; i < Gears.Count; i++)
            {
                if (Gears[i].isDrawable && Gears[i].color.A>0)
                {
                    switch (i)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            // Gears 1 to 3 are rotated about their rebased position and then
                            // shifted back by center. Their offset is not multiplied by scalar,
                            // only their sprite scale is.
                            Game1.spriteBatch.Draw(Game1.MenuDxt, Helper.RotateVector(Gears[i].rotation, Vector2.Zero, Gears[i].position) + position+center,
                                new Rectangle?(Gears[i].source),
                                Gears[i].color * (0.35f + 0.65f * chooseFader.Alpha), Gears[i].rotation, Gears[i].origin, Gears[i].Scale*scalar, Gears[i].spriteEffects, 0f);
                            break;
                        case 4:
                        case 5:
                            // The needles get a small (2,5) pivot offset before rotation, and the
                            // result is multiplied by scalar.
                            Game1.spriteBatch.Draw(Game1.MenuDxt, Helper.RotateVector(Gears[i].rotation, Vector2.Zero, Gears[i].position+new Vector2(2,5)*scalar*Game1.Scaler1600) * scalar + position+center,
                                new Rectangle?(Gears[i].source),
                                Gears[i].color * (0.35f + 0.65f * chooseFader.Alpha), Gears[i].rotation, Gears[i].origin, Gears[i].Scale*scalar, Gears[i].spriteEffects, 0f);
                           break;
                        default:
                            // Parts relative to gear 0 are scaled and then re-anchored at position
                            // plus Gears[0].position.
                            Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[i].position * scalar
                                 + position + Gears[0].position,
                               new Rectangle?(Gears[i].source),
                               Gears[i].color * (0.35f + 0.65f * chooseFader.Alpha+0.35f*chooseFaderSmall.Alpha), Gears[i].rotation, Gears[i].origin, Gears[i].Scale*scalar, Gears[i].spriteEffects, 0f);
                            break;
                    }
                }
            }}
            if (percGold == 1 && percSilver == 1)
            {
                for (int i = 0; i < star.Count; i++)
                {
                    if (star[i].isDrawable && star[i].color.A > 0)
                        Game1.spriteBatch.Draw(Game1.MenuDxt, star[i].position * scalar
                     + position + starPosition * scalar+center,
                   new Rectangle?(star[i].source),
                   star[i].color * (0.35f + 0.65f * chooseFader.Alpha + 0.35f * chooseFaderSmall.Alpha), star[i].rotation, star[i].origin, star[i].Scale * scalar, star[i].spriteEffects, 0f);
                }
            }
            // This branch covers a locked node and a node that lacks gold. It shows the lock
            // sprite, with the cost text or the Demo and WIP labels depending on the flags.
            if (noGoldBool || !open)
            {
                // The gold cost is hidden for demo-locked nodes.
                if (noGoldBool)
                    if (!demoLocked)
                    Game1.spriteBatch.DrawString(Game1.xScale14, goldNeed.ToString(), position + goldPos + new Vector2(0, 19) * Game1.Scaler1600, new Color(250, 200, 60) * playinFader.Alpha, 0,
                                    Vector2.Zero, Game1.Scaler1600* scalar, SpriteEffects.None, 0f);

                if (demoLocked && Game1.demo2)
                    Game1.spriteBatch.DrawString(Game1.xScale14, "Demo", position + new Vector2(11,21) * Game1.Scaler1600, new Color(250, 200, 60) * playinFader.Alpha, 0,
                                   Vector2.Zero, Game1.Scaler1600 * scalar*0.8f, SpriteEffects.None, 0f);
                if (demoLocked && Game1.demo1)
                    Game1.spriteBatch.DrawString(Game1.xScale14, "WIP", position + new Vector2(18, 21) * Game1.Scaler1600, new Color(250, 200, 60) * playinFader.Alpha, 0,
                                   Vector2.Zero, Game1.Scaler1600 * scalar * 0.8f, SpriteEffects.None, 0f);

                // The lock sprite shrinks and fades together with the play-in alpha, at 0.85 of
                // the base scale.
                Game1.spriteBatch.Draw(Game1.MenuDxt, position + noGoldPosition, new Rectangle?(noGoldRect),
                    Color.White * playinFader.Alpha, 0f, noGoldORigin, Game1.Scaler1600*playinFader.Alpha*0.85f, SpriteEffects.None, 0f);
            }
            else
            {
                // The level number is blue until the node is complete and gold afterwards. Its
                // alpha is half from play-in and half from choose.
                if (!complete)
                    Game1.spriteBatch.DrawString(Game1.xScale14, levelNumber, position + Gears[0].position + textOffset * scalar, new Color(60, 159, 222) * (playinFader.Alpha*0.5f+0.5f*chooseFader.Alpha), 0,
                                    originPos, Game1.Scaler1600* scalar, SpriteEffects.None, 0f);
                else
                    Game1.spriteBatch.DrawString(Game1.xScale14, levelNumber, position + Gears[0].position + textOffset * scalar, new Color(254,199,33) * (playinFader.Alpha * 0.5f + 0.5f * chooseFader.Alpha), 0,
                                originPos, Game1.Scaler1600 * scalar, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// These offsets are in 1600-wide layout units and are scaled once, when the object is
        /// created.
        /// </summary>
        Vector2 center = new Vector2(29, 44)*Game1.Scaler1600;
        Vector2 textOffset = new Vector2(-7, -18.5f)*Game1.Scaler1600;


        Vector2 starPosition = new Vector2(-16, -75)* Game1.Scaler1600;


        Rectangle noGoldRect = new Rectangle(573, 683, 67, 98);
        Vector2 noGoldORigin = new Vector2(33f, 49f);
        Vector2 noGoldPosition = new Vector2(30, 25) * Game1.Scaler1600;
        Rectangle egg = new Rectangle(279, 616, 17, 19);
        Vector2 eggPos = new Vector2(5f, 5f) * Game1.Scaler1600;
        Vector2 goldPos;
        int goldNeed;
        bool noGoldBool;
        /// <summary>
        /// The cost text's X starts at 30 and moves 4 left per digit, then takes small adjustments.
        /// For gold 11: 30−8 gives 22, the last digit 1 gives 21, the 10–19 range gives 20. For
        /// gold 150: 30−12 gives 18, and more than 99 gives 16. All values are multiplied by
        /// Scaler1600.
        /// </summary>
        public void MakeNoGold(int gold)
        {
            noGoldBool = true;
            goldNeed = gold;
            goldPos = new Vector2(30, 4) * Game1.Scaler1600;
            goldPos.X -= goldNeed.ToString().Length * 4 * Game1.Scaler1600;
            // This checks whether the last digit is 1.
            if (goldNeed-goldNeed/10*10 == 1)
            {
                goldPos.X += -1 * Game1.Scaler1600;
            }
            // This is true only for values from 10 to 19.
            if (goldNeed / 10 == 1)
            {
                goldPos.X += -1 * Game1.Scaler1600;
            }
            if(goldNeed>99)
                goldPos.X -= 2 * Game1.Scaler1600;
        }

        /// <summary>
        /// Clearing the cost lets Draw show the gears again, provided the node is open.
        /// </summary>
        public void GoldOk()
        {
            goldNeed = 0;
            noGoldBool = false;
        }

        /// <summary>
        /// The play-in fade starts after a delay set through waitPause.
        /// </summary>
        public override void PlayIn(float miliseconds)
        {
            base.PlayIn(miliseconds);
            playinFader.Start(0.005f);
            playinFader.waitPause = miliseconds;
        }

        /// <summary>
        /// The fade-out starts after the given delay. When it reaches 0, Update hides and
        /// deactivates the node.
        /// </summary>
        public override void PlayOut(float miliseconds)
        {
            base.PlayOut(miliseconds);
            playinFader.FadeOut(350f);
            playinFader.waitPause = miliseconds;
        }

        /// <summary>
        /// Choosing also drops any small highlight, so the two highlights never stack.
        /// </summary>
        public override void Choose()
        {
            if (!isChoosed)
            {
                chooseFader.Start(0.02f);
                base.Choose();
                UnChooseSmall();
            }
        }

        public override void UnChoose()
        {
            if (isChoosed)
            {
                chooseFader.FadeOut(100f);
                base.UnChoose();
            }
        }

        bool smallChoosed;
        Fader chooseFaderSmall;
        /// <summary>
        /// A small highlight starts only when neither highlight is already active.
        /// </summary>
        public void ChooseSmall()
        {
            if (!smallChoosed && !isChoosed)
            {
                smallChoosed = true;
                chooseFaderSmall.Start(0.02f);
            }
        }
        public void UnChooseSmall()
        {
            if (smallChoosed)
            {
                chooseFaderSmall.FadeOut(100f);
                smallChoosed = false;
            }
        }

        /// <summary>
        /// Clicks are ignored while clickFader's alpha is nonzero, so a running click animation
        /// blocks a new click.
        /// </summary>
        public override void Click(float miliseconds)
        {
            if (clickFader.Alpha == 0f)
            {
                clickFader.Start(0.02f, false, 0f);
                base.Click(miliseconds);
            }
        }
    }
}
