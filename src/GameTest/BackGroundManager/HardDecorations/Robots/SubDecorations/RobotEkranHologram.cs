/*
 * Draws a holographic screen made of ShipGears sprites from Level.decotationTexture8, with two
 * jittering ghost copies behind each sprite. Five faders set the brightness: onFader decides
 * whether anything is drawn and how, flickFader and glowFader scale alpha, gologramFader sets how
 * strong the ghosts are, and gradientFader drives a brightness wave across the gears. Update has
 * to run before Draw each frame, because it advances the faders, re-rolls the jitter and writes
 * each gear's color and the hologram position. On and Off only act when onFader is fully off or
 * fully on.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.GameObject.Player;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class RobotEkranHologram
    {
        protected Fader onFader;
        protected Fader glowFader;
        protected Fader gologramFader;
        protected Fader flickFader;
        protected Fader gradientFader;
        /// <summary>
        /// Update advances only the faders added to this list, in the order they were added, so a
        /// fader left out of it would stay frozen.
        /// </summary>
        protected List<Fader> faders;
        /// <summary>
        /// Gear positions are relative to the hologram position, and Draw draws each gear three
        /// times.
        /// </summary>
        public List<ShipGears> Gears;

        protected Vector2 position;

        public bool add = false;

        /// <summary>
        /// Counts elapsed milliseconds; the jitter offsets are rolled again once it reaches 16.
        /// </summary>
        float randomTimer;
        /// <summary>
        /// Offsets for the first and second ghost copies of every gear.
        /// </summary>
        Vector2 randomizer;
        Vector2 randomizer2;

        /// <summary>
        /// Source rectangles on the decoration sheet, shared by every instance.
        /// </summary>
        protected static Rectangle player = new Rectangle(1, 1092, 110, 53);
        protected static Rectangle arrow = new Rectangle(114, 1093, 22, 36);
        protected static Rectangle enemy = new Rectangle(144, 1097, 41, 28);
        protected static Rectangle energyBullet = new Rectangle(5, 1223, 36, 28);
        protected static Rectangle matterBullet = new Rectangle(73, 1161, 47, 18);
        protected static Rectangle cannon = new Rectangle(5, 1149, 56, 60);
        protected static Rectangle Shields = new Rectangle(193, 1093, 77, 77);
        protected static Rectangle BigShields = new Rectangle(403, 1092, 200, 200);
        protected static Rectangle Geometry = new Rectangle(278, 1097, 106, 73);
        protected static Rectangle GeometryBlast = new Rectangle(293, 1178, 99, 90);
        protected static Rectangle GeometryBonus = new Rectangle(196, 1179, 74, 77);
        protected static Rectangle explosion = new Rectangle(129, 1134, 24, 60);
        protected static Rectangle button = new Rectangle(618, 1097, 151, 84);
        protected static Rectangle bigPlayer = new Rectangle(774, 1105, 298, 174);

        public RobotEkranHologram(Vector2 pos)
        {
            position = pos;

            faders = new List<Fader>();
            Gears = new List<ShipGears>();

            onFader = new Fader();
            glowFader = new Fader();
            gologramFader = new Fader();
            flickFader = new Fader();
            gradientFader = new Fader();

            faders.Add(flickFader);
            faders.Add(onFader);
            faders.Add(glowFader);
            faders.Add(gologramFader);
            faders.Add(gradientFader);

            flickFader.Start(0.05f, true, 0, 0, 0.25f, 1);
            randomTimer = 0;


            gologramFader.Start(0.005f, true, 100, 3000);
            glowFader.Start(0.001f, true, 0, 0, 0.75f, 1);
            gradientFader.Start(0.0005f, true, 0);
        }

        public virtual void Update(float miliseconds, Vector2 position)
        {
            this.position = position;

            // Each listed fader gets the same elapsed time.
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);

            randomTimer += miliseconds;
            // The timer goes back to 0 rather than subtracting 16, so the extra time is dropped: a
            // 20 ms step resets it to 0, not 4.
            if (randomTimer >= 16)
            {
                randomTimer = 0;
                // Multiplying by Game1.Scaler1600 keeps the jitter in step with the sprite scale
                // used in Draw.
                randomizer.X = Helper.Rand(3, 3) * Game1.Scaler1600;
                randomizer.Y = Helper.Rand(-3, 3) * Game1.Scaler1600;
                randomizer2.X = Helper.Rand(-3, 3) * Game1.Scaler1600;
                randomizer2.Y = Helper.Rand(3, 3) * Game1.Scaler1600;
            }
            for (int i = 0; i < Gears.Count; i++)
            {
                // A gear's brightness is 0.75 + 0.35 × gradient, so a gradient of 0 gives 0.75 and
                // a gradient of 1 gives 1.1 times defColor. The windows overlap: with 4 gears,
                // gear 1 uses 0.2 to 0.6, so the wave moves along the list.
                Gears[i].color = Gears[i].defColor * (0.75f + 0.35f * Helper.GradientWithStart(gradientFader.Alpha, i * 1f / Gears.Count * 0.8f, (i + 1f) * 1f / Gears.Count * 1.2f));
            }
        }

        public virtual void Draw()
        {
            // On levels 0 and 1000 the ghost strength follows BigRobotEkran's shared fader; on
            // other levels it is fixed at 1. Either way, this overwrites the value set by Update
            // or On.
            if (PlayerVariables.currentLvl == 0 || PlayerVariables.currentLvl == 1000) gologramFader.Alpha = BigRobotEkran.gologramFader.Alpha;
            else gologramFader.Alpha = 1;
            // Nothing is drawn while onFader is at zero.
            if (onFader.Alpha > 0)
            {
                // All ghost copies are sent in this first loop, so they come before every base
                // sprite in submission order.
                for (int i = 0; i < Gears.Count; i++)
                {
                    // When fully on, the alpha is 0.7 × ghost × glow: a ghost value of 0.5 and a
                    // glow of 1 give 0.35. During a transition, onFader and flickFader also
                    // multiply in.
                    if (onFader.Alpha == 1) Game1.spriteBatch.Draw(Level.decotationTexture8, Gears[i].position + position + randomizer, Gears[i].source, Gears[i].color * (0.7f * gologramFader.Alpha * glowFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);
                    else Game1.spriteBatch.Draw(Level.decotationTexture8, Gears[i].position + position + randomizer, Gears[i].source, Gears[i].color * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha) * glowFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);

                    if (onFader.Alpha == 1) Game1.spriteBatch.Draw(Level.decotationTexture8, Gears[i].position + position + randomizer2, Gears[i].source, Gears[i].color * (0.6f * gologramFader.Alpha * glowFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);
                    else Game1.spriteBatch.Draw(Level.decotationTexture8, Gears[i].position + position + randomizer2, Gears[i].source, Gears[i].color * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha) * glowFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);
                }
                for (int i = 0; i < Gears.Count; i++)
                {
                    // When fully on, the base copy uses glow alone. During a transition it is
                    // scaled by (1 − ghost strength) instead, so it brightens as the ghosts fade.
                    if (onFader.Alpha == 1)
                    {
                        Game1.spriteBatch.Draw(Level.decotationTexture8, Gears[i].position + position, Gears[i].source, Gears[i].color * (glowFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);
                    }
                    else
                        Game1.spriteBatch.Draw(Level.decotationTexture8, Gears[i].position + position, Gears[i].source, Gears[i].color * (onFader.Alpha * flickFader.Alpha * (1 - gologramFader.Alpha) * glowFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);
                }
            }
        }

        public void On(float pauseMiliseconds)
        {
            // Only switches on from fully off, so calling it again during a fade has no effect.
            if (onFader.Alpha == 0)
            {
                onFader.Start(0.001f);
                // The fade-in is held back by the given pause.
                onFader.waitPause = pauseMiliseconds;
                gologramFader.StopOut();
                gologramFader.Start(0.001f, true, 500, 3000);
                // The ghosts restart at half strength each time the hologram is switched on.
                gologramFader.Alpha = 0.5f;
            }
        }

        public void Off(float pauseMiliseconds)
        {
            // Only switches off from fully on.
            if (onFader.Alpha == 1)
            {
                onFader.FadeOut(500);
                onFader.waitPause = pauseMiliseconds;
                // The ghost strength is saved before StopOut and Start and put back afterwards, so
                // the fade-out begins from the value shown just before.
                float temp = gologramFader.Alpha;
                gologramFader.StopOut();
                gologramFader.Start(0.001f, true, 500, 3000);
                gologramFader.Alpha = temp;
            }
        }

        /// <summary>
        /// Sets each gear's origin to the centre of its source rectangle, using integer division,
        /// so a width of 77 gives 38. It then moves the position by the scaled origin, so a gear
        /// placed by its top-left corner appears in the same place but rotates about its centre.
        /// Run it once after filling Gears, because each call shifts the positions again.
        /// </summary>
        protected void Origins()
        {
            for (int i = 0; i < Gears.Count; i++)
            {
                Gears[i].origin.X = Gears[i].source.Width / 2;
                Gears[i].origin.Y = Gears[i].source.Height / 2;
                Gears[i].position += Gears[i].origin * Game1.Scaler1600;

            }
        }
    }
}
