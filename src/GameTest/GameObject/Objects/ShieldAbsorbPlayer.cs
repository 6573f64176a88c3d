/*
 * Tracks a player shield's hit points and turns incoming kinetic, energy or plasma damage into
 * shield loss plus any overflow that reaches the player. ShieldOn refills the points and creates
 * the particle effect, Update keeps the effect at the given position and switches the shield off
 * once the points reach zero, and ShieldOff ends the effect. The Hit methods do not check
 * isShieldOn, so the caller decides when they apply.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Player;

namespace GameTest.GameObject.Objects
{
    class ShieldAbsorbPlayer
    {
        public bool isShieldOn;
        BaseEf shieldEf;
        Defense defense;

        Vector2 position;
        Color color;

        float damagetoplayer;//результат прохождения защиты игроком
        float damageKoef; //множитель получаемого урона
        float maxHP;
        float tempHP;

        float RES; //абсорбция 
        float RHS;

        float dt;
        float alldamage;

        public ShieldAbsorbPlayer(float maxHP, float RES, float koefAbsorb, Vector2 position, Color color)
        {
            this.maxHP = maxHP;
            this.RES = RES;
            this.color = color;


            defense.koefKinetic = koefAbsorb;
            // Energy hits are absorbed at half the factor used for kinetic and plasma ones.
            defense.koefEnergy = 0.5f * koefAbsorb;
            defense.koefPlasma = koefAbsorb;
            defense.koefDispose = 1;

            tempHP = maxHP;
            isShieldOn = false;

            RHS = 0.3f;

            damageKoef = 3;
        }

        public void Update(float dts, Vector2 position)
        {
            if (shieldEf != null)
            {
                shieldEf.SetParticlesPosition(position);
                // Effect strength follows the kinetic factor: 0.5 gives 0.8 × 0.5 + 0.2 = 0.6.
                shieldEf.SetPower(0.8f * defense.koefKinetic + 0.2f);
                if (shieldEf.Destroyed)
                    shieldEf = null;
            }

            if (isShieldOn)
            {
                if (tempHP <= 0)
                    ShieldOff();
            }
        }

        public void ShieldOn()
        {
            isShieldOn = true;
            tempHP = maxHP;
            Game1.effectManager.CreateEffect(EffectManager.Effects.ShieldReflect, position, 150, color);
            // The handle is whichever effect was created last, so nothing may create an effect
            // between these two calls.
            shieldEf = Game1.effectManager.GetLastCreated();
            shieldEf.SetLayerDepth(4);
        }
        public void ShieldOff()
        {
            isShieldOn = false;
            PlayerDecorations.postShield.Stop();
            if (shieldEf != null) shieldEf.Die();
        }

        public float HitShieldK(float damage)
        {
            if (shieldEf != null) shieldEf.Hit();

            damage = damage * defense.koefKinetic;

            // Shield loss is damage × type factor × 3. With 75 HP and factor 0.5, a 20-point hit
            // removes 30, and a later 40-point hit removes 60, leaving -15, so 15 is returned and
            // HP clamps to 0 until the next Update turns the shield off.
            tempHP -= damageKoef * damage;
            if (tempHP < 0) { damagetoplayer = -tempHP; tempHP = 0; }
            else
                damagetoplayer = 0;

            return damagetoplayer;
        }
        public float HitShieldE(float damage)
        {
            if (shieldEf != null) shieldEf.Hit();

            damage = damage * defense.koefEnergy;

            tempHP -= damageKoef * damage;
            if (tempHP < 0) { damagetoplayer = -tempHP; tempHP = 0; }
            else
                damagetoplayer = 0;

            return damagetoplayer;
        }
        public float HitShieldP(float damage)
        {
            if (shieldEf != null) shieldEf.Hit();

            damage = damage * defense.koefPlasma;

            tempHP -= damageKoef * damage;
            if (tempHP < 0) { damagetoplayer = -tempHP; tempHP = 0; }
            else
                damagetoplayer = 0;

            return damagetoplayer;
        }
    }
}
