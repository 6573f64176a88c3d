/*
 * A heavier cannon shell with the same straight flight, trail and rotated hit box as the orange
 * one. It is tagged as a CGB bullet and pushes with a force of 250. Its explosion is sized by the
 * shell's scale relative to Game1.Scaler1600 and by the aoeScale passed in. Die releases the trail
 * and builds two explosions, a light, a distortion and a debris wave, tuning several of them
 * through GetLastCreated right after creating them, and then calls the base Die. DieLeft only
 * releases the trail before the base class takes over.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;


namespace GameTest.GameObject.Bullets
{
    class CannonBulletPlayer : Bullet
    {
        private Texture2D texture;

        private Rectangle source;
        private float rotation;
        private Vector2 origin;

        private BaseEf trail;

        //visual
        float aoeScale;

        //logic
        float aoeDamage;

        public CannonBulletPlayer(ContentManager content, Vector2 position, Vector2 speed,
            Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl, float aoeScale, float aoeDamage)
            :

                     base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            this.aoeDamage = aoeDamage;
            this.aoeScale = aoeScale;

            texture = Game1.objectsTexture;

            source = new Rectangle(93, 1989, 110, 59);

            // Uses scale before the window-width adjustment below, so the trail is sized from the
            // unadjusted value.
            Game1.effectManager.CreateEffect(scale, ParticleSystem.ParticleSys.EffectManager.Effects.BlueCannonTrail, position,
           speed, 55f * scale, Color.Orange);
            trail = Game1.effectManager.GetLastCreated();

            scale = scale * Game1.windowWidth / 1600;

            origin = new Vector2(source.Width / 2, source.Height / 2);
            Width = (int)(source.Width * scale);
            Height = (int)(source.Height * scale);
            // tmp keeps the unrotated box, a third of the drawn size, which Update restores each
            // frame before rotating it.
            tmp = boundRect = new Rectangle((int)position.X, (int)position.Y, Width /3, Height /3);
            IsAlive = true;
            damageType = Game1.DamageType.Kinetic;
            bulletSubType = Game1.BulletSubType.CGB;

            isForce = true;
            force = 250;

            // Launch heading taken from the initial speed; it stays fixed for the shell's life.
            rotation = (float)(6.28f + Math.Atan2(speed.Y, speed.X));
        }

        Rectangle tmp;
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            Position += Speed * (float)(dts);
            trail.SetEffectPosition(position);

            // Resetting from tmp keeps defineRotatedRect working from the unrotated box every
            // frame.
            boundRect = tmp;

            boundRect.X = (int)(position.X - origin.X * Game1.Scaler1600 / 2);

            boundRect.Y = (int)(position.Y - origin.Y * Game1.Scaler1600 / 2);

            boundRect = GameTest.Utlities.Helper.defineRotatedRect(boundRect, rotation);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position,
              new Rectangle?(source), Color.White, rotation, origin, scale, SpriteEffects.None, 0f);
        }

        public override void Die()
        {
            trail.Die(300.0f);

            Vector2 tempSpeed = killerSpeed;

            // Grows with scale relative to Scaler1600: a ratio of 1 gives (0.6 + 0.4) * 1.3 = 1.3,
            // and a ratio of 0.5 gives 0.8 * 1.3 = 1.04.
            float visualKoef = (0.6f + 0.4f * scale / Game1.Scaler1600) *
                1.3f;

            // With visualKoef 1.3 and aoeScale 1, this blast gets a size of 12 * 1.3 + 7.5 = 23.1.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, position, Vector2.Zero,
                        12f * visualKoef + 7.5f * aoeScale, Color.White);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, position,
                  Vector2.Zero, 17f * visualKoef + 10f * aoeScale, Color.White * 0.5f);
            // Every GetLastCreated call here configures the effect created just before it, so each
            // must stay immediately after its Create call.
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);

            Game1.effectManager.CreateLight(1.0f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
           position, 15f * visualKoef + 10f * aoeScale, new Color(238, 255, 126) * 0.8f, 0.075f, 0.4f);

            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position,
                       75f * visualKoef, 0.75f, Color.White * 0.2f);


            // The random factors make each debris wave differ in size and spread.
            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup, position, Vector2.Zero,
                85f * Helper.Rand(0.8f, 1f) * visualKoef, 0.11f * visualKoef, 0.13f * visualKoef,  
                        EffectManager.EffectProfile.Robots, 30f * Helper.Rand(0.8f, 1.0f),
                        15f, -105, -75, 0.45f);
                        

            Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 0.35f);
            Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.8f);
            Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.2f);


            // Respawn follows the three SetVariable calls, so the wave is restarted with those
            // values already set.
            Game1.effectManager.GetLastCreated().Respawn();
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

            base.Die();
        }

        public override void DieLeft()
        {
            trail.Die(300.0f);
            base.DieLeft();

        }

    }
}
