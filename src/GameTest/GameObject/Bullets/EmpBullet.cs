/*
 * Models a player EMP orb that reacts when other player shots hit it. Hits from weapon types 1, 3
 * and 6 grow nsize until the orb bursts into a lightning blast. Type 2 shrinks it and opens a
 * short plasma window, type 4 turns it into a dimensional shot, and type 5 splits off shotgun
 * plasma pairs. Update moves the orb and resizes its collision box from nsize. It also runs the
 * hit cooldown and the plasma window, then checks the size thresholds. Drawing goes to an
 * EmpBulletDraw whose Life follows nsize.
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
    class EmpBullet : Bullet
    {
        /// <summary>
        /// Growth factor, starting at 1. Update turns the orb into lightning at 1.5 or more and
        /// removes it quietly at 0.5 or less; the collision box and the drawer's Life are both
        /// derived from it.
        /// </summary>
        private float nsize=1f; //розмір бомби
        private Vector2 mainspeed = new Vector2(0, 0);
        /// <summary>
        /// Set to false by a counted hit. Update sets it back to true once timerPause passes
        /// timePause (0.1 s), so hits of types 1, 2, 3 and 6 count at most once per window. Types 4
        /// and 5 ignore it.
        /// </summary>
        private bool isWork=true; //контроль того що не союзники бомбу трахнути
        private float timePause=0.1f; //контроль того що не союзники бомбу трахнути
        private float size; //початковий розмір бомби
        /// <summary>
        /// Runs only while spawnPlasma is set. Each type-2 hit subtracts 0.15, so a window starting
        /// at 0 lasts until the timer passes 0.1, about 0.25 s of updates.
        /// </summary>
        private float spawntimer; // таймер для спавну плазми якщо вона активна
        private bool spawnPlasma; //чи активна плазма
        private float lightningdamage; //для шоку якщо він буде активний
        private float lightningpower; //для шоку якщо він буде активний
        private float lightningsize; //для шоку якщо він буде активний

        private PlayerWeapon plasma; //для плазми
        private float timerPause; //контроль того що не союзники бомбу трахнути
        private EmpBulletDraw empBullerDraw; //малювальник
        /// <summary>
        /// Half of the 50-pixel orb at base scale. It offsets the draw position and is the base for
        /// the collision box.
        /// </summary>
        private Vector2 smeshenie = new Vector2(25, 25) * Game.Scaler1600; //отцентрувати

        //нижче - дерева
        private float timerShotgun; 
        /// <summary>
        /// Counts type-5 hits within one second of the first, widening the split angle.
        /// numberShotgun instead counts hits since the last Update, which resets it.
        /// </summary>
        private int shotGunNumber =0;
        private int numberShotgun;
        private Vector2 shotGunDefaultSpeed = new Vector2(0f, -500) * Game.Scaler1600;
        private float realScale;
        private float shotGunNumberZero; 
        public EmpBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl, float bulletScale)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            // Stored but not read in the shown code.
            this.realScale = scale;
            this.empBullerDraw = new EmpBulletDraw(weaponLvl, position, bulletScale);
            // The plasma gun takes the weapon-2 level, while the lightning values below follow the
            // weapon-1 level.
            plasma = new PlasmaGunWeapon(null, position, PlayerVariables.weapon2Lvl);
            this.boundRect = new Rectangle();
            // Used only as the EmpExplosion size in Die.
            this.size = 25 * scale;
            //нижче - дерева
            if (PlayerVariables.weapon1Lvl == 1) { lightningdamage = 0.15f; lightningpower = 1f; lightningsize = 25 * scale; }
            if (PlayerVariables.weapon1Lvl == 2) { lightningdamage = 0.2f; lightningpower = 1.1f; lightningsize = 27.5f * scale; }
            if (PlayerVariables.weapon1Lvl == 3) { lightningdamage = 0.25f; lightningpower = 1.2f; lightningsize = 30f * scale; }
            if (PlayerVariables.weapon1Lvl == 4) { lightningdamage = 0.3f; lightningpower = 1.25f; lightningsize = 32.5f * scale; }
            if (PlayerVariables.weapon1Lvl == 5) { lightningdamage = 0.35f; lightningpower = 1.3f; lightningsize = 35f * scale; }
            if (PlayerVariables.weapon1Lvl == 6) { lightningdamage = 0.4f; lightningpower = 1.35f; lightningsize = 37f * scale; }
            if (PlayerVariables.weapon1Lvl == 7) { lightningdamage = 0.5f; lightningpower = 1.4f; lightningsize = 40 * scale; }

            this.IsAlive = true;
            this.damageType = Game1.DamageType.EMP;

            // Provisional 100-pixel scaled box at the spawn point; the first Update replaces it
            // with the nsize-based box.
            this.boundRect.X = (int)position.X;
            this.boundRect.Y = (int)position.Y;
            this.boundRect.Width = (int)(100 * Game.Scaler1600);
            this.boundRect.Height = (int)(100 * Game.Scaler1600);

        }

      
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            this.numberShotgun = 0;
            this.speed += ck * dts;
            // Velocity changes before position, so this frame's move already uses the new speed.
            this.position += this.speed * dts;

            // With Scaler1600 = 1 and nsize = 1 the box starts 25 left and up and is 50 wide,
            // centred on position. At nsize 1.3 the offset becomes 30.6 and the width 57.5.
            this.boundRect.X = (int)(position.X - smeshenie.X * (0.25f + 0.75f * this.nsize));
            this.boundRect.Y = (int)(position.Y - smeshenie.Y * (0.25f + 0.75f * this.nsize));
            this.boundRect.Width = (int)(smeshenie.X * 2 * (0.5f + 0.5f * nsize));
            this.boundRect.Height = (int)(smeshenie.Y * 2 * (0.5f + 0.5f * nsize));

            if (!this.isWork)
            {
                this.timerPause += dts;
                if (this.timerPause > this.timePause)
                {
                    this.timerPause = 0f;
                    this.isWork = true;
                }
            }
            
            
            // The drawer receives elapsed time multiplied by 1000, and is placed at the orb's
            // top-left corner.
            this.empBullerDraw.Update(dts * 1000);
            this.empBullerDraw.position = this.position - this.smeshenie;
            this.empBullerDraw.Life = this.nsize;

            // While the window is open the plasma weapon gets true every frame; it gets one call
            // with false when the window closes.
            if (this.spawnPlasma)
            {
                this.spawntimer += dts;
                this.plasma.Update(dts, this.position, this.mainspeed, true);
                if (this.spawntimer > 0.1f)
                {
                    this.plasma.Update(dts, this.position, this.mainspeed, false);
                    this.spawnPlasma = false;
                    spawntimer = 0;
                }
                
            }

            // GetLastCreated must directly follow CreateBullet so SetPower reaches this
            // EnergyBlow. At weapon level 3 the corpse scale is 30·scale/25/scale = 1.2, provided
            // this.scale equals the constructor argument.
            if (this.nsize >= 1.5f)
            {
                Game.effectManager.CreateBullet(EffectManager.Effects.EnergyBlow,this.position, Game1.Ownership.Player,lightningsize, lightningdamage, weaponLvl);
                Game.effectManager.GetLastCreated().SetPower(lightningpower);
                
                this.DieLeft();
                
                StaticBulletManager.CBullets.Add(new EmpLightingCorpse(this.position, weaponLvl, this.empBullerDraw, lightningpower, lightningsize / 25f / scale));

                AudioManager.Play("sfx_player_weapon_energy_combine");
            }

            // Shrinking away uses DieLeft, so no EMP explosion or sound is produced.
            if (this.nsize <=0.5f)
            {
                this.DieLeft();
            }
            //нижче - дерева 
            if (this.shotGunNumber > 0)
            {
                // Timed from the first hit of a series, not the last; after one second the counter
                // returns to 0 and the split angles start over.
                shotGunNumberZero += dts;
                if(shotGunNumberZero>1){shotGunNumber = 0;
                shotGunNumberZero = 0;}
            }
        }

        /// <summary>
        /// Отрисовывает искажения
        /// </summary>
        /// <param name="spriteBatch">поток отрисовки спрайтов, приходит из общего потока</param>
        public override void DrawDistort(SpriteBatch spriteBatch)
        {
            base.DrawDistort(spriteBatch);
            this.empBullerDraw.DrawDistort(spriteBatch);
        }

        /// <summary>
        /// Отрисовывает снаряд
        /// </summary>
        /// <param name="spriteBatch">поток отрисовки спрайтов, приходит из общего потока</param>
        public override void Draw(SpriteBatch spriteBatch)
        {
            this.empBullerDraw.Draw(spriteBatch);
        }
        /// <summary>
        /// Full death: an EmpExplosion of radius size with zero damage, plus a sound. DieLeft only
        /// clears IsAlive.
        /// </summary>
        public override void Die()
        {
            this.IsAlive = false;
            Game.effectManager.CreateBullet(EffectManager.Effects.EmpExplosion, position, Game1.Ownership.Player, this.size, 0f, weaponLvl);
            AudioManager.Play("sfx_explosion_emp_hit");
        }
        public override void DieLeft()
        {
            this.IsAlive = false;

        }
        /// <summary>
        /// реакция на попадание другого снаряда в этот снаряд
        /// </summary>
        /// <param name="weaponType">тип оружия попавшего снаряда</param>
        public override void HitBullet(float damage, Game1.DamageType damageType, int setweaponLvl, int weaponType)
        {
            
            // The damage and damageType arguments are not read. Unlisted weapon types do nothing,
            // and types 1, 3 and 6 behave the same.
            switch (weaponType)
            {
                case 1:
                    {
                        if (this.isWork)
                        {
                            this.nsize += 0.3f;
                            this.isWork = false;
                        }
                        break;
                    }
                case 3:
                    {
                        if (this.isWork)
                        {
                            this.nsize += 0.3f;
                            this.isWork = false;
                        }
                        break;
                    }
                case 6:
                    {
                        if (this.isWork)
                        {
                            this.nsize += 0.3f;
                            this.isWork = false;
                        }
                        break;
                    }
                case 2:
                    {
                        if (this.isWork)
                        {
                            // At setweaponLvl 3 each hit removes 0.075·1.3 = 0.0975, so from 1 it
                            // takes six hits (down to 0.415) to reach the removal threshold.
                            this.nsize -= 0.075f*(1 + 0.1f * setweaponLvl);
                            this.spawnPlasma = true;
                            this.isWork = false;
                            spawntimer-= 0.15f;
                            AudioManager.Play("sfx_player_weapon_machine_combine_1");
                        }
                        break;
                    }

                    //нижче дерева
                case 4:
                    {
                        // Each GetLastCreated sits right after its own Create call so the layer
                        // depth lands on the intended effect. The orb is replaced by a dimensional
                        // shot carrying 1.5 times its damage.
                        Game.PostEffect.shake.CreateShake(0.05f, 3f,0f,0.2f,4f);
                        Game.effectManager.CreateCircle3D(position, Vector2.Zero, 8f, 90f, 0.85f, new Color(160,200,220));
                        Game.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, position,
                        new Vector2(20, 35), new Color(150, 200, 255) * 0.5f, 0.1f, 0.3f);
                        Game.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, position,
                        new Vector2(45, 75), new Color(50, 100, 255) * 0.75f, 0.3f, 1.5f);
                        Game.effectManager.GetLastCreated().SetLayerDepth(254);
                        StaticBulletManager.DimensionalBulletPlayer(position, this.Speed, new Vector2(5500f, 0) * Game.Scaler1600, 1, Game1.Ownership.Player, damage * 1.5f, setweaponLvl);
                        this.DieLeft();
                        AudioManager.Play("sfx_player_weapon_cannon_combine");
                        break;
                    }
                case 5:
                    {
                        // Not gated by isWork, so every type-5 hit counts; ten of them alone take
                        // nsize from 1 to 0.5.
                        this.nsize -= 0.05f;
                        this.shotGunNumber += 1;
                        // On the first hit of a series the angles are −0.125 and 0.2 − 0.075 +
                        // 3.14 = 3.265, applied to the scaled (0, −500) speed. Damage is 7 +
                        // 3·level, so 13 at level 2.
                        StaticBulletManager.CBullets.Add(new ShotGunPlasmaBullet(this.position, Helper.RotateVector(-0.2f + this.shotGunNumber * 0.075f, Vector2.Zero, shotGunDefaultSpeed), Vector2.Zero, 1, Game.Ownership.Player, 7 + setweaponLvl * 3, 1, 500f,1f));
                        StaticBulletManager.CBullets.Add(new ShotGunPlasmaBullet(this.position, Helper.RotateVector(0.2f - this.shotGunNumber * 0.075f + 3.14f, Vector2.Zero, shotGunDefaultSpeed), Vector2.Zero, 1, Game.Ownership.Player, 7 + setweaponLvl * 3, 1, 500f,1f));
                        numberShotgun++;
                        // Because numberShotgun is reset in Update, the sound plays at most once
                        // per frame.
                        if(numberShotgun <= 1)AudioManager.Play("sfx_player_weapon_shotgun_combine");
                        break;
                    }
            }
        }
    }
}
