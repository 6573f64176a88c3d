/*
 * Draws an energy gate made of seven sprite pieces whose brightness is scaled by a clamped Energy
 * value and by several looping faders, one of which is restarted by every hit. Once Energy drops
 * to 0.4 or below, Update asks the level for an extra speed of newSpeed and clears leftRect, so
 * this happens once. After that, neither draw pass renders anything. DrawGates expects a begun
 * batch: it switches Game1.spriteBatch to immediate additive blending for the middle pieces, then
 * back to immediate alpha blending, and leaves it begun. DrawDistort draws the seventh piece
 * twice, once flipped vertically, with its own two faders.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using GameTest.Core;
namespace GameTest.GameObject.Geometries.Robots
{
    /// <summary>
    /// ENERGYGATE ON START
    /// </summary>
    class RobotEnergyGate : Geometry
    {
        private float energy = 1.0f;
        /// <summary>
        /// Any value written is clamped to 0..1, so setting 1.5 stores 1 and setting -0.2 stores 0.
        /// </summary>
        public float Energy
        {
            get
            {
                return energy;
            }
            set
            {
                energy = MathHelper.Clamp(value, 0, 1);
            }
        }

        private Fader faderLeft, faderRight;
        private List<ShipGearsHard> Gears;
        private List<Fader> faders;

        float Scale;
        float power;
        /// <summary>
        /// Extra speed passed to the level once Energy falls to 0.4 or below.
        /// </summary>
        public float newSpeed;

        public RobotEnergyGate(Vector2 position, Vector2 speed,  int number, int typeNumber1 = 0, int typeNumber2 = 0)
            :base(position,speed,number,typeNumber1,typeNumber2)
        {
            faders = new List<Fader>();

            // The hit area is a tall narrow strip, 38 by 622 before scaling.
            BoundRectLeft = Helper.FixRect1600(new Rectangle(110, 33, 38, 622));

            Gears = new List<ShipGearsHard>();
            int first = 626;
            Scale = Game1.Scaler1600;

            // The seven pieces read consecutive Robots entries from 626 to 632. Each keeps its
            // scaled placement, origin and rotation, and is drawn relative to position.
            for (int i = 0; i < 7; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i+first));
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;

            }

            RectsAdd();


            faders.Add(new Fader());
            faders[0].Start(0.0035f, true, 0, 0, 0.2f, 0.5f);
            faders[0].Alpha = 0.5f;
            faders.Add(new Fader());
            faders[1].Start(0.0025f, true, 0, 0, 0.2f, 0.5f);
            faders[1].Alpha = 0.3f;
            faders.Add(new Fader());
            faders[2].Start(0.003f, true, 0, 0, 0.5f, 1);
            faders[2].Alpha = 0.5f;
            // faders[3] is created without Start; only AdditionalHit starts it, so its Alpha
            // drives the hit flash.
            faders.Add(new Fader());
            faders.Add(new Fader());
            faders[4].Start(0.00075f, true, 0, 0, 0.5f, 1);
            faders[4].Alpha = 0.5f;
            faders.Add(new Fader());
            faders[5].Start(0.001f, true, 0, 0, 0.5f, 1);
            faders[5].Alpha = 1f;
            // A very large hit pool, so the gate is driven by Energy rather than by damage.
            hpLeft = 1e13f;
            midleRect = false;
            rightRect = false;
        }

        public override void Update(float miliseconds)
        {
            // Clearing leftRect makes this fire once and also turns off both draw passes.
            if (leftRect)
                if (energy <= 0.4f)
                {
                    Core.Level.GoAdditionalSpeed(newSpeed, 5000, false);
                    leftRect = false;
                }

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            // power is 0.85 plus the hit fader's alpha, so hits brighten pieces 0-2 and 5. Pieces
            // 3 and 4 use the hit alpha directly, so they show only after a hit.
            power = 0.85f + faders[3].Alpha;

            Gears[0].color = Color.White * (1 * power * energy);
            Gears[1].color = Color.White * (faders[0].Alpha * power * energy);
            Gears[2].color = Color.White * (faders[1].Alpha * power * energy);
            Gears[3].color = Color.White * (faders[0].Alpha * faders[3].Alpha * energy);
            Gears[4].color = Color.White * (faders[1].Alpha * faders[3].Alpha * energy);
            Gears[5].color = Color.White * (faders[2].Alpha * power * energy);

            base.Update(miliseconds);
        }
        public override void AdditionalHit(Game1.DamageType damageType, Rectangle lastr)
        {
            base.AdditionalHit(damageType, lastr);
            faders[3].Start(0.005f, false, 0);
        }
        public void DrawGates(SpriteBatch spriteBatch)
        {
            if (leftRect)
            {
                int i = 0;
                Game1.spriteBatch.Draw(Core.Level.decotationTexture6, Gears[i].position + position, Gears[i].source, Gears[i].color * energy
                     , Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);
                // The batch is ended and restarted twice here. The caller must pass the same batch
                // as Game1.spriteBatch, and it is left begun in immediate alpha-blend mode.
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                i = 1;
                Game1.spriteBatch.Draw(Core.Level.decotationTexture6, Gears[i].position + position, Gears[i].source, Gears[i].color
                    , Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);
                i = 2;
                Game1.spriteBatch.Draw(Core.Level.decotationTexture6, Gears[i].position + position, Gears[i].source, Gears[i].color
                   , Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);
                i = 3;
                Game1.spriteBatch.Draw(Core.Level.decotationTexture6, Gears[i].position + position, Gears[i].source, Gears[i].color
                  , Gears[i].rotation, Gears[i].origin, Gears[i].Scale, SpriteEffects.FlipVertically, 0f);
                i = 4;
                Game1.spriteBatch.Draw(Core.Level.decotationTexture6, Gears[i].position + position, Gears[i].source, Gears[i].color
                   , Gears[i].rotation, Gears[i].origin, Gears[i].Scale, SpriteEffects.FlipVertically, 0f);

                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                i = 5;
                Game1.spriteBatch.Draw(Core.Level.decotationTexture6, Gears[i].position + position, Gears[i].source, Gears[i].color * energy
                     , Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);
            }
        }
        public void DrawDistort()
        {
            if (leftRect)
            {
                {
                    int i = 6;
                    // The same piece is drawn twice, the second time flipped vertically, each copy
                    // with its own fader (4 and 5) scaled by power, 0.3 and energy.
                    Game1.spriteBatch.Draw(Core.Level.decotationTexture6, Gears[i].position + position, Gears[i].source, Gears[i].color * (power * 0.3f* faders[4].Alpha * energy)
                        , Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);

                    i = 6;
                    Game1.spriteBatch.Draw(Core.Level.decotationTexture6, Gears[i].position + position, Gears[i].source, Gears[i].color * (power * 0.3f*faders[5].Alpha*energy)
                      , Gears[i].rotation, Gears[i].origin, Gears[i].Scale, SpriteEffects.FlipVertically, 0f);
                }
            }
        }

    }
}
