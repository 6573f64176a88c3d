/*
 * A glowing energy projectile that flies in a straight line, draws as a layered sprite and leaves
 * particle effects when it hits. The constructor sizes the sprite to the window width, adds a soft
 * light to the effect manager and pushes that light with the bullet's speed. Update moves the
 * bullet, keeps the hit box corner on the position, spins six light overlays and ramps a growth
 * factor from 0 to 1 over the first 0.2 seconds of life. Draw stacks a glow, the core and the six
 * spinning overlays, all scaled by that factor, and Die leaves a plasma burst behind.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Utlities;


namespace GameTest.GameObject.Bullets
{
    class BlueBullet : Bullet
    {
        private Texture2D texture;

        private Vector2 origin;
        private Vector2 origin2;

        private Rectangle sourceMain;
        private Vector2 glowPos;
        private Rectangle glow;
        private GameTest.GameObject.Interface.Fader glowFader;
        /// <summary>
        /// Shared by every BlueBullet; each construction advances it by one, and it wraps from 10
        /// back to 0.
        /// </summary>
        static int number = 0;

        private float alliveSeconds;

        //BLOOM
        Rectangle lights;
        Rectangle glowRect;
        Vector2 lightsOrigin;
        float percent;
        Color c;
        float[] r;
        Color color;


        public BlueBullet(Vector2 position, Vector2 speed,
            Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl)
            :
          
                     base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            // Scales by window width against a 1600-pixel baseline: a base scale of 1 in a
            // 1920-wide window gives 0.8 * 1 * 1920 / 1600 = 0.96.
            scale = 0.8f * scale * Game1.windowWidth/1600;


            texture = Game1.objectsTexture;
            glowRect = new Rectangle();
            sourceMain = new Rectangle(279, 1588, 52, 52);
            lights = new Rectangle(344, 1593, 41, 41);
            glowRect = new Rectangle(129, 1267, 128, 128);

            origin = new Vector2(sourceMain.Width / 2, sourceMain.Height / 2);
            origin2 = new Vector2(glowRect.Width / 2, glowRect.Height / 2);
            lightsOrigin = new Vector2(lights.Width / 2, lights.Height / 2);
            glow = new Rectangle(0, 1147, 124, 80);
            glowFader = new GameTest.GameObject.Interface.Fader();

            number++;
            if (number > 10)
                number = 0;
            glowFader.Alpha = number / 10;
           
            glowFader.Start(0.005f, true, 0.0f);

            Game1.effectManager.CreateLight(1.0f, ParticleSystem.ParticleSys.EffectManager.Effects.SoftLight,
           position, 25f * scale/ Game1.Scaler1600, new Color(50, 125, 230) * 0.8f, 0.15f, 0.25f);            

            // Acts on whatever effect was created last, so it must stay directly after CreateLight
            // for the light to drift with the bullet.
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);

            Width = (int)(sourceMain.Width * scale);
            Height = (int)(sourceMain.Height * scale);
            // The hit box is half the drawn size and has its top-left corner at position, while
            // Draw centers the sprite on that point.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width/2, Height/2);
            color = Color.Red;
            IsAlive = true;
            damageType = Game1.DamageType.Energy;
            r = new float[6];
            for (int i = 0; i < r.Length; i++)
                r[i] = 0;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            glowFader.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);

            

            // Each entry is the rotation angle of one light overlay in Draw. The subtracting
            // branch turns overlay 0 at 13 radians per second and adds a random extra that grows
            // with the index, from 3.75 to 7.5 radians per second more for overlay 5, so the
            // layers drift apart.
            for (int i = 0; i < r.Length; i++)
            {

                if (i > r.Length)
                    r[i] += 13f * dts + Helper.Rand(0.5f, 1) * dts * (i) * 0.5f;
                else
                    r[i] -= 13f * dts + Helper.Rand(0.5f, 1) * dts * (3) * (i) * 0.5f;
            }
            Position += Speed * (float)(dts);

            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            alliveSeconds += dts;
            // percent reaches 1 after 0.2 seconds alive, for example 0.05 seconds gives 0.25; once
            // it is at least 1 it is pinned to 1.
            if (percent < 1f)
                percent = alliveSeconds / 0.2f;
            else
                percent = 1f;

            c = new Color(30, 145, 232);

        }

        /// <summary>
        /// The draw order sets the stacking: the glow goes underneath, the core sprite over it and
        /// the spinning overlays last. Every layer is multiplied by percent, so the bullet grows in
        /// from nothing.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            //blooming           
            spriteBatch.Draw(texture, position,
                  new Rectangle?(glowRect), c * (0.75f + 0.25f * (glowFader.Alpha)), 0f, origin2, scale * percent * 1f * 0.65f, SpriteEffects.None, 0f);


            spriteBatch.Draw(texture, position,
               new Rectangle?(sourceMain), Color.White, 0f, origin, scale * percent * 1f, SpriteEffects.None, 0f);

            for (int i = 0; i < r.Length; i++)
            {

                spriteBatch.Draw(texture, position,
                          new Rectangle?(lights), Color.White, r[i], lightsOrigin, scale * percent * 1f, SpriteEffects.None, 0f);
            }
        }

       

        public override void Die()
        {
            // The burst sits half a hit-box width to the right of position and drifts backwards at
            // a fifteenth of the bullet's speed.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaHit,
                                      position + new Vector2(boundRect.Width / 2, 0), -speed / 15, 55f, Color.SkyBlue);

            IsAlive = false;

            
        }

        /// <summary>
        /// Ends the bullet without any hit effect, unlike Die.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }

    }
}
