/*
 * Builds and animates one tall background robot decoration made of sprite pieces taken from the
 * shared robot texture atlas. The constructor decodes the type value into a visible set of gears
 * plus optional glass or honeycomb-scanner extras, and sets up seven faders. Update drives those
 * faders, recolours and slides the gear pieces from their alpha values, and computes a horizontal
 * back-layer offset from the screen position. The draw overrides split the pieces into a back
 * layer (gear 0 and its children 1–7, shifted by that offset) and a front layer (gears 8–24, glass
 * and black squares). The mask passes reuse the back layer.
 */
using System;
using System.Collections.Generic;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// The constructor must run before any draw call, because the glass, gear, square and scanner
    /// data it fills are read unchecked by every draw method.
    /// </summary>
    class BigCircleRobots:HardDecoration
    {
        /// <summary>
        /// Holds 26 pieces. Index 0 is the back disc, 1–7 are drawn relative to it, 8–24 belong to
        /// the front layer, and 25 is drawn only by DrawShadowOnMid.
        /// </summary>
        List<ShipGearsHard> Gears;
        List<Vector2> rectPos;
        Vector2 rectScale;

        /// <summary>
        /// Indexes 0 and 1 pulse gears 1–3 and 4–6, index 2 slides gear 8, and indexes 3–6 strobe
        /// gears 11, 19, 21 and 23.
        /// </summary>
        List<Fader> faders;
        Rectangle glass1;
        Rectangle glass2;
        Rectangle glass3;
        Vector2 glass1Pos;
        Vector2 glass2Pos;
        Vector2 glass3Pos;
        bool glass;
        bool glassTop;

        /// <summary>
        /// Ranges from 0 at x = 0 to 1 at the right screen edge (1600 scaled units).
        /// </summary>
        float backSkalerPercent;
        Vector2 backOffset;
        Vector2 tmp;

        /// <summary>
        /// A 16×16 atlas region that DrawTop tints black and scales up to draw the square markers.
        /// </summary>
        Rectangle white = new Rectangle(140, 408, 16, 16);

        /// <summary>
        /// Gear 8 travels up to this far down from its default position, in proportion to the alpha
        /// of faders[2].
        /// </summary>
        Vector2 sliderDist = new Vector2(0, 900) * Game1.Scaler1600;

        /// <summary>
        /// Set only by subtype 6. When set, Update, DrawTop, the back layer and the distortion pass
        /// also handle the honeycomb pieces.
        /// </summary>
        bool scaner;
        Rectangle frontSoti = new Rectangle(1048, 21, 265, 979);
        Rectangle backSoti = new Rectangle(1351, 47, 381, 924);
        Vector2 frontSotiPos = new Vector2(190, 0) * Game1.Scaler1600;
        Vector2 backSotiPos = new Vector2(300, 0) * Game1.Scaler1600;
        /// <summary>
        /// Created only by SotiCreate, so it stays null unless scaner is set.
        /// </summary>
        List<Sota> sotlist;
        /// <summary>
        /// you can set subtype
        /// no circles = 0
        /// circles = 1
        /// circles with top gears = 2
        /// triple circles + scaner = 3
        /// circles with bot gears = 4
        /// circles with top gears = 5
        /// top circles + blue scanner = 6
        /// circles with glass "subtype + 10" = 0 - 6
        /// circles with some random replaced glass circles "subtype + 20" = 0 - 6
        /// </summary>
        public BigCircleRobots(Vector2 pos, int type)
            : base(pos, Vector2.Zero, type)
        {
            // GetLastPlacement reports the placement of the most recent GetRobots lookup, so each
            // lookup must come directly before its placement read.
            glass1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CircleGlass1);
            glass1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glass2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CircleGlass2);
            glass2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            glass3 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CircleGlass3);
            glass3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            zSpeed = 1f;
            Scale = Game1.Scaler1600;

            

            int bgr = (int)BasicLevelTexture.Robots.CicrcleBack;

            Gears = new List<ShipGearsHard>();

            // Reads 26 consecutive robot enum entries starting at CicrcleBack, so the enum order
            // fixes which index is which piece.
            for (int i = 0; i < 26; i++)
            {
                Gears.Add(new ShipGearsHard());

                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + bgr));
                // DefaultPosition keeps the rest position so Update can rebuild gear 8's position
                // from it each frame.
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = false;

                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }

            // With Scaler1600 at 1, each 16-pixel square is drawn 144 pixels wide.
            rectScale = new Vector2(9, 9) * Game1.Scaler1600;
            rectPos = new List<Vector2>();
            rectPos.Add(new Vector2(64+0, 18+0) * Game1.Scaler1600);
            rectPos.Add(new Vector2(41+0, 125+0) * Game1.Scaler1600);
            rectPos.Add(new Vector2(29+0, 281+0) * Game1.Scaler1600);
            rectPos.Add(new Vector2(29+0, 434+0) * Game1.Scaler1600);
            rectPos.Add(new Vector2(29+0, 594+0) * Game1.Scaler1600);
            rectPos.Add(new Vector2(41+0, 746+0) * Game1.Scaler1600);
            rectPos.Add(new Vector2(64+0, 874+0) * Game1.Scaler1600);

            layer = 6;

            //Top circle always showed 0 - 9
            for (int i = 0; i < 10; i++)
                Gears[i].isDrawable = true;

            //clean up
            Gears[7].isDrawable = false;//top strip

            // The tens digit chooses the glass mode and the ones digit the layout. For example, 13
            // becomes layout 3 with glass on, and 24 becomes layout 4 with glassTop on. Values of
            // 30 or more pass to the switch unchanged.
            if (subType >= 10 && subType < 20)
            {
                subType -= 10;
                glass = true;
            }
            if (subType >= 20 && subType < 30)
            {
                subType -= 20;
                glassTop = true;
            }
            // Each case only adds to or removes from the gears 0–6 and 8–9 enabled above. Any
            // value without a case keeps just that base set.
            switch (subType)
            {
                case 0://no circles
                    break;
                case 1:// circles + 12 - 14 gears
                    for (int i = 12; i < 15; i++)
                        Gears[i].isDrawable = true;
                    break;
                case 2://circles + 10 - 14 gears
                    for (int i = 10; i < 15; i++)
                        Gears[i].isDrawable = true;
                    break;
                // Swaps the sliding column for the top strip: gear 7 is turned back on, while gear
                // 8 and gears 1–6 are hidden, so the pulsing back pieces do not show.
                case 3:
                    //circle x3 + 7 top + 15 - 18
                    Gears[7].isDrawable = true;//top strip
                    for (int i = 15; i < 19; i++)
                        Gears[i].isDrawable = true;
                    Gears[8].isDrawable = false;

                    for (int i = 1; i < 7; i++)//slide
                        Gears[i].isDrawable = false;

                    break;
                case 4://circles + 19 - 24
                    for (int i = 19; i < 25; i++)
                        Gears[i].isDrawable = true;
                    break;
                case 5:
                    for (int i = 10; i < 12; i++)
                        Gears[i].isDrawable = true;
                    break;
                case 6:
                    for (int i = 10; i < 12; i++)
                        Gears[i].isDrawable = true;
                    // SotiCreate must run here, before the first Update, because Update calls
                    // SotiUpdate whenever scaner is set.
                    scaner = true;
                    SotiCreate();
                    break;


            }

            faders = new List<Fader>();
            faders.Add(new Fader());
            faders[0].Start(0.0002f, true, 0f, 0f);

            faders[0].startFrom0 = true;

            faders.Add(new Fader());
            faders[1].Start(0.0002f, true, 0f, 0f);
            faders[1].startFrom0 = true;
            faders[1].waitPause = 1000;

            faders.Add(new Fader());
            faders[2].Start(0.0002f, true, 0f, 0f);
            faders[2].slowSoft = true;
            // A random start alpha keeps neighbouring robots from sliding in step.
            faders[2].Alpha = Helper.Rand(0f, 1f);

            faders.Add(new Fader());
            // Faders 3–6 share settings. Their start alphas of random, 0, 0.33 and 0.66 keep the
            // four strobes out of phase.
            faders[3].Start(0.0075f, true, 0.000f, 0f, 0f, 1.0f, 0.0008f);
            faders[3].Alpha = Helper.Rand(0f, 1f);

            // The scale and offset are applied after DefaultPosition was stored, so Update's slide
            // starts 30 scaled units to the left of the atlas placement.
            Gears[8].Scale *= 3.5f;
            Gears[8].DefaultPosition.X -= 30 * Game1.Scaler1600;

            faders.Add(new Fader());
            faders[4].Start(0.0075f, true, 0.000f, 0f, 0f, 1.0f, 0.0008f);
            faders[4].Alpha = 0f;

            faders.Add(new Fader());
            faders[5].Start(0.0075f, true, 0.000f, 0f, 0f, 1.0f, 0.0008f);
            faders[5].Alpha = 0.330f;

            faders.Add(new Fader());
            faders[6].Start(0.0075f, true, 0.000f, 0f, 0f, 1.0f, 0.0008f);
            faders[6].Alpha = 0.660f;
            // Twice the sum of the large glass width and the back disc width, in scaled units. For
            // example, widths of 300 and 200 at scaler 1 give 1000.
            width = (int)(((float)(glass1.Width + Gears[0].source.Width) * 2) * Game1.Scaler1600);
        }
        public override void Update(float miliseconds)
        {
            // The pulse speed follows the level scroll speed. At additionalSpeed ±0.2 it is
            // 0.00055, at 0.4 it doubles, and at 0 the pulse stops.
            faders[0].fadeSpeed = faders[1].fadeSpeed = faders[0].dieFadeSpeed = faders[1].dieFadeSpeed = 0.00055f * (Math.Abs(Level.additionalSpeed) / 0.2f);
            for (int i = 0; i < 3; i++)
            {
                // Gear 1+i reads the gradient window from i/3 to (i+2)/3: 0–0.67, 0.33–1 and
                // 0.67–1.33. This makes the three lights come up one after another as the alpha
                // rises. Brightness is a 0.25 base plus 0.75 times the gradient.
                Gears[1+i].color = Color.White * (0.25f + 0.75f * Helper.GradientWithStart(faders[0].Alpha, (1f / 3f) * i, (1f / 3f) + (1f / 3f) * (1 + i)));
            }
            for (int i = 0; i < 3; i++)
            {
                Gears[1 + 3 + i].color = Color.White * (0.25f + 0.75f * Helper.GradientWithStart(faders[1].Alpha, (1f / 3f) * i, (1f / 3f) + (1f / 3f) * (1 + i)));
            }

            // The pulse colours above use the alphas from the previous frame, while the slide and
            // strobes below use the alphas just updated.
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }
            // At faders[2] alpha 0.5, gear 8 sits 450 scaled units below its default position.
            Gears[8].position = Gears[8].DefaultPosition + sliderDist * faders[2].Alpha;
            //strobo
            Gears[11].color = Color.White * faders[3].Alpha;
            Gears[19].color = Color.White * faders[4].Alpha;
            Gears[21].color = Color.White * faders[5].Alpha;
            Gears[23].color   = Color.White * faders[6].Alpha;

            // For example, at scaler 1 and position.X = 600: backOffset.X = −(1000 × 0.055) = −55
            // and backSkalerPercent = 1 − 1000/1600 = 0.375. The back layer shifts further left
            // the further the robot is from the right edge.
            backOffset.X = -(1600f * Game1.Scaler1600 - position.X) * 0.055f;
            backSkalerPercent = 1 - (1600f * Game1.Scaler1600 - position.X) / (1600f * Game1.Scaler1600);

            base.Update(miliseconds);
            // Runs after base.Update so the scanner cells follow this frame's position.
            if (scaner)
                SotiUpdate(miliseconds, position);
        }
        public override void DrawShadowsMask() 
        {
            DrawBtmAllNoGlass();
            base.DrawShadowsMask();
        }
        public override void DrawShadowOnMid() 
        {
            // Gear 25 ignores isDrawable and its atlas rotation, and is drawn from the second
            // decoration texture at a fixed angle of 26.62 degrees.
            int i = 25;
            Game1.spriteBatch.Draw(Level.decotationTexture2, position + Gears[i].position, Gears[i].source,
                Gears[i].color, (float)Helper.DegreeToRadians(26.62f), Gears[i].origin, Gears[i].Scale * 1, Gears[i].spriteEffects, 0);
        }
        public override void DrawShadowsMidMask() 
        {
            DrawBtmAllNoGlass();
        }
        public override void DrawSunMask() 
        {
            DrawBtmAllNoGlass();
            base.DrawSunMask();
        }
        private void DrawBtmAllNoGlass()
        {
            // The back layer is offset by backOffset, while the front layer in DrawTop is not,
            // which gives the two layers a parallax gap.
            tmp = position + backOffset;
            if (scaner)
            {
                Game1.spriteBatch.Draw(Level.decotationTexture1, position + backSotiPos, backSoti, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }

            int i = 0;

            // The back disc is drawn in every layout, darkened to grey, whatever its isDrawable
            // flag says.
            Game1.spriteBatch.Draw(Level.decotationTexture1, tmp + Gears[i].position, Gears[i].source,
                new Color(150, 150, 150), Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            
            // Gears 1–7 are positioned relative to the disc, so moving gear 0 carries them along.
            tmp = position + backOffset + Gears[0].position;
            for (i = 1; i < 8; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture1, tmp + Gears[i].position, Gears[i].source,
                        Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
        }
        public override void DrawBtm() 
        {
            tmp = position + backOffset;
            // The large glass backing is drawn only in glass mode (10–19), not in glassTop mode.
            if (glass)//big ellipkse white back
                Game1.spriteBatch.Draw(Level.decotationTexture2, tmp + glass3Pos,
                glass3, Color.White,
                0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            DrawBtmAllNoGlass();
            
        }
        public override void DrawSunLightMask254() 
        {
            DrawBtm();
        }
        public override void DrawSunLightMask255() 
        {
            DrawBtm();
        }
        public override void DrawTop() 
        {
            if (scaner)
            {
                Game1.spriteBatch.Draw(Level.decotationTexture1, position + frontSotiPos, frontSoti, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                SotiDraw();
            }
            // Both glass modes draw the two front glass pieces over the scanner and under the
            // squares and front gears.
            if (glass|| glassTop)
            {
                //ellipkse white big glass
                Game1.spriteBatch.Draw(Level.decotationTexture2, position + glass1Pos,
                glass1, Color.White,
                0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                //ellipkse gray  small glass
                Game1.spriteBatch.Draw(Level.decotationTexture2, position + glass2Pos,
                glass2, Color.White,
                0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            //rectangles on top
            for (int i = 0; i < rectPos.Count; i++)
            {
                // Seven black squares are drawn at fixed offsets in every layout.
                Game1.spriteBatch.Draw(Level.decotationTexture1, position + rectPos[i],
                    white, Color.Black, 0f, Vector2.Zero, rectScale, SpriteEffects.None, 0);
            }

            // Gear 25 is outside this 8–24 range and is drawn only in DrawShadowOnMid.
            tmp = position;
            for (int i = 8; i < 25; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture1, tmp + Gears[i].position, Gears[i].source,
                        Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }

        }
        public override void DrawDistortionMap() 
        {
            if (scaner)
            {
                // The scanner cells are written into the distortion map at a quarter of their
                // strength.
                SotiDrawDist(0.25f);
            }
        }

        /// <summary>
        /// it will create sotis bottom layer
        /// </summary>
        private void SotiCreate()
        {
            // Sota.Init must run before Sota.sources is read. The list ends up with 6 ×
            // Sota.sources.Count cells.
            sotlist = new List<Sota>();
            int screens = 5;
            Sota.Init();
            Vector2 dist = new Vector2(47, 0) * Game1.Scaler1600;
            Vector2 skew = new Vector2 (0, 0) * Game1.Scaler1600;

            // A leading column sits one spacing to the left, at x = 193 − 47 = 146 scaled units.
            for (int i = 0; i < Sota.sources.Count; i++)
            {
                sotlist.Add(new Sota(i, Game1.Scaler1600, dist * -1 + new Vector2(193, 20) * Game1.Scaler1600 - skew));
            }

            // Five more columns follow at x = 193, 240, 287, 334 and 381 scaled units. With skew
            // at (0, 0), odd and even columns get the same y.
            for (int j = 0; j < screens; j++)
            {
                for (int i = 0; i < Sota.sources.Count; i++)
                {
                    if (j % 2 == 0)
                        sotlist.Add(new Sota(i, Game1.Scaler1600, (dist * j) + new Vector2(193, 20) * Game1.Scaler1600));
                    else
                        sotlist.Add(new Sota(i, Game1.Scaler1600, (dist * j) + new Vector2(193, 20) * Game1.Scaler1600 - skew));
                }
            }
        }
        private void SotiUpdate(float miliseconds, Vector2 pos)
        {
            for (int i = 0; i < sotlist.Count; i++)
            {
                // Each cell receives the robot's current position so it can move with the robot.
                sotlist[i].Update( miliseconds,  pos);
            }
        }
        private void SotiDraw(float alpha = 1.0f)
        {
            for (int i = 0; i < sotlist.Count; i++)
            {
                sotlist[i].Draw(alpha);
            }
        }
        private void SotiDrawDist(float alpha = 1.0f)
        {
            for (int i = 0; i < sotlist.Count; i++)
            {
                sotlist[i].Draw(alpha);
            }
        }
    }

}
