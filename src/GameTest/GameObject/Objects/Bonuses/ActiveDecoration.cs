/*
 * Base class for moving decorations held by DecoManager. Update moves the object by speed times
 * elapsed milliseconds and keeps boundRect following it. Once isZombie is set, Update also ends
 * the object's life after a death delay, then calls UpdateAddon for subclass logic. Draw, Draw2
 * and UpdateAddon do nothing here and are virtual for subclasses; Die, DieLeft and Destroy only
 * clear isAlive.
 */
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Player;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Objects.Bonuses
{
    public class ActiveDecoration
    {
        protected Vector2 position;
        protected Vector2 speed;
        public Rectangle boundRect;
        protected int Width;
        protected int Height;
        public bool isZombie;
        public bool isAlive = true;
        public bool isActive = true;        
        protected float lifeTime;
        protected float time;
        protected float deathTimer;
        protected float deathTime;
        public bool IsUsed;
        public bool isAura;
        /// <summary>
        /// Offset of boundRect from position, captured by Calculate.
        /// </summary>
        protected Vector2 bounDrectPos;
        protected float Scale = 1;

        public ActiveDecoration(Vector2 position, Vector2 speed)
        {
            this.position = position;
            isActive = true;
        }
        /// <summary>
        /// Call this after setting boundRect relative to the object, so that Update keeps the
        /// offset as the object moves. For example, a boundRect.X of -10 with position.X at 100
        /// gives a boundRect.X of 90.
        /// </summary>
        protected void Calculate()
        {
            bounDrectPos.X = boundRect.X;
            bounDrectPos.Y = boundRect.Y;
        }
        public virtual void Update(float miliseconds)
        {
            // The death timer runs only while isZombie is set. Once it exceeds deathTime, isAlive
            // turns false and DecoManager removes the object.
            if (isZombie)
            {                
                deathTimer += miliseconds;
                if (deathTimer > deathTime)
                    isAlive = false;
            }
            position += speed * miliseconds;

           
            boundRect.X = (int)(bounDrectPos.X + position.X);
            boundRect.Y = (int)(bounDrectPos.Y + position.Y);
            UpdateAddon(miliseconds);
        }
        public virtual void UpdateAddon(float miliseconds)
        {

        }
        public virtual void Draw()
        {
        }
        public virtual void Draw2()
        {
        }
        public virtual void Die()
        {
            isAlive = false;
        }
        public virtual void DieLeft()
        {           
            isAlive = false;
        }
        public void Destroy()
        {           
            isAlive = false;
        }
        /// <summary>
        /// Multiplies Scale and speed by Game1.SCALE on every call, so calling it twice applies the
        /// factor twice.
        /// </summary>
        public void FixResolution()
        {

            Scale *= Game1.SCALE;
            speed *= Game1.SCALE;
        }
    }
}
