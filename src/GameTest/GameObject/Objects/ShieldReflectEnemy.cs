/*
 * A shield that scales incoming damage by a multiplier for each damage type: kinetic and plasma by
 * koefReflect, and energy by a fifth of it. ShieldOn creates a particle effect and keeps it.
 * Update moves that effect and any EMP effect to the owner's position, drops the references once
 * they are destroyed, and runs two timers. One ends the hit-sound cooldown; the other turns the
 * shield back on after an EMP shutdown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.ParticleSys;
using ParticleSystem.ParticleSys;
namespace GameTest.GameObject.Objects
{
    class ShieldReflectEnemy : Shield
    {
        private Color color;
        private float dt;
        float sdt;
        float size;
        Enemy.Defense defense;
        /// <summary>
        /// Used by ShieldOn and ShieldEmpBlast as the effect spawn point; Update then moves the
        /// effects to the position it receives.
        /// </summary>
        Vector2 position;
        public Enemy.GalaxyShips.Robots.DroidD d;
        public ShieldReflectEnemy(float size, float koefReflect, Vector2 position, Color color)
        {
            this.size = size;
            this.color = color;
            // With koefReflect 0, as PlayerDummy passes, every hit returns 0. With 0.5, a 50
            // kinetic hit returns 25 and a 50 energy hit returns 5.
            defense.koefKinetic = koefReflect;
            defense.koefEnergy = 0.2f*koefReflect;
            defense.koefPlasma = koefReflect;
            defense.koefDispose = 1f;
            pauseSound = 0.2f;

        }
        /// <summary>
        /// dts is added to timers compared with pauseSound and shutdownPause, so it must be in the
        /// same unit.
        /// </summary>
        public override void Update(Vector2 position, float dts)
        {
            if (shieldEf != null)
            {
                shieldEf.SetParticlesPosition(position);
                if (shieldEf.Destroyed)
                    shieldEf = null;
            }

            if (EmpBlastEf != null)
            {
                EmpBlastEf.SetParticlesPosition(position);
                if (EmpBlastEf.Destroyed)
                    EmpBlastEf = null;
            }

            // isSoundOn is set by any hit and cleared after pauseSound, so hits within that window
            // share one cooldown.
            if (isSoundOn)
            {
                sdt += dts;
                if (sdt > pauseSound)
                {
                    isSoundOn = false;
                    sdt = 0;
                }

            }


            if (shutdown)
            {
                dt += dts;

                // When the shutdown has lasted longer than shutdownPause, ShieldOn creates a new
                // effect.
                if (dt > shutdownPause)
                {
                    dt = 0f;
                    shutdown = false;
                    ShieldOn();
                }
            }
        }

        public override float HitShieldK(float damage)
        {
            if (shieldEf != null)
                shieldEf.Hit();

            if (!isSoundOn)
            {
                
                isSoundOn = true;
            }

            // Returns the damage that gets through; the caller applies it.
            damage *= defense.koefKinetic;
            return damage;
        }
        public override float HitShieldE(float damage)
        {
            if(shieldEf!=null)
            shieldEf.Hit();

            if (!isSoundOn)
            {
                
                isSoundOn = true;
            }
            damage *= defense.koefEnergy;
            return damage;
        }
        public override float HitShieldP(float damage)
        {
            if(shieldEf!=null)
            shieldEf.Hit();

            if (!isSoundOn)
            {
                isSoundOn = true;
            }
            damage *= defense.koefPlasma;
            return damage;
        }




        public override void ShieldOn()
        {
            isShieldOn = true;
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShieldReflect, position, size, color);
            // GetLastCreated must directly follow CreateEffect to get this shield's effect.
            shieldEf = Game1.effectManager.GetLastCreated();
            
        }

        public override void ShieldOff()
        {
            isShieldOn = false;
            // The effect is only told to die; Update drops the reference once it reports
            // Destroyed.
            if (shieldEf != null)
                shieldEf.Die();
        }

        public override void ShieldEmpBlast(float pause)
        {
            // The EMP hit effect, at a fifth of the shield size, and the base shutdown run only
            // while a shield effect exists.
            if (shieldEf != null)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShieldReflectEmpHit, position, size/5, color);
                EmpBlastEf = Game1.effectManager.GetLastCreated();
                base.ShieldEmpBlast(pause);
            }
        }
    }
}
