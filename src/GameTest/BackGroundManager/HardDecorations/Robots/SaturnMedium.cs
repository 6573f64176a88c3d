/*
 * Draws the bigSaturn4 image as a backdrop and, over it in an additive pass, a field of twinkling
 * lights from bigSaturn5 in three sizes plus eight flashing sprites. The constructor picks Scale
 * from the current level, takes hand-placed seed lights, scales them and scatters extra lights
 * around the small and medium ones. Each light owns a Fader whose Alpha is its brightness. Update
 * advances every fader and flash, while DrawBtm and DrawSunMask only read the resulting alphas, so
 * the lights change only while Update runs.
 */
using System.Collections.Generic;
using GameTest.BackGroundManager.HardDecorations;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Player;
using GameTest.Core;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class SaturnMedium : HardDecoration
    {
        /// <summary>
        /// This source rectangle starts at -1,-1 and is two pixels wider and taller than
        /// bigSaturn4, so it reaches one pixel past each edge of the texture.
        /// </summary>
        private Rectangle main = new Rectangle(-1, -1, Level.bigSaturn4.Width + 2, Level.bigSaturn4.Height + 2);

        
        /// <summary>
        /// These are the light groups by size; each City pairs a position with the Fader whose
        /// Alpha is its brightness.
        /// </summary>
        List<City> smallCity;
        List<City> medCity;
        List<City> bigCity;
        List<Flash> flash;

        /// <summary>
        /// Source rectangles in bigSaturn5 for the small, medium and large light sprites.
        /// </summary>
        Rectangle small = new Rectangle(23, 707, 5, 5);
        Rectangle med = new Rectangle(20, 691, 11, 12);
        Rectangle big = new Rectangle(42, 688, 18, 19);

        public SaturnMedium(Vector2 pos)
            : base(pos, Vector2.Zero, 0)
        {
            smallCity = new List<City>(50);
            medCity = new List<City>(30);
            bigCity = new List<City>(20);

            int counter = 0;

            // This is the default scale, overridden for levels 2, 3 and 4 and for 1002 to 1004
            // with 0.6, 0.85 and 1 times Game1.Scaler1600.
            Scale = Game1.Scaler1600;

            flash = new List<Flash>(8);

            if (PlayerVariables.currentLvl == 2 || PlayerVariables.currentLvl == 1002)
                Scale = Game1.Scaler1600 * 0.6f;
            else if (PlayerVariables.currentLvl == 3 || PlayerVariables.currentLvl == 1003)
                Scale = Game1.Scaler1600 * 0.85f;
            if (PlayerVariables.currentLvl == 4 || PlayerVariables.currentLvl == 1004)
                Scale = Game1.Scaler1600 * 1f;

            
                    // The flashes use robot sprites 523 to 530. C# evaluates arguments left to
                    // right, so GetLastPlacement is read after the GetRobots lookup in each
                    // iteration; the result is multiplied by Scale.
                    for (int i = 0; i < 8; i++)
                        flash.Add(new Flash(BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(523 + i)), BasicLevelTexture.GetLastPlacement * Scale, i, Scale));


            // These are hand-placed positions for 39 small seed lights in unscaled coordinates;
            // Scale is applied in the loop below. counter holds the index of the entry just added.
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(953, 232);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(904, 388);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(696, 287);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(744, 272);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(918, 168);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(918, 168);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(1074, 303);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(1074, 298);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(973, 351);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(923, 282);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(908, 284);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(823, 379);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(860, 366);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(951, 420);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(948, 420);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(961, 403);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(910, 297);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(956, 287);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(982, 272);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(951, 262);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(948, 250);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(961, 240);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(878, 232);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(866, 232);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(873, 227);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(814, 287);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(851, 322);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(860, 361);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(846, 366);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(833, 374);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(798, 395);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(777, 395);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(762, 398);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(705, 272);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(841, 237);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(808, 282);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(918, 290);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(881, 166);
            counter++;
            smallCity.Add(new City());
            smallCity[counter].position = new Vector2(868, 150);
            counter++;

            counter = 0;

            // 13 medium seeds, placed the same way.
            medCity.Add(new City());
            medCity[counter].position = new Vector2(808, 382);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(1069, 295);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(956, 400);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(904, 376);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(881, 231);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(773, 394);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(857, 123);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(895, 406);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(961, 305);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(923, 268);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(904, 307);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(779, 255);
            counter++;
            medCity.Add(new City());
            medCity[counter].position = new Vector2(744, 406);

            counter = 0;
            
            // 11 large lights; they get no scattered companions.
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(808, 382);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(735, 418);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(895, 177);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(850, 80);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(961, 218);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(964, 327);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(886, 341);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(868, 327);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(868, 350);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(808, 292);
            counter++;
            bigCity.Add(new City());
            bigCity[counter].position = new Vector2(744, 255);

            counter = 0;

            int numberOfCycle = 0;

            // The loop bound stays at the seed count. Each pass appends 14 lights and raises
            // numberOfCycle by 14, so Count minus numberOfCycle stays 39 and only seeds are
            // visited. Using Count alone would reach the new lights, scale them again and keep
            // appending without end.
            for(int i = 0; i < smallCity.Count - numberOfCycle; i++)
                {
                    smallCity[i].fader = new Fader();
                    smallCity[i].fader.Alpha = Helper.Rand(0f, 1f);
                    smallCity[i].fader.Start(0.0035f, true, Helper.Rand(0f, 700f), Helper.Rand(0f, 700f), Helper.Rand(0f, 0.25f), 1f);
                    // The seed is scaled before its companions are placed. Their offsets, also
                    // multiplied by Scale, are therefore measured from the scaled point, and the
                    // companions are never scaled again.
                    smallCity[i].position *= Scale;

                    // Each seed gets 14 companions, spread wider as j grows. The offset lies
                    // between -(5+2j) and 5+2j units times Scale: ±7 for j = 1 up to ±33 for j =
                    // 14. 39 seeds give 585 small lights in total.
                    for (int j = 1; j < 15; j++)
                    {
                        smallCity.Add(new City());
                        smallCity[smallCity.Count - 1].position = new Vector2(smallCity[i].position.X + Helper.Rand(-5 - 2 * j, 5 + 2 * j) * Scale, smallCity[i].position.Y + Helper.Rand(-5 - 2 * j, 5 + 2 * j) * Scale);
                        smallCity[smallCity.Count - 1].fader = new Fader();
                        // The last Start argument falls with the seed index: 1 - 0.015 * i gives 1
                        // for seed 0 and 0.43 for seed 38.
                        smallCity[smallCity.Count - 1].fader.Start(0.002f, true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), Helper.Rand(0f, 0.25f), 1 - 0.015f * i);
                        smallCity[smallCity.Count - 1].fader.Alpha = Helper.Rand(0f, 1f);
                        numberOfCycle++;
                    }
                }

            numberOfCycle = 0;

            // This uses the same seed-only bound as above, but adds one companion per seed, offset
            // between -10 and 10 times Scale, giving 26 medium lights.
            for (int i = 0; i < medCity.Count - numberOfCycle; i++)
            {
                medCity[i].fader = new Fader();
                // Medium and large seeds start with an Alpha of at least 0.5 and 0.7, while small
                // seeds can start anywhere from 0.
                medCity[i].fader.Alpha = Helper.Rand(0.5f, 1f);
                medCity[i].fader.Start(0.001f, true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), Helper.Rand(0.5f, 0.85f), 1f);
                medCity[i].position *= Scale;

                for (int j = 1; j < 2; j++)
                {
                    medCity.Add(new City());
                    medCity[medCity.Count - 1].position = new Vector2(medCity[i].position.X + Helper.Rand(-5 - 5 * j, 5 + 5 * j) * Scale, medCity[i].position.Y + Helper.Rand(-5 - 5 * j, 5 + 5 * j) * Scale);
                    medCity[medCity.Count - 1].fader = new Fader();
                    medCity[medCity.Count - 1].fader.Start(0.001f, true, Helper.Rand(0f, 2000f), Helper.Rand(0f, 2000f), Helper.Rand(0f, 0.25f), 1f);
                    medCity[medCity.Count - 1].fader.Alpha = Helper.Rand(0f, 1f);
                    numberOfCycle++;
                }
            }

            for (int i = 0; i < bigCity.Count; i++)
            {
                bigCity[i].fader = new Fader();
                bigCity[i].fader.Alpha = Helper.Rand(0.7f, 1f);
                bigCity[i].fader.Start(0.00075f, true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), Helper.Rand(0.45f, 0.55f), 1f);
                bigCity[i].position *= Scale;
            }
            
            zSpeed = 0.03f;
        }
      
        /// <summary>
        /// Every light fader and flash advances by the frame time; DrawBtm only reads their current
        /// alphas.
        /// </summary>
        public override void Update(float miliseconds)
        {
            for (int i = 0; i < smallCity.Count; i++)
                smallCity[i].fader.Update(miliseconds);

            for (int i = 0; i < medCity.Count; i++)
                medCity[i].fader.Update(miliseconds);

            for (int i = 0; i < bigCity.Count; i++)
                bigCity[i].fader.Update(miliseconds);

            for (int i = 0; i < flash.Count; i++)
                flash[i].Update(miliseconds);

            base.Update(miliseconds);
        }

        /// <summary>
        /// The sun mask pass draws exactly what the normal pass draws.
        /// </summary>
        public override void DrawSunMask()
        {
            DrawBtm();
        }
        /// <summary>
        /// The sprite batch must already be open on entry, because this method ends it to switch to
        /// additive blending for the lights and then reopens it as Deferred AlphaBlend.
        /// </summary>
        public override void DrawBtm()
        {
            // The backdrop is drawn first with the blend state of the batch already open, so the
            // lights drawn after it add onto it.
            Game1.spriteBatch.Draw(Level.bigSaturn4, position, main, Color.White, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
            
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            // City positions are already scaled, so they are added to the decoration's position as
            // they are; lights with zero alpha are skipped.
            for (int i = 0; i < smallCity.Count; i++)
                if (smallCity[i].fader.Alpha > 0)
                Game1.spriteBatch.Draw(Level.bigSaturn5, position + smallCity[i].position, small, Color.White * smallCity[i].fader.Alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

            for (int i = 0; i < medCity.Count; i++)
                if (medCity[i].fader.Alpha > 0)
                    Game1.spriteBatch.Draw(Level.bigSaturn5, position + medCity[i].position, med, Color.White * medCity[i].fader.Alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

            for (int i = 0; i < bigCity.Count; i++)
                if (bigCity[i].fader.Alpha > 0)
                    Game1.spriteBatch.Draw(Level.bigSaturn5, position + bigCity[i].position, big, Color.White * bigCity[i].fader.Alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

            // The flashes also draw inside the additive pass.
            for (int i = 0; i < flash.Count; i++)
                flash[i].Draw(position, Scale);


            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }
        private class City
        {
            public Vector2 position;
            public Fader fader;
            public City()
            { }
        }

        /// <summary>
        /// One flashing sprite. flick pulses continuously, while screen and Brighter are started
        /// together each time the timer runs out. The main sprite shows only while the product of
        /// the flick and screen alphas is above 0.
        /// </summary>
        private class Flash
        {
            private Vector2 position;
            private Rectangle source;

            private float timer;
            private Fader screen;
            private Fader flick;
            private Fader Brighter;

            Vector2 origin;

            public Flash(Rectangle source, Vector2 pos, int number, float scale)
            {
                position = pos;
                this.source = source;
                // The first firing time, in milliseconds, is staggered by number: flash 3 fires
                // between 4500 and 9500 ms.
                timer = Helper.Rand(1500 * number, 5000 + 1500 * number);
                screen = new Fader();
                flick = new Fader();
                flick.Start(0.015f, true, 0, 100, 0.7f, 1f);
                Brighter = new Fader();

                // The origin is the sprite centre, using integer halves, so odd sizes round down.
                // position is shifted by origin times scale so that drawing around the centre
                // keeps the sprite's top-left at the placement.
                origin.X = source.Width / 2;
                origin.Y = source.Height / 2;

                position += origin * scale;
            }

            public void Update(float miliseconds)
            {
                timer -= miliseconds;

                // After each firing the timer is reset to 9000 rather than having its overshoot
                // added back, so each flash repeats about every 9 seconds.
                if (timer <= 0)
                {
                    timer = 9000;
                    screen.Start(0.0065f, false, 100, 0);
                    screen.waitPause = 100;

                    Brighter.Start(0.02f, false, 0f, 0f, 0f, 1f, 0.01f);

                }
                screen.Update(miliseconds);
                flick.Update(miliseconds);

                Brighter.Update(miliseconds);

            }

            public void Draw(Vector2 p, float Scale)
            {
                // While lit, two copies are drawn: one at 0.6 strength with a fresh random
                // rotation between -0.4 and 0.4 radians on every draw, and one upright at 0.85.
                if (flick.Alpha * screen.Alpha > 0)
                {
                    Game1.spriteBatch.Draw(Level.bigSaturn5, position + p, source, Color.White * (screen.Alpha * flick.Alpha * 0.6f), Helper.Rand(-0.4f, 0.4f), origin, Scale, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(Level.bigSaturn5, position + p, source, Color.White * (screen.Alpha * flick.Alpha * 0.85f), 0, origin, Scale, SpriteEffects.None, 0);
                }

                // Brighter draws a third copy at 1.3 times the scale with its own alpha.
                if (Brighter.Alpha > 0)
                    Game1.spriteBatch.Draw(Level.bigSaturn5, position + p, source, Color.White * Brighter.Alpha, 0, origin, Scale * 1.3f, SpriteEffects.None, 0);
            }
        }
    } 



}
