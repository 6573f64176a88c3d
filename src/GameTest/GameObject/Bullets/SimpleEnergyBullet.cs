/*
 * An energy bullet, tagged EGB, built from four stacked sprite layers whose brightness is driven
 * by a looping fader. The constructor reads the layer rectangles, sizes them to the window width
 * and starts the fader. Update moves the bullet, keeps the hit box a little above the position and
 * ramps a fade-in factor over the first 0.1 seconds. Draw crossfades the outer layer against the
 * two inner ones, and Draw254 and Draw255 add glows. Die leaves a plasma burst and a distortion
 * whose strength grows with weapon level.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;


namespace GameTest.GameObject.Bullets
{
    class SimpleEnergyBullet : Bullet
    {
        private Texture2D texture;

        private float rotation;
        private Vector2 origin;
        private float alliveSeconds;

        //BLOOM
               
         private float percent;
         /// <summary>
         /// Static, so every instance shares it, and each new bullet overwrites it with the same
         /// resolution-scaled value.
         /// </summary>
         private static Vector2 offset = new Vector2(15, 21);
         private Color[] color = new Color[5];
         private Rectangle[] sourceS = new Rectangle[4];
         private Fader glowFader = new Fader();

  
         Rectangle sparkle = Utlities.BasicLevelTexture.GetBullets(Utlities.BasicLevelTexture.Bullets.Sparkle);
         Vector2 or2 = new Vector2(60f, 60f);

        public SimpleEnergyBullet(ContentManager content, Vector2 position, Vector2 speed,
            Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl)
            :

                     base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            offset = new Vector2(15, 21) * Game1.Scaler1600 * 0.5f;
            texture = Game1.objectsTexture;

            // Layers come from four consecutive ObjectType values starting at 6, so the enum order
            // decides which sprite becomes which layer.
            for (int i = 0; i < 4; i++)
                sourceS[i] = Utlities.TextureSource.GetRectangle((Utlities.TextureSource.ObjectType)(6 + i));

            alliveSeconds = 0;
            // All layers are drawn turned half a circle.
            rotation = (float)GameTest.Utlities.Helper.DegreeToRadians(180);


            scale = 0.8f * scale * Game1.windowWidth / 1600;

            origin = new Vector2(sourceS[0].Width / 2, sourceS[0].Height / 2);
            Width = (int)(sourceS[0].Width * scale);
            Height = (int)(sourceS[0].Height * scale);

            // The box is a third of the drawn size and raised by 10 * scale; Update keeps the same
            // lift.
            boundRect = new Rectangle((int)position.X, (int)(position.Y  - 10*scale), Width / 3, 
                                                                Height / 3);
                     

            glowFader.Start(6f, true, 0.0f, 0f, 0.5f, 1f);

            color[0] = new Color(40, 106, 205);
            color[1] = new Color(50, 195, 255);
            color[2] = new Color(128, 255, 255);
            color[3] = Color.White;
            color[4] = color[1];
                
            IsAlive = true;
            damageType = Game1.DamageType.Energy;
            bulletSubType = Game1.BulletSubType.EGB;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            Position += Speed * (float)(dts);
            boundRect.X = (int)position.X;
            boundRect.Y = (int)(position.Y - 10*scale);

            glowFader.Update(dts);

            alliveSeconds += dts;

            // Fades in over 0.1 seconds: 0.05 seconds alive gives 0.5, and anything past 0.1 stays
            // at 1.
            percent = MathHelper.Clamp( alliveSeconds / 0.1f, 0, 1);
        }

       

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The outer layer is weighted by the fader alpha and the next two by one minus it, so
            // as one brightens the others dim; the last, white layer depends only on percent.
            spriteBatch.Draw(texture, position + offset,
               new Rectangle?(sourceS[0]), color[0] * (glowFader.Alpha * 1f * percent), rotation, origin, scale, SpriteEffects.None, 0f);
            spriteBatch.Draw(texture, position,
               new Rectangle?(sourceS[1]), color[1] * ((1f-glowFader.Alpha) * percent), rotation , origin, scale, SpriteEffects.None, 0f);
            spriteBatch.Draw(texture, position,
               new Rectangle?(sourceS[2]), color[2] * ((1f - glowFader.Alpha) * percent), rotation, origin, scale, SpriteEffects.None, 0f);
            spriteBatch.Draw(texture, position,
               new Rectangle?(sourceS[3]), color[3] * (percent), rotation, origin, scale, SpriteEffects.None, 0f);
        }

        public override void Draw254(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position + offset,
                   new Rectangle?(sparkle), color[0] * 0.35f, rotation, or2, scale * 1f, SpriteEffects.None, 0f);
              

        }
        public override void Draw255(SpriteBatch spriteBatch)
        {
            // A copy of the outer layer, 1.5 times larger and at 40 percent strength, acts as a
            // halo.
            spriteBatch.Draw(texture, position + offset,
                 new Rectangle?(sourceS[0]), color[0] * (percent * 0.40f), rotation, origin, scale * 1.5f, SpriteEffects.None, 0f);
        }

        public override void Die()
        {

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaHit,
                                      position + new Vector2(boundRect.Width / 2, 0), -speed / 15, 75f, color[0]);
            // Distortion strength is 0.0085 plus 0.01 per weapon level, so level 3 gives
            // Color.White times 0.0385.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow2,
                                     position + new Vector2(boundRect.Width / 2, 0), speed * 0.1f, 20, Color.White * (0.0085f + weaponLvl * 0.01f));
            IsAlive = false;

           AudioPlayer.AudioManager.Play("sfx_player_weapon_energygun_hit_1");
        }


        public override void DieLeft()
        {
            IsAlive = false;
        }

    }
}
