/*
 * Acts as an EMP splash damage area with no particle setup. After creation it registers itself in
 * effectManager.MomentalDamagers. It reports activity while isDamaging is set, and damage and a
 * collision box only when it is also not delayed.
 */
using GameTest;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class EmptyEMPExplosion : BaseEf
    {
        public override float GetDamage
        {
            get
            {
                if (isDamaging && !delayed)
                {
                    return damage;
                }
                else
                    return 0;
            }
        }

        public override bool IsActive
        {
            get
            {
                return isDamaging;
            }
            // Writes are ignored; activity always follows isDamaging.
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
        private bool add = false;
        public EmptyEMPExplosion()
        {
            diferents = 0;
            square = 1;
            // a custom texture
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.EMP;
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
                // The box starts 1.2 scales left of and above position and is 2.7 scales wide.
                // With position (100,100) and scale (10,10), it spans X from 88 to 115.
                collisonRect.X = (int)(position.X - scale.X * 1.2f);
                collisonRect.Y = (int)(position.Y - scale.Y * 1.2f);

                collisonRect.Width = (int)(scale.X * 2.7f);
                collisonRect.Height = (int)(scale.Y * 2.7f);
                return collisonRect;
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
