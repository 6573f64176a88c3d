/*
 * Defines an invisible splash-damage area with no particles. It damages only while isDamaging is
 * set and delayed is clear, over a box whose top-left is position and whose size is scale. It
 * registers itself with the manager's momentary damagers as soon as it is created.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class EmptyExplosionScaled: BaseEf
    {
        public override float GetDamage
        {
            get
            {
                // Damage is reported only while active and not delayed; otherwise it is 0.
                if (isDamaging && !delayed)
                {
                    return damage;
                }
                else return 0;
            }
        }
        public override bool IsActive
        {
            get
            {
                return isDamaging;
            }
            // Assignments are ignored, so activity follows isDamaging alone.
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
        public EmptyExplosionScaled()
        {
            // No particle profiles; InitConstants and RandomParticle are intentionally empty.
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
                // The box is not centred: it extends scale.X right and scale.Y down from position.
                if (!isDamaging || delayed) return Rectangle.Empty;
                else
                {
                    collisonRect.X = (int)position.X;
                    collisonRect.Y = (int)position.Y;
                    collisonRect.Width = (int)scale.X;
                    collisonRect.Height = (int)scale.Y;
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
            // Registration happens here, so the area joins the momentary damage pass immediately
            // after creation.
            effectManager.MomentalDamagers.Add(this);
        }
    }
}
