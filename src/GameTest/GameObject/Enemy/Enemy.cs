/*
 * Defines the abstract base for enemies, which holds position, health, armor and score state, and
 * routes every hit through one damage path. Hit scales damage by shield or difficulty-based armor
 * and awards score once health reaches zero. It then either reports death to the caller or starts
 * a zombie phase. In the map-zombie phase, MapZombieUpdate counts time against mapZombieMaxTimer
 * and ends the enemy through MapZombieEnd. AdditionalUpdate must run each frame: its first call
 * decides whether kills add score, and every call advances the fader that DrawFlash uses for the
 * additive hit flash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.ParticleSys;
using ParticleSystem.ParticleSys;
namespace GameTest.GameObject.Enemy
{
    abstract class Enemy
    {
        public bool isCollisioned = true;
        public bool isTurnZombie = false;
        public bool isGeometryCollisioned = true;
        public bool isInterfaceTransparent = true;
        protected GameObjectManager.BulletManager bulletManager;
        public int dialogString = -1;
        protected bool startState = true;
        public Game1.EnemyScore enemyScore;
        public Game1.EnemyScoreMult enemyScoreMult = Game1.EnemyScoreMult.X1;
        public Game1.CrashDamagePower crashDamage = Game1.CrashDamagePower.Medium;
        protected Color color = Color.White;
        public bool distortionDraw = false;
        public bool isGeomChecker = false;
        /// <summary>
        /// Shared by all enemies and filled by InitDrawList, which must run before any DrawFlash
        /// call; DrawFlash indexes it directly.
        /// </summary>
        protected static List<GameObject.Objects.DrawObjectInfo> listOfDrawFlash;
        protected static int numberOfFlash;
        protected bool isTurnOff;
        public ParticleSystem.ParticleSys.EffectManager.Chain ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.RobotsDestroyerHit;

        /// <summary>
        /// Creates ten reusable entries, so numberToDraw passed to DrawFlash must not exceed 10.
        /// </summary>
        public static void InitDrawList()
        {
            listOfDrawFlash = new List<GameTest.GameObject.Objects.DrawObjectInfo>(10);
            for (int i = 0; i < 10; i++)
                listOfDrawFlash.Add(new DrawObjectInfo());
        }
        public abstract void Update(float dts, Vector2 position, Vector2 speed);
        public abstract void Draw(SpriteBatch spriteBatch);
        public virtual void DrawDistortion(SpriteBatch spriteBatch) { }
        public virtual void Draw0(SpriteBatch spriteBatch) { }

        protected Texture2D texture;
        protected int Width, Height;
        public readonly int enemyID;
        public static int enemyCounter;
        /// <summary>
        /// Reading this property has a side effect: each read advances the shared counter. It wraps
        /// to 1 once it passes 10000, so IDs run from 1 to 10000 and can repeat after that many
        /// enemies.
        /// </summary>
        public static int EnemyCounter { get { enemyCounter++; if (enemyCounter > 10000) enemyCounter = 1; return enemyCounter; } }
        private bool isAlive;
        public bool IsAlive { get { return isAlive; } set { isAlive = value; } }
        public bool IsDying;
        public bool IsOnScreen;
        public bool IsUsed;
        private int timeSpawn;
        public int TimeSpawn { get { return timeSpawn; } set { timeSpawn = value; } }
        private bool delay;
        public bool Delay { get { return delay; } set { delay = value; } }
        private float scale;
        public float Scale { get { return scale; } set { scale = value; } }
        protected Vector2 position;
        public Vector2 Position { get { return position; } set { position = value; } }
        protected Vector2 speed;
        public Vector2 Speed { get { return speed; } set { speed = value; } }
        protected Rectangle boundRect;
        public Rectangle BoundRect { get { return boundRect; } }
        protected Vector2 bVEC2;
        /// <summary>
        /// Reuses one stored vector and uses integer division, so a Width of 65 gives an offset of
        /// 32.
        /// </summary>
        public Vector2 Center { get { bVEC2.X = Position.X + Width / 2; bVEC2.Y = Position.Y + Height / 2; return bVEC2; } }
        public int drawLevel;

        protected byte attackTimer;
        public float Health;
        protected Defense armor;
        protected Shield shield;
        protected Weapon weapon;
        protected float spellPower;
        protected float detectionRadius;
        protected float cb; // таймер состояний врага
        protected byte bw; // бонус, с которым создан враг

        public bool isInteraction;
        public bool isOutReady;
        public List<Rectangle> lightingsRectList;
        public List<Vector2> lightingsRectPosList;
        private Rectangle tmpLightingRect;

        /// <summary>
        /// Moves each rectangle to the position with the same index. Rectangle is a struct, so it
        /// is copied out, changed and written back. Rectangles with no matching position keep their
        /// old place.
        /// </summary>
        public void UpdateLightingRects()
        {
            for (int i = 0; i < lightingsRectList.Count; i++)
            {
                if (i < lightingsRectPosList.Count)
                {
                    tmpLightingRect = lightingsRectList[i];
                    tmpLightingRect.X = (int)lightingsRectPosList[i].X;
                    tmpLightingRect.Y = (int)lightingsRectPosList[i].Y;
                    lightingsRectList[i] = tmpLightingRect;
                }
            }
        }

        /// <summary>
        /// Decided on the first AdditionalUpdate call and passed to every AddPoints call in Hit.
        /// </summary>
        public bool makeAddScore;
        protected Fader fader;
        private bool firstAdd;
        protected Game1.DamageType lastDamageType;

        public bool inMapZombie = false;
        public float mapZombieTimer;
        /// <summary>
        /// A positive value makes a lethal hit start the map-zombie phase instead of reporting
        /// death.
        /// </summary>
        public float mapZombieMaxTimer;
        public GameTest.ParticleSys.MySystem.Chain_Profiles.BasicChain mapChain;

        public bool dontDieAfterDeath = false;
        public Boolean iScomplex = false;
        

        /// <summary>
        /// Stores the static bullet manager from the current level. Takes the ID from EnemyCounter
        /// and applies base armor for the difficulty at construction time, so a later difficulty
        /// change leaves existing enemies as they are.
        /// </summary>
        public Enemy(GameObjectManager.BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn = 0, bool delay = false)
        {
            makeAddScore = false;
            this.bulletManager = GameTest.Core.Level.StaticBulletManager;
            this.position = position;
            this.speed = speed;
            this.timeSpawn = timeSpawn;
            this.delay = delay;
            scale = 1;
            isAlive = true;
            drawLevel = 0;
            color = Color.White;
            enemyID = EnemyCounter;
            SetArmor(1);
            fader = new GameObject.Interface.Fader();
        }

        public virtual void UpdateBoundRect()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }
        public virtual void FixResolution() { }
        /// <summary>
        /// Multiplies per-difficulty factors by koefArmor; any difficulty other than Easy and
        /// Normal uses the last branch. For example, at Normal with koefArmor 2, kinetic damage is
        /// scaled by 1.5 and energy damage by 2.3, while koefDispose stays 1 in every case.
        /// </summary>
        public void SetArmor(float koefArmor)
        {

            if (Game1.Difficulty == Game1.GameDifficulty.Easy)
            {
                armor.koefKinetic = 0.85f * koefArmor; // -15%
                armor.koefEnergy = 1.30f * koefArmor; // +30% 
                armor.koefPlasma = 1.30f * koefArmor; // +30%
                armor.koefDispose = 1;
            }
            else if (Game1.Difficulty == Game1.GameDifficulty.Normal)
            {
                armor.koefKinetic = 0.75f * koefArmor; // -25%
                armor.koefEnergy = 1.15f * koefArmor; // +15% 
                armor.koefPlasma = 1.15f * koefArmor; // +15%
                armor.koefDispose = 1;
            }
            else
            {
                armor.koefKinetic = 0.75f * koefArmor; // -25%
                armor.koefEnergy = 1.0f * koefArmor; // +0%

                armor.koefPlasma = 1.0f * koefArmor; // +0%
                armor.koefDispose = 1;
            }
        }
        public virtual void AdditionalHit() { }
        /// <summary>
        /// The firstAdd flag makes the scoring decision run only on the first call, while the fader
        /// update runs on every call.
        /// </summary>
        public void AdditionalUpdate(float miliseconds)
        {

            if (!firstAdd)
            {
                firstAdd = true;
                if (!GameTest.GameObjectManager.ScoreSpellManager.addenemy && !isGeomChecker)
                {
                    makeAddScore = true;
                }
                if(isGeomChecker)
                {
                    // && binds tighter than ||, so this passes when a checkpoint object exists and
                    // either its globalX is left of this enemy or it is below 50 scaled units.
                    if (GameObject.Geometries.Robots.CheckPointTrigerRect.ObjectReal != null && GameObject.Geometries.Robots.CheckPointTrigerRect.globalX < this.position.X || GameObject.Geometries.Robots.CheckPointTrigerRect.ObjectReal != null && GameObject.Geometries.Robots.CheckPointTrigerRect.globalX < 50 * Game1.Scaler1600)
                    {
                        if (!GameTest.GameObjectManager.ScoreSpellManager.addgeom)
                        {
                            makeAddScore = true;
                        }
                    }
                }
            }

            fader.Update(miliseconds);
        }

           /// <summary>
           /// Ends the caller's sprite batch, redraws the flash entries additively and then reopens
           /// a Deferred AlphaBlend batch, so it must be called while a batch is open. It does
           /// nothing once the fader alpha is zero.
           /// </summary>
           protected void DrawFlash(int numberToDraw, float intencity =6)
           {
               if (fader.Alpha == 0)
                   return;


               
               Game1.spriteBatch.End();
               Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
               // Intensity of 1 or more repeats whole passes; the loop runs while i is below the
               // float, so 6 gives six passes and 2.5 gives three. Values under 1 give one pass
               // with alpha scaled down.
               if (intencity >= 1)
               {
                   for (int i = 0; i < intencity; i++)
                       for (int j = 0; j < numberToDraw; j++)
                           listOfDrawFlash[j].Draw(fader.Alpha);
               }
               else
                   for (int j = 0; j < numberToDraw; j++)
                       listOfDrawFlash[j].Draw(fader.Alpha*intencity);
               Game1.spriteBatch.End();
               Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
           }


        public void ComplexEnemyHitFader() { fader.Start(0.03f, false, 65); }

        public void SetSpeed(Vector2 setspeed)
        {
            speed = setspeed;
        }


        /// <summary>
        /// Returns true only when the hit leaves health at or below zero and neither zombie mode
        /// applies. Every call restarts the hit flash, including calls on an enemy that is already
        /// dead.
        /// </summary>
        public bool Hit(float Damage, Game1.DamageType damageType, int weaponLvl = 1, bool makePointsRandomObj = false)
        {

            AdditionalHit();

            fader.Start(0.03f, false, 65);
            switch (damageType)
            {
                // Crash damage ignores the shield and uses kinetic armor. Points are awarded only
                // when makePointsRandomObj is set and health was above zero before this hit, so a
                // second crash on a dead enemy scores nothing.
                case Game1.DamageType.Crash:
                case Game1.DamageType.CrashSaw:
                    bool isAlive = false;
                    isAlive = Health > 0;
                    Damage *= armor.koefKinetic;
                    Health -= Damage;
                    if (Health <= 0 && makePointsRandomObj == true)
                    {
                        if (isAlive)
                        GameObjectManager.ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, GameObjectManager.ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                    }
                    break;
                case Game1.DamageType.Kinetic:
                    if (shield != null && shield.isShieldOn)
                    {
                        Damage = shield.HitShieldK(Damage);
                        Health -= Damage;
                    }
                    else
                    {
                        Damage *= armor.koefKinetic;
                        Health -= Damage;
                    }
                    // Score is given on every hit that leaves health at or below zero, not only
                    // the first. Because the multiplier field is overwritten and never reset, a
                    // weaponLvl of 10 or less permanently raises it to X2.
                    if (Health <= 0f)
                    {
                        if (weaponLvl <= 10)
                            enemyScoreMult = Game1.EnemyScoreMult.X2;
                        GameObjectManager.ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, GameObjectManager.ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                    }
                    break;
                // With no shield at Normal difficulty, 20 energy damage becomes 23 after armor.
                // From 15 health that leaves -8, which awards points.
                case Game1.DamageType.Energy:
                    if (shield != null && shield.isShieldOn)
                    {
                        Damage = shield.HitShieldE(Damage);
                        Health -= Damage;
                    }
                    else
                    {
                        Damage *= armor.koefEnergy;
                        Health -= Damage;
                    }
                    if (Health <= 0f)
                    {
                        if (weaponLvl <= 10)
                            enemyScoreMult = Game1.EnemyScoreMult.X2;
                        GameObjectManager.ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, GameObjectManager.ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                    }
                    break;
                case Game1.DamageType.EnergyCombine:
                    if (shield != null && shield.isShieldOn)
                    {
                        Damage = shield.HitShieldE(Damage);
                        Health -= Damage;
                    }
                    else
                    {
                        Damage *= armor.koefEnergy;
                        Health -= Damage;
                    }
                    if (Health <= 0f)
                    {
                        // Combined energy and plasma kills always set X3, whatever the weapon
                        // level.
                        enemyScoreMult = Game1.EnemyScoreMult.X3;
                        GameObjectManager.ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, GameObjectManager.ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                    }
                    break;
                case Game1.DamageType.Plasma:
                    if (shield != null && shield.isShieldOn)
                    {
                        Damage = shield.HitShieldP(Damage);
                        Health -= Damage;
                    }
                    else
                    {
                        Damage *= armor.koefPlasma;
                        Health -= Damage;
                    }
                    if (Health <= 0f)
                    {
                        enemyScoreMult = Game1.EnemyScoreMult.X3;
                        GameObjectManager.ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, GameObjectManager.ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                    }
                    break;
                // EMP deals no health damage. It drains the active shield and sets isTurnOff, so
                // the check below returns false unless health was already at or below zero.
                case Game1.DamageType.EMP:

                    if (shield != null && shield.isShieldOn)
                        shield.ShieldEmpBlast(20);

                    isTurnOff = true;
                    
                    break;
                default:
                    break;
            }
            if (Health <= 0 && !isTurnZombie && mapZombieMaxTimer <= 0)
                return true;
            else
            {
                // Records the killing damage type for the zombie handlers. isTurnZombie takes
                // priority over the map-zombie timer.
                if (Health <= 0 && (isTurnZombie || mapZombieMaxTimer > 0))
                {
                    lastDamageType = damageType;
                    if (isTurnZombie)
                        ZombieMod();
                    else
                        MapZombieMod();
                }
                return false;
            }
        }

        public virtual void Die()
        {
            isAlive = false;
        }
        /// <summary>
        /// Besides marking the enemy dead, destroys and drops any shield and weapon, so later hits
        /// skip the shield path.
        /// </summary>
        public virtual void DieByCrash()
        {
            isAlive = false;
            if(shield!=null)
            {
                shield.ShieldDestroy();
                shield = null;
            }
            if(weapon!=null)
            {
                weapon.WeaponDestroy();
                weapon = null;
            }
        }
        /// <summary>
        /// Same teardown as DieByCrash, but it goes through the IsAlive property.
        /// </summary>
        public virtual void DieLeft()
        {
            IsAlive = false;
            if (shield != null)
            {
                shield.ShieldDestroy();
                shield = null;
            }
            if (weapon != null)
            {
                weapon.WeaponDestroy();
                weapon = null;
            }
        }
        public virtual void AuraInteraction() { }

        public virtual void ZombieMod() 
        {
        }

        /// <summary>
        /// The inMapZombie guard makes repeated lethal hits start the phase only once. Collision is
        /// switched off so the dying enemy no longer touches other objects.
        /// </summary>
        public virtual void MapZombieMod()
        {
            if (!inMapZombie)
            {
                inMapZombie = true;
                mapZombieTimer = 0;
                CreateChain();
                isCollisioned = false;
                AdditionalMapZombieMod();
            }

        }

        /// <summary>
        /// The default chain type is treated as "no chain", so mapChain stays null unless a
        /// subclass changes ChainType. On the listed levels the chain starts with horizontal speed
        /// only and gets a scaled acceleration.
        /// </summary>
        public virtual void CreateChain()
        {
            if (ChainType != ParticleSystem.ParticleSys.EffectManager.Chain.RobotsDestroyerHit)
            {
                if (GameObject.Player.PlayerVariables.currentLvl == 15 || GameObject.Player.PlayerVariables.currentLvl == 16 || GameObject.Player.PlayerVariables.currentLvl == 17 || GameObject.Player.PlayerVariables.currentLvl == 103 || GameObject.Player.PlayerVariables.currentLvl == 1015 || GameObject.Player.PlayerVariables.currentLvl == 1016 || GameObject.Player.PlayerVariables.currentLvl == 1017)
                {
                    mapChain = GameTest.Game1.effectManager.CreateChain(ChainType, position, new Vector2(speed.X, 0));
                    mapChain.accelerator = GameObject.Objects.RandomObjects.RandomObject.ga * 0.65f;
                }
                else
                    mapChain = GameTest.Game1.effectManager.CreateChain(ChainType, position, speed);
            }
        }

        /// <summary>
        /// The timer uses the same units as dts. With the base MapZombieEnd, the enemy is already
        /// marked dead through Die, so dontDieAfterDeath only has an effect when a subclass
        /// overrides MapZombieEnd.
        /// </summary>
        public virtual void MapZombieUpdate(float dts)
        {
            if (inMapZombie)
            {
                ChainUpdater(dts);
                mapZombieTimer += dts;
                if (mapZombieTimer >= mapZombieMaxTimer)
                {
                    MapZombieEnd();
                    if (!dontDieAfterDeath)
                        isAlive = false;
                }
            }
        }

        protected virtual void AdditionalMapZombieMod() { }

        /// <summary>
        /// Keeps the particle chain attached to the enemy while it is in the map-zombie phase.
        /// </summary>
        public virtual void ChainUpdater(float dts)
        {
            if (mapChain != null)
                mapChain.SetChainPosition(position);
        }

        public virtual void MapZombieEnd() { Die(); }

        public virtual Vector2 GetDieSpeed()
        {
            return Speed;
        }

        public virtual void DrawShadow() { Draw(Game1.spriteBatch); } 

        /// <summary>
        /// Always returns a new empty list from this base class.
        /// </summary>
        public List<ShipModule> GetComplexBoundRectList()
        {
            return new List<ShipModule>();
        }
    }
}
