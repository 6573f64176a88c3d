/*
 * Animates a small flickering light sprite. The constructor loads six frames from consecutive
 * human-texture entries starting at vanL1. Update steps a frame index every 35 ms and picks random
 * flips. Draw layers the current frame under frame 0. The owner sets position, rotation and
 * addScale each update and fades the light through powerFader, which is how BasicVan drives it.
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
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Humans.Decoration
{
    class HumanSmallLighting
    {
        public Vector2 position;
        public float rotation;
        public float addScale = 1;

        public Fader powerFader = new Fader();
        /// <summary>
        /// Frame 0 is a base layer drawn every time; frames 1 to 5 are the ones that cycle.
        /// </summary>
        List<ShipGears> Shok;

        float Scale;
        /// <summary>
        /// Shared by every instance and read only in the constructor, where it shifts each frame's
        /// X offset by vagonDistance / 2.5, so changing it affects only lights built afterwards.
        /// </summary>
        public static int vagonDistance;

        public HumanSmallLighting(Vector2 position, float rotation = 0, float addScalers = 1, float alpher = 1)
        {
            this.position = position;
            this.rotation = rotation;
            Scale = Game1.Scaler1600 * addScalers;
            // Frames use the six enum values from vanL1 on, in order; placement, origin and
            // rotation are read from BasicLevelTexture's GetLast members right after each
            // GetHumans call.
            int last = (int)BasicLevelTexture.Humans.vanL1;

            Shok = new List<ShipGears>();
            for (int a = 0; a < 2 + 4; a++)
            {
                Shok.Add(new ShipGears());
                Shok[a].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(a + last));
                Shok[a].position = BasicLevelTexture.GetLastPlacement * Scale;
                Shok[a].position.X += vagonDistance / 2.5f;
                Shok[a].origin = BasicLevelTexture.GetLastOrigin;
                Shok[a].rotation = BasicLevelTexture.GetLastRotation;
                Shok[a].color = Color.White*alpher;
                // Color.White * alpher scales all four channels, then alpha is forced back to 255,
                // so alpher only darkens RGB.
                Shok[a].color.A = 255;
            }
            powerFader.Alpha = 1;

            // Start frame and stepping direction are random per instance.
            z = (int)Helper.Rand(1, 6);
            if (Helper.TrueOrFalse())
                add = 1;
            else
                add = -1;
        }

        int z,add;
        SpriteEffects spriteEffect = SpriteEffects.None;
        float timer;
        public void Update(float miliseconds)
        {
            powerFader.Update(miliseconds);

            timer += miliseconds;
            if (timer > 35)
            {
                timer -= 35;
                // Advances at most one frame per update: if more than 50 ms remain after
                // subtracting 35, the timer drops to 25, e.g. a 200 ms update leaves 165, which is
                // clamped to 25 instead of owing several steps.
                if (timer > 50)
                    timer = 25;
                z+=add;
                // Wraps within 1..Count-1 so frame 0 never joins the cycle: with six frames, 5 + 1
                // becomes 1 and 1 - 1 becomes 5.
                if (z > Shok.Count - 1)
                    z = 1;
                else
                    if (z < 1)
                        z = Shok.Count - 1;

                // The flip is never reset to None: if both tosses fail the previous flip stays,
                // and afterwards a one-in-four toss sets both flips.
                if (Helper.TrueOrFalse())
                    spriteEffect = SpriteEffects.FlipHorizontally;
                else
                    if (Helper.TrueOrFalse())
                        spriteEffect = SpriteEffects.FlipVertically;

                if (Helper.TrueOrFalse() && Helper.TrueOrFalse())
                    spriteEffect = SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally;
            }
        }
        Vector2 vectScale;
        public void Draw()
        {
            if (powerFader.Alpha > 0)
            {
                // Stretched non-uniformly, 1.35 wide by 1.1 tall, relative to Scale * addScale.
                vectScale.X = Scale * addScale*1.35f;
                vectScale.Y = Scale * addScale*1.1f;

                // The cycling frame goes first and frame 0 over it, both with the same flip,
                // rotation and faded colour.
                Game1.spriteBatch.Draw(Level.levelGeometryTexture, position + Shok[z].position, Shok[z].source, Shok[z].color * powerFader.Alpha, rotation, Shok[z].origin, vectScale, spriteEffect, 0);
                Game1.spriteBatch.Draw(Level.levelGeometryTexture, position + Shok[0].position, Shok[0].source, Shok[0].color * powerFader.Alpha, rotation, Shok[0].origin, vectScale, spriteEffect, 0);
            }
        }
    }
}
