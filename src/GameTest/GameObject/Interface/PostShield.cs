/*
 * Draws a four-corner shield frame over the in-game interface and fades it in, pulses it, flashes
 * it on hits and fades it out. Start resets and starts the birth and two glow faders, Update
 * advances them every frame, and Hit starts the hit fader. Stop fades all four out once, and
 * Update clears the active flag as soon as birth reports inactive, which ends drawing until the
 * next Start. Draw and DrawDist place the same quarter-frame art mirrored into each corner and
 * differ only in how they weight the fader alphas.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest;
using GameTest.GameObject;
using GameTest.Utlities;

namespace GameTest.GameObject.Interface
{
    public class PostShield
    {
        /// <summary>
        /// Set to zero by Start and read nowhere else in this class.
        /// </summary>
        float timer = 0;
        bool active = false;

        float scaler = 0.75f;

        /// <summary>
        /// Set by Stop and cleared by Start; while set, Hit is ignored and a second Stop does
        /// nothing.
        /// </summary>
        bool death = false;
        Fader birth;
        Fader hit;
        Fader glow1;
        Fader glow2;

        Color shieldColor;

        Texture2D text;

        /// <summary>
        /// Three regions of Game1.inGameInterfaceTexture, stacked as layers at each corner: a base
        /// drawn tinted with shieldColor and two overlays whose alpha follows the glow faders.
        /// </summary>
        Rectangle source1;
        Rectangle source2;
        Rectangle source3;

        Rectangle dest;

        Vector2 pos1;
        Vector2 pos2;
        Vector2 pos3;
        Vector2 pos4;

        Vector2 pos12;
        Vector2 pos13;
        Vector2 pos22;
        Vector2 pos23;
        Vector2 pos32;
        Vector2 pos33;
        Vector2 pos42;
        Vector2 pos43;

        public PostShield()
        {
            birth = new Fader();

     
                // Each region is about 776 by 450 texels at different source offsets, so the three
                // layers line up at the same draw position.
                source1 = new Rectangle(581, 678, 776, 450);
                source2 = new Rectangle(570, 1140, 777, 450);
                source3 = new Rectangle(586, 1601, 779, 450);
         

            pos22.X = -1f * Game1.Scaler1600;
            pos22.Y = pos12.Y + 0f * Game1.Scaler1600;

          
                // Corner anchors in 1600-wide design units, scaled by Scaler1600, with only the
                // vertical Game1.offsetY added unscaled.
                pos1 = new Vector2(0f, 0f) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
                pos2 = new Vector2(821f, 0f) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
                pos3 = new Vector2(0, 446f) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
                pos4 = new Vector2(821f, 446f) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

                // Per-corner nudges: pos1 ends at (-10, 0), pos2 at (835, 0), pos3 at (-12, 450)
                // and pos4 at (836, 450), each times Scaler1600 plus offsetY on Y.
                pos1 -= new Vector2(10, 0f) * Game1.Scaler1600;
                pos2 -= new Vector2(-14f, 0f) * Game1.Scaler1600;
                pos3 -= new Vector2(12f, -4) * Game1.Scaler1600;
                pos4 -= new Vector2(-15f, -4) * Game1.Scaler1600;
            

            hit = new Fader();
            glow1 = new Fader();
            glow2 = new Fader();
            birth = new Fader();

            shieldColor = Color.White;


            death = false;
        }

        public void Start()
        {
            // StopOut runs on every fader before the new Start calls, so a shield started while
            // fading out begins again from birth instead of finishing the old fade.
            timer = 0;
            active = true;

            glow1.StopOut();
            glow2.StopOut();
            hit.StopOut();
            birth.StopOut();

            // Birth is the master fader: Update drops the active flag once it reports inactive,
            // and every overlay alpha is multiplied by it.
            birth.Start(1f / 100f);

            // Both glows get the same arguments apart from the first (1/1000 versus 1/2000).
            glow1.Start(1f/1000f, true, 0, 0, 0.5f, 1.0f);
            glow2.Start(1f/2000f, true, 0, 0, 0.5f, 1.0f);

            death = false;
        }

        public void Stop()
        {
            // The guard makes Stop idempotent, so calling it each frame does not keep restarting
            // the 500 ms fade-outs.
            if (!death)
            {
                death = true;

                glow1.FadeOut(500);
                glow2.FadeOut(500);
                
                hit.FadeOut(500);
                birth.FadeOut(500);
            }
        }

        public void Update(float miliseconds)
        {
            // Faders are advanced only while active, so after birth finishes they stay frozen
            // until Start runs again.
            if (active)
            {
                birth.Update(miliseconds);
                hit.Update(miliseconds);

                glow1.Update(miliseconds);
                glow2.Update(miliseconds);
            }

            // Checked even when inactive, so once birth's fade-out ends the shield switches itself
            // off.
            if (!birth.IsActive())
                active = false;
        }

        public void Hit()
        {
            // Hits are ignored once Stop has run, so a fading shield does not flash.
            if(!death)
                hit.Start(1f / 50f, false, 50, 0, 0, 1, 1f / 500f);
        }


        public void Draw()
        {
            if (active)
            {
                // Logs one INFO entry on every frame the shield is drawn.
                Logger.log(Logger.Log_Type.INFO, "PostShield_Draw");

                // Base layer alpha is birth*0.45 + hit*0.55 + glow*0.1; with birth and glow at 1
                // and hit at 0 that is 0.55.
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos1, source1, shieldColor * (birth.Alpha * 0.45f + hit.Alpha * 0.55f + glow1.Alpha * 0.1f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                // Overlay alpha multiplies glow by birth, so the glow shows only while birth is
                // up, while the hit term is added separately.
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos1, source2, Color.White * (birth.Alpha * glow1.Alpha * 0.3f + hit.Alpha * 0.7f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos1, source3, Color.White * (birth.Alpha * glow2.Alpha * 0.3f + hit.Alpha * 0.7f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                // pos2 reuses the same art flipped horizontally, pos3 flipped vertically and pos4
                // flipped both ways, which builds the whole frame from one quarter.
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos2, source1, shieldColor * (birth.Alpha * 0.45f + hit.Alpha * 0.55f + glow2.Alpha * 0.1f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                // Corners 2 to 4 weight the hit term at 0.9 where corner 1 uses 0.7.
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos2, source2, Color.White * (birth.Alpha * glow1.Alpha * 0.3f + hit.Alpha * 0.9f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos2, source3, Color.White * (birth.Alpha * glow2.Alpha * 0.3f + hit.Alpha * 0.9f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);

                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos3, source1, shieldColor * (birth.Alpha * 0.45f + hit.Alpha * 0.55f + glow2.Alpha * 0.1f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
                // Corners 1 and 4 put glow1 on source2 and glow2 on source3, corners 2 and 3
                // alternate the base glow, and corner 3 swaps the overlay glows.
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos3, source2, Color.White * (birth.Alpha * glow2.Alpha * 0.3f + hit.Alpha * 0.9f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos3, source3, Color.White * (birth.Alpha * glow1.Alpha * 0.3f + hit.Alpha * 0.9f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);

                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos4, source1, shieldColor * (birth.Alpha * 0.45f + hit.Alpha * 0.55f + glow1.Alpha * 0.1f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos4, source2, Color.White * (birth.Alpha * glow1.Alpha * 0.3f + hit.Alpha * 0.9f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos4, source3, Color.White * (birth.Alpha * glow2.Alpha * 0.3f + hit.Alpha * 0.9f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally, 0);
            }
        }


        public void DrawDist()
        {
            if (active)
            {
                Logger.log(Logger.Log_Type.INFO, "PostShield_DrawDist");

                // DrawDist keeps Draw's geometry but reweights the alphas: corner 1's base uses
                // birth*0.65, and every overlay uses glow*0.8 plus hit*0.2.
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos1, source1, shieldColor * (birth.Alpha * 0.65f + hit.Alpha * 0.55f + glow1.Alpha * 0.1f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos1, source2, Color.White * (birth.Alpha * glow1.Alpha * 0.8f + hit.Alpha * 0.2f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos1, source3, Color.White * (birth.Alpha * glow2.Alpha * 0.8f + hit.Alpha * 0.2f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos2, source1, shieldColor * (birth.Alpha * 0.45f + hit.Alpha * 0.55f + glow2.Alpha * 0.1f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos2, source2, Color.White * (birth.Alpha * glow1.Alpha * 0.8f + hit.Alpha * 0.2f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos2, source3, Color.White * (birth.Alpha * glow2.Alpha * 0.8f + hit.Alpha * 0.2f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);

                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos3, source1, shieldColor * (birth.Alpha * 0.45f + hit.Alpha * 0.55f + glow2.Alpha * 0.1f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos3, source2, Color.White * (birth.Alpha * glow2.Alpha * 0.8f + hit.Alpha * 0.2f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos3, source3, Color.White * (birth.Alpha * glow1.Alpha * 0.8f + hit.Alpha * 0.2f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);

                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos4, source1, shieldColor * (birth.Alpha * 0.45f + hit.Alpha * 0.55f + glow1.Alpha * 0.1f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos4, source2, Color.White * (birth.Alpha * glow1.Alpha * 0.8f + hit.Alpha * 0.2f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally, 0);
                Game1.spriteBatch.Draw(Game1.inGameInterfaceTexture, pos4, source3, Color.White * (birth.Alpha * glow2.Alpha * 0.8f + hit.Alpha * 0.2f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally, 0);
            }
        }

    }
}
