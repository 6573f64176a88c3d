/*
 * Draws an animated level-info panel for the global map menu: 31 sprite pieces from the menu
 * atlas, plus text for the level name, bonus and hidden counters, points and completion percent.
 * One master fader, playinFader, gates everything, because Update and Draw do nothing while its
 * alpha is zero. PlayIn starts it only from fully hidden, and PlayOut fades it only from fully
 * shown. Per-piece faders scale each sprite in and out around random pivots, while other faders
 * and random timers drive glowing, sliding and spinning pieces. Callers fill the public counters
 * and call SetPict to choose the picture.
 */
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework.Content;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
namespace GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu
{
    public class GlobalMapLevelBig : MenuObject
    {

        /// <summary>
        /// Pieces by role: 0 and 1 follow screenFader, and 1 is the picture SetPict swaps. Pieces 2
        /// to 15 pulse with glowFaders, 16 to 20 slide by sliderDistance, 21 to 24 spin on fixed
        /// pivots, 25 keeps a centred pivot, and 26 is never drawn.
        /// </summary>
        List<ShipGearsHard> Gears;
        public string name;
        Vector2 center = new Vector2(165, 156) * Game1.Scaler1600;
         Color textColor = new Color(143, 225, 255);

        public Fader idleFader;
        public Fader playinFader;
        Fader flickFader;
        Fader screenFader;

        /// <summary>
        /// Entry i sets the colour alpha of piece 2+i, so the 14 entries cover pieces 2 to 15.
        /// </summary>
        List<Fader> glowFaders;
        List<Fader> sliderFaders;
        /// <summary>
        /// The offset each piece from 16 to 20 reaches at full slider alpha, indexed by piece
        /// number minus 16.
        /// </summary>
        List<Vector2> sliderDistance;
        /// <summary>
        /// One fader per piece, multiplied into that piece's draw scale, so a piece at alpha 0 is
        /// drawn at zero size.
        /// </summary>
        List<Fader> playInFaders;
        /// <summary>
        /// Accumulates scaled milliseconds between random speed changes in Update, and restarts
        /// between -500 and 0.
        /// </summary>
        float randomTimer;
        /// <summary>
        /// Rotation added per millisecond to pieces 21 to 24.
        /// </summary>
        List<float> speedRotation;

        public int HiddenGoldTaken, HiddenGoldMax;
        public int HiddenSilverTaken, HiddenSilverMax;
        public int BonusGoldTaken, BonusGoldMax;
        public int BonusSilverTaken, BonusSilverMax;

        public int points;
        public int percent;
        public int tech;
        public int needeggs;

        float scalar;
        string tmpText;

        /// <summary>
        /// Text anchors, scaled by Scaler1600 and added to the offset from GetTextPos.
        /// </summary>
        Vector2 techPos              = new Vector2(55, 37) * Game1.Scaler1600;
        Vector2 namePos              = new Vector2(165, 22) * Game1.Scaler1600;
        Vector2 bonusGoldPos         = new Vector2(52, 164) * Game1.Scaler1600;
        Vector2 bonusSilverPos       = new Vector2(110, 164) * Game1.Scaler1600;
        Vector2 pointsPos            = new Vector2(170, 116) * Game1.Scaler1600;
        Vector2 hiddenGoldPos        = new Vector2(230, 164) * Game1.Scaler1600;
        Vector2 hiddenSilverPos      = new Vector2(289, 164) * Game1.Scaler1600;
        Vector2 percentPos           = new Vector2(276, 28) * Game1.Scaler1600;


        public GlobalMapLevelBig(Vector2 pos)
            : base(pos, EkranMenu.ActionType.None, 0)
        {
            Gears = new List<ShipGearsHard>();
            int j = 48;

            Scale = Game1.Scaler1600 * 1;

            // Loads 31 pieces from consecutive interface entries starting at 48. The GetLast
            // values are read right after GetInterFace for the same entry, so each piece takes the
            // placement, origin, rotation and flip that come with its source.
            for (int i = 0; i < 30+1; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].defSource = Gears[i].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(i + j));
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].spriteEffects = BasicLevelTexture.SpriteEffects;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
          
            }
            idleFader = new Fader();
           

            // Every fader is registered in the inherited faders list; this class only starts,
            // tunes and reads them.
            faders.Add(idleFader);
            idleFader.Alpha = Helper.Rand(0, 1);
            idleFader.Start(0.003f, true, 0, 0);
            idleFader.SaveBaseSpeed();
            idleFader.SetAllSpeedPercent(0.5f);

            playinFader = new Fader();
            faders.Add(playinFader);
            isDrawable = true;
            isActive = true;


            for (int i = 0; i < Gears.Count; i++) {
                Gears[i].DefaultPosition = Gears[i].position;
            }
            // Replaces the atlas origins with random pivots; PlayIn and PlayOut roll new ones each
            // time.
            RandomizeOrigins();

            playInFaders = new List<Fader>();

            for (int i = 0; i < Gears.Count; i++)
            {

                playInFaders.Add(new Fader());
                faders.Add(playInFaders[i]);

            }
            glowFaders = new List<Fader>();
            for (int i = 0; i < 14; i++)
            {
                glowFaders.Add(new Fader());
                faders.Add(glowFaders[i]);
                // Each glow runs at 0.0015 times a random 0.5 to 1.5 from a random alpha, so the
                // 14 glows pulse out of step.
                glowFaders[i].Start(0.0015f*Helper.Rand(0.5f, 1.5f), true, 0);
                glowFaders[i].Alpha = Helper.Rand(0, 1);
            }

            speedRotation = new List<float>();
            for (int i = 0; i < 4; i++)
            {
                speedRotation.Add(Helper.Rand(-0.01f, 0.01f));
            }
            sliderDistance = new List<Vector2>();
            sliderFaders = new List<Fader>();

            // Before Scaler1600, pieces 16 to 18 slide 164 units and pieces 19 and 20 slide 57.
            sliderDistance.Add(new Vector2(164, 0) * Game1.Scaler1600);
            sliderDistance.Add(new Vector2(164, 0) * Game1.Scaler1600);
            sliderDistance.Add(new Vector2(164, 0) * Game1.Scaler1600);
            sliderDistance.Add(new Vector2(57, 0) * Game1.Scaler1600);
            sliderDistance.Add(new Vector2(57, 0) * Game1.Scaler1600);

            for (int i = 0; i < 6; i++)
            {
                sliderFaders.Add(new Fader());
                // The base speed is saved so that Update's SetAllSpeedPercent can later set each
                // slider to a random fraction of it.
                sliderFaders[i].Start(0.0005f, true, 0, 0);
                sliderFaders[i].Alpha = Helper.Rand(0, 1);
                sliderFaders[i].SaveBaseSpeed();
                faders.Add(sliderFaders[i]);
            }

            flickFader = new Fader();
            screenFader= new Fader();
            flickFader.Start(0.03f, true, 0, 0,0.5f,1);
            faders.Add(flickFader);
            faders.Add(screenFader);
    

            
        }

        /// <summary>
        /// Picks the atlas region, always 302 by 87, for piece 1 from the level number. Numbers 1,
        /// 3 and 13, and any number not listed, leave the current region unchanged.
        /// </summary>
        public void SetPict(int number)
        {
       
            switch (number)
            {
               
                case 0:
                    Gears[1].source = new Rectangle(714, 562, 302, 87);
                    break;
                case 2:
                     Gears[1].source = new Rectangle(320, 1231, 302, 87);
                    break;
                case 4:
                     Gears[1].source = new Rectangle(716, 845, 302, 87);
                    break;
                case 5:
                     Gears[1].source = new Rectangle(641, 1231, 302, 87);
                    break;
                case 6:
                     Gears[1].source = new Rectangle(957, 1231, 302, 87);
                    break;
                case 7:
                     Gears[1].source = new Rectangle(7, 1003, 302, 87);
                    break;
                case 8:
                     Gears[1].source = new Rectangle(13, 1328, 302, 87);
                    break;
                case 9:
                     Gears[1].source = new Rectangle(329, 1328, 302, 87);
                    break;
                case 10:
                     Gears[1].source = new Rectangle(641, 1328, 302, 87);
                    break;
                case 11:
                     Gears[1].source = new Rectangle(1021, 1524, 302, 87);
                    break;
                case 15:
                     Gears[1].source = new Rectangle(718, 935, 302, 87);
                    break;
                case 16:
                     Gears[1].source = new Rectangle(641, 1034, 302, 87);
                    break;
                case 17:
                     Gears[1].source = new Rectangle(971, 1034, 302, 87);
                    break;
                case 103:
                     Gears[1].source = new Rectangle(8, 1129, 302, 87);
                    break;
                case 18:
                     Gears[1].source = new Rectangle(322, 1129, 302, 87);
                    break;
                case 19:
                     Gears[1].source = new Rectangle(639, 1129, 302, 87);
                    break;
                case 20:
                     Gears[1].source = new Rectangle(971, 1129, 302, 87);
                    break;
                case 21:
                     Gears[1].source = new Rectangle(1017, 1625, 302, 87);
                    break;
                case 22:
                     Gears[1].source = new Rectangle(696, 1625, 302, 87);
                    break;
                case 12:
                     Gears[1].source = new Rectangle(956, 1328, 302, 87);
                    break;
                case 14:
                     Gears[1].source = new Rectangle(871, 1424, 302, 87);
                    break;
                case 101:
                     Gears[1].source = new Rectangle(320, 1025, 302, 87);
                    break;
                case 102:
                     Gears[1].source = new Rectangle(6, 1231, 302, 87);
                    break;
                case 104:
                     Gears[1].source = new Rectangle(698, 1524, 302, 87);
                    break;
                case 201:
                     Gears[1].source = new Rectangle(697, 1723, 302, 87);
                    break;
                case 202:
                    Gears[1].source = new Rectangle(1021, 1734, 302, 87);
                    break;
                case 1:
                     break;
                case 3:
                    break;
                case 13:
                     break;
                
            }
        }


        /// <summary>
        /// Moves text left 6 units per character and up 10, scaled, from the panel position, so
        /// longer strings start further left of the anchor added afterwards. For example, "12/20"
        /// gives (-30, -10) times Scaler1600.
        /// </summary>
        Vector2 GetTextPos(string text)
        {
           return new Vector2(-6 * text.Length, -10) * Game1.Scaler1600 + position ;
        }
        

        public override void Update(float miliseconds)
        {
            if (playinFader.Alpha > 0)
            {


                // The timer grows at 0.5 to 2 times real time and fires once it passes a random
                // 500 to 1500. It then restarts at -500 to 0, and one spin speed and one slider
                // speed percent are rolled again. This gives irregular gaps of roughly 250 to 4000
                // ms.
                randomTimer += miliseconds * Helper.Rand(0.5f, 2);
                if (randomTimer > 1000 * Helper.Rand(0.5f, 1.5f))
                {
                    randomTimer = Helper.Rand(-500, 0);
                    speedRotation[(int)Helper.Rand(0, 4)] = Helper.Rand(-0.01f, 0.01f);
                    sliderFaders[(int)Helper.Rand(0, 5)].SetAllSpeedPercent(Helper.Rand(0, 1));
                }

                // Spin speeds are per millisecond, so 0.01 turns a piece 10 radians each second.
                for (int i = 0; i < 4; i++) Gears[21 + i].rotation += speedRotation[i] * miliseconds;
                // Pieces 0 and 1 fade with screenFader, the same fader that tints all the text in
                // Draw.
                Gears[0].color = Gears[1].color = Color.White * screenFader.Alpha;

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

                for (int i = 0; i < glowFaders.Count; i++)
                {
                    // Piece 2+i takes the alpha of glow fader i, and Draw skips it whenever that
                    // alpha is 0.
                    Gears[2+i].color = Color.White*glowFaders[i].Alpha;
                }
            }
        }

        public override void Draw()
        {
            if (playinFader.Alpha > 0)
            {
                scalar = playinFader.Alpha;
                for (int i = 0; i < Gears.Count; i++)
                {
                    // Pieces whose colour alpha is zero are skipped, which covers glow and
                    // screen-faded pieces at the bottom of their fade.
                    if (Gears[i].isDrawable && Gears[i].color.A > 0)
                    {
                        switch (i)
                        {
                            case 26:
                                break;
                            case 16:
                            case 17:
                            case 18:
                            case 19:
                            case 20:
                                // A slider piece sits at its base place plus sliderDistance times
                                // its slider alpha; for example, piece 19 at alpha 0.5 sits 28.5
                                // units right, before Scaler1600. The master alpha scales the
                                // colour, and the piece's own play-in alpha scales its size.
                                Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[i].position + position + sliderDistance[i - 16] * sliderFaders[i - 16].Alpha, Gears[i].source, Gears[i].color * playinFader.Alpha, Gears[i].rotation, Gears[i].origin, Gears[i].Scale * playInFaders[i].Alpha, Gears[i].spriteEffects, 0);
                                break;
                            default:
                                Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[i].position + position, Gears[i].source, Gears[i].color * playinFader.Alpha, Gears[i].rotation, Gears[i].origin, Gears[i].Scale * playInFaders[i].Alpha, Gears[i].spriteEffects, 0);
                                break;
                        }
                    }

                }

                tmpText = name;
                Game1.spriteBatch.DrawString(Game1.xScale14, tmpText, GetTextPos(tmpText) + namePos, textColor * screenFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);


                // Counters are drawn as taken/max in screenFader's tint.
                tmpText = BonusGoldTaken.ToString() + "/" + BonusGoldMax.ToString();
                Game1.spriteBatch.DrawString(Game1.xScale14, tmpText, GetTextPos(tmpText) + bonusGoldPos, textColor * screenFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                tmpText = BonusSilverTaken.ToString() + "/" + BonusSilverMax.ToString();
                Game1.spriteBatch.DrawString(Game1.xScale14, tmpText, GetTextPos(tmpText) + bonusSilverPos, textColor * screenFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                tmpText = HiddenGoldTaken.ToString() + "/" + HiddenGoldMax.ToString();
                Game1.spriteBatch.DrawString(Game1.xScale14, tmpText, GetTextPos(tmpText) + hiddenGoldPos, textColor * screenFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                tmpText = HiddenSilverTaken.ToString() + "/" + HiddenSilverMax.ToString();
                Game1.spriteBatch.DrawString(Game1.xScale14,tmpText, GetTextPos(tmpText) + hiddenSilverPos, textColor * screenFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                tmpText = points.ToString();
                Game1.spriteBatch.DrawString(Game1.xScale14, tmpText, GetTextPos(tmpText) + pointsPos, textColor * screenFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 0.98f, SpriteEffects.None, 0);

                tmpText = percent.ToString();
                // The percent is drawn with a % sign only when it is 1 to 100, 235 scaled units
                // left of its anchor. Its offset is computed from the number without the % sign.
                if (percent > 0 && percent < 101) Game1.spriteBatch.DrawString(Game1.xScale14, tmpText+"%", GetTextPos(tmpText) + percentPos - new Vector2(235, 0)*Game1.Scaler1600, textColor * screenFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                tmpText = needeggs.ToString();
            }
        }

        List<float> addRotations;

        void RandomizeOrigins()
        {


            // Rebuilt with 31 entries: 0 and 1, then one random value per piece from 2 onward, in
            // a range that widens with the index (for example ±4.28 for piece 10). Entry 25 is
            // then set to zero.
            addRotations = new List<float>();
            addRotations.Add(0);
            addRotations.Add(1);

            for (int i = 0; i < Gears.Count; i++)
            {

                // Each pivot lands anywhere from 35% beyond one edge to 35% beyond the other, for
                // example -35 to 135 for a source 100 wide.
                Gears[i].origin.X = Helper.Rand(-Gears[i].source.Width * 0.35f, Gears[i].source.Width * (1 + 0.35f));
                Gears[i].origin.Y = Helper.Rand(-Gears[i].source.Height * 0.35f, Gears[i].source.Height * (1 + 0.35f));
                // Adding the pivot times Scaler1600 cancels the origin shift at the full draw
                // scale of Scaler1600. Each piece therefore ends on its default place, yet scales
                // in and out around its off-centre pivot.
                Gears[i].position = Gears[i].DefaultPosition + Gears[i].origin * Game1.Scaler1600;
            }

           for (int i = 2; i < Gears.Count; i++)
            {
                addRotations.Add(Helper.Rand(-2.28f - (0.2f * i), 2.28f + (0.2f * i)));
            }
         
           addRotations[25] = 0;

            // The four spinning pieces get fixed pivots, so their rotation in Update always turns
            // around the same points. Their positions are shifted the same way as above.
            Gears[21].origin = new Vector2(22, 22);
            Gears[21].position = Gears[21].DefaultPosition + Gears[21].origin * Game1.Scaler1600;
            
            Gears[22].origin = new Vector2( 1, 22);
            Gears[22].position = Gears[22].DefaultPosition + Gears[22].origin * Game1.Scaler1600;
            
            Gears[23].origin = new Vector2(21, 11);
            Gears[23].position = Gears[23].DefaultPosition + Gears[23].origin * Game1.Scaler1600;
            
            Gears[24].origin = new Vector2(21, 2);
            Gears[24].position = Gears[24].DefaultPosition + Gears[24].origin * Game1.Scaler1600;

            // Pieces 1 and 25 scale around their own centres.
            Gears[1].origin = new Vector2(Gears[1].source.Width / 2, Gears[1].source.Height / 2);
            Gears[1].position = Gears[1].DefaultPosition + Gears[1].origin * Game1.Scaler1600;

            Gears[25].origin = new Vector2(Gears[25].source.Width / 2, Gears[25].source.Height / 2);
            Gears[25].position = Gears[25].DefaultPosition + Gears[25].origin * Game1.Scaler1600;
        }

        public override void PlayIn(float miliseconds)
        {
            
            // Runs only from fully hidden, so calls made during an animation are ignored.
            if (playinFader.Alpha == 0)
            {

                AudioManager.Play("sfx_interface_menu_in_1");

                screenFader.Start(0.002f);
                screenFader.waitPause = 200;

                // Raising the alpha to 0.01 before the fader starts wakes Update and Draw at once
                // and blocks a second PlayIn before the fade has moved.
                playinFader.Alpha = 0.01f;
                base.PlayIn(miliseconds);
                
                playinFader.Start(0.01f);
                // The argument becomes the master fader's wait before it fades in.
                playinFader.waitPause = miliseconds;

                // New pivots each time, so pieces grow from new points.
                RandomizeOrigins();

                for (int i = 0; i < Gears.Count; i++)
                {

                    // Each piece fades in at 0.004 to 0.006 after a random 0 to 150 wait, so the
                    // pieces appear staggered.
                    playInFaders[i].Start(0.005f * Helper.Rand(0.8f, 1.2f));
                    playInFaders[i].waitPause = Helper.Rand(0, 150);
                }
            }
        }

        public override void PlayOut(float miliseconds)
        {



            // Runs only from fully shown, so a panel still fading in cannot be played out.
            if (playinFader.Alpha == 1)
            {
                base.PlayOut(miliseconds);

                // The text and pieces 0 and 1 get the smallest value, 100. The master gets 350,
                // and each piece gets 160 to 240.
                screenFader.FadeOut(100);

                playinFader.FadeOut(350);
                playinFader.waitPause = miliseconds;

                RandomizeOrigins();

                for (int i = 0; i < Gears.Count; i++)
                {

                    playInFaders[i].FadeOut(200f*Helper.Rand(0.8f,1.2f));
                    playInFaders[i].waitPause = Helper.Rand(0, 150);
                }
            }
        }








    }
}
