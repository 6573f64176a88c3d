/*
 * Animates a menu-screen robot built from 14 interface sprites, with a cycling highlight of its
 * parts and a layered, flickering logo. Apart from logoFader, which Update advances on its own,
 * every fader here sits in one shared list that Update advances each frame, so Draw only reads
 * their Alpha values. PlayIn grows and spins each part into place with a 100 ms stagger and delays
 * the highlight cycle. After that, every 3000 ms Update calls SelectDetail, which dims all parts,
 * retires the current connectors and info panels, then lights a new group and spawns fresh ones.
 * PlayOut shrinks the parts and halts the cycle.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using System.Linq;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    public class MainMenuFly
    {
        private Rectangle main;
        /// <summary>
        /// The 14 robot parts. Their order matters: SelectDetail lights parts by index, and Draw
        /// spins the first half and the second half in opposite directions.
        /// </summary>
        private List<ShipGearsHard> Gears;
        /// <summary>
        /// Every fader that the Update loop advances. Gears' color faders, the start scalers,
        /// glowFader and gologramFader all end up here.
        /// </summary>
        private List<Fader> faders;
        /// <summary>
        /// One fader per gear, matched to Gears by index. Its Alpha drives that gear's scale and
        /// spin-in in Draw.
        /// </summary>
        private List<Fader> fadersStartScalers;

        
        private List<Fader> HULL;
        private List<Fader> WING;
        private List<Fader> HEAD;
        private List<Fader> GUN;
        private List<Fader> SECONDWING;
        private List<Fader> BTM;

        private List<Fader> TMP;

        /// <summary>
        /// Connector polylines and info panels for the highlighted group. Update drops each one
        /// once it stops reporting Allive.
        /// </summary>
        private List<MainMenuFlyPoint> points;
        private List<MainMenuFlyInfo> menus;

        
        private float Scale;
        private Vector2 position;
        private float randomTimer;
        private Fader glowFader;
        private Fader gologramFader;

        /// <summary>
        /// Jitter offsets for the logo's ghost copies, refreshed in Update at most once per 16 ms.
        /// </summary>
        private Vector2 randomizer;
        private Vector2 randomizer2;
        /// <summary>
        /// Milliseconds since the last highlight switch. PlayIn and PlayOut set it negative to
        /// delay or halt the cycle.
        /// </summary>
        private float timer;
        /// <summary>
        /// Index of the highlighted group, cycled from 1 to 5 by Update.
        /// </summary>
        private int show;

        private float rotation;

        /// <summary>
        /// Builds count new faders and also appends each one to faders, so the caller gets its own
        /// list while Update still advances them all.
        /// </summary>
        private List<Fader> AddFader(int count)
        {
            TMP = new List<Fader>(count + 1);
            for (var i = 0; i < count; i++)
            {
                TMP.Add(new Fader());
                faders.Add(TMP[TMP.Count - 1]);
            }
            return TMP;
        }

        private Vector2 logoPos;
        /// <summary>
        /// Gates and fades every logo layer in Draw. Nothing in this class starts it, so its value
        /// is driven from outside.
        /// </summary>
        public Fader logoFader;

        private Rectangle sourceLogo = new Rectangle(0, 0, Game1.StartUpLogo.Width, Game1.StartUpLogo.Height);

        public MainMenuFly(Vector2 pos)
        {
            Scale = Game1.Scaler1600;
            position = pos;

            faders = new List<Fader>();
            fadersStartScalers = new List<Fader>();

            Gears = new List<ShipGearsHard>();
            // Gear i uses interface entry 191 + i, so the 14 gears take entries 191 to 204.
            int firstIndex = 191;
            
            for (int i = 0; i < 14; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(i + firstIndex));
                // Placement, origin and rotation are read right after the GetInterFace call for
                // the same gear. Placement is scaled like the sprite, so the layout follows Scale.
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement* Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].drawColor = Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
                Gears[i].colorFader = new Fader();
                // Registered so Update advances it. SelectDetail and PlayIn drive it, and Draw
                // maps its Alpha to brightness.
                faders.Add(Gears[i].colorFader);
            }



            // Created after the gear loop, so there is exactly one scaler per gear at the same
            // index.
            fadersStartScalers = AddFader(Gears.Count);
            glowFader = new Fader();
            gologramFader = new Fader();
            faders.Add(glowFader);
            faders.Add(gologramFader);


            randomTimer = 0;
            gologramFader.Start(0.0025f,true,500f,100f);
            glowFader.Start(0.001f, true, 0f, 0f, 0.75f, 1f);
            glowFader.waitPause = 4000f;

            points = new List<MainMenuFlyPoint>();
            menus = new List<MainMenuFlyInfo>();

            // Update increments this before its first switch, so the cycle begins with group 2 and
            // wraps from 5 back to 1.
            show = 1;

            logoFader = new Fader();
            // Layout is authored in 1600-scale coordinates: the point is scaled first, then
            // offsetY is added unscaled. With Scaler1600 at 0.5 it becomes (235, 40) plus offsetY.
            logoPos = new Vector2(470, 80) * Game1.Scaler1600;
            logoPos.Y += Game1.offsetY;
        }

        /// <summary>
        /// Advances the jitter, the highlight cycle, all listed faders, then the point and panel
        /// lists, in that order. miliseconds is the elapsed frame time.
        /// </summary>
        public void Update(float miliseconds)
        {
            randomTimer += miliseconds;
            if (randomTimer >= 16)
            {
                // Reset to zero rather than reduced by 16, so leftover time is dropped and at most
                // one refresh happens per call.
                randomTimer = 0;
                randomizer.X=Helper.Rand(4f,4f) * Game1.Scaler1600;
                randomizer.Y = Helper.Rand(-4f,4f) *Game1.Scaler1600;
                randomizer2.X = Helper.Rand(-4f,4f) *Game1.Scaler1600;
                randomizer2.Y = Helper.Rand(4f, 4f) * Game1.Scaler1600;
            }

            logoFader.Update(miliseconds);
            timer += miliseconds;
            // Because timer restarts at 0 after each switch, groups change about every 3000 ms of
            // accumulated time.
            if (timer>3000)
            {
                timer = 0;
                show++;
                if (show > 5) show = 1;
                SelectDetail(show);
            }


            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            // After RemoveAt the next item shifts into slot i, so i is stepped back to avoid
            // skipping it.
            for (int i = 0; i < points.Count; i++)
            {
                points[i].Update(miliseconds);
                if (!points[i].Allive)
                {
                    points.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < menus.Count; i++)
            {
                menus[i].Update(miliseconds);
                if (!menus[i].Allive)
                {
                    menus.RemoveAt(i);
                    i--;
                }
            }

        }

        /// <summary>
        /// Expects the shared sprite batch to be active. The logo branch ends and restarts it, and
        /// leaves it in Deferred AlphaBlend mode.
        /// </summary>
        public void Draw()
        {
            for (int i = 0; i < Gears.Count; i++)
            {
                // With 14 gears the split falls at 7: gears 0 to 6 spin in from -1 rad and gears 7
                // to 13 from +1 rad.
                if(i<Gears.Count/2f)
                    rotation = -1f; else rotation = 1f;
                // Brightness is 0.35 + 0.65 × color Alpha, so an unlit part stays at 35% and a lit
                // one reaches full white. Extra rotation is rotation × (1 − scaler Alpha) and size
                // is Scale × scaler Alpha. At scaler Alpha 0.25, gear 3 sits 0.75 rad back at a
                // quarter size; at Alpha 1 it is in place at full size.
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Game1.MenuDxt,
                        Gears[i].position + position,
                        Gears[i].source,
                        Gears[i].drawColor*(0.35f+0.65f*Gears[i].colorFader.Alpha),
                        Gears[i].rotation+rotation*(1-fadersStartScalers[i].Alpha), Gears[i].origin,
                        Gears[i].Scale*fadersStartScalers[i].Alpha, Gears[i].spriteEffects, 0);

            }

            for (int i = 0; i < points.Count; i++)
            {
                points[i].Draw();
            }

            for (int i = 0; i < menus.Count; i++)
            {
                menus[i].Draw();
            }

            // Three faint ghost copies are layered around one solid logo. Their opacity multiplies
            // gologramFader, glowFader and logoFader, and the jitter offsets shift them on each
            // refresh.
            if (logoFader.Alpha > 0)
            {
                Game1.spriteBatch.Draw(Game1.StartUpLogo, logoPos + randomizer, sourceLogo, Color.White*(0.7f* gologramFader.Alpha*glowFader.Alpha*logoFader.Alpha), 0f, Vector2.Zero, Game1.Scaler1600*0.8f,
                    SpriteEffects.None, 0f);
                Game1.spriteBatch.Draw(Game1.StartUpLogo, logoPos , sourceLogo, Color.White* logoFader.Alpha, 0f, Vector2.Zero, Game1.Scaler1600 * 0.8f,
                    SpriteEffects.None, 0f);

                // The batch is restarted with additive blending so the next two ghost copies
                // brighten what lies under them.
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(Microsoft.Xna.Framework.Graphics.SpriteSortMode.Deferred, Microsoft.Xna.Framework.Graphics.BlendState.Additive);

                Game1.spriteBatch.Draw(Game1.StartUpLogo, logoPos + randomizer2, sourceLogo, Color.White * (0.6f * gologramFader.Alpha * glowFader.Alpha * logoFader.Alpha),
                    0f, Vector2.Zero, Game1.Scaler1600 * 0.8f, SpriteEffects.None, 0f);
                Game1.spriteBatch.Draw(Game1.StartUpLogo, logoPos - randomizer , sourceLogo, Color.White * (0.7f * gologramFader.Alpha * glowFader.Alpha * logoFader.Alpha),
                    0f, Vector2.Zero, Game1.Scaler1600 * 0.8f, SpriteEffects.None, 0f);

                // Restored to Deferred AlphaBlend so drawing after this method blends normally.
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(Microsoft.Xna.Framework.Graphics.SpriteSortMode.Deferred, Microsoft.Xna.Framework.Graphics.BlendState.AlphaBlend);

            }
            
        }

        private int currentNumber = 0;
        /// <summary>
        /// Switches the highlighted group. number picks which gear indices light up and which
        /// connectors and panels appear.
        /// </summary>
        private void SelectDetail(int number)
        {
            currentNumber = number;

            // Every part is dimmed and the old connectors and panels are sent off first, so only
            // the new group ends up lit.
            for (int i = 0; i < Gears.Count; i++)
            {
                Gears[i].colorFader.FadeOut(250f); 
            }

            List<int> numbers = new List<int>();

            for (int i = 0; i < points.Count; i++)
            {
                points[i].PlayOff(0f);
            }
            for (int i = 0; i < menus.Count; i++)
            {
                menus[i].PlayOff(0f);
            }

            List<Vector2> pos = new List<Vector2>();

            switch (number)
            {
                case 0:

                    numbers.Add(0);
                    numbers.Add(1);
                    numbers.Add(2);
                    break;

                case 1:
                    numbers.Add(3); numbers.Add(4); numbers.Add(5); numbers.Add(6);

                    pos = new List<Vector2>();
                    // Each connector is a three-vertex polyline in 1600-scale coordinates, scaled
                    // and then shifted down by offsetY. With Scaler1600 at 1.2, this vertex
                    // becomes (871.2, 313.2) plus offsetY.
                    pos.Add(new Vector2(726, 261) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(726, 193) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(450, 193) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));

                    points.Add(new MainMenuFlyPoint(pos));
                    points[points.Count - 1].PlayIn(100f);

                    pos = new List<Vector2>();
                    pos.Add(new Vector2(523, 326) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(332, 326) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(332, 255) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));

                    points.Add(new MainMenuFlyPoint(pos)); 
                    points[points.Count - 1].PlayIn(100f);

                    menus.Add(new MainMenuFlyInfo(new Vector2(205,120) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY)));
                    menus[menus.Count - 1].PlayIn(250f); 
                    break;

                case 2:
                    numbers.Add(7); numbers.Add(8); numbers.Add(9);

                    pos = new List<Vector2>();
                    pos.Add(new Vector2(747, 358)* Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(747, 634)* Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(839, 634)* Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    points.Add(new MainMenuFlyPoint(pos)); points[points.Count - 1].PlayIn(100f);

                    pos = new List<Vector2>();
                    pos.Add(new Vector2(908, 398) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(956, 398) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(956, 570) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    points.Add(new MainMenuFlyPoint(pos)); points[points.Count - 1].PlayIn(100f);

                    menus.Add(new MainMenuFlyInfo(new Vector2(831, 560) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY))); 
                    menus[menus.Count - 1].PlayIn(250f); 
                    break;

                case 3:
                    numbers.Add(10);

                    pos = new List<Vector2>();
                    pos.Add(new Vector2(560, 425)* Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(560, 194)* Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(451, 194)* Game1.Scaler1600 + new Vector2(0, Game1.offsetY));

                    points.Add(new MainMenuFlyPoint(pos)); points[points.Count - 1].PlayIn(100f);

                    pos = new List<Vector2>();
                    pos.Add(new Vector2(797, 446) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(957, 446) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(957, 570) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));

                    points.Add(new MainMenuFlyPoint(pos)); points[points.Count - 1].PlayIn(100f);

                    menus.Add(new MainMenuFlyInfo(new Vector2(205, 120) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY))); 
                    menus[menus.Count - 1].PlayIn(250f);

                    menus.Add(new MainMenuFlyInfo(new Vector2(831, 560) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY))); 
                    menus[menus.Count - 1].PlayIn(250f);
                    break;

                case 4:

                    numbers.Add(11);

                    pos = new List<Vector2>();
                    pos.Add(new Vector2(464, 530) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(564, 630) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(837, 630) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    points.Add(new MainMenuFlyPoint(pos)); points[points.Count - 1].PlayIn(100f);

                    menus.Add(new MainMenuFlyInfo(new Vector2(831, 560) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY))); menus[menus.Count - 1].PlayIn(250f); break;

                case 5:
                    numbers.Add(12); numbers.Add(13);

                    pos = new List<Vector2>();
                    pos.Add(new Vector2(730, 518) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(956, 518) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(956, 571) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    points.Add(new MainMenuFlyPoint(pos)); points[points.Count - 1].PlayIn(100f);

                    pos = new List<Vector2>();
                    pos.Add(new Vector2(596, 505) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(596, 632) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    pos.Add(new Vector2(839, 632) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY));
                    points.Add(new MainMenuFlyPoint(pos)); points[points.Count - 1].PlayIn(100f);

                    menus.Add(new MainMenuFlyInfo(new Vector2(831, 560) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY)));
                    menus[menus.Count - 1].PlayIn(250f);
                    
                    break;
            }
            
            // Lit parts start one after another: the first waits 100 ms, the second 200 ms, and so
            // on.
            for (int i = 0; i < numbers.Count; i++)
            {
                Gears[numbers[i]].colorFader.waitPause = 100 + 100 * i;
                Gears[numbers[i]].colorFader.Start(0.005f);
            }

        }

        /// <summary>
        /// Starts the intro. Every part's color fader begins with the same wait, and the scalers
        /// grow the parts in one by one.
        /// </summary>
        public void PlayIn(float waitMiliseconds)
        {
           for (int i = 0; i < Gears.Count; i++)
            {
                Gears[i].colorFader.Start(0.001f);
                Gears[i].colorFader.waitPause = waitMiliseconds;
            }

            // Pushes the first highlight switch back: it now needs 3000 − (−2500 − wait) ms, so
            // with a 500 ms wait the first switch comes after 6000 ms.
            timer = -2500 - waitMiliseconds;

            for (int i = 0; i < fadersStartScalers.Count; i++)
            {
                // Gear i begins growing at wait + 100 × i ms, so gear 13 starts 1300 ms after gear
                // 0.
                fadersStartScalers[i].waitPause = waitMiliseconds+100*i;
                fadersStartScalers[i].Start(0.0075f);
            }
        }

        /// <summary>
        /// Runs the exit: shrinks the parts with a 25 ms stagger per gear and retires all
        /// connectors and panels at once.
        /// </summary>
        public void PlayOut(float waitMiliseconds)
        {
            // Set so far below 3000 that reaching a switch would take over 10,000,000 ms, which in
            // effect stops the highlight cycle until PlayIn resets timer.
            timer = -9999999f;

            for (int i = 0; i < fadersStartScalers.Count; i++)
            {
                fadersStartScalers[i].waitPause = waitMiliseconds + 25 * i;
                fadersStartScalers[i].FadeOut(150f);
            }

            for (int i = 0; i < points.Count; i++)
            {
                points[i].PlayOff(0f);
            }
            for (int i = 0; i < menus.Count; i++)
            {
                menus[i].PlayOff(0f);
            }
        }
    }
}
