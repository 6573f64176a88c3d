/*
 * Implements an absorbing shield for large enemies, backed by a hit-point pool. Each HitShield
 * method scales incoming damage by a per-type coefficient fixed by difficulty at construction,
 * then subtracts it from the pool. When the pool runs out, the method turns the shield off, enters
 * overheat and returns the damage that got through; otherwise it returns 0. Update moves the
 * effects to the given position and regenerates the pool at RHS per unit of dts, unless the shield
 * is overheated or shut down. After overheatPause it turns the shield back on with a full pool;
 * after a shutdown it waits shutdownPause instead. The fill level also sets the power of the
 * visible shield effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
    
namespace GameTest.GameObject.Objects
{
    class ShieldAbsorbEnemyBig : Shield
    { 
        Color color;

        float sizeX;
        float sizeY;

        /// <summary>
        /// maxHP is the pool size, tempHP the current amount, and RHS the regeneration per unit of
        /// dts.
        /// </summary>
        float maxHP = 0;
        float tempHP = 0;
        float RHS = 0;

        /// <summary>
        /// dt is shared by the overheat and shutdown countdowns; shutdown is checked first, so only
        /// one of them advances at a time. sdt times the sound latch.
        /// </summary>
        float dt = 0;
        float sdt = 0;

        bool overheat = false;
        int overheatPause;

        Enemy.Defense defense;

        /// <summary>
        /// Position where ShieldOn creates new effects; Update then moves them to its own position
        /// argument.
        /// </summary>
        Vector2 position;
        
        public ShieldAbsorbEnemyBig(float sizeX, float sizeY, float maxHP, float RHS,
            int overheatPause, float koefAbsorb, Vector2 position, Color color)
        {
            this.sizeX = sizeX;
            this.sizeY = sizeY;

            this.maxHP = maxHP;
            this.RHS = RHS;

            this.position = position;

            this.overheatPause = overheatPause;

            this.color = color;

            // Energy damage is scaled by 0.1 on every difficulty. Kinetic and plasma are scaled by
            // 1.2, 1.1 or 1.0 for Easy, Normal and any other difficulty, each times koefAbsorb.
            // For example, koefAbsorb 0.5 on Normal gives a kinetic factor of 0.55.
            if (Game1.Difficulty == Game1.GameDifficulty.Easy)
            {
                defense.koefKinetic = 1.2f * koefAbsorb;
                defense.koefEnergy = 0.1f * koefAbsorb;
                defense.koefPlasma = 1.2f * koefAbsorb;
                defense.koefDispose = 1.0f;
            }
            else if (Game1.Difficulty == Game1.GameDifficulty.Normal)
            {
                defense.koefKinetic = 1.1f * koefAbsorb;
                defense.koefEnergy = 0.1f * koefAbsorb;
                defense.koefPlasma = 1.1f * koefAbsorb;
                defense.koefDispose = 1.0f;
            }
            else
            {
                defense.koefKinetic = 1.0f * koefAbsorb;
                defense.koefEnergy = 0.1f * koefAbsorb;
                defense.koefPlasma = 1.0f * koefAbsorb;
                defense.koefDispose = 1.0f;
            }

            // The pool starts full; after a hit, isSoundOn stays set until sdt passes pauseSound.
            tempHP = maxHP;
            pauseSound = 200;
        }

        public override void Update(Vector2 position, float dts)
        {
            if (shieldEf != null)
            {
                shieldEf.SetParticlesPosition(position);
                // Maps a pool fill of 0..1 to a power of 0.2..1.0; for example, half full gives
                // 0.6.
                shieldEf.SetPower(0.8f * tempHP / maxHP + 0.2f);

                // The reference is dropped once the effect is destroyed, so later calls skip it.
                if (shieldEf.Destroyed)
                {
                    shieldEf = null;
                }
            }

            if (EmpBlastEf != null)
            {
                EmpBlastEf.SetParticlesPosition(position);
                if (EmpBlastEf.Destroyed) EmpBlastEf = null;
            }

            if (isSoundOn)
            {
                sdt += dts;
                if (sdt > pauseSound)
                {
                    isSoundOn = false;
                    sdt = 0;
                }
            }

            // There is no regeneration during a shutdown, and the shield returns with whatever
            // tempHP it had, not a refilled pool.
            if (shutdown)
            {
                dt += dts;
                if (dt > shutdownPause)
                {
                    dt = 0;
                    shutdown = false;
                    ShieldOn();
                }
            }
            else
            {
                if (!overheat)
                {
                    tempHP += RHS * dts;
                    if (tempHP > maxHP) tempHP = maxHP;
                }
                else
                {
                    dt += dts;
                    // Overheat ends with a full refill.
                    if (dt > overheatPause)
                    {
                        dt = 0;
                        tempHP = maxHP;
                        overheat = false;
                        ShieldOn();
                    }
                }
            }
        }

        public override float HitShieldK(float damage)
        {
            if (shieldEf != null) shieldEf.Hit();

            if (!isSoundOn)
            {
                isSoundOn = true;
            }

            // Example: with tempHP at 60, a kinetic hit of 100 on Normal with koefAbsorb 1 becomes
            // 110. tempHP drops to −50, and 50 is returned as damage that passed through.
            damage *= defense.koefKinetic;
            tempHP -= damage;

            if (tempHP <= 0)
            {
                ShieldOff();
                overheat = true;
                return -tempHP;
            }
            else
            {
                return 0;
            }
        }

        public override float HitShieldE(float damage)
        {
            if (shieldEf != null) shieldEf.Hit();

            if (!isSoundOn)
            {
                isSoundOn = true;
            }

            // Same flow as HitShieldK, using the energy coefficient.
            damage *= defense.koefEnergy;
            tempHP -= damage;

            if (tempHP <= 0)
            {
                ShieldOff();
                overheat = true;
                return -tempHP;
            }
            else
            {
                return 0;
            }
        }

        public override float HitShieldP(float damage)
        {
            if (shieldEf != null) shieldEf.Hit();

            if (!isSoundOn)
            {
                isSoundOn = true;
            }

            // Same flow as HitShieldK, using the plasma coefficient.
            damage *= defense.koefPlasma;
            tempHP -= damage;

            if (tempHP <= 0)
            {
                ShieldOff();
                overheat = true;
                return -tempHP;
            }
            else
            {
                return 0;
            }
        }

        public override void ShieldOn()
        {
            isShieldOn = true;
            // The effect is sized sizeX by sizeY and kept in shieldEf, which Update and the hit
            // methods use.
            Game1.effectManager.CreateEffect(EffectManager.Effects.ShieldAbsorbBig, position,
                new Vector2(sizeX, sizeY), color);

            shieldEf = Game1.effectManager.GetLastCreated();
        }

        public override void ShieldOff()
        {
            isShieldOn = false;
            if (shieldEf != null)  shieldEf.Die();
        }

        public override void ShieldEmpBlast(float pause)
        {
            // Acts only while a shield effect exists and is not in its birth phase. It then plays
            // the birth effect as EmpBlastEf, which Update keeps positioned, before the base class
            // handles the blast.
            if (shieldEf != null)
            {
                if (!shieldEf.IsBirth)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShieldBirthAbsorbBig, position,
                      new Vector2(sizeX, sizeY), color);

                    EmpBlastEf = Game1.effectManager.GetLastCreated();

                    base.ShieldEmpBlast(pause);
                }
            }
        }
    }
}
