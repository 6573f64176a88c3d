/*
 * Draws two background set pieces. EkranLevel4 paints one fixed region of a decoration texture.
 * GeneratorP builds thirteen sprites from a sheet, hides some of them by subtype, spins two and
 * pulses four through faders. Its Update advances the faders and copies their alpha onto gears 1
 * to 4, and DrawMid paints every drawable gear offset by the object's position; the shadow mask
 * pass reuses DrawMid.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Core;
using GameTest.Utlities;
namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class EkranLevel4 : HardDecoration
    {
        /// <summary>
        /// Source region in Level.decotationTexture1; DrawBtm draws it with a zero origin, so
        /// position is its top-left corner.
        /// </summary>
        Rectangle main = new Rectangle(367, 897, 548, 286);

        public EkranLevel4(Vector2 pos) : base(pos, Vector2.Zero, 0)
        {
            zSpeed = 1;
        }
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
      
        }
        public override void DrawBtm()
        {
            Game1.spriteBatch.Draw(Level.decotationTexture1, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }

    class GeneratorP : HardDecoration
    {
        Rectangle main;
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        public GeneratorP(Vector2 pos, int subtype) : base(pos, Vector2.Zero, 0)
        {
            zSpeed = 1;

            width = (int)(1500*Game1.Scaler1600);
            Gears = new List<ShipGearsHard>();
            // Added to the loop index, so gear i uses BasicLevelTexture.Robots entry i + 864.
            int o = 864;
            Scale = Game1.Scaler1600;
            int i;

            for (i = 0; i < 13; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + o));
                // Placement, origin and rotation are read directly after GetRobots for the same
                // entry. The placement is scaled to match the scaled sprite, and DrawMid treats it
                // as an offset from position.
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }

      
            // These four stay hidden for every subtype; the switch only hides more, and values
            // outside 0 to 3 keep this default set.
            Gears[6].isDrawable = false;
            Gears[7].isDrawable = false;
            Gears[10].isDrawable = false;
            Gears[11].isDrawable = false;

            switch (subtype)
            {
                case 0:
                    break;
                case 1:
                    Gears[5].isDrawable = false;
                    Gears[9].isDrawable = false;
                    break;
                case 2:
                    Gears[5].isDrawable = false;
                    Gears[9].isDrawable = false;
                    Gears[8].isDrawable = false;
                    Gears[12].isDrawable = false;
                    break;
                case 3:
                    Gears[8].isDrawable = false;
                    Gears[12].isDrawable = false;
                    break;
            }
            faders = new List<Fader>();
            for (i = 0; i < 4; i++)
            {
                faders.Add(new Fader());
                faders[i].Start(0.0005f, true, 0, 0);
                faders[i].Alpha = 0;
                // Pauses of 0, 500, 1000 and 1500 stagger the four faders, which all start at
                // alpha 0.
                faders[i].waitPause = 500 * i;
            }
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
            // Rotation is in radians, so 0.01 per millisecond is 10 radians per second; gear 8
            // turns the other way. Hidden gears keep turning.
            Gears[5].rotation += miliseconds * 0.01f;
            Gears[8].rotation -= miliseconds * 0.01f;

            for (int i = 0; i < 4; i++)
            {
                // Fader i drives gear i + 1, so gears 1 to 4 pulse in the staggered order set up
                // in the constructor.
                Gears[1 + i].color = Color.White * faders[i].Alpha;
            }
        }

        public override void DrawSunMask()
        {
            DrawBtm();
        }

        public override void DrawShadowsMask()
        {
            DrawMid();
        }
        public override void DrawMid()
        {
            for (int i = 0; i < Gears.Count; i++)
            {
                if (Gears[i].isDrawable) Game1.spriteBatch.Draw(Level.generatorP, Gears[i].position + position, Gears[i].source, Gears[i].color,
                                 Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
        }
    }
}
