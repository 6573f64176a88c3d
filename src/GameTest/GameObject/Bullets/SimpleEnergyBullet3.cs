/*
 * An energy bullet that flies in a straight line, reverses its vertical speed at the top and
 * bottom play-area bounds, and respawns a trailing particle effect every few milliseconds. The
 * body and two glow layers are drawn in separate passes (Draw, Draw254, Draw255). Each pass
 * multiplies both colour and size by scaleFader's Alpha, so the bullet appears and fades as one.
 * Die spawns impact and distortion effects and plays a hit sound, while DieLeft only marks the
 * bullet dead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameTest.GameObject.Bullets
{
    class SimpleEnergyBullet3 : Bullet
    {
        Rectangle sphere = new Rectangle(133, 1272, 121, 121);
        Rectangle circle = GameTest.Utlities.BasicLevelTexture.GetBullets(GameTest.Utlities.BasicLevelTexture.Bullets.Sparkle);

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
        ParticleSystem.ParticleSys.BaseEf top;

        GameObject.Interface.Fader scaleFader;

        ParticleSystem.ParticleSys.BaseEf smk;

        float timer;
        float timer2;

        // glow
        Vector2 lightScale;
        Color lightColor;
        Vector2 spOffset;
        GameObject.Interface.Fader faderGlow;

        Vector2 scaleVect;

        /// <summary>
        /// The base receives the position moved 13 reference pixels down, scaled by Scaler1600.
        /// </summary>
        public SimpleEnergyBullet3(ContentManager content,
            Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position + new Vector2(0, 13) * Game1.Scaler1600, speed, acceleration, scale, owner, damage, weaponLvl)
        {

            rect = GameTest.Utlities.BasicLevelTexture.GetBullets(GameTest.Utlities.BasicLevelTexture.Bullets.Sparkle);
            ori = new Vector2(rect.Width / 2, rect.Height / 2);
            source = new Rectangle(494, 1950, 213, 99);
            origin = new Vector2(source.Width / 2, source.Height / 2);
            this.scale = 1f * scale;



            // Collision size comes from the scaled source rectangle: scale 1 gives Width 213 and
            // Height 99, so the hit box is 53 by 24 and offsetHit is 53.
            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);
            offsetBound.X = 10 * Game1.SCALE;
            offsetBound.Y = -3 * Game1.SCALE;
            // Uses the constructor argument rather than the shifted base position; UpdateBoundRect
            // realigns the box on the first Update.
            boundRect = new Rectangle((int)(position.X + offsetBound.X), (int)(position.Y + offsetBound.Y), Width / 4, Height / 4);
            offsetHit = Width / 4;
            rotation = 0;
            center = origin * Game1.Scaler1600;

            damageType = Game1.DamageType.Energy;
            bulletSubType = Game1.BulletSubType.EGB;
            IsAlive = true;

            lightScale = new Vector2(3.5f, 3.55f) * Game1.Scaler1600;
            lightColor = new Color(50, 150, 255, 175);
            spOffset = new Vector2(55, 0) * scale;
            spOrigin = new Vector2(60f, 60f);


            faderGlow = new GameObject.Interface.Fader();
            faderGlow.Start(0.005f, true, 0f);

            scaleVect = new Vector2(scale * 1.0f, scale * 0.6f);

            scaleFader = new GameObject.Interface.Fader();
            scaleFader.Start(0.01f);

            // The trail effect is created once here and kept in smk; Update only respawns it and
            // never creates another.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PathEnergy, position, speed * 0.0f, 30, new Color(100, 150, 255));
            smk = Game1.effectManager.GetLastCreated();
            smk.SetLayerDepth(1);
            
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            timer += dts;
            // Each time more than 0.01 s of dts has built up, the trail is respawned with zero
            // speed, 50*scale to the right of Position.
            if(timer > 0.01f)
            {
                timer = 0;
                smk.Respawn(Speed * 0, Position + new Vector2(50 * scale, 0));
            }
            // The faders advance by the enemy manager's elapsed milliseconds, not by dts.
            faderGlow.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            scaleFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            // The bullet moves first and the hit box is synced next, so the edge tests below see
            // this frame's position.
            Position = Position + (Speed * dts);
            UpdateBoundRect();

            // Flips only the vertical speed when the hit box crosses the top or bottom bound;
            // horizontal motion is untouched.
            if (boundRect.Top < Game1.Top) speed.Y = -speed.Y;
            if (boundRect.Bottom > Game1.Bottom) speed.Y = -speed.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Fader alpha scales both tint and size, so at Alpha 0 the body is invisible and has
            // zero size.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, source, Color.White * scaleFader.Alpha, rotation, origin, scale * scaleFader.Alpha, SpriteEffects.None, 0);
            
        }
        public override void Draw254(SpriteBatch spriteBatch)
        {
            // Outer glow, larger (1.15 times lightScale) and fainter (0.4 opacity) than the inner
            // one drawn in Draw255.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, circle, lightColor * (0.4f * scaleFader.Alpha), 0, ori, lightScale * 1.15f * scaleFader.Alpha, SpriteEffects.None, 0);
        }
        public override void Draw255(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, circle, lightColor * (0.6f * scaleFader.Alpha), 0, ori, lightScale * .5f * scaleFader.Alpha, SpriteEffects.None, 0);
        }
        public override void Die()
        {
            IsAlive = false;
            // For right-moving bullets the impact point moves forward by offsetHit, so the effect
            // sits near the leading edge; otherwise the bullet's position is used.
            if (Speed.X > 0)
                hitposition = new Vector2(position.X + offsetHit, position.Y);
            else hitposition = new Vector2(position.X, position.Y);

            // Both effect sizes are divided by Scaler1600 and multiplied by the bullet's scale.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaHit, hitposition, Vector2.Zero, 75 * scale / Game1.Scaler1600, Color.White);
           Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow, hitposition, 20 * scale / Game1.Scaler1600, Color.White);
            AudioPlayer.AudioManager.Play("sfx_player_weapon_energygun_hit_1");
        }
        /// <summary>
        /// Leaving the play area produces no effects or sound.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }
        public override void UpdateBoundRect()
        {
            // Only the location follows position; the size set in the constructor is kept.
            boundRect.X = (int)(position.X + offsetBound.X);
            boundRect.Y = (int)(position.Y + offsetBound.Y);
        }
        
    }
}
