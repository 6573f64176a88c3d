/*
 * Builds a large layered background structure from four sprite parts on one shared texture and
 * runs ship traffic around it. The constructor loads the parts with their offsets, starts two
 * pulsing faders and creates eight ship lanes. It then runs the lanes through a long simulated
 * warm-up so traffic is already spread out. Each Update steps the faders, copies their alpha into
 * the two light parts and moves the lanes with the decoration. DrawBtm layers the back part, the
 * ships, the additive light, the top part and the additive top light.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.BackGroundManager.HardDecorations.Humans.Mars;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class MarsBig : HardDecoration
    {

        #region Fileds
        Rectangle main;
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        List<TrackMars> listOfTracks;
        /// <summary>
        /// This offset is passed to every lane, which treats position + distance as its right edge.
        /// Leftward ships spawn there and rightward ones are removed there.
        /// </summary>
        Vector2 distance = new Vector2(250,0)*Game1.Scaler1600;
        Fader glow1, glow2;


        /// <summary>
        /// These are indices into Gears. Update and DrawBtm use the raw numbers 1 and 3 rather than
        /// these names, so the two must stay in step.
        /// </summary>
        int mars_back, mars_light, mars_top, mars_topLight;
        Rectangle mainRect;
        #endregion
        public MarsBig(Vector2 pos)
            : base(pos, Vector2.Zero, 0)
        {
            this.zSpeed = 0.01f;
            // Called before any TrackMars exists, because the lanes create BackGroundShip
            // instances during the warm-up below.
            BackGroundShip.Init();
            mainRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.jupiterMain);  //main image
           
            Gears = new List<ShipGearsHard>();
            // The parts are consecutive Humans enum values starting at 812, so part f is value 812
            // + f, and the four indices below follow that order.
            int index = 812;
            Scale = Game1.Scaler1600;
            #region Parts
            for (int f = 0; f < 4; f++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[f].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(f + index));
                // The GetLast* values are read straight after the GetHumans call for the same
                // part. The scaled placement is stored as both the fixed offset and the current
                // position, and drawing adds the decoration's position to DefaultPosition.
                Gears[f].DefaultPosition = Gears[f].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[f].origin = BasicLevelTexture.GetLastOrigin;
                Gears[f].rotation = BasicLevelTexture.GetLastRotation;
                Gears[f].isDrawable = true;
                Gears[f].color = Color.White;
                Gears[f].Scale = Scale;
            }
            #endregion

            // Update steps every fader in this list, so a fader must be added here to animate.
            faders = new List<Fader>(25);

            #region Indexes
            mars_back = 0;
            mars_light = 1;
            mars_top = 2;
            mars_topLight = 3;
            
            #endregion
            #region Faders
            glow1 = new Fader();
            // glow1 drives the back light part (Gears[1]) and glow2 drives the top light part
            // (Gears[3]) through Update.
            glow1.Start(0.0005f,true,0,0,0.5f,1);
            faders.Add(glow1);
            glow2 = new Fader();
            glow2.Start(0.001f, true, 0, 0, 0, 1);
            faders.Add(glow2);
            #endregion

            listOfTracks = new List<TrackMars>();
            // These are eight lanes in opposing pairs at vertical offsets of 160-430 scaled units.
            // The second argument is the size value and the fourth is the average spawn gap in ms
            // (1500, 3500 or 21500), so larger-size lanes spawn far less often.
            listOfTracks.Add(new TrackMars(160 * Game1.Scaler1600,0, new Vector2(-20, 0)*Game1.Scaler1600 , 1500, 0.3f, 0.45f, true, 1));
            listOfTracks.Add(new TrackMars(170 * Game1.Scaler1600,0, new Vector2(17, 0) * Game1.Scaler1600, 1500, 0.3f, 0.45f,true, 1));
            listOfTracks.Add(new TrackMars(420 * Game1.Scaler1600,0, new Vector2(20, 0) * Game1.Scaler1600, 1500, 0.3f, 0.45f,true, 1));
            listOfTracks.Add(new TrackMars(430 * Game1.Scaler1600,0, new Vector2(-18, 0) * Game1.Scaler1600, 1500, 0.3f, 0.45f,true, 1));
            listOfTracks.Add(new TrackMars(250 * Game1.Scaler1600,1, new Vector2(17, 0) * Game1.Scaler1600, 3500, 0.2f, 0.3f,false, 1));
            listOfTracks.Add(new TrackMars(270 * Game1.Scaler1600,1, new Vector2(-16, 0) * Game1.Scaler1600, 3500, 0.2f, 0.3f,false, 1));
            listOfTracks.Add(new TrackMars(200 * Game1.Scaler1600,2, new Vector2(-14, 0) * Game1.Scaler1600, 21500, 0.4f, 0.35f,false, 1));
            listOfTracks.Add(new TrackMars(350 * Game1.Scaler1600,2, new Vector2(13, 0) * Game1.Scaler1600, 21500, 0.4f, 0.35f,false, 1));
          

            // Warm-up runs 500 steps of 150 ms, which is 75 s of simulated time per lane. That
            // gives roughly 50 spawns on a 1500 ms lane and 3 on a 21500 ms lane, with lanes
            // removing ships as usual.
            for (int f = 0; f < 500; f++)
            {
                for (int x = 0; x < listOfTracks.Count; x++)
                {
                    listOfTracks[x].Update(150, position + distance);
                }
            }

        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            // The faders are stepped before their Alpha is read, so the light parts use this
            // frame's value. White times alpha scales both colour and opacity.
            Gears[1].color = Color.White * glow1.Alpha;
            Gears[3].color = Color.White * glow2.Alpha;
            for (int x = 0; x < listOfTracks.Count; x++)
            {
                // The anchor is rebuilt from the current position each frame, so the spawn and
                // removal points follow the decoration.
                listOfTracks[x].Update(miliseconds, position + distance);
            }

        }
      
        public override void DrawBtm()
        {
          

            // Draw order is the layer order: part 0, then at part 1 all ships so they sit between
            // the back and the light, then the additive light, part 2 and the additive part 3.
            for (int i = 0; i < Gears.Count; i++)
            {
                if (Gears[i].isDrawable)
                {
                    switch (i)
                    {
                        case 1:
                            for (int x = 0; x < listOfTracks.Count; x++)
                            {
                                listOfTracks[x].Draw();
                            }
                            // Blend state can only change between Begin and End. The batch is
                            // ended, reopened as Additive for one sprite, then reopened as
                            // Deferred AlphaBlend. The caller's batch must be open on entry, and
                            // any other Begin settings it used do not carry over.
                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                            Game1.spriteBatch.Draw(Level.decotationTexture1, Gears[i].DefaultPosition + position, Gears[i].source, Gears[i].color, Gears[i].rotation,
                              Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                            break;
                        case 3:
                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                            Game1.spriteBatch.Draw(Level.decotationTexture1, Gears[i].DefaultPosition + position, Gears[i].source, Gears[i].color, Gears[i].rotation,
                              Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                            break;
                        default:
                            Game1.spriteBatch.Draw(Level.decotationTexture1, Gears[i].DefaultPosition + position, Gears[i].source, Gears[i].color, Gears[i].rotation,
                           Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                            break;
                    }
                }
            }
        }
        public override void DrawSunMask()
        {
            // Only the solid parts 0 and 2 go into the sun mask; the two light parts are left out.
            int x = mars_back;
            Game1.spriteBatch.Draw(Level.decotationTexture1, Gears[x].DefaultPosition + position, Gears[x].source, Gears[x].color, Gears[x].rotation,
                Gears[x].origin, Gears[x].Scale, Gears[x].spriteEffects, 0);
            x = mars_top;
            Game1.spriteBatch.Draw(Level.decotationTexture1, Gears[x].DefaultPosition + position, Gears[x].source, Gears[x].color, Gears[x].rotation,
                Gears[x].origin, Gears[x].Scale, Gears[x].spriteEffects, 0);
            base.DrawSunMask();
        }
    }
}
