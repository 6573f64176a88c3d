/*
 * Builds one background sprite from the city texture and draws it at its own offset plus the
 * decoration's position. A static counter alternates between two sprite variants, so consecutive
 * instances differ. The sprite is drawn into the mid layer and again into the sun and shadow masks
 * before the base class's mask drawing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.BackGroundManager;
using GameTest.BackGroundManager.HardDecorations;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CityBarak : HardDecoration
    {
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        public CityBarak(Vector2 pos, int layer, int zsd)
            : base(pos, new Vector2(0), 0)
        {
            // Adds the static CityMid.offsetOut1 to the base position, so every instance shifts by
            // that shared value.
            position += CityMid.offsetOut1;
            zSpeed = 0.05f * zsd;
            width = (int)(400 * Game1.Scaler1600);
            this.layer = layer;
            Gears = new List<ShipGearsHard>();
            // The static zeta toggles per constructed instance: the first gets 1 (kol 15), the
            // second 0 (kol 14), the third 1 again.
            zeta++;
            if (zeta > 1)
                zeta = 0;
            int kol = 14 + zeta;
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 1; i++)
            {
                Gears.Add(new ShipGearsHard());
                // The sprite is picked by casting i + kol to the Humans enum, so the loop index
                // and zeta together select the variant.
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i+kol));
                // The GetLast* values are read straight after GetHumans, and the placement is
                // scaled like the sprite itself.
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            faders = new List<Fader>();
        }
        #region Draw
        public override void DrawSunMask()
        {
            DrawMid();
            base.DrawSunMask();
        }
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
        }
        public override void DrawShadowsMask()
        {
            DrawMid();
            base.DrawShadowsMask();
        }
        public override void DrawShadowsMidMask()
        {
            base.DrawShadowsMidMask();
        }
        public override void DrawMid()
        {

            // Each gear is drawn relative to the decoration's position, so moving the decoration
            // moves every gear.
            for (int i = 0; i < Gears.Count; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(
                        Level.CityTexture,
                        Gears[i].position + position,
                        Gears[i].source,
                        Gears[i].color,
                        Gears[i].rotation, Gears[i].origin, Gears[i].Scale,
                        Gears[i].spriteEffects,
                        0);
            }
        }
        #endregion
        /// <summary>
        /// Shared by all instances, which is what makes the variant alternate across constructions.
        /// </summary>
        static int zeta = 0;
    }
}
