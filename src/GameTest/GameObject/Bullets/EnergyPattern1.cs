/*
 * Moves a red EnergyBullet effect and splits it into plasma after two seconds. The effect manager
 * owns the moving, drawn effect, so Draw is empty here. Update only copies the effect's bound
 * rectangle and advances the timer. Detonate fires seven PlasmaGunBullet effects in directions
 * built from speed.X, then Die ends the carrier effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;

using Game = GameTest.Game1;
using static GameTest.Core.Level;
using AudioManager = GameTest.AudioPlayer.AudioManager;
using GameTest.GameObject.Player;
using GameTest.GameObject.Weapons;
using ParticleSystem;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Bullets
{
    class EnergyPattern1 : Bullet
    {
        private BaseEf bullet;
        private float time;
        private float timeLife;    
        private float plasmaDamage;

        public EnergyPattern1(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            // The carrier effect is created with Ownership.None, while the plasma spawned in
            // Detonate carries this.owner and plasmaDamage.
            Game.effectManager.CreateBullet(EffectManager.Effects.EnergyBullet,position, speed, acceleration, Game1.Ownership.None, 80, 25, 1, new Color(255,40,40));
            this.bullet = Game.effectManager.GetLastCreated();
            this.boundRect = bullet.BoundRect;
            timeLife = 2f;
            this.plasmaDamage = 15;

            this.IsAlive = true;
            this.damageType = Game1.DamageType.Energy;
        }
       
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (this.bullet != null)
            {
                this.boundRect = this.bullet.BoundRect;
               
            }
            time += dts;
            // Detonation needs both conditions: past timeLife (2 s) and left edge right of
            // Game1.Left. Until both hold, the bullet keeps flying.
            if (time > timeLife && boundRect.Left > Game1.Left) Detonate();


        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            
        }

        private void Detonate()
        {
            Vector2 position = this.bullet.GetEffectPostion();
            // Speed is divided by 1.5 first. For speed.X = 300 the seven directions are (200,0),
            // (−156,−156), (0,−200), (156,−156), (−156,156), (0,200) and (156,156).
            this.speed /= 1.5f;
            Color color = new Color(255,70,70);
            Game.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, position, new Vector2(this.speed.X,0), this.ck, this.owner, 50 * this.scale, this.plasmaDamage, this.weaponLvl,color);
            Game.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, position, new Vector2(-this.speed.X * 0.78f, -this.speed.X * 0.78f), this.ck, this.owner, 50 * this.scale, this.plasmaDamage, this.weaponLvl, color);
            Game.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, position, new Vector2(0, -this.speed.X), this.ck, this.owner, 50 * this.scale, this.plasmaDamage, this.weaponLvl, color);
            Game.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, position, new Vector2(this.speed.X * 0.78f, -this.speed.X * 0.78f), this.ck, this.owner, 50 * this.scale, this.plasmaDamage, this.weaponLvl, color);
            Game.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, position, new Vector2(-this.speed.X * 0.78f, this.speed.X * 0.78f), this.ck, this.owner, 50 * this.scale, this.plasmaDamage, this.weaponLvl, color);
            Game.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, position, new Vector2(0, this.speed.X), this.ck, this.owner, 50 * this.scale, this.plasmaDamage, this.weaponLvl, color);
            Game.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, position, new Vector2(this.speed.X * 0.78f, this.speed.X * 0.78f), this.ck, this.owner, 50 * this.scale, this.plasmaDamage, this.weaponLvl, color);
            this.Die();
        }
        /// <summary>
        /// Die lets the effect play its own death, while DieLeft calls Destroy on it. Both null the
        /// reference so a later call skips the effect.
        /// </summary>
        public override void Die()
        {
            this.IsAlive = false;
            if (this.bullet != null) this.bullet.Die();
            this.bullet = null;
        }
        public override void DieLeft()
        {
            this.IsAlive = false;
            if (this.bullet != null) this.bullet.Destroy();
            this.bullet = null;
        }
    }
}
