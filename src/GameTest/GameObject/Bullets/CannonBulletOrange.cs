/*
 * A cannon shell that travels in a straight line with a particle trail, pushes what it hits with a
 * force of 150 and explodes on death. The constructor creates the trail and keeps a reference to
 * it, fixes the sprite's rotation from the initial speed and stores the unrotated hit box in tmp.
 * Each Update moves the shell, drags the trail along and rebuilds the rotated hit box from tmp.
 * Die and DieLeft both release the trail, but only Die adds two explosions and a delayed sound
 * before handing off to the base class.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Bullets
{
    class CannonBulletOrange : Bullet
    {
        private Texture2D texture;

        private Rectangle source;
        private float rotation;
        private Vector2 origin;

        private BaseEf trail;

        public CannonBulletOrange(ContentManager content, Vector2 position, Vector2 speed,
            Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl)
            :

                     base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {

            texture = Game1.objectsTexture;

            source = new Rectangle(13, 1796, 115, 56);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueCannonTrail, position,
           speed, 55f, new Color(255, 255, 255));
            // The reference is taken right after creation because GetLastCreated returns the most
            // recent effect; Update and both death paths depend on it.
            trail = Game1.effectManager.GetLastCreated();

            scale = scale * Game1.windowWidth / 1600;

            origin = new Vector2(source.Width / 2, source.Height / 2);
            Width = (int)(source.Width * scale);
            Height = (int)(source.Height * scale);
            tmp = boundRect = new Rectangle((int)position.X, (int)position.Y, Width / 3, Height / 3);
            IsAlive = true;
            damageType = Game1.DamageType.Kinetic;

            isForce = true;
            force = 150;

            // Rotation is fixed here and Update never changes it, so the sprite and hit box keep
            // the launch heading. Adding 6.28 is almost a full turn and leaves the facing
            // practically unchanged.
            rotation = (float)(6.28f + Math.Atan2(speed.Y, speed.X));
               
            
           
        }
        /// <summary>
        /// Holds the unrotated hit box, a third of the drawn size.
        /// </summary>
        Rectangle tmp;
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            Position += Speed * (float)(dts);
            trail.SetEffectPosition(position);

           
             // Starting from the stored box each frame keeps defineRotatedRect from being applied
             // to last frame's already rotated result.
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
            // Hands the trail over with 300 as its argument, so it no longer follows the shell.
            trail.Die(300.0f);
         
            Game1.effectManager.CreateEffect(
                ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2Cannon,
                        position, 0f, Color.White, new Vector2(30, 30), 0.0f);



            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, position,
               0.0f, Color.White, new Vector2(40, 40), 0.0f);

            AudioPlayer.AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_8");
            base.Die();


          

        }

        public override void DieLeft()
        {
            trail.Die(300.0f);
            base.DieLeft();
     
        }

    }
}
