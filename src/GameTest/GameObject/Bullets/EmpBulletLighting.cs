/*
 * Animates an electric crackle made of 16 bolt sprites. Each Update ticks the faders and turns
 * each bolt's fade level into its white tint, and every 32 ms it relights random bolts. Draw
 * renders the lit bolts and a vertically flipped copy below them in additive blending. Draw255
 * renders the same set into whatever batch state the caller has already begun.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;

namespace GameTest.GameObject.Bullets
{
    class EmpBulletLighting
    {
        /// <summary>
        /// The 16 bolt sprites. Their positions are offsets from position, and each bolt's own
        /// colorFader Alpha decides whether it is drawn.
        /// </summary>
        List<ShipGearsHard> Lightings;
        /// <summary>
        /// Faders that Update ticks as a group; the constructor adds only idleFader.
        /// </summary>
        List<Fader> faders;

        public Vector2 position;

        int level;
        float Scale;
        public EmpBulletLighting(int level, Vector2 position, float lightingSize)
        {
            this.position = position;
            this.level = level;

            faders = new List<Fader>(20);

            // For example, with Scaler1600 at 1 and lightingSize 1 this is 0.9, so add1 becomes
            // (-40.5, -202.5) and the mirror offset in Draw becomes 198.
            Scale = Game1.Scaler1600 * lightingSize * 0.9f;

            Lightings = new List<ShipGearsHard>();

            int i2 = 52;
            Vector2 add1 = new Vector2(-45, -225) * Scale;
            for (int i = 0; i < 16; i++)
            {
                Lightings.Add(new ShipGearsHard());

                Lightings[i].source = BasicLevelTexture.GetBullets((BasicLevelTexture.Bullets)(i + i2));
                Lightings[i].position = Lightings[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                Lightings[i].origin = BasicLevelTexture.GetLastOrigin;
                Lightings[i].rotation = BasicLevelTexture.GetLastRotation;

                Lightings[i].isDrawable = true;
                Lightings[i].colorFader = new Fader();
                Lightings[i].color = Color.White;
                Lightings[i].Scale = Scale;
                // The atlas origin is replaced by the sprite's bottom-centre. The next line adds
                // origin times Scale, so the unrotated top-left corner stays at the atlas
                // placement before add1 shifts the whole set.
                Lightings[i].origin = new Vector2(Lightings[i].source.Width / 2, Lightings[i].source.Height);
                Lightings[i].position = Lightings[i].DefaultPosition = Lightings[i].position + Lightings[i].origin * Scale + add1;
            }

            idleFader = new Fader();
            faders.Add(idleFader);
            idleFader.Start(0.01f, true, 0f);
            idleFader.slowSoft = true;
        }

        Fader idleFader;
        Fader playInFader; Fader topGlowScaleFader; Fader glowFader;
        Fader rotFader;
        public void Update(float miliseconds)
        {
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
            for (int i = 0; i < Lightings.Count; i++)
            {
                Lightings[i].colorFader.Update(miliseconds);
                Lightings[i].color = Color.White * Lightings[i].colorFader.Alpha;
            }

            // The timer counts milliseconds. Reaching 32 restarts the fade of howManyLightings
            // randomly picked bolts, and if the same index is picked twice that bolt's fade just
            // restarts.
            lightTimer += miliseconds;
            if (lightTimer >= maxLightTimer)
            {
                for (int i = 0; i < howManyLightings; i++)
                {
                    // The reset sits inside the loop, so with howManyLightings at zero the timer
                    // would never reset and the check would pass every frame.
                    lightTimer = 0;
                    Lightings[(int)Helper.Rand(0, 16)].colorFader.Start(0.06f, false, 0f);
                }
            }
        }

        float maxLightTimer = 32;
        float lightTimer;
        int howManyLightings = 4;
        Color tmpColor;
        public void Draw(SpriteBatch spriteBatch)
        {
            // Ends the caller's batch to switch to additive blending, then leaves a deferred
            // alpha-blend batch open, so a batch must already be begun. Sprites go through
            // Game1.spriteBatch, which must be the same batch as the argument for the blend switch
            // to apply.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            for (int i = 0; i < Lightings.Count; i++)
            {
                if (Lightings[i].colorFader.Alpha > 0f)
                    Game1.spriteBatch.Draw(Game1.objectsTexture, Lightings[i].position + position, Lightings[i].source,
                    Lightings[i].color, Lightings[i].rotation, Lightings[i].origin, Lightings[i].Scale, Lightings[i].spriteEffects, 0f);
                // The mirrored copy uses bolt i's sprite and place, shifted 220 times Scale down,
                // flipped and unrotated. It takes its tint and visibility from bolt 15 - i, so the
                // reflection flickers out of step with the bolt above it.
                if (Lightings[15-i].colorFader.Alpha > 0f)
                    Game1.spriteBatch.Draw(Game1.objectsTexture, Lightings[i].position + position + new Vector2(0,220)*Scale, Lightings[i].source,
                    Lightings[15-i].color, 0f, Lightings[i].origin, Lightings[i].Scale, SpriteEffects.FlipVertically, 0f);
            }

            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }
        public void Draw255(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < Lightings.Count; i++)
            {
                if (Lightings[i].colorFader.Alpha > 0f)
                    Game1.spriteBatch.Draw(Game1.objectsTexture, Lightings[i].position + position, Lightings[i].source,
                    Lightings[i].color, Lightings[i].rotation, Lightings[i].origin, Lightings[i].Scale, Lightings[i].spriteEffects, 0f);
                if (Lightings[15 - i].colorFader.Alpha > 0f)
                    Game1.spriteBatch.Draw(Game1.objectsTexture, Lightings[i].position + position + new Vector2(0, 220) * Scale, Lightings[i].source,
                    Lightings[15 - i].color, 0f, Lightings[i].origin, Lightings[i].Scale, SpriteEffects.FlipVertically, 0f);
            }
        }

        public void DrawDistort(SpriteBatch spriteBatch)
        {

        }
    }
}
