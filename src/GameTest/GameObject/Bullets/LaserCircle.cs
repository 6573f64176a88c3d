/*
 * A bullet that fades in, grows and pulses while it flies, and shrinks away when godie is set. It
 * is created with no owner, and MakeBig enlarges its hitbox and hands it to the player. Update
 * moves it and runs every timer on a fixed step instead of the passed one. Draw turns those timers
 * into opacity and size. Die plays a shake and explosions only for big circles that have not
 * started fading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.Core;
using GameTest.ParticleSys;
using GameTest.Utlities;

namespace GameTest.GameObject.Bullets
{
    class LaserCircle : Bullet
    {
        Texture2D texture;
        Rectangle source;
        Vector2 origin;
        public Vector2 effSpeed;
        


        Rectangle tmp;
        public float alpha;
        public float alphaS;
        float scaleTimer;
        bool big = false;
        //drawAnim
        float aliveSeconds = 0;
        float growTimeAlpha = 0.01f;
        float growTimeScale = 0.45f;
        float scaleDirection = 1;
        public bool godie;
        float goDieTimer = 1;
        /// <summary>
        /// Sets the hitbox to 6 × Scaler1600 and stores half of it in tmp, which Update copies into
        /// boundRect. Sets owner to Player. The big flag is what enables the death effects in Die.
        /// </summary>
        public void MakeBig()
        {
            Width = (int)(6 * Game1.Scaler1600);
            Height = (int)(6 * Game1.Scaler1600);
            tmp.Width = Width / 2;
            tmp.Height = Height / 2;
            big = true;
            owner = Game1.Ownership.Player;
        }
        public LaserCircle(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner,float damage,int weaponLvl)
            : base(position, speed, acceleration, setscale, owner,damage,weaponLvl)
        {
            // Replaces whatever owner the base constructor stored with None; only MakeBig assigns
            // a real owner.
            this.owner = Game1.Ownership.None;
            Width = (int)(1 * Game1.Scaler1600);
            Height = (int)(1 * Game1.Scaler1600);
            texture = Game1.objectsTexture;
            source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.LaserCircleBlue);
            // Scales relative to a 1600-wide window and then by 0.55; at 800 pixels wide the scale
            // is multiplied by 0.5 × 0.55 = 0.275.
            scale = scale * Game1.windowWidth / 1600 * 0.55f;

            origin = new Vector2(source.Width / 2, source.Height / 2);
            // tmp keeps the half-size rectangle so Update can rebuild boundRect from it every
            // frame.
            tmp = boundRect = new Rectangle((int)(position.X - Width / 2), (int)(position.Y - Height / 2), Width / 2, Height / 2);
            IsAlive = true;
            damageType = Game1.DamageType.Kinetic;
            isForce = false;
            aliveSeconds = 0f;
            alphaS = 0;
            drawLevel = 255;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The passed dts is discarded: every timer advances by 0.016 × slowerKOEF per call.
            dts = 0.016f * Player.Player.slowerKOEF;
            // With slowerKOEF 1, goDieTimer drops by 0.08 per call, from 1 to 0 in about 0.2 s,
            // with no lower clamp. It climbs back once godie is cleared and can overshoot 1 by one
            // step.
            if (godie)
                goDieTimer -= dts * 5;
            if(!godie && goDieTimer < 1)
                goDieTimer += dts * 5;
            aliveSeconds += dts;
            Position += Speed * dts + effSpeed * dts;
            scaleTimer += dts*scaleDirection;
            // alphaS ping-pongs between 0.5 and 1. scaleTimer 0.225 gives 0.225 / 0.45 + 0.5 =
            // 1.0, and leaving that band flips scaleDirection.
            alphaS = scaleTimer / growTimeScale + 0.5f;

            if (alphaS > 1 || alphaS < 0.5f)
                scaleDirection *= -1;
            // The size comes from tmp, so a MakeBig size change takes effect here. The position is
            // taken unshifted, not centred.
            boundRect = tmp;
            boundRect.X = (int)(position.X);
            boundRect.Y = (int)(position.Y);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Opacity is alpha × aliveSeconds / 0.01 × 0.8 × goDieTimer; with alpha 1 it reaches
            // 0.8 after 0.01 s. Size is clamped from 0.4 up to 1 over 0.15 s: 0.03 s gives 0.4 and
            // 0.075 s gives 0.5. Both shrink with goDieTimer.
            spriteBatch.Draw(texture, position, source, Color.White * (((alpha) * aliveSeconds / growTimeAlpha)*0.8f * goDieTimer), 0, origin, scale * (alpha) * MathHelper.Clamp(aliveSeconds / 0.15f, 0.4f, 1) * goDieTimer, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            if (IsAlive)
            {
                // Only big circles with goDieTimer above 0.9, meaning not yet fading out, shake
                // the screen and explode.
                if (big && goDieTimer > 0.9f)
                {
                    Game1.PostEffect.shake.CreateShake(0.3f, 5, 0f, 0.2f, 5);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlowLine, position, speed * 0.01f, 25, Color.White * 0.5f);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, position, 35, Color.White);
                } 

                base.Die();
            }
        }

        public override void DieLeft()
        {
            base.DieLeft();
        }
    }
}
