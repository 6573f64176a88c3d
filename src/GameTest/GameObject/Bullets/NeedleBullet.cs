/*
 * Energy-damage needle that flies straight at its initial speed and draws a pulsing glow sprite
 * under its body sprite. Both sprites grow from nothing to full size over the first 0.2 s of life.
 * Hitting something spawns a bluish plasma effect, while leaving the screen only clears IsAlive.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.GameObject.Bullets
{
    class NeedleBullet:Bullet
    {

        Color color;
        Texture2D texture;
        Vector2 origin;
        Vector2 origin2;
        Rectangle sourceMain;

        Vector2 glowPos;
        Rectangle glow;
        Fader glowFader;

        /// <summary>
        /// Shared by all needles and wrapping from 11 back to 0, so successive bullets start their
        /// glow at alpha 0.1, 0.2 … 1.0, then 0, which staggers the pulse between neighbours.
        /// </summary>
        static int number = 0;
        float alliveSeconds = 0;
        float percent = 0;

        public NeedleBullet(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            scale = 0.8f * scale*Game1.windowWidth/1600f; 
            texture = Game1.objectsTexture;
            sourceMain = new Rectangle(3, 1231, 111, 34);
            origin.X = 55.5f;
            origin.Y = 17;

            origin2.X = 62;
            origin2.Y = 40;

            glow = new Rectangle(0, 1147, 124, 80);
            glowFader = new Fader();
            number++;
            if (number > 10) number = 0;
            glowFader.Alpha = number / 10f;
            glowFader.Start(0.005f, true, 0);

            Width = (int)(sourceMain.Width*scale);
            Height = (int)(sourceMain.Height * scale);
            // The hit box is half the drawn size with its top-left at the position, while both
            // sprites are drawn centred there.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width/2, Height/2);

            color = Color.Red;
            IsAlive = true;

            damageType = Game1.DamageType.Energy;

        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            glowFader.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);

            Position += Speed * dts;
            boundRect.X = (int)position.X; boundRect.Y = (int)position.Y;

           alliveSeconds +=dts;
           // Ramps drawn size from 0 to 1 over 0.2 s and can pass 1 for one frame: at dts 0.016 it
           // reads 1.04 after 13 frames and is pinned to 1 on the next.
           if (percent < 1) percent = alliveSeconds / 0.2f; else percent = 1;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Glow goes first at 1.65 times the body scale, its brightness running from 0.75 to
            // 1.0 as fader alpha runs from 0 to 1.
            spriteBatch.Draw(texture, position, glow, Color.White*(0.75f+0.25f*glowFader.Alpha), 0, origin2, scale * percent * 1.65f, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, origin, scale* percent, SpriteEffects.None, 0);
        
        }
        public override void Draw255(SpriteBatch spriteBatch)
        {
                spriteBatch.Draw(texture, position, glow, Color.White * (0.75f + 0.25f * glowFader.Alpha), 0, origin2, scale*percent * 1.45f, SpriteEffects.None, 0);
                base.Draw255(spriteBatch);
        }
        public override void Die()
        {
            // The hit effect appears half a hit-box width right of the position and drifts against
            // the flight direction at a fifteenth of the bullet speed.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaHit, position+new Vector2(boundRect.Width/2,0), - speed /15f, 55f, new Color(100, 100, 255));
            IsAlive = false;
        }
        public override void DieLeft()
        {
            IsAlive = false;
        }
    }
}
