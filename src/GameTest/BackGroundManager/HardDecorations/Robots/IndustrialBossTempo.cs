/*
 * Draws a layered boss gauge from one level texture: a stretched background strip, then a glow bar
 * and a marker line in additive blending, then a cable piece and the main frame on top in alpha
 * blending. The caller sets position and percent, the filled share of the glow, before Draw.
 * Update advances the power fader, whose alpha sets the brightness of the glow and the line. Draw
 * expects the shared spriteBatch to be begun already and leaves it begun in deferred alpha-blend
 * mode.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class IndustrialBossTempo
    {

        float Scale;
        Rectangle main, provod, line, glow, back;
        Vector2 mainPos, provodPos, linePos, glowPos, backPos, backScale;

        public float percent;
        public Vector2 position;

        Vector2 tmp;
        Rectangle tmpS;

        public Fader power;

        public IndustrialBossTempo(Vector2 pos)
        {
            // Every offset below is in reference pixels multiplied by this scale, so the pieces
            // keep their layout at any resolution.
            Scale = Game1.Scaler1600 * 0.8f;

            main = Helper.FixRectFlick(new Rectangle(0, 2, 1025, 304));
            provod = Helper.FixRectFlick(new Rectangle(692, 320, 196, 247));
            line = Helper.FixRectFlick(new Rectangle(945, 420, 38, 110));
            glow = Helper.FixRectFlick(new Rectangle(0, 320, 671, 87));
            back = Helper.FixRectFlick(new Rectangle(958, 354, 27, 22));

            // The small back rectangle is stretched by these factors to fill the area behind the
            // frame.
            backScale = new Vector2(25.35f, 3.7f) * Scale;
            mainPos = new Vector2(0, 0) * Scale;
            provodPos = new Vector2(804, 197) * Scale;
            linePos = new Vector2(705, 72) * Scale;
            glowPos = new Vector2(737, 84) * Scale;
            backPos = new Vector2(67, 81) * Scale;

            power = new Fader();
            // At full alpha the glow and line start fully lit until the fader changes.
            power.Alpha = 1f;
        }

        public void Update(float miliseconds)
        {
            power.Update(miliseconds);
        }

        public void Draw()
        {
            // bg
            Game1.spriteBatch.Draw(Core.Level.boss_industrial1_2, position + backPos, back, Color.White, 0, Vector2.Zero, backScale, SpriteEffects.None, 0);

            // SpriteBatch takes its blend state in Begin, so the batch is restarted to draw the
            // glow and line additively.
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            // glow
            tmp = position + glowPos;
            // Takes the rightmost percent of the glow sprite: percent 0.5 starts the source at X
            // plus half the width and keeps half the width. percent is not clamped here.
            tmpS = new Rectangle((int)(glow.X + glow.Width - glow.Width * percent), glow.Y, (int)(glow.Width * percent), glow.Height);
            // Anchoring at the right edge pins the bar's right end to glowPos, so a larger percent
            // grows the glow leftward.
            Vector2 ori = new Vector2(tmpS.Width, 0);
            Game1.spriteBatch.Draw(Core.Level.boss_industrial1_2, tmp, tmpS, Color.White * power.Alpha, 0, ori, Scale, SpriteEffects.None, 0);

            // line
            tmp = position + linePos;
            // Shifts the line left by the drawn glow width, so it follows the glow's left end as
            // percent changes.
            tmp.X = position.X + linePos.X - glow.Width * Scale * percent + 1f * Game1.Scaler1600;
            Game1.spriteBatch.Draw(Core.Level.boss_industrial1_2, tmp, line, Color.White * power.Alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

            Game1.spriteBatch.End();
            // Returns to alpha blending so the cable and main frame cover the glow normally.
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            // provod
            Game1.spriteBatch.Draw(Core.Level.boss_industrial1_2, position + provodPos, provod, Color.White, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

            // main
            Game1.spriteBatch.Draw(Core.Level.boss_industrial1_2, position + mainPos, main, Color.White, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);


        }
    }
}
