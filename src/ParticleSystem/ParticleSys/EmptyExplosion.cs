/*
 * Acts as an invisible area-damage effect. It has no particles, since InitConstants and
 * RandomParticle are empty and diferents is 0. AfterCreate adds it to the manager's
 * MomentalDamagers. Damage and the collision rectangle are both non-zero only while isDamaging is
 * true and delayed is false.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace ParticleSystem.ParticleSys
{
    public class EmptyExplosion : BaseEf
    {
        public override float GetDamage
        {
            get
            {
                if (isDamaging && !delayed)
                {
                    return damage;
                }
                return 0;
            }
        }
        /// <summary>
        /// Both activity flags simply report isDamaging; the setter ignores assigned values, so
        /// only isDamaging decides whether this counts as active.
        /// </summary>
        public override bool IsActive
        {
            get
            {
                return isDamaging;
            }
            set
            {
            }
        }
        public override bool IsActiveManager
        {
            get
            {
                return isDamaging;
            }
        }
        bool add = false;
        public EmptyExplosion()
            : base()
        {
            diferents = 0;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Kinetic;
            bulletType = BulletType.Splash;
        }
        public override void InitConstants(int selector)
        {

        }
        protected override void RandomParticle(int selector)
        {
        }
        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (isDamaging == false || delayed)
                    return Rectangle.Empty;
                else
                {
                    // The box is 2.7 times the scale on each side and starts 1.2 times the scale
                    // before position. With scale 100 at (500,500) that gives (380,380,270,270),
                    // reaching 150 past the centre on each axis.
                    collisonRect.X = (int)(position.X - scale.X * 1.2f);
                    collisonRect.Y = (int)(position.Y - scale.Y * 1.2f);
                    collisonRect.Width = (int)(scale.X * 2.7f);
                    collisonRect.Height = (int)(scale.Y * 2.7f);
                    return collisonRect;
                }
            }
        }
        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);
        }
        public override void AfterCreate()
        {
            effectManager.MomentalDamagers.Add(this);
        }
    }
}
