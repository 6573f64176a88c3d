/*
 * Holds a reflecting shield's damage multipliers and its visible effect. ShieldOn spawns the
 * effect and reports the used energy share to the interface. Update keeps the effect on the given
 * position and drops the reference once the effect is destroyed, and ShieldOff asks it to die. The
 * three HitShield methods flash the effect and scale incoming damage by the kinetic, energy or
 * plasma multiplier.
 */
using Microsoft.Xna.Framework;
using ParticleSystem;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects
{
    class ShieldReflectPlayer
    {
        ParticleSystem.ParticleSys.BaseEf shieldEf;
        public bool isShieldOn;
        GameObject.Enemy.Defense defense;
        Vector2 position;
        Color color;
        public float reserveEnergy;

        public ShieldReflectPlayer(float reserveEnergy, float koefReflect, Vector2 position, Color color)
        {
            this.reserveEnergy = reserveEnergy;
            this.position = position;
            this.color = color;

            // Energy damage gets half the reflect factor. With 0.4, for example, 10 kinetic or
            // plasma damage becomes 4, and 10 energy damage becomes 2.
            defense.koefKinetic = koefReflect;
            defense.koefEnergy = 0.5f* koefReflect;
            defense.koefPlasma = koefReflect;
            defense.koefDispose = 1;
            isShieldOn = false;
        }

        public void Update(Vector2 position)
        {
            if (shieldEf != null)
            {
                shieldEf.SetParticlesPosition(position);
                if (shieldEf.Destroyed)
                    shieldEf = null;
            }
        }

        public void ShieldOn(float maxEnergy)
        {
            isShieldOn = true;
            // Passes the used share of energy; max 100 and reserve 25 give 0.75.
            Game1.interFaceManager.SetShieldEat((maxEnergy - reserveEnergy) / maxEnergy);
            // Spawned at the constructor position; Update moves it afterwards.
            Game1.effectManager.CreateEffect(EffectManager.Effects.ShieldReflect, position, 150, color);
            shieldEf = Game1.effectManager.GetLastCreated();
            shieldEf.SetLayerDepth(4);
        }

        public void ShieldOff()
        {
            isShieldOn = false;
            Game1.interFaceManager.StopShieldEat();
            if (shieldEf != null)
                shieldEf.Die();
        }

        public float HitShieldK(float damage)
        {
            if (shieldEf != null)
                shieldEf.Hit();
            damage *= defense.koefKinetic;
            return damage;
        }

        public float HitShieldE(float damage)
        {
            if (shieldEf != null)
                shieldEf.Hit();
            damage *= defense.koefEnergy;
            return damage;
        }

        public float HitShieldP(float damage)
        {
            if (shieldEf != null)
                shieldEf.Hit();
            damage *= defense.koefPlasma;
            return damage;
        }
    }
}
