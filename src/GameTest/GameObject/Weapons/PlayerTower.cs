/*
 * Deployable player tower that lasts for a fixed time, then explodes and breaks into debris.
 * DelpoyTower places it relative to the given point, attaches an engine effect and starts a fader.
 * Draw uses that fader to slide the top and bottom sprites apart. Update ages the tower, drives
 * its shot lights and calls Die after timeLife. 0.1 seconds after Die it spawns three debris
 * pieces and sets isPickUp. MakeLight keeps a pool of faders with matching colours that
 * DrawFaderLights renders additively, and PickUpTower resets the flags and timer for the next
 * deployment.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Weapons
{
    class PlayerTower
    {
        protected BulletManager bulletManager;

        protected Texture2D texture;
        protected Rectangle source;
        protected Vector2 position;
        protected float scale = 1f;
        protected Vector2 ct;
        protected Rectangle sourceTop;
        protected Vector2 positionTop;
        /// <summary>
        /// Offsets of the top and bottom sprites from position, scaled by the window factor.
        /// </summary>
        protected Vector2 positionTopOff;

        protected Vector2 originTop;

        protected Rectangle sourceBtm;
        protected Vector2 positionBtm;
        protected Vector2 positionBtmOff;

        protected Vector2 originBtm;

        protected Vector2 speed;
        protected Vector2 center;

        /// <summary>
        /// Only X and Y are set, at deploy time; width and height keep their current values.
        /// </summary>
        public Rectangle boundRect;

        public bool isDeploy;
        public bool isCharge;
        public bool isPickUp;

        protected float time;
        /// <summary>
        /// Seconds a deployed tower lasts before Update calls Die.
        /// </summary>
        protected float timeLife = 3f;

        public Game1.AmmoEatType ammoEatType;
        public float matterEat;
        public float energyEat;
        public float hpEat;

        protected int towerLevel;

        protected Vector2 posoffset;
        protected Vector2 distance;

        /// <summary>
        /// shootFaders and shootColors are parallel lists: the colour at index i tints the light
        /// driven by fader i, so MakeLight adds entries to both together.
        /// </summary>
        public List<Fader> shootFaders = new List<Fader>(10);
        public List<Color> shootColors = new List<Color>(10);

        /// <summary>
        /// Source rectangle of the shot light sprite, drawn at lightsPos from position.
        /// </summary>
        Rectangle lights = new Rectangle(523, 648, 61, 68);
        Vector2 lightsPos = new Vector2(6, -11) * Game1.Scaler1600;

        /// <summary>
        /// Deploy fader; Draw uses its Alpha to slide the top and bottom parts.
        /// </summary>
        protected Fader f;

        public PlayerWeapon playerWeapon2;

        private BaseEf engines;
        protected Vector2 enginesPos = new Vector2(-60f, -2f) * Game1.Scaler1600;

        protected bool opened = false;
        
        public PlayerTower(Vector2 setposition, int settowerLevel)
        {
            position = setposition;
            towerLevel = settowerLevel;
            texture = Game1.objectsTexture;
            // Scale follows window width over 1600, so a window 1920 pixels wide gives 1.2.
            scale = Game1.windowWidth / 1600f;
            ct = new Vector2(0, 0);
            originBtm = new Vector2(0,0);
            originTop = new Vector2(0, 0);
            // GetLastPlacement is read right after each GetPlayer call to get the offset of the
            // sprite just requested, so each pair of calls must stay in this order.
            sourceTop = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggTowerTop2);
            positionTopOff = BasicLevelTexture.GetLastPlacement * scale;
            sourceBtm = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggTowerBtm3);
            positionBtmOff = BasicLevelTexture.GetLastPlacement * scale;

            // posoffset shifts the tower from the deploy point; distance is how far each half
            // slides while opening.
            posoffset = new Vector2(-62f, -23f) * Game1.Scaler1600;
            distance = new Vector2(0f, 11.25f) * Game1.Scaler1600;
        }

        public virtual void Update(float dts)
        {
            if (isDeploy)
            {
                // Shot lights run on EnemyManager's elapsed milliseconds, while the deploy fader
                // gets dts converted to milliseconds.
                UpdateShootLights(EnemyManager.elapsedMiliseconds);
                f.Update(dts * 1000);
                time += dts;
                // Die is called on every frame past timeLife; the zombieMod guard inside it stops
                // the explosion from repeating while the debris delay runs.
                if (time > timeLife)
                {
                    Die();
                }
                if (zombieMod == true)
                {
                    zombieTimer += dts;
                    // 0.1 seconds after the explosion, the tower breaks into top, middle and
                    // bottom debris. The top is flung upward (-40 to -80), the bottom downward (40
                    // to 80) and the middle drifts slightly.
                    if (zombieTimer > 0.1)
                    {
                        Vector2 offset;
                        Vector2 center1 = new Vector2(22f, 12f) * Game1.Scaler1600;

                        BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggDebrisTop);
                        // Each piece starts at its sprite placement plus a shared center offset
                        // from position.
                        offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        Level.StaticEnemyManager.debrisObjects.Add(new TowerDebris(0, Level.StaticEnemyManager, position + offset + center1, new Vector2(Helper.Rand(-50, 50), Helper.Rand(-40, -80)), new Vector2(0, 0), 0f, Helper.Rand(-0.1f, 0.1f), 1f, speed * 0.5f, 1f, 1f));

                        BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggDebrisMid);
                        offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        Level.StaticEnemyManager.debrisObjects.Add(new TowerDebris(1, Level.StaticEnemyManager, position + offset + center1, new Vector2(Helper.Rand(-10, 10), Helper.Rand(10, -10)), new Vector2(0, 0), 0f, Helper.Rand(-0.05f, 0.05f), 1f, speed * 0.5f, 1f, 1f));

                        BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.eggDebrisBtm);
                        offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        Level.StaticEnemyManager.debrisObjects.Add(new TowerDebris(2, Level.StaticEnemyManager, position + offset + center1, new Vector2(Helper.Rand(-50, 50), Helper.Rand(40, 80)), new Vector2(0, 0), 0f, Helper.Rand(-0.1f, 0.1f), 1f, speed * 0.5f, 1f, 1f));

                        zombieMod = false;
                        zombieTimer = 0;
                        // isPickUp is raised once the debris is out, and the zombie state and
                        // timer are cleared.
                        isPickUp = true;
                    }
                }
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            if (isDeploy)
            {          
                spriteBatch.Draw(texture, position, source, Color.White, 0f, ct, scale, 0, 0);
                // The top is drawn lower and the bottom higher by distance*(1 - Alpha). At Alpha 0
                // each is shifted 11.25 scaled units toward the other; at Alpha 1 they sit at
                // their placements.
                spriteBatch.Draw(texture, positionTop + distance * (1f - f.Alpha), sourceTop, Color.White, 0f, originTop, scale, 0, 0);
                spriteBatch.Draw(texture, positionBtm - distance * (1f - f.Alpha), sourceBtm, Color.White, 0f, originBtm, scale, 0, 0);
                // Lights are drawn last because DrawFaderLights ends and restarts the shared
                // batch.
                DrawFaderLights();
            }
        }

        /// <summary>
        /// Hook for subclasses to refill a weapon; DelpoyTower calls it first, and it is empty
        /// here.
        /// </summary>
        public virtual void RechargeWeapon()
        {
            
        }

        public void DelpoyTower(Vector2 setposition)
        {
            RechargeWeapon();
            // Engine exhaust sits at enginesPos from the deploy point, draws at depth 0 and is
            // turned 180 degrees.
            Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, setposition + enginesPos, 24, Color.Gold);
            engines = Game1.effectManager.GetLastCreated();
            engines.SetLayerDepth(0);
            engines.SetParticleRotation(180);
            
            position = setposition + posoffset;
            // The halves are placed from the already offset position, so they must be computed
            // after it.
            positionBtm = position + positionBtmOff;
            positionTop = position + positionTopOff;
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;            
            isDeploy = true;
            // A new fader on each deploy restarts the opening slide. Clearing the zombie state
            // lets a reused tower explode again.
            f = new Fader();
            zombieMod = false;
            zombieTimer = 0;
            opened = false;
            f.Start(0.005f);

           
        }

        public virtual void PickUpTower()
        {
            // Clears the deploy and pickup flags and resets the lifetime so the tower can be
            // deployed again.
            AudioManager.Play("sfx_explosion_generic_regular_1");
            isDeploy = false;
            isPickUp = false;
            time = 0;
        }

        private Fader tmpFader;
        private int numberShoot;
        /// <summary>
        /// Reuses the first inactive fader, or appends a new fader and colour when all are busy.
        /// E.g. with three faders where only index 1 is inactive, index 1 is restarted and
        /// recoloured. numberShoot carries the chosen index to the colour write.
        /// </summary>
        public Fader MakeLight(float speedFade, float waitFade, float dieSpeedFade, Color colorFade, bool softFade = false, bool unlimited = false)
        {              
            tmpFader = null;
            for (int i = 0; i < shootFaders.Count; i++)
            {               
                if (!shootFaders[i].IsActive())
                {
                    tmpFader = shootFaders[i];
                    numberShoot = i;
                    break;
                }
            }

            if (tmpFader == null)
            {
                tmpFader = new Fader();
                shootFaders.Add(tmpFader);
                shootColors.Add(colorFade);
                numberShoot = shootColors.Count - 1;
            }

            tmpFader.Start(speedFade, unlimited, waitFade, 0, 0, 1f, dieSpeedFade);
            tmpFader.slowSoft = softFade;
            // The colour is written after the restart, so a reused slot drops its old colour.
            shootColors[numberShoot] = colorFade;
            return tmpFader;
        }

        private void UpdateShootLights(float miliseconds)
        {
            for (int i = 0; i < shootFaders.Count; i++)
            {
                shootFaders[i].Update(miliseconds);
            }
        }

        private void DrawFaderLights()
        {       
            // Ends the current batch and reopens it in additive mode so lights brighten what lies
            // under them. Game1.spriteBatch must already be begun, and it is left begun in
            // Deferred AlphaBlend mode.
            Game1.spriteBatch.End();        
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            for (int i = 0; i < shootFaders.Count; i++)
            {
                // Faders at zero alpha are skipped; the others scale their colour by alpha.
                if (shootFaders[i].Alpha > 0) Game1.spriteBatch.Draw(Game1.objectsTexture, position + lightsPos, lights, shootColors[i] * shootFaders[i].Alpha, 0,
                        Vector2.Zero, Game1.Scaler1600, 0, 0);                
            }
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }

        /// <summary>
        /// zombieMod marks the span between the explosion and the debris spawn.
        /// </summary>
        private bool zombieMod = false;
        private float zombieTimer = 0;

        /// <summary>
        /// Once per zombie span, this fades the engines and spawns an explosion, a debris burst,
        /// three lights and smoke, plus a screen shake.
        /// </summary>
        public void Die()
        {
            if (zombieMod == false)
            {
                engines.Die(300f);
                Vector2 parCenter = position + new Vector2(20, 20) * Game1.Scaler1600;
                // speed is taken from the level's additional speed vector times 1000 so the
                // effects drift with it, then zeroed after they are made.
                speed = Level.additionalSpeedVect * 1000f;
                Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, parCenter, speed, 35 * scale, Color.White);
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateEffectNoResFix(25f * Helper.Rand(0.5f, 1f), 0.3f, 0.8f, EffectManager.Effects.DebrisExplosion, parCenter, speed, Helper.FixX(15) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, parCenter, speed, 25 * scale, new Color(255, 172, 11) * 0.6f, 0.1f, 2f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                Game1.PostEffect.shake.CreateShake(0.1f, 1.5f, 0.5f, 0.5f, 4f);
                Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, parCenter, new Vector2(45) * scale, new Color(255, 255, 255, 200), 0.12f, 0.15f);
                Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, parCenter, new Vector2(35) * scale, new Color(255, 100, 40, 220), 0.2f, 0.4f);
                Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, parCenter, speed * 0.8f, 50 * scale, new Color(100, 100, 100) * 0.75f);
                speed = Vector2.Zero;
                zombieMod = true;
            }
        }
    }
}
