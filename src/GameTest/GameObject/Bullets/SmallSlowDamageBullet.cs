/*
 * A plain moving projectile that sets up its size and hit box from a long bullet sprite. It draws
 * nothing itself: the only visual made here is an ElectroBullet particle effect spawned in the
 * constructor with the same position, speed and acceleration. Update moves the bullet at a
 * constant speed and drags the offset hit box along. Both ways of dying only mark it dead.
 */
namespace GameTest.GameObject.Bullets
{
    using GameTest.GameObject.Interface;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using ParticleSystem.ParticleSys;
    using System;

    internal class SmallSlowDamageBullet : Bullet
    {
        #region Members
        private Texture2D texture;
        private float rotation;
        private Vector2 origin;
        //rects
        private Rectangle sourceMain = new Rectangle();

        //colors
        private Color color = new Color();

        private Vector2 originMain;
        private Vector2 originGlow;
        #endregion

        public SmallSlowDamageBullet(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl) : base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            // Scales to window width against a 1600 pixel base. For example, at a width of 1280, a
            // scale of 1 becomes 0.8.
            scale = 1f * scale * Game1.windowWidth / 1600.0f;

            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position, speed, acceleration, Game1.Ownership.Enemy, 20 * scale, 0f, ParticleSystem.ParticleSys.BaseBulletEf.Bullets.BigSpin1, Color.SkyBlue, 0f);
            // GetLastCreated must follow CreateBullet straight away so the layer depth lands on
            // this electro effect.
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            texture = Game1.objectsTexture;
            rotation = (float)Math.Atan2(speed.Y, speed.X) + (float)Utlities.Helper.DegreeToRadians(180);
            
            
            //Inicializace textur
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BulletLongMain);

            originMain = new Vector2(sourceMain.Width / 2f, sourceMain.Height / 2f);
            origin = new Vector2(sourceMain.Width / 2, sourceMain.Height / 2);

            #region Prepocet 1600
            Width = (int)(sourceMain.Width * scale);
            Height = (int)(sourceMain.Height * scale);
            // The hit box is a quarter of the sprite width and a third of its height, set back by
            // (20, 5) scaled. Update applies the same offset each frame.
            boundRect = new Rectangle((int)(position.X - 20 * scale), (int)(position.Y - 5 * scale), Width / 4, Height / 3);
            #endregion

            color = Color.Red;

            IsAlive = true;
            damageType = Game1.DamageType.Kinetic;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // No acceleration is applied here, so the speed stays at its value from the
            // constructor.
            Position += Speed * dts;
            boundRect.X = (int)(position.X - 20 * scale);
            boundRect.Y = (int)(position.Y - 5 * scale);
        }

        /// <summary>
        /// Empty, so this bullet shows only through the particle effect made in the constructor.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        public override void Die()
        {
            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }
    }
}
