/*
 * Moves an energy projectile at its initial speed and reverses its vertical speed at the top and
 * bottom edges. It draws the projectile as a body sprite with a tinted sphere glow, plus two light
 * passes. Both faders advance on the enemy manager's millisecond clock: scaleFader grows the whole
 * bullet in and faderGlow pulses the sphere. The hit rectangle is a quarter of the sprite size,
 * with its corner at a fixed offset from position. Die spawns a plasma hit and a distortion and
 * plays a hit sound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Bullets
{
    class SimpleEnergyBullet2 : Bullet
    {
        Texture2D texture;
        Vector2 hitposition;
        Vector2 origin;
        Rectangle source;
        Rectangle soucceTemp;
        Vector2 offsetBound;
        float offsetHit;
        float rotation;
        Rectangle rect;
        Vector2 ori;
        float lifePerc;
        Vector2 center;

        Vector2 spOrigin;
        Fader scaleFader;

        BaseEf smk;
        float timer;

        Rectangle sphere = new Rectangle(133, 1272, 121, 121);
        
        Rectangle circle = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Sparkle);

        Vector2 lightScale;
        Color lightColor;
        

        Vector2 spOffset;
        Fader faderGlow;

        Vector2 scaleVect;
        
        /// <summary>
        /// The base position is moved down by 13 units times Scaler1600 before the base stores it.
        /// </summary>
        public SimpleEnergyBullet2(ContentManager content, Vector2 position, Vector2 speed,Vector2 acceleration,float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position + new Vector2(0, 13f) * Game1.Scaler1600, speed, acceleration, scale, owner, damage, weaponLvl)
        {            
            rect = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Sparkle);
            ori = new Vector2(rect.Width / 2, rect.Height / 2);

            source = new Rectangle(496, 1874, 158, 75);

            origin = new Vector2(source.Width / 2, source.Height / 2);

            this.scale = 1f  * scale;

            // Example: with scale 1 the body sprite is 158 by 75, so the hit rectangle is 158/4 =
            // 39 by 75/4 = 18 and offsetHit is 39.
            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);

            offsetBound.X = 10f * (Game1.SCALE);
            offsetBound.Y = -3f * (Game1.SCALE);
            boundRect = new Rectangle((int)(position.X + offsetBound.X), (int)(position.Y + offsetBound.Y), Width/4, Height/4);

            offsetHit = Width / 4;
            rotation = 0;

            center = origin * Game1.Scaler1600;

            damageType = Game1.DamageType.Energy;
            bulletSubType = Game1.BulletSubType.EGB;

            IsAlive = true;

            // Light size and colour for the Draw254 and Draw255 passes.
            lightScale = new Vector2(3.5f, 3.55f) * Game1.Scaler1600;
            lightColor = new Color(50, 150, 255, 175);
            spOffset = new Vector2(55, 0) * scale;

            spOrigin = new Vector2(60, 60);

            faderGlow = new Fader();
            faderGlow.Start(0.005f, true, 0);

            // The sphere glow is drawn at full width and 60% height.
            scaleVect = new Vector2(scale * 1f, scale * 0.6f);

            scaleFader = new Fader();
            scaleFader.Start(0.01f);

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
           
                timer += dts;
                if (timer > 0.015f)
                {
                    timer = 0f;
                    
                }

                // Both faders advance on elapsed milliseconds, not dts.
                faderGlow.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
                scaleFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);

                Position += Speed * dts;
                UpdateBoundRect();

                // Reverses vertical speed when the hit rectangle passes Game1.Top or Game1.Bottom.
                if (boundRect.Top < Game1.Top) speed.Y = -speed.Y;
                if (boundRect.Bottom > Game1.Bottom) speed.Y = -speed.Y;

        }

        public override void Draw(SpriteBatch spriteBatch)
        {

            // Body and sphere scale with scaleFader alpha s. The sphere's opacity is 0.35s +
            // 0.55·g·s with faderGlow alpha g, so at s = 1 it swings between 0.35 and 0.9.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, source, Color.White * scaleFader.Alpha, rotation, origin ,scale * scaleFader.Alpha, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, sphere, new Color(100, 100 ,255) * (0.35f * scaleFader.Alpha + 0.55f * faderGlow.Alpha * scaleFader.Alpha), rotation, spOrigin, scaleVect * scaleFader.Alpha, SpriteEffects.None, 0);
        }

        public override void Draw254(SpriteBatch spriteBatch)
        {
            // The sparkle is drawn as a wide light at full lightScale and 25% of lightColor, both
            // grown in by scaleFader.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, circle, lightColor * (0.25f * scaleFader.Alpha), 0, ori, lightScale * (1f) * scaleFader.Alpha, SpriteEffects.None, 0);
        }
       
        public override void Draw255(SpriteBatch spriteBatch)
        {
            // The same light at half size and 30% strength.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, circle, lightColor * (0.3f * scaleFader.Alpha), 0, ori, lightScale * 0.5f * (scaleFader.Alpha), SpriteEffects.None, 0);
        }

        public override void Die()
        {
            IsAlive = false;

            // Moving right, the hit point shifts forward by offsetHit (a quarter of Width);
            // otherwise it stays at position.
            if (speed.X > 0) hitposition = new Vector2(position.X + offsetHit, position.Y);
            else hitposition = new Vector2(position.X, position.Y);

            Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit,
               hitposition, Vector2.Zero, 75f * scale / Game1.Scaler1600, Color.White);

            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow,
              hitposition, 20f * scale / Game1.Scaler1600, Color.White);

            AudioPlayer.AudioManager.Play("sfx_player_weapon_energygun_hit_1");
        }

        public override void DieLeft()
        {
            // Marks the bullet dead with no effect or sound.
            IsAlive = false;
        }

        public override void UpdateBoundRect()
        {
            // The corner sits at position plus offsetBound rather than being centred, matching the
            // offsets set in the constructor.
            boundRect.X = (int)(position.X + offsetBound.X);
            boundRect.Y = (int)(position.Y + offsetBound.Y);
        }
    }
}
