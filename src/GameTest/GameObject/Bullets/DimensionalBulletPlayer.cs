/*
 * Player plasma bullet that flies along its launch line, fires pairs of smaller side bullets and
 * keeps refreshing two distortion effects. The constructor sets up the sprite data, a trail and
 * the two extra effects. It also picks how many side pairs to fire from the weapon level and seeds
 * respawnTimer. Update fires a side pair every two respawnTimer periods and respawns the effects
 * every period, then moves the bullet and its rotated hitbox. Die and DieLeft both end the trail;
 * only Die adds flash and distortion effects.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;

namespace GameTest.GameObject.Bullets
{
    class DimensionalBulletPlayer : Bullet
    {
        Texture2D texture;
        Rectangle source;
        float rotation;
        Vector2 origin;

        ParticleSystem.ParticleSys.BaseEf trail;
        /// <summary>
        /// Unrotated hitbox at a third of the drawn size. Update copies it back into boundRect each
        /// frame, so the rotation is applied to a fresh rectangle and not to last frame's rotated
        /// result.
        /// </summary>
        Rectangle tmp;

        float alliveSeconds;

        /// <summary>
        /// Seconds between effect respawns; side pairs use twice this period. The constructor seeds
        /// it from the launch speed, and each Update replaces it with a value from speed.X.
        /// </summary>
        float respawnTimer;
        ParticleSystem.ParticleSys.BaseEf SecondEf;
        ParticleSystem.ParticleSys.BaseEf ThirdEf;
        float respawner;

        /// <summary>
        /// Seconds gathered toward the next side-bullet pair.
        /// </summary>
        float combineKinetic;
        /// <summary>
        /// Side-bullet pairs still to fire.
        /// </summary>
        int bullets;

        /// <summary>
        /// The raw setscale, kept before the resolution adjustment and used to size the death
        /// effects.
        /// </summary>
        float addScaler;
        

        public DimensionalBulletPlayer(Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            addScaler = setscale;

            texture = Game1.objectsTexture;
            source = TextureSource.GetRectangle(TextureSource.ObjectType.BlueCannonBullet);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueCannonTrail, position, speed, 55, Color.Orange);
            trail = Game1.effectManager.GetLastCreated();
         
            // Resolution fix: at a window width of 1200, a scale of 1 becomes 0.75.
            scale = scale * Game1.windowWidth / 1600;

            origin = new Vector2(source.Width / 2, source.Height / 2);

            Width = (int)(source.Width * scale);
            Height = (int)(source.Height * scale);

            tmp = boundRect = new Rectangle((int)(position.X), (int)(position.Y), Width / 3, Height / 3);

            IsAlive = true;

            damageType = Game1.DamageType.Plasma;
            bulletSubType = Game1.BulletSubType.None;

            isForce = true;
            force = 250;

            Game1.effectManager.CreateEffectNoResFix(ParticleSystem.ParticleSys.EffectManager.Effects.DistoritonPathBullet, position, Scale * 55, rotation, Color.White);
            SecondEf = Game1.effectManager.GetLastCreated();

            Game1.effectManager.CreateEffectNoResFix(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroCircleTrail, position, speed, Scale * 55, Color.White);
            ThirdEf = Game1.effectManager.GetLastCreated();

            // Levels 4 and 5 both give 6 pairs. Any level outside 0 to 7 leaves bullets at its
            // default 0, so no side pairs fire.
            switch(weaponLvl)
            {
                case 0:
                    bullets = 2;
                    break;
                case 1:
                    bullets = 3;
                    break;
                case 2:
                    bullets = 4;
                    break;
                case 3:
                    bullets = 5;
                    break;
                case 4:
                    bullets = 6;
                    break;
                case 5:
                    bullets = 6;
                    break;
                case 6:
                    bullets = 7;
                    break;
                case 7:
                    bullets = 8;
                    break;
            }

            // Only used until the first Update replaces it with the speed.X formula.
            respawnTimer = 30 / Game1.FRX / (float)Helper.Distance(Vector2.Zero, speed);

            // Adding 6.28 shifts the angle by about one full turn and keeps the same direction.
            // Rotation is set only here, so the sprite and hitbox keep the launch direction.
            rotation = (float)(6.28f + Math.Atan2(speed.Y , speed.X));
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            alliveSeconds += dts;

            // Speed changes only during the first quarter second of life.
            if (alliveSeconds < 0.25f)
                Speed += ck * dts;


            combineKinetic += dts;
            // bullets is decremented before the pair is created, so its new value sets that pair's
            // speed.
            if (bullets > 0)
                if (combineKinetic > respawnTimer * 2)
                {
                    bullets--;
                    combineKinetic -= respawnTimer * 2;

                    // If more than 0.1 s is left over after a long frame, the remainder is dropped
                    // rather than carried. This means at most one pair fires per Update.
                    if (combineKinetic > 0.1f)
                        combineKinetic = 0;

                    // Each side velocity is multiplied by 1 - 0.05 * bullets. With 3 pairs left
                    // the factor is 0.85, and the last pair (bullets 0) gets full speed. Each side
                    // bullet deals a quarter of this bullet's damage.
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.DimensionBullet, Position, new Vector2(-200, -750) * Game1.Scaler1600 * (1 - 0.5f * bullets / 10), new Vector2(0, 0) * Game1.Scaler1600, Game1.Ownership.Player, 40, BulletDamage / 4, 5);
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.DimensionBullet, Position, new Vector2(-200, 750) * Game1.Scaler1600 * (1 - 0.5f * bullets / 10), new Vector2(0, 0) * Game1.Scaler1600, Game1.Ownership.Player, 40, BulletDamage / 4, 5);
                }

            respawner += dts;
            if (respawner > respawnTimer)
            {
                SecondEf.Respawn(Vector2.Zero, position);
                ThirdEf.Respawn(Vector2.Zero, position);
                respawner = 0;
            }

            // Computed after the checks above, so it takes effect next frame. Example: speed.X 800
            // with Scaler1600 1 gives 0.032 s, so effects respawn every 0.032 s and pairs fire
            // every 0.064 s.
            respawnTimer = 0.032f / speed.X * 800 * Game1.Scaler1600;

            Position += Speed * dts;

            trail.SetEffectPosition(position);

            boundRect = tmp;
            // origin is half the source size, so the box is shifted by a quarter of the source
            // size times Scaler1600. A 40 px wide source at Scaler1600 1 puts X at position.X -
            // 10.
            boundRect.X = (int)(position.X - origin.X * Game1.Scaler1600 / 2);
            boundRect.Y = (int)(position.Y - origin.Y * Game1.Scaler1600 / 2);

            boundRect = Helper.defineRotatedRect(boundRect, rotation);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawn at 85% of scale and turned about the sprite's center.
            spriteBatch.Draw(texture, position, source, Color.White, rotation, origin, scale * 0.85f, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            trail.Die(300);

            // The bright light gets the killer's speed as an impulse. The other effects are sized
            // by addScaler, not by the resolution-fixed scale.
            Vector2 power = killerSpeed;

            Game1.effectManager.CreateCircle3D(position, Vector2.Zero, 7 * addScaler, 90, 0.65f, new Color(160, 200, 220));
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position, new Vector2(20, 35) * 0.5f * addScaler, new Color(150, 200, 255) * 0.5f, 0.1f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position, 15 * addScaler, new Color(238, 255, 126) * 0.8f, 0.075f, 0.2f);
            Game1.effectManager.GetLastCreated().GiveImpulse(power);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionTornado, position, 45 * addScaler, Color.White * 0.6f);


            base.Die();
        }

        public override void DieLeft()
        {
            // Leaving the screen only ends the trail, with no flash.
            trail.Die(300);
            base.DieLeft();
        }
    }
}
