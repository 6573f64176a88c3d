/*
 * Base type for pickup bonuses. It holds position, speed, bounds, timers and state flags. Drawing,
 * interaction, death and pickup are left to subclasses through empty virtual methods. Update here
 * only runs the delayed-death countdown, and FixResolution multiplies size and speed by
 * Game1.SCALE.
 */
using Microsoft.Xna.Framework;
using GameTest.Core;
using GameTest.Utlities;

namespace GameTest.GameObject.Objects.Bonuses
{
    public class Bonus
    {

        #region general values
        protected Vector2 position;
        protected Vector2 speed;


        public Rectangle boundRect;
        protected int Width;
        protected int Height;
        public bool isAlive;
        public bool isZombie;
        protected float lifeTime;
        protected float time;
        protected float deathTimer;
        protected float deathTime;
        public bool IsUsed;
        public bool isAura;
        public Game1.BonusType bonusType;

        public bool isActive = true;

        protected float scale = 1.0f;
        #endregion

        public Bonus(Vector2 position)
        {
            this.position = position;
        }

        /// <summary>
        /// While isZombie is set, each call adds the frame time dts to deathTimer. isAlive turns
        /// false once the total exceeds deathTime. For example, with deathTime 0.5 and dts 0.2, the
        /// third call reaches 0.6 and clears it.
        /// </summary>
        public virtual void Update(float dts, Vector2 position)
        {
            if (isZombie)
            {
                deathTimer += dts;
                if (deathTimer > deathTime) isAlive = false;
            }
        }
        /// <summary>
        /// Shifts X by the shared Level.additionalOffset on every call, so calling it more than
        /// once per frame moves the bonus further.
        /// </summary>
        public void AddonMovement()
        {
            position.X += Level.additionalOffset;
        }

        public virtual void Draw()
        { }

        public virtual void Draw2()
        { }

        public virtual void InteractionOn()
        { }


        public virtual void InteractionOff()
        { }

        public virtual void Die()
        { }

        public virtual void DieLeft()
        {
                isAlive = false;
        }

        public virtual void PickUpBonus()
        { }

        public void Destroy()
        {
        }

        /// <summary>
        /// Multiplies scale and speed in place, so a second call applies the factor again.
        /// </summary>
        public void FixResolution()
        {
            scale *= Game1.SCALE;
            speed *= Game1.SCALE;
        }


    }

}
