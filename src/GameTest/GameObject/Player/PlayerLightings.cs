/*
 * Draws a cluster of flickering lightning sprites around the player. A shared allFader fades the
 * whole cluster in and out through Start and Stop, bigFader gives a common pulse, and each of the
 * nine small sprites has its own randomly timed flicker fader. Update moves the cluster to the
 * given position and advances the faders, and Draw renders only while allFader's alpha is above
 * zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Player
{
    class PlayerLightings
    {
        Vector2 position;
        bool active = true;

        /// <summary>
        /// Parallel arrays of nine entries each: the source rectangle, the offset from the position
        /// and the draw origin of each small sprite.
        /// </summary>
        Rectangle[] s;
        Vector2[] p;
        Vector2[] o;

        Fader[] f;
        Fader[] f2;

        Fader allFader;

        Fader bigFader;
        Fader sparkle;

        Rectangle big;
        Vector2 bigP;

        public PlayerLightings(Vector2 pos)
        {
            position = pos;

            allFader = new Fader();
            bigFader = new Fader();
            sparkle = new Fader();

            big = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.l10);
            // GetLastPlacement is read right after the GetPlayer call it belongs to, so this order
            // must not change.
            bigP = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f;

            s = new Rectangle[9];
            p = new Vector2[9];
            o = new Vector2[9];

            f = new Fader[9];
            f2 = new Fader[9];

            // The first loop only fills every slot so that none is null; the second loop assigns
            // the real regions.
            for (int a = 0; a < s.Length; a++)
            {
                s[a] = new Rectangle();
                p[a] = new Vector2();
                o[a] = new Vector2();

                f[a] = new Fader();
                f2[a] = new Fader();
                f2[a].Alpha = 1;
            }

            for (int a = 0; a < s.Length; a++)
            {
                // Regions are Player.l1 through l1+8; the placement and origin below come from
                // this lookup, so they must be read before the next GetPlayer call.
                s[a] = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.l1 + a);

                o[a] = Utlities.BasicLevelTexture.GetLastOrigin;
                p[a] = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f;

                // Each flicker gets a random second Start argument (555 to 850) and a random
                // waitPause of up to 1000, which staggers the sprites.
                f[a].Start(1f, true, 30f, Utlities.Helper.Rand(555f, 850f), 0f, 1f, 1f);
                f[a].waitPause = Utlities.Helper.Rand(0f, 1000f);
            }

            // Alpha is set to 0.45 after Start, so the pulse begins at that level.
            bigFader.Start(0.0035f, true, 0f, 0f, 0.3f, 0.5f); bigFader.Alpha = 0.45f;
        }


        public void Start()
        {
            // StopOut clears any running fade before fading in again, so calling Start during a
            // Stop fade restarts the fade-in.
            allFader.StopOut();
            allFader.Start(0.01f);
        }

        public void Stop()
        {
            allFader.FadeOut(500);
        }

        public void Update(float milisecodns, Vector2 pos)
        {
            if (active)
            {
                allFader.Update(milisecodns);
                bigFader.Update(milisecodns);
                sparkle.Update(milisecodns);

                position = pos;

                for (int a = 0; a < f.Length; a++)
                {
                    f[a].Update(milisecodns);
                    f2[a].Update(milisecodns);
                }
            }
        }

        public void Draw()
        {
            // The big sprite uses a zero origin while the small ones use their own origins, and
            // every sprite is scaled by Scaler1600 * 0.9 to match its offsets.
            if (allFader.Alpha > 0f)
            {
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + bigP, big, Color.White * allFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0f);
                
                for (int a = 1; a < s.Length; a++)
                {
                    // Each small sprite is drawn twice, once with the shared pulse and once with
                    // its own flicker, both multiplied by allFader's alpha.
                    Game1.spriteBatch.Draw(Game1.objectsTexture, position + p[a], s[a], Color.White * (bigFader.Alpha * allFader.Alpha), 0, o[a], Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0f);
                    Game1.spriteBatch.Draw(Game1.objectsTexture, position + p[a], s[a], Color.White * (f[a].Alpha * allFader.Alpha), 0, o[a], Game1.Scaler1600 * 0.9f, SpriteEffects.None, 0f);
                }
            }
        }


    }
}
