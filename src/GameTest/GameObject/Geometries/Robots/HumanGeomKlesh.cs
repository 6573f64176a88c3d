/*
 * Draws a multi-part Geometry made of 25 sprite parts: fifteen consecutive textures from kleshMain
 * and ten stacked copies of kleshGlow4. Update maps faders onto each part's colour, offset, scale,
 * rotation and source crop. faders[1] and faders[3] form a two-stage open/close that Open and
 * Close schedule in opposite orders, faders[0] lights parts in sequence, and faders[2] pulses part
 * 1. Draw renders every part except 5 and 6, which DrawSub renders in its own pass, and only the
 * left collision rectangle, taken from part 0, is kept.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.GameObject.Enemy;
using  GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Decorations;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomKlesh : Geometry
    {
        Rectangle main;
        float Scale;
        List<ShipGearsHard> Gears;

        /// <summary>
        /// faders[0] drives the sequential glow, faders[1] and faders[3] the two opening stages,
        /// and faders[2] the pulse on part 1.
        /// </summary>
        List<Fader> faders;

        /// <summary>
        /// Set by the owner; used as the colour multiplier of parts 8 and 9.
        /// </summary>
        public float shadowsIntencity = 0;

        /// <summary>
        /// Upward lift applied to parts 7, 12, 13 and 14 as faders[3] goes to 1.
        /// </summary>
        float dyblerY = 3 * Game1.Scaler1600;

        public HumanGeomKlesh(Vector2 position):base(position, Vector2.Zero, 0, 0, 0)
        {
            faders = new List<Fader>(10);
            for(int a=0;a<10;a++)
            {
                faders.Add(new Fader());
            }
            faders[0].Alpha = 0;
            // Looping from 0, this fader sweeps the glow sequence over and over.
            faders[0].Start(0.0005f, true, 0f, 0f);
            faders[0].startFrom0 = true;

            faders[2].Start(0.005f, true, 0, 0, 0.35f, 1);
            faders[2].Alpha = 1;
            

            rangeY = -200 * Game1.Scaler1600;
            // Horizontal travel of the moving parts: 15 * Scaler1600 for parts 8 to 11 at full
            // faders[1], and half that for 5 and 6.
            distance.X = 15 * Game1.Scaler1600;

            int last = (int)BasicLevelTexture.Humans.kleshMain;
            
            Gears = new List<ShipGearsHard>();
            Scale = Game1.Scaler1600;
            // Parts 0 to 14 use the fifteen enum values from kleshMain on, with placement, origin
            // and rotation read after each GetHumans call; DefaultPosition and DefScale keep the
            // rest state that Update offsets from.
            for (int a = 0; a < 15; a++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[a].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(a + last));
                Gears[a].position = 
                    Gears[a].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;

                Gears[a].origin = BasicLevelTexture.GetLastOrigin;
                Gears[a].rotation = BasicLevelTexture.GetLastRotation;

                Gears[a].Scale = 
                    Gears[a].DefScale = Scale;

                Gears[a].color = Color.White;
            }

            for (int a = 15; a < 25; a++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[a].source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.kleshGlow4);
                Gears[a].position = 
                    Gears[a].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                // The glow copies are stacked downward 20 * Scaler1600 apart: part 15 sits 20
                // below the placement and part 24 sits 200 below.
                Gears[a].position.Y += 20 * Game1.Scaler1600 * (a - 14);
                Gears[a].DefaultPosition = Gears[a].position;
                Gears[a].origin = BasicLevelTexture.GetLastOrigin;
                Gears[a].rotation = BasicLevelTexture.GetLastRotation;

                Gears[a].Scale = 
                    Gears[a].DefScale = Scale;

                Gears[a].color = Color.White;
            }
            // Part 7 is offset by its scaled origin, and that becomes its rest position;
            // def7Source keeps its uncropped source for the crop in Update.
            Gears[7].position += Gears[7].origin * Scale;
            Gears[7].DefaultPosition = Gears[7].position;

            def7Source = Gears[7].source;

            // Only the left rectangle is used, sized from part 0's source through FixRect1600 and
            // placed at part 0's offset before RectsAdd.
            midleRect = false;
            rightRect = false;

            BoundRectLeft = Gears[0].source;
            BoundRectLeft = Helper.FixRect1600(BoundRectLeft);
            BoundRectLeft.X = (int)Gears[0].position.X;
            BoundRectLeft.Y = (int)Gears[0].position.Y;
            RectsAdd();

            // Both stage faders start at 1, the state that Close fades down from.
            faders[1].Alpha = 1;
            faders[3].Alpha = 1;
        }
        /// <summary>
        /// Retracts in two stages. faders[3] fades out over 500 / speed after additionalPause + 1,
        /// then faders[1] fades out over 500 / speed after 750 / speed + additionalPause. At speed
        /// 1 with no pause, stage 3 begins after 1 and stage 1 after 750.
        /// </summary>
        public void Close(float speed, float additionalPause)
        {
            sparkles = false;
            faders[1].FadeOut(0.5f * 1000 / speed);
            faders[1].waitPause = 0.75f * 1000 / speed + additionalPause;

            faders[3].FadeOut(0.5f * 1000 / speed);
            faders[3].waitPause = additionalPause + 1;
        }
        /// <summary>
        /// Runs in the opposite order to Close: faders[1] starts at rate 0.002 * speed after
        /// additionalPause + 1, and faders[3] at 0.005 * speed after 500 / speed + additionalPause.
        /// Clearing sparkles lets the spark burst fire again.
        /// </summary>
        public void Open(float speed = 1f, float additionalPause = 0)
        {
            sparkles = false;
            faders[1].Start(0.002f * speed);
            faders[1].waitPause = additionalPause + 1;

            faders[3].waitPause = 0.5f * 1000 / speed+additionalPause;
            faders[3].Start(0.005f * speed);
        }
        
        Vector2 distance;
        private float rangeY;
        Rectangle def7Source;

        bool soundplayed;
        bool sparkles;

        public override void Update(float miliseconds)
        {
            // Every fader advances before any part reads it, so all parts use this update's
            // values.
            for (int a = 0; a < faders.Count; a++)
                faders[a].Update(miliseconds);

            Gears[1].color = Color.White * faders[2].Alpha;

            // Parts 2 to 4 take their colour from Helper.GradientWithStart over the first three
            // fourteenths of faders[0].
            for (int a = 0; a < 3; a++)
                Gears[2 + a].color = Color.White * (float)Helper.GradientWithStart(faders[0].Alpha, (a + 0) * 1f / 14, (a + 1) * 1f / 14);

            // Writes parts 14 to 24 over slices 2/14 to 13/14, continuing the sequence. Part 14's
            // colour is set again below, so only the glow copies 15 to 24 keep these values,
            // covering 3/14 to 13/14.
            for (int a = 3; a < 14; a++)
                Gears[2 + 9 + a].color = Color.White * (float)Helper.GradientWithStart(faders[0].Alpha, (a - 1) * 1f / 14, a * 1f / 14);


            // As faders[1] rises, parts 5 and 6 separate by half the distance and parts 8 to 11 by
            // the full distance, on alternating sides. At faders[1] = 1, part 8 is 15 * Scaler1600
            // right of rest and part 9 the same to the left.
            Gears[5].position = Gears[5].DefaultPosition - distance * faders[1].Alpha * 0.5f;
            Gears[6].position = Gears[6].DefaultPosition + distance * faders[1].Alpha * 0.5f;

            Gears[8].position = Gears[8].DefaultPosition + distance * faders[1].Alpha;
            Gears[9].position = Gears[9].DefaultPosition - distance * faders[1].Alpha;
            Gears[10].position = Gears[10].DefaultPosition + distance * faders[1].Alpha;
            Gears[11].position = Gears[11].DefaultPosition - distance * faders[1].Alpha;

            // Rotation is 6 * (faders[1] - faders[3]) radians: zero when both stages match, so the
            // part turns only while one stage leads.
            Gears[12].rotation = 6 * faders[1].Alpha - 6 * faders[3].Alpha;

            Gears[14].color = Color.White * (faders[1].Alpha * 0.5f + faders[3].Alpha*0.5f);

            Gears[8].color = Gears[9].color = Color.White * shadowsIntencity;

            // Precedence makes this DefScale minus 0.1 * faders[3]: with Scaler1600 at 0.5 and
            // faders[3] at 1 the scale is 0.4. Parts 5 and 6 grow by the same absolute 0.1.
            Gears[7].Scale = Gears[8].Scale = Gears[9].Scale = Gears[10].Scale = Gears[11].Scale =
                Gears[7].DefScale * 1 - faders[3].Alpha * 0.1f;

            Gears[5].Scale = Gears[6].Scale = Gears[5].DefScale * 1 + faders[3].Alpha * 0.1f;

            // Part 7 is cropped as faders[1] falls: at 0 its source starts 15 texels further
            // right, is 19 narrower and sits 12 * Scaler1600 further right; at 1 it is uncropped.
            Gears[7].source.X =(int)( def7Source.X + 15 * (1 - faders[1].Alpha));
            Gears[7].source.Width = (int)(def7Source.Width - 19 * (1 - faders[1].Alpha));
                Gears[7].position.Y = Gears[7].DefaultPosition.Y - dyblerY * faders[3].Alpha;
            Gears[7].position.X = Gears[7].DefaultPosition.X + 12 * Game1.Scaler1600 * (1 - faders[1].Alpha);

            Gears[12].position.Y = Gears[12].DefaultPosition.Y - dyblerY * faders[3].Alpha;
            Gears[13].position.Y = Gears[13].DefaultPosition.Y -dyblerY * faders[3].Alpha;
            Gears[14].position.Y = Gears[14].DefaultPosition.Y - dyblerY * faders[3].Alpha;

            // One burst per Open or Close. It fires on the first update that finds faders[3]
            // strictly between 0.3 and 0.4, so a transition whose updates all step over that band
            // makes none.
            if (!sparkles)
            {
                if (faders[3].Alpha > 0.3f&&faders[3].Alpha<0.4f)
                {
                    sparkles = true;

                    // Three spark effects, one at part 10 and two at part 11, plus two soft lights
                    // at layer depth 254, all given Level.additionalSpeedVect * 1000 as velocity
                    // or impulse.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.KleshSparkles, Gears[10].position + position, Level.additionalSpeedVect * 1000, 55, Color.White);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.KleshSparkles, Gears[11].position + position, Level.additionalSpeedVect * 1000, 55, Color.White);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.KleshSparkles, Gears[11].position + position, Level.additionalSpeedVect * 1000, 55, Color.White);


                    Game1.effectManager.CreateLight(1, EffectManager.Effects.SoftLight, Gears[10].position + position, 
                        new Vector2(12, 12), new Color(255, 255, 177) * 0.6f, 0.12f, 0.2f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
                    
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.SoftLight, Gears[11].position + position, 
                        new Vector2(12, 12), new Color(255, 255, 117) * 0.6f, 0.12f, 0.2f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
                }
            }

            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Parts 5 and 6 are skipped here and drawn by DrawSub, so the caller of DrawSub
            // decides their layering.
            for (int a = 0; a < Gears.Count; a++)
            {
                switch (a)
                {
                    case 5: case 6: break;
                    default:
                        Game1.spriteBatch.Draw(Level.levelGeometryTexture, position + Gears[a].position, Gears[a].source,
                            Gears[a].color, Gears[a].rotation, Gears[a].origin, Gears[a].Scale, SpriteEffects.None, 0);
                        break;
                }
            }

            base.Draw(spriteBatch);
        }

        public override void DrawSub(SpriteBatch spriteBatch)
        {
            for (int a = 5; a < 7; a++)
            {
                Game1.spriteBatch.Draw(Level.levelGeometryTexture, position + Gears[a].position, Gears[a].source,
                    Gears[a].color, Gears[a].rotation, Gears[a].origin, Gears[a].Scale, SpriteEffects.None, 0);
            }
        }

        public void TakeVagon(float Speed)
        {

        }
        public void GiveVagon(float pause)
        {

        }
    }
}
