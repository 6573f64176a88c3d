/*
 * Draws an animated overlay of several randomly rotated sprite layers around a host position, each
 * cycling through five frames. The constructor loads the frames and gives every layer a random
 * frame, rotation, timer phase and size. Update steps each layer's frame about every 45 ms, and
 * Draw renders the first countLayers layers with per-layer alpha times powerFader.Alpha; both do
 * nothing while that alpha is 0. The host moves position and sets countLayers, layerAlphas,
 * addScale and powerFader.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Humans.Decoration
{
    class HumanRoundLighting
    {
        public Vector2 position;
        public float rotation;
        List<ShipGears> Shok;
        float Scale;
        List<int> plotnosti;
        List<float> plotnostiTimers;
        List<float> plotnostiRot;
        List<float> plotnostiSize;
        int z;
        int add;
        SpriteEffects spriteEffect;
        public float addScale = 1;
        float timer;

        public float rot = 0;

        public Fader powerFader;

        /// <summary>
        /// Per-layer alpha multipliers. The constructor sets the first maxLayers entries to 1, so
        /// maxLayers must not exceed these 10 slots.
        /// </summary>
        public float[] layerAlphas = new float[10];

        /// <summary>
        /// Number of layers Draw renders, counted from the front; it must stay at or below the
        /// constructor's maxLayers, because Draw indexes the per-layer lists with it.
        /// </summary>
        public int countLayers = 1;

        public HumanRoundLighting(Vector2 position, int maxLayers)
        {
            this.position = position;

            plotnosti = new List<int>();
            plotnostiRot = new List<float>();
            plotnostiTimers = new List<float>();
            plotnostiSize = new List<float>();

            Scale = Game1.Scaler1600;

            int offset = 205;
            Shok = new List<ShipGears>();
            // Loads five consecutive frames starting at sprite index 205, keeping each frame's
            // scaled placement, origin and rotation as read back after its lookup.
            for (int i = 0; i < 5; i++)
            {
                Shok.Add(new ShipGears());
                Shok[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + offset));
                Shok[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Shok[i].origin = BasicLevelTexture.GetLastOrigin;
                Shok[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            // Each layer gets its own random frame, rotation in 0..2π, timer phase in 0..50 ms and
            // size in 0.5..1, so the layers do not change in step.
            for (int i = 0; i < maxLayers; i++)
            {
                plotnosti.Add((int)Helper.Rand(0, Shok.Count - 1));
                plotnostiRot.Add(Helper.Rand(0, 6.28f));
                plotnostiTimers.Add(Helper.Rand(0, 50));
                plotnostiSize.Add(Helper.Rand(0.5f, 1f));
                layerAlphas[i] = 1;
            }

            z = (int)Helper.Rand(1, 6);

            // Step direction for frame changes, +1 or -1, chosen once per instance.
            if (Helper.TrueOrFalse())
                add = 1;
            else add = -1;

            powerFader = new Fader();
        }


        public void Update(float miliseconds)
        {
            powerFader.Update(miliseconds);

            if (powerFader.Alpha > 0)
            {
                for (int i = 0; i < plotnostiTimers.Count; i++)
                {
                    plotnostiTimers[i] += miliseconds;

                    // Each 45 ms of accumulated time advances the layer by one frame. If a long
                    // frame still leaves more than 150 ms after subtracting, the timer is rerolled
                    // instead of catching up. Example: 40 + 200 = 240, minus 45 is 195, above 150,
                    // so it restarts at 0..50.
                    if (plotnostiTimers[i] > 45)
                    {
                        plotnostiTimers[i] -= 45;

                        if (plotnostiTimers[i] > 150)
                        {
                            plotnostiTimers[i] = Helper.Rand(0, 50);
                        }

                        // Even layers step by add and odd layers by -add, so neighbouring layers
                        // cycle in opposite directions.
                        if (i % 2 == 0)
                            plotnosti[i] += add;
                        else plotnosti[i] -= add;

                        // Wraps within 1..Shok.Count-1, so after the first step frame 0 is never
                        // chosen. With add 1, frame 4 goes to 5 and wraps to 1; frame 1 stepping
                        // down reaches 0 and wraps to 4.
                        if (plotnosti[i] > Shok.Count - 1)
                            plotnosti[i] = 1;
                        else
                            if (plotnosti[i] < 1)
                                plotnosti[i] = Shok.Count - 1;

                        // Each step rerolls the layer's rotation and narrows its size to 0.9..1,
                        // in place of the wider 0.5..1 start range.
                        plotnostiRot[i] = Helper.Rand(0, 6.28f);
                        plotnostiSize[i] = Helper.Rand(0.9f, 1f);
                    }
                }
            }
        }

        public void Draw()
        {
            if (powerFader.Alpha > 0)
            {
                for (int i = 0; i < countLayers; i++)
                {
                    // Each layer sits at position plus its frame's scaled offset and is scaled by
                    // Scale, the host's addScale and its own size.
                    z = plotnosti[i];
                    Game1.spriteBatch.Draw(Level.levelGeometryTexture, position + Shok[z].position, Shok[z].source, Color.White * (layerAlphas[i] * powerFader.Alpha), plotnostiRot[i], Shok[z].origin, Scale * addScale * plotnostiSize[i], spriteEffect, 0);
                }
            }
        }
    }
}
