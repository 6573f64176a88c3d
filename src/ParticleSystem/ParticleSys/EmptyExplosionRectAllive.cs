/*
 * A particle-free splash area used only for its collision rectangle and damage. Flag bp, set by
 * AfterCreate and cleared by Destroy, makes IsActive, IsActiveManager and GetDamage report
 * activity and damage; otherwise they give false and 0. The bound rectangle is collisonRect unless
 * damage is zero, and each hit plays a hit sound after the base handling.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace ParticleSystem.ParticleSys
{
    public class EmptyExplosionRectAllive : BaseEf
    {
        public override float GetDamage
        {
            get
            { 
                if (bp)
                {
                    return damage;
                }
                else
                    return 0f;
            }
        }

        public override bool IsActive
        {
            get
            {
                return bp;
            }
            // Writes are ignored; activity follows bp alone.
            set
            {}
        }

        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
        }

        /// <summary>
        /// Zero-sized and placed far off at negative coordinates, returned whenever damage is zero.
        /// </summary>
        Rectangle farRect = new Rectangle(-99000, -9999, 0, 0);
        public EmptyExplosionRectAllive()
        {
            diferents = 0;
            square = 1;
            texture = EffectManager.Effects1Texture;

            damageType = GameTest.Game1.DamageType.Energy;
            bulletType = BulletType.Splash;
        }

        public override void InitConstants(int selector){}

        protected override void RandomParticle(int selector){}

        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (damage == 0f)
                    return farRect;
                else
                    return collisonRect;
            }
        }

        public override void SetRect(Rectangle rect)
        {
            base.SetRect(rect);
        }

        protected override void UpdateAddon(float miliseconds) 
        {
            base.UpdateAddon(miliseconds);
        }

        public override void AfterCreate()
        {
            bp = true;
        }

        public override void BulletIntersect(IntersectType intersectType)
        {
            base.BulletIntersect(intersectType);

            GameTest.AudioPlayer.AudioManager.Play("sfx_player_weapon_lighting_hit_1");
        }

        public override void Destroy()
        {
            // bp is cleared before the base teardown, so activity and damage read as off from this
            // point.
            bp = false;
            base.Destroy();
        }
    }
}
