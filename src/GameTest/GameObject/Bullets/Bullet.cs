/*
 * Holds the shared state of a projectile (position, speed, the Acceleration vector, scale, damage,
 * owner and an alive flag) plus a bounding rectangle. Subclasses must supply Update and Draw, and
 * may override the empty draw hooks and the hit reaction. FixResolution sets the rectangle's size
 * from the scaled picture size, and UpdateBoundRect moves its corner to the current position. All
 * three death methods end with IsAlive set to false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObject;

namespace GameTest.GameObject.Bullets
{
    abstract class Bullet
    {
        public bool isForce = false;
        public int force = 0;
        protected int Width, Height;//pic width , pic height is not the real Width and Height

        public int weaponLvl;
        public Game1.BulletType bulletType = Game1.BulletType.Simple;
        public Game1.BulletSubType bulletSubType = Game1.BulletSubType.None;
        protected Game1.Ownership owner;

        private bool isAlive;
        protected Vector2 position;
        protected Vector2 speed;
        protected Vector2 ck;
        protected float scale;
        private float bulletDamage;
        public Game1.DamageType damageType = Game1.DamageType.Kinetic;

        protected float cl = 0;



        protected Rectangle boundRect;


        public int drawLevel = 0;


        public Vector2 killerSpeed;
        #region Propbody

        public Game1.Ownership Owner
        {
            get
            {
                return owner;
            }
        }

        public bool IsAlive
        {
            get
            {
                return isAlive;
            }

            set
            {
                isAlive = value;
            }
        }

        public Vector2 Position
        {
            get
            {
                return position;
            }

            set
            {
                position = value;
            }
        }

        public Vector2 Speed
        {
            get
            {
                return speed;
            }

            set
            {
                speed = value;
            }
        }

        public Vector2 Acceleration
        {
            get
            {
                return ck;
            }

            set
            {
                ck = value;
            }
        }


        public float Scale
        {
            get { return scale; }
            set
            {
                scale = value;
            }
        }

        public float BulletDamage
        {
            get { return bulletDamage; }
            set { bulletDamage = value; }
        }


        public Rectangle BoundRect
        {
            get { return boundRect; }
        }



        #endregion
        /// <summary>
        /// The damage is stored through the BulletDamage setter, and IsAlive starts true. The
        /// acceleration argument ends up in ck, which the Acceleration property exposes.
        /// </summary>
        public Bullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage,int weaponLvl)
        {
            this.position = position;
            this.speed = speed;
            this.ck = acceleration;
            this.owner = owner;
            this.scale = scale;
            this.isAlive = true;
            this.BulletDamage = damage;
            this.weaponLvl = weaponLvl;

            this.drawLevel = 0;
            this.bulletType = Game1.BulletType.Simple;
        }


        /// <summary>
        /// Each subclass moves itself here. It is given the frame time dts and the player's
        /// position and speed.
        /// </summary>
        public abstract void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed);

        /// <summary>
        /// The draw hooks are empty by default, so a subclass overrides only the passes it draws
        /// in. Draw is the one draw pass every subclass must implement.
        /// </summary>
        public virtual void Draw255(SpriteBatch spriteBatch) { }

        public virtual void DrawADD(SpriteBatch spriteBatch) { }

        public virtual void DrawDistort(SpriteBatch spriteBatch) { }

        public virtual void Draw254(SpriteBatch spriteBatch) { }
        public virtual void DrawAddBeforeAlpha(SpriteBatch spriteBatch) { }

        public abstract void Draw(SpriteBatch spriteBatch);

        /// <summary>
        /// Copies the position into the rectangle by truncating to int, so a position of (10.7,
        /// 5.2) becomes X=10, Y=5. Width and Height stay as FixResolution left them.
        /// </summary>
        public virtual void UpdateBoundRect()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        /// <summary>
        /// Width and Height must already hold the picture size. They are scaled in place and
        /// truncated, so Width 32 at scale 1.5 becomes 48. A second call would scale the already
        /// scaled value again.
        /// </summary>
        public void FixResolution()
        {
            //x, y is not  fix
            Width = (int)(Width * scale);
            Height = (int)(Height * scale);
            boundRect.Width = Width;
            boundRect.Height = Height;



        }

        public virtual void Die()
        {
            this.IsAlive = false;
        }

        /// <summary>
        /// Goes through Die, so any subclass override of Die also runs.
        /// </summary>
        public virtual void DiebyBullet()
        {
            Die();
        }

        /// <summary>
        /// Sets IsAlive directly instead of calling Die, so overrides of Die are skipped on this
        /// path.
        /// </summary>
        public virtual void DieLeft()
        {
            this.IsAlive = false;
        }

        /// <summary>
        /// Does nothing by default, so a bullet ignores being hit unless a subclass overrides this.
        /// </summary>
        public virtual void HitBullet(float damage, Game1.DamageType damageType, int weaponLvl, int weaponType)
        {
        }


        public void SetSpeed(Vector2 setspeed)
        {
            this.speed = setspeed;
        }

    }
}
