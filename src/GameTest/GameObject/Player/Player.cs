/*
 * Models the player's ship for one level: the constructor builds a loadout from PlayerVariables,
 * maps the start position to screen space and attaches particle effects. Update, called once per
 * frame with elapsed level milliseconds, derives slowed time steps, polls the chosen input device,
 * then runs movement, firing, tower deployment and the special ability. It then handles overheat,
 * post-death debris and the HUD. Energy, matter and health are spent by weapons and towers and
 * refilled by regeneration, bonuses and auras; Hit and HitCrash call PlayerDeath once health drops
 * below 1. Previous-frame input is saved last so handlers can detect presses and releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Weapons.PlayerWeapons;
using GameTest.GameObject.Weapons.PlayerTowers;
using GameTest.GameObject.Player;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Bullets;
using ParticleSystem;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Audio;
using GameTest.ParticleSys.MySystem;
using GameTest.ParticleSys.MySystem.Chain_Profiles;

namespace GameTest.GameObject.Player
{
    /// <summary>
    /// Much of its configuration comes from static state in Game1 (input type, difficulty, scaling,
    /// effect and post-effect managers), PlayerVariables (loadout and level number) and Core.Level
    /// (night, level speed, invulnerability), and the static fields declared here are shared by
    /// every instance.
    /// </summary>
    class Player
    {
        #region Events

        public delegate void PlayerHandler();

        /// <summary>
        /// Raised by Update on each frame after zombietimer exceeds timeOfDeath, so handlers see it
        /// on every such frame rather than once.
        /// </summary>
        public event PlayerHandler EndOfLives;

        #endregion

        #region Core Fields

        /// <summary>
        /// Fire input per weapon slot, rebuilt on each PlayerWeaponHandler call from keyboard or
        /// gamepad; entry i fires weapons[i], and when slot 0 and slot 1 are both held only slot 0
        /// stays true.
        /// </summary>
        bool[] button = new bool[3];
        /// <summary>
        /// Per-slot tower deploy triggers, true only for the frame in which a tower key or trigger
        /// is released, or while the gamepad tower-mode button is held together with that slot's
        /// fire button; entry i deploys towers[i].
        /// </summary>
        bool[] deployButton = new bool[3];

        //Energy and Matter System

        //Generator's Extractor
        float maxEnergy = 100;
        /// <summary>
        /// Full-scale energy value: the HUD bar divides by it and energy bonuses cap at it, while
        /// regeneration and aura refill cap at maxEnergy; GeneratorCreate sets both to the same
        /// number.
        /// </summary>
        float maxEnergyStart = 100;
        /// <summary>
        /// Static multiplier on the player's time step, recomputed every Update as 1 - (1 -
        /// specialSlowerPlayerKoef) * slowFader.Alpha; with the level 1 Slower (0.7) fully faded in
        /// it is 1 - 0.3 * 1 = 0.7, and with slowFader at 0 it is 1.
        /// </summary>
        public static float slowerKOEF = 1f;
        /// <summary>
        /// Current energy: Update adds regeneration and clamps it to maxEnergy, energy weapons and
        /// towers subtract their cost, EMP hits and EnergySuck drain it, and overheat sets it to 0.
        /// </summary>
        float tempEnergy = 100;

        //Matter Extractor
        float maxAmmo = 100;
        float maxAmmoStart = 100;
        /// <summary>
        /// Current matter: Matter-type weapons and towers spend it, AmmoSuck drains it, bonuses and
        /// AmmoKit auras refill it, and any drop between frames makes Update call the HUD's
        /// MatterDrain.
        /// </summary>
        public float tempAmmo = 100;
        /// <summary>
        /// Checkpoint copies of matter, energy and health; being static they carry over to
        /// whichever Player instance calls CheckPointLoad, and until CheckPointSave has run that
        /// call restores these initial values.
        /// </summary>
        static float CP_tempAmmo = 100;
        static float CP_tempEnergy = 200;



        //Every level start set the same for every one. preferrably full

        public float maxHealth = 50f; //Health
        /// <summary>
        /// Current hit points: Hit, HitCrash and HP-cost weapons or towers lower it, bonuses,
        /// MedKit auras and Easy-mode regeneration raise it, and a value below 1 after a hit
        /// triggers PlayerDeath.
        /// </summary>
        public float Health = 50f;
        static float CP_Health = 20f;

        /// <summary>
        /// Update adds RES * dts / 50 per frame, so over 1000 ms of scaled time RES 1 yields 20
        /// energy and the level 1 LightGenerator's 0.65 yields 13.
        /// </summary>
        float RES = 1; //Energy regeneration per second per tick

        /// <summary>
        /// Drives scripted moves set up by MoveTo: each PlayerInputHandler call moves position by
        /// the change in Alpha since the last frame times moveDistance, so a fade from 0 to 1
        /// shifts the ship by exactly moveDistance on top of normal movement.
        /// </summary>
        Fader moveFader = new Fader();
        Vector2 moveDistance;
        //Input States
        KeyboardState newKeyboardState;
        /// <summary>
        /// Previous-frame snapshots, copied from the new states at the end of Update after all
        /// handlers ran, so comparing new with old in the handlers reveals the frame a key or
        /// button changed.
        /// </summary>
        KeyboardState oldKeyboardState;
        GamePadState newGamepadState;
        GamePadState oldGamepadState;
        MouseState newMouseState;
        MouseState oldMouseState;

        //BoundRect for collision and ScreenBoundRest for not to leave the game window
        Rectangle boundRect;
        /// <summary>
        /// Sprite-sized rectangle moved with the ship and used only to keep it inside Game1's Left,
        /// Right, Top and Bottom; collisions use the smaller boundRect instead.
        /// </summary>
        Rectangle screenBoundRect;
        /// <summary>
        /// Written by the Center getter on every call; code that reads the field directly, as
        /// HitEffectUpdate and SpeedInteraction do, gets the value from the most recent getter call
        /// rather than from the current position.
        /// </summary>
        protected Vector2 center;

        /// <summary>
        /// While false, Update skips PlayerInputHandler, PlayerWeaponHandler and
        /// PlayerSpecialHandler, so the ship neither moves by input nor fires; PlayerDeath clears
        /// it.
        /// </summary>
        public bool controlOfShip = true;

        /// <summary>
        /// Time step most recently handed to PlayerInputHandler (dtsm, in seconds, freeze-scaled);
        /// it also advances the crash-immunity and force-strike timers, so those keep the last
        /// value while control is off.
        /// </summary>
        float dt;
        /// <summary>
        /// Level milliseconds after slow-motion scaling; regeneration, the freeze timer and the
        /// suck and aura methods work on it.
        /// </summary>
        float dts;
        /// <summary>
        /// dts converted to seconds, used for weapons, towers, special timers and zombie timing.
        /// </summary>
        float dtss;
        /// <summary>
        /// dtss multiplied by speedKoef, so a freeze slows only the ship's movement and not its
        /// weapons or timers.
        /// </summary>
        float dtsm;
        /// <summary>
        /// Seconds of zombie time after PlayerDeath before Update starts raising EndOfLives; debris
        /// already appears at 0.4 s.
        /// </summary>
        float timeOfDeath = 2f;

        /// <summary>
        /// Decorative parts updated with position, the level step and speed at the end of Update
        /// and drawn around the ship sprite; its lightings run while a freeze is active.
        /// </summary>
        PlayerDecorations playerDecorations;

        /// <summary>
        /// Gamepad trigger states, treated as down above 0.7; the New pair is set near the start of
        /// Update and the Old pair at its end, so a release reads Old true and New false for
        /// exactly one frame, which PlayerWeaponHandler uses to deploy towers.
        /// </summary>
        bool isRTDownOld;
        bool isLTDownOld;
        bool isRTDownNew;
        bool isLTDownNew;

        /// <summary>
        /// Scales HitCrash damage by difficulty: 0.5 on Easy, 0.75 on Normal and 1 otherwise;
        /// Gigant crashes ignore it.
        /// </summary>
        float koefCrashDiff;

        /// <summary>
        /// Возвращает скорость обьекта с учётом накладывания специального эффекта замедления для корректного обсчёта расстояния обьекта от игрока
        /// </summary>
        public Vector2 trackSpeed;

        //Вектор скорости
        private Vector2 speed;
        #endregion

    #region RecoverPoint

        /// <summary>
        /// Checkpoint copy of the special ability state, static like the other checkpoint values;
        /// an in-use special is stored as cooling down, so loading never resumes one mid-effect.
        /// </summary>
        static bool CP_isSpecialReady = true;
        static bool CP_isSpecialInUse = false;
        static bool CP_isSpecialCoolDown = false;
        static float CP_specialcooldowntimer;

        /// <summary>
        /// Matter at the end of the previous Update; Update compares it with tempAmmo to report
        /// drains to the HUD.
        /// </summary>
        private float oldtempAmmo;
        private float oldHealth;
        #endregion

        //Вектор ускорения------
        private Vector2 acceleration;

        /// <summary>
        /// Movement tuning chosen per input type in the constructor: koefAccel scales how quickly
        /// speed grows while a direction is held, koefTormoz how quickly it returns to zero once
        /// released, and maxSpeed caps each axis; EnergyArmor and HeavyArmor later overwrite
        /// maxSpeed.
        /// </summary>
        float koefTormoz;
        float koefAccel;
        float maxSpeed;
        /// <summary>
        /// Gate checked by every draw method; when false nothing of the ship or its towers is
        /// drawn.
        /// </summary>
        public bool IsDrawable = true;
        Texture2D texture;
        /// <summary>
        /// Region of Game1.objectsTexture holding the ship sprite; its size times scale gives Width
        /// and Height.
        /// </summary>
        Rectangle source;
        /// <summary>
        /// Top-left of the sprite in screen pixels once FixResolution has run.
        /// </summary>
        public Vector2 position;
        /// <summary>
        /// Starts at 200 and sets acceleration in the constructor as 75000 / shipMass; each
        /// equipment creator adds 100 afterwards.
        /// </summary>
        float shipMass;

        //Tempset
        Vector2 nextPosition;

        /// <summary>
        /// When false, PlayerInputHandler ignores the devices but still applies scripted moves,
        /// integrates the current speed, enforces the screen edges and checks for leaving the
        /// screen.
        /// </summary>
        public bool IsPlayerControled = true;

        float time = 0f;
        /// <summary>
        /// Set when energy reaches 1 or less; while set, energy-cost weapons and towers cannot
        /// fire, and it clears once energy regenerates to 10% of maxEnergy.
        /// </summary>
        bool overheat;


        /// <summary>
        /// Ship draw scale, 0.9 * windowWidth / 1600: a 1600-pixel window gives 0.9 and a
        /// 1920-pixel one 1.08.
        /// </summary>
        float scale;
        
        /// <summary>
        /// koefX and koefY are stick deflections after sensitivity, capped at 1, and give the
        /// fraction of maxSpeed; GX and GY are the direction taken from the stick or D-pad.
        /// </summary>
        float koefX, koefY;
        float GY, GX;
        /// <summary>
        /// Set by ForceStrike; the gamepad path then ignores stick and D-pad input for 0.1 s so the
        /// imposed speed is not replaced at once.
        /// </summary>
        bool isForseStrike;
        float timeStrake;

        public Rectangle BoundRect { get { return boundRect; } }

        /// <summary>
        /// Cleared by PlayerDeath and set again by ReSpawn; HitCrash shows its screen feedback only
        /// while this is true and zombiemod is false.
        /// </summary>
        public bool isAlive = true;

        /// <summary>
        /// Hit rectangle saved when NoClip turns on, restored when it turns off unless it is still
        /// Rectangle.Empty.
        /// </summary>
        Rectangle defaultRect;

        /// <summary>
        /// While true the hit rectangle is parked at 9999,9999 with zero size and the
        /// leave-the-screen death check is skipped.
        /// </summary>
        bool noClip;

        /// <summary>
        /// After a crash hit, further non-Death crashes are ignored until crashTimer, advanced in
        /// Update by dt, passes 0.05 s.
        /// </summary>
        public bool isCrash;
        float crashTimer;

        /// <summary>
        /// Holds only the weapons that were created, in slot order, so if an earlier slot is empty
        /// the later weapons move down an index and answer to that index's fire button.
        /// </summary>
        public List<PlayerWeapon> weapons;
        public PlayerWeapon weapon1;
        PlayerWeapon weapon2;
        PlayerWeapon weapon3;

        bool predeployButton;
        public PlayerTower tower1;
        PlayerTower tower2;
        PlayerTower tower3;
        /// <summary>
        /// Towers currently placed in the level; deployment stops once its count reaches
        /// MaxTowerPerLevel, set to 1 in the constructor, and picked-up towers are removed in
        /// Update.
        /// </summary>
        public List<PlayerTower> deployedTower;
        /// <summary>
        /// One entry for each of the first two weapon slots that holds a weapon; an entry is null
        /// when that weapon type has no tower, and the deploy loop skips it.
        /// </summary>
        List<PlayerTower> towers;
        public byte MaxTowerPerLevel;

        //Freeze parameters
        float speedKoef;
        /// <summary>
        /// Freeze state from SpeedInteraction: speedKoef multiplies the movement step and
        /// trackSpeed until timerFreezer, counted in dts milliseconds, passes timeOfFreeze.
        /// </summary>
        bool isFreeze;
        float timerFreezer;
        float timeOfFreeze;
        /// <summary>
        /// Set once the death debris has spawned; Draw and DrawBlack stop drawing the ship sprite
        /// from then on.
        /// </summary>
        bool spawnDebris;
        /// <summary>
        /// Effect chain created in PlayerDeath; Update sets its speed to zero every zombie frame.
        /// </summary>
        BasicChain chain;
        ParticleSystem.ParticleSys.BaseEf laserPointer, Freeze, Freeze2, Freeze3, sparkles, lightef;
        Vector2 sparklesPos1;
        /// <summary>
        /// Alpha of the slow-motion special; Update turns it into Game1.koefAnimation and
        /// slowerKOEF, so both return to 1 as it fades to 0.
        /// </summary>
        public Fader slowFader;
        #region Special
        //Special parameters
        float specialtimer;
        /// <summary>
        /// specialTIME is the active duration in seconds of dtss (shield on, slower fade) and
        /// specialcooldownTIME the cooldown in the same units; the timers count up toward them in
        /// PlayerSpecialHandler.
        /// </summary>
        float specialTIME;
        float specialcooldowntimer;
        float specialcooldownTIME;

        /// <summary>
        /// Special ability phase: PlayerSpecialHandler moves from Ready to InUse (shield and
        /// slower) or straight to CoolDown (blast), and from CoolDown back to Ready.
        /// </summary>
        bool isSpecialReady;
        bool isSpecialInUse;
        bool isSpecialCoolDown;


        //Blast Parameters
        float blastCountBullets;
        /// <summary>
        /// Pellet count and per-pellet damage of the blast; the count divided by 400 sets the
        /// blast's size, so level 1's 300 gives 0.75 and level 7's 400 gives 1.
        /// </summary>
        float blastBulletsDamage;

        //Slower Techs
        public float specialSlowerKoef;
        /// <summary>
        /// Player time factor at full slowFader; at 1 with a world factor of 0.5, dts = leveldts *
        /// 1 / 0.5, twice the level step.
        /// </summary>
        float specialSlowerPlayerKoef;
        /// <summary>
        /// Set by CreateSpecial for the chosen special; PlayerSpecialHandler and PlayerDeath branch
        /// on them.
        /// </summary>
        bool isSpecialShield;
        bool isSpecialSlower;
        bool isSpecialBlast;
        #endregion

        /// <summary>
        /// Tracks whether the blinding bloom is on, so BlindedRay starts or fades it only when the
        /// collision state changes.
        /// </summary>
        bool isBlind;

        /// <summary>
        /// Dead state entered by PlayerDeath; zombietimer counts seconds of dtss since then and
        /// drives debris spawning and EndOfLives.
        /// </summary>
        public bool zombiemod;
        float zombietimer;

        /// <summary>
        /// absorbShield is built by CreateSpecial or ShieldCreate and, when on, takes the place of
        /// armor reduction in Hit; reflectShield is assigned only by ShieldCreate.
        /// </summary>
        private ShieldAbsorbPlayer absorbShield;
        private ShieldReflectPlayer reflectShield;

        /// <summary>
        /// Damage multipliers applied in Hit when no shield is on: koefKinetic and koefEnergy come
        /// from HealthCreate and koefPlasma is set to 1 in the constructor.
        /// </summary>
        private Defense armor;
        private BulletManager bulletManager;
        /// <summary>
        /// Returns trackSpeed, the freeze-scaled speed with an axis zeroed on a frame the ship is
        /// held at a screen edge.
        /// </summary>
        public Vector2 Speed { get { return trackSpeed; } }

        /// <summary>
        /// Sprite center from position plus half the scaled size; the result is also cached in the
        /// center field.
        /// </summary>
        public Vector2 Center
        {
            get
            {
                center.X = position.X + Width / 2;
                center.Y = position.Y + Height / 2;
                return center;
            }
        }
        /// <summary>
        /// Scaled sprite size, computed once in the constructor from source and scale.
        /// </summary>
        private int Width, Height;

        /// <summary>
        /// Order matters: position and size come first, FixResolution then maps position to the
        /// screen before effects, weapons and towers read GetCannonPos or Center, and the
        /// input-type tuning runs before HealthCreate so heavier or energy armor can overwrite
        /// maxSpeed.
        /// </summary>
        public Player(BulletManager bulletManager)
        {
            this.bulletManager = bulletManager;

            IsDrawable = true;
            texture = Game1.objectsTexture;

                source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.GoldMain);

            spawnDebris = false;

            isAlive = true;

            this.shipMass = 200f;
            speedKoef = 1f;
            speed = new Vector2(0, 0);
            trackSpeed = new Vector2();

            position = new Vector2(0, 0);

            position.X = 100;
            position.Y = 325;

            // Two level numbers start the ship further right; this happens before FixResolution,
            // so the shifted X is scaled like the rest of the position.
            if (PlayerVariables.currentLvl == 104) position.X = 300;
            if (PlayerVariables.currentLvl == 1008) position.X = 450;

            nextPosition = new Vector2();

            scale = 0.9f * Game1.windowWidth / 1600;

            Width = (int)(source.Width * scale);
            Height = (int)(source.Height * scale);

            // Hit area inset by 23 and 15 scaled pixels and smaller than the sprite: a 150 by 99
            // sprite gives a 100 by 60 rectangle.
            boundRect = new Rectangle((int)(position.X + 23*scale), (int)(position.Y + 15 * scale), (int)(Width / 1.5f), (int)(Height / 1.65f));
            screenBoundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);


            // 75000 / 200 gives 375 per axis; FixResolution then multiplies it by Game1.SCALE.
            acceleration = new Vector2();
            acceleration.X = 75000 / this.shipMass;
            acceleration.Y = 75000 / this.shipMass;

            FixResolution();

            koefCrashDiff = 1.0f;
            if (Game1.Difficulty == Game1.GameDifficulty.Easy)
                koefCrashDiff = 0.5f;
            if (Game1.Difficulty == Game1.GameDifficulty.Normal)
                koefCrashDiff = 0.75f;

            // With keyboard tuning and a 0.016 s step, holding a key adds 30 * 375 * 0.016 = 180
            // to speed per frame before SCALE and releasing removes 600, so the ship stops within
            // one frame; the gamepad path sets speed directly from the stick and does not read
            // koefAccel.
            if (Game1.inputType == Game1.InputType.Keyboard) 
            {
                    koefTormoz = 100;
                    koefAccel = 30;
                    maxSpeed = 275 * Game1.SCALE;
            }

            if (Game1.inputType == Game1.InputType.GamePad)
            {
                    koefTormoz = 100;
                    koefAccel = 10;
                    maxSpeed = 290 * Game1.SCALE;
            }

            if (Game1.inputType == Game1.InputType.Mouse)
            {
                    // Mouse tuning uses far lower rates: 4 * 375 * 0.016 = 24 per frame to speed
                    // up and 48 to slow down, so movement coasts longer.
                    koefTormoz = 8;
                    koefAccel = 4;
                    maxSpeed = 275 * Game1.SCALE;
            }

            // On level 7 an empty third slot is given a level 1 EmpGun; the change is written to
            // PlayerVariables, so it persists beyond this instance.
            if (PlayerVariables.currentLvl == 7 && PlayerVariables.weapon3 == Game1.ItemType.None)
            {
                PlayerVariables.weapon3 = Game1.ItemType.EmpGun;
                PlayerVariables.weapon3Lvl = 1;
            }

            weapons = new List<PlayerWeapon>();
            towers = new List<PlayerTower>();
            deployedTower = new List<PlayerTower>();
            MaxTowerPerLevel = 1;


            // Towers are created only for the first two slots and only when the slot's weapon
            // exists; the third slot's weapon never has a tower.
            weapon1 = CreateWeapon(PlayerVariables.weapon1, PlayerVariables.weapon1Lvl);
            if (weapon1 != null)
            {
                weapons.Add(weapon1);

                tower1 = CreateTower(PlayerVariables.weapon1, PlayerVariables.weapon1Lvl);
                towers.Add(tower1);
            }

            weapon2 = CreateWeapon(PlayerVariables.weapon2, PlayerVariables.weapon2Lvl);
            if (weapon2 != null)
            {
                weapons.Add(weapon2);

                tower2 = CreateTower(PlayerVariables.weapon2, PlayerVariables.weapon2Lvl);
                towers.Add(tower2);
            }
            weapon3 = CreateWeapon(PlayerVariables.weapon3, PlayerVariables.weapon3Lvl);

            if (weapon3 != null)
            {
                weapons.Add(weapon3);
            }

            // These effects are created once and kept: PlayerWeaponHandler starts and stops the
            // laser pointer, and HitEffectUpdate respawns sparkles and lightef after hits.
            Game1.effectManager.CreateEffect(EffectManager.Effects.LaserPointer, this.GetCannonPos(), 5f , new Color(255, 25, 25));
            laserPointer = Game1.effectManager.GetLastCreated();

            Game1.effectManager.CreateEffect(EffectManager.Effects.PlayerSparkles, position+sparklesPos1+new Vector2(-900,-15000), 80f, Color.White);
            sparkles = Game1.effectManager.GetLastCreated();
            sparkles.SetLayerDepth(4);

            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLightRespawnable, position+ sparklesPos1, 10f, new Color(254, 200, 75) * 0.75f, 0.075f, 0.1f);
            lightef = Game1.effectManager.GetLastCreated();
            lightef.SetLayerDepth(255);
            sparklesPos1 = new Vector2(-55, 0) * Game1.Scaler1600;

            // Equipment creators run after FixResolution because CreateSpecial builds shields at
            // Center; each adds to shipMass and overwrites the default energy, health and matter
            // values for its item.
            GeneratorCreate(PlayerVariables.genereator, PlayerVariables.generatorLvl);
            HealthCreate(PlayerVariables.armor, PlayerVariables.armorLvl);

            MatterSupplyCreate(PlayerVariables.storage, PlayerVariables.storageLvl);

            CreateSpecial(PlayerVariables.special, PlayerVariables.specialLvl);

            // The special is available from the start of the level; CheckPointLoad can change this
            // later.
            isSpecialReady = true;

            oldHealth = Health;
            oldtempAmmo = tempAmmo;

            // HealthCreate sets only the kinetic and energy multipliers, so plasma and koefDispose
            // are set here.
            armor.koefPlasma = 1;
            armor.koefDispose = 1;

            // Fades out distortion, noise and saturation that overheat may have left in the shared
            // post effects.
            Game1.PostEffect.distortionNoise.Out(0.5f);
            Game1.PostEffect.noise.Out(0.5f);
            Game1.PostEffect.bloom.satFader.FadeOut(500f);

         
            playerDecorations = new PlayerDecorations(position, scale);

            slowFader = new Fader();

            setkaFader.Start(0.001f, true);
        }
        /// <summary>
        /// Turning on saves the hit rectangle and swaps in a zero-size one at 9999,9999; turning
        /// off restores the saved one. UpdateBoundRect keeps the parked coordinates while noClip is
        /// set.
        /// </summary>
        public void NoClip(bool on)
        {
            if (on)
            {
                noClip = true;
                defaultRect = boundRect;
                boundRect = new Rectangle(9999,9999, 0, 0);
            }
            else
            {
                noClip = false;
                if (defaultRect != Rectangle.Empty)
                boundRect = defaultRect;
            }
        }

        /// <summary>
        /// Moves the hit and screen rectangles to a candidate position; PlayerInputHandler calls it
        /// with nextPosition before deciding whether each axis may move. Under noClip only the hit
        /// rectangle is parked and the screen rectangle is left where it was.
        /// </summary>
        private void UpdateBoundRect(Vector2 position)
        {
            if (!noClip)
            {
                boundRect.X = (int)(position.X + 23 * scale);
                boundRect.Y = (int)(position.Y + 15 * scale);
                screenBoundRect.X = (int)position.X;
                screenBoundRect.Y = (int)position.Y;
            }
            else 
            {
                boundRect.X = 9999;
                boundRect.Y = 9999;
            }
        }


        /// <summary>
        /// Texture regions and position offsets for the additive shoot light (lights, lightsPos)
        /// and the two night lighters (lightSource, lightSource2); offsets are multiplied by
        /// Game1.Scaler1600.
        /// </summary>
        Rectangle lights = new Rectangle(523, 588, 85, 58);
        Vector2 lightsPos = new Vector2(25, -4) * Game1.Scaler1600;

        Rectangle lightSource = new Rectangle(1249, 228, 493, 330);
        Vector2 lightPPP = new Vector2(0, 34) * Game1.Scaler1600;
        Rectangle lightSource2 = new Rectangle(1249, 228, 493, 330);
        Vector2 lightPPP2 = new Vector2(35, 34) * Game1.Scaler1600;
        /// <summary>
        /// Hit flash timing in milliseconds: timerHitEffectMain ends the flash after 200, and the
        /// two respawn timers start at 9999 so the first update after a hit respawns sparkles and
        /// light at once.
        /// </summary>
        float timerHitEffectMain = 0;
        bool inHitEffect;

        float timerHitEffect = 9999, timerHitEffect2 = 9999;
        /// <summary>
        /// Pooled shoot-light faders and their colors, kept as parallel lists that MakeLight grows
        /// together, so index i of one matches index i of the other.
        /// </summary>
        public List<Fader> shootFaders = new List<Fader>(10);
        public List<Color> shootColors = new List<Color>(10);
        /// <summary>
        /// Texture region and fader for an overlay drawn on the ship while the scanning warning is
        /// active.
        /// </summary>
        Rectangle setka = new Rectangle(1249, 128, 121, 56);
        public Fader setkaFader = new Fader();
        /// <summary>
        /// One frame of ship logic; leveldts is the level's elapsed time in milliseconds. Visual
        /// timers (setka, shoot lights, hit effect) use EnemyManager.elapsedMiliseconds, while
        /// gameplay uses the slow-motion-scaled dts family derived below.
        /// </summary>
        public void Update(float leveldts)
        {
            setkaFader.Update(EnemyManager.elapsedMiliseconds);

            //Для неуязвимости
            if (GameTest.Core.Level.invul) Health = 50;

            // slowFader advances on the raw level step, so the special's fade is not affected by
            // its own slowing.
            slowFader.Update(leveldts);

            //Замедление от системы.
            Game1.koefAnimation = 1 - (1 - specialSlowerKoef) * slowFader.Alpha;
            
            //Замедление игрока
            slowerKOEF = 1 - (1 - specialSlowerPlayerKoef) * slowFader.Alpha;
            
            // A non-zero Game1.TimeKoef2 overrides the slow-motion value and becomes the divisor
            // for dts below.
            if (Game1.TimeKoef2 != 0)            
                Game1.koefAnimation = Game1.TimeKoef2;
                            

            // Dividing by koefAnimation gives the player more time per frame as the world slows:
            // with leveldts 16, slowerKOEF 0.7 and koefAnimation 0.5, dts = 16 * 0.7 / 0.5 = 22.4
            // ms, dtss = 0.0224 s and, without a freeze, dtsm also 0.0224 s.
            dts = leveldts * slowerKOEF / Game1.koefAnimation;
            dtsm = speedKoef * (dts);
            dtsm /= 1000;
            dtss = dts / 1000;

            // Shoot lights fade on unscaled milliseconds.
            UpdateShootLights(EnemyManager.elapsedMiliseconds);

            //Keyboard state
            if (Game1.inputType == Game1.InputType.Keyboard) newKeyboardState = Keyboard.GetState();
            //GamePad state
            if (Game1.inputType == Game1.InputType.GamePad) newGamepadState = GamePad.GetState(PlayerIndex.One);

            //Mousec State
            if (Game1.inputType == Game1.InputType.Mouse) newMouseState = Mouse.GetState();


            // On Easy, health below a quarter of maximum regenerates 3 points per scaled second:
            // with maxHealth 60 it rises while under 15.
            if (Game1.Difficulty == Game1.GameDifficulty.Easy)
            {
                if (Health < 0.25 * maxHealth)
                {
                    Health += 3*dtss;
                }
            }
            // Trigger states are read here, before the handlers, so PlayerWeaponHandler compares
            // this frame's value with the one stored at the end of the previous Update.
            if (Game1.inputType == Game1.InputType.GamePad)
            {
                if (newGamepadState.Triggers.Left <= 0.7f)
                    isLTDownNew = false;
                else
                    isLTDownNew = true;
                if (newGamepadState.Triggers.Right <= 0.7f)
                    isRTDownNew = false;
                else
                    isRTDownNew = true;
            }

            //Generator's part
            //Every level start set the same for every one. preferrably full
            tempEnergy += RES * dts / 50;
            // Regeneration caps at maxEnergy; bonuses elsewhere cap at maxEnergyStart.
            if (tempEnergy > maxEnergy)
                    tempEnergy = maxEnergy;
            

            // Crash immunity set by HitCrash lasts until crashTimer exceeds 0.05 s.
            if (isCrash)
            {
                crashTimer += dt;
                if (crashTimer > 0.05f)
                {
                    crashTimer = 0;
                    isCrash = false;
                }
            }

            // Runs every frame, not only after hits, so the sparkles keep following the level
            // scroll.
            HitEffectUpdate(EnemyManager.elapsedMiliseconds);

            // While frozen the three electric effects follow the ship; when timerFreezer passes
            // timeOfFreeze they are killed and nulled, speedKoef returns to 1 and the decoration
            // lightings stop.
            if (isFreeze)
            {
                timerFreezer += dts;

                Freeze.SetParticlesPosition(this.Center);
                Freeze2.SetParticlesPosition(this.Center + new Vector2(40,-3)*Game1.Scaler1600);
                Freeze3.SetParticlesPosition(this.Center - new Vector2(20,-10) * Game1.Scaler1600);
                if (timerFreezer > timeOfFreeze)
                {
                    playerDecorations.lightings.Stop();
                    speedKoef = 1;
                    timerFreezer = 0;
                    Freeze.Die();
                    Freeze2.Die();
                    Freeze3.Die();
                    Freeze = null;
                    Freeze2 = null;
                    Freeze3 = null;
                    isFreeze = false;
                }
            }

            // Input runs first so weapons fire from this frame's position, and the special handler
            // runs last in the group.
            if (controlOfShip == true)
            {
                PlayerInputHandler(dtsm);
                PlayerWeaponHandler(dtss);
                PlayerSpecialHandler(dtss);
            }

            // Towers update on scaled seconds; one flagged as picked up is told so and removed
            // from deployedTower, which frees a place against MaxTowerPerLevel.
            for (int i = 0; i < deployedTower.Count; i++)
            {
                deployedTower[i].Update(dtss);
                if (deployedTower[i].isPickUp)
                {
                    deployedTower[i].PickUpTower();
                    deployedTower.RemoveAt(i);
                }
            }

            // Overheat has hysteresis: with maxEnergy 300 the warning noise starts at 45 or below,
            // overheat begins at 1 or below and zeroes energy, and it ends only when regeneration
            // brings energy back to 30.
            if (overheat == false)
            {
                if (tempEnergy <= maxEnergy * 0.15f)
                {
                    if (tempEnergy <= 1f)
                    {
                        overheat = true;
                        tempEnergy = 0;
                    }
                    // The noise is started only when the distortion fader is not already in its
                    // hit phase, so it is not restarted every frame while energy stays low.
                    if (Game1.PostEffect.distortionNoise.fader.inHit == false)
                    {
                        Game1.PostEffect.distortionNoise.StartNoise(0.003f, 4000, false, 0f, 0f,0.075f);
                        Game1.PostEffect.noise.StartNoise(0.003f, 4000, false, 0f, 0f,0.075f);
                        Game1.PostEffect.bloom.satFader.Start(0.003f, false, 4000, 0f, 0f, 0.2f);
                    }
                }
            }
            else 
            {

                // Leaving overheat fades the same three post effects out.
                if (tempEnergy >= maxEnergy * 0.1f)
                {
                    Game1.PostEffect.distortionNoise.Out(0.5f);
                    Game1.PostEffect.noise.Out(0.5f);
                    Game1.PostEffect.bloom.satFader.FadeOut(500);
                    overheat = false;
                }
            }

            // Post-death sequence: the chain effect is held still each frame, debris spawns once
            // after 0.4 s of zombie time, and after timeOfDeath EndOfLives is raised.
            if (zombiemod)
            {
                zombietimer += dtss;
                chain.SetEffectSpeed(Vector2.Zero);
                if (zombietimer > 400 * 0.001f)
                {

                    if (spawnDebris == false)//Если дебрис ещё не создавался, создать дебрис.
                    {
                        spawnDebris = true;

                        // BasicLevelTexture.GetPlayer is called for its side effect: it sets
                        // GetLastPlacement, which the next line scales and adds to position. Each
                        // pair of pieces is picked by a random choice from Helper.TrueOrFalse, and
                        // the first PlayerDebris argument, 0 to 7, differs per piece.
                        if (Utlities.Helper.TrueOrFalse())
                        {
                            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisNos1);
                            Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(0, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                new Vector2(Utlities.Helper.Rand(30f, 150f), Utlities.Helper.Rand(50f, -50f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(-0.15f, -0.200f), 1,
                                -GameTest.Core.Level.levelSpeed, 1f, 1f));
                        }
                        else
                        {
                            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisNos2);
                            Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(1, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                new Vector2(Utlities.Helper.Rand(30f, 140f), Utlities.Helper.Rand(-25f, 55f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(0.25f, 0.42f), 1,
                                -GameTest.Core.Level.levelSpeed, 1f, 1f));
                        }



                        // Second pair, again one of two pieces with its own spin range.
                        if (Utlities.Helper.TrueOrFalse())
                        {
                            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisTopKrilo1);
                            Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(2, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                new Vector2(Utlities.Helper.Rand(-25f, 85f), Utlities.Helper.Rand(-50f, -135f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(0.25f, 0.35f), 1,
                                -GameTest.Core.Level.levelSpeed, 1f, 1f));
                        }
                        else
                        {
                            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisTopKrilo2);
                            Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(3, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                new Vector2(Utlities.Helper.Rand(20f, -85f), Utlities.Helper.Rand(-50f, -120f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(-0.15f, -0.320f), 1,
                                -GameTest.Core.Level.levelSpeed, 1f, 1f));
                        }



                        // Third pair, again one of two pieces.
                        if (Utlities.Helper.TrueOrFalse())
                        {
                            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisTelo1);
                            Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(4, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                new Vector2(Utlities.Helper.Rand(-10f, 30f), Utlities.Helper.Rand(25f, 80f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(-0.250f, -0.350f), 1,
                                -GameTest.Core.Level.levelSpeed, 1f, 1f));
                        }
                        else
                        {
                            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisMidTelo2);
                            Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(5, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                new Vector2(Utlities.Helper.Rand(-10f, 30f), Utlities.Helper.Rand(25f, 80f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(-0.05f, 0.050f), 1,
                                -GameTest.Core.Level.levelSpeed, 1f, 1f));
                        }

                        // When either of two random choices is true both rear pieces spawn;
                        // otherwise a third choice picks just one of them.
                        if (Utlities.Helper.TrueOrFalse() || Utlities.Helper.TrueOrFalse())
                        {
                            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisZadKrilo1);
                            Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(6, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                new Vector2(Utlities.Helper.Rand(-50f, -100f), Utlities.Helper.Rand(-60f, 0f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(-0.550f, 0.550f), 1,
                                -GameTest.Core.Level.levelSpeed, 1f, 1f));

                            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisBtmKrilo1);
                            lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                            GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(7, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                new Vector2(Utlities.Helper.Rand(-50f, -100f), Utlities.Helper.Rand(10f, 60f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(-0.550f, 0.550f), 1,
                                -GameTest.Core.Level.levelSpeed, 1f, 1f));
                        }
                        else
                        {
                            if (Utlities.Helper.TrueOrFalse())
                            {
                                BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisZadKrilo1);
                                Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                                GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(6, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                    new Vector2(Utlities.Helper.Rand(-50f, -100f), Utlities.Helper.Rand(-60f, 0f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(-0.550f, 0.550f), 1,
                                    -GameTest.Core.Level.levelSpeed, 1f, 1f));
                            }
                            else
                            {
                                BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.DebreisBtmKrilo1);
                                Vector2 lastRes = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * 0.9f; // Scaler1600 * 0.9f - это коэфициент уменьшения объекта из-за смещения текстуры в гравий через фотошоп
                                GameTest.Core.Level.StaticEnemyManager.randomObjects.Add(new Objects.RandomObjects.RobotDebris.PlayerDebris(7, GameTest.Core.Level.StaticEnemyManager, position + lastRes,
                                    new Vector2(Utlities.Helper.Rand(-50f, -100f), Utlities.Helper.Rand(10f, 60f)), new Vector2(0f, 0f), 0f, Utlities.Helper.Rand(-0.550f, 0.550f), 1,
                                    -GameTest.Core.Level.levelSpeed, 1f, 1f));
                            }
                        }
                    }
                }
                // Raised on this and every later frame of zombie time beyond timeOfDeath.
                if (zombietimer > timeOfDeath)
                {
                    EndOfLives();
                }
            }

            //Рассеивание магнетизма после сжигания
            if (oldtempAmmo > tempAmmo)
                Game1.interFaceManager.MatterDrain();


            // Health is shown against maxHealth, but energy and matter against their start
            // capacities.
            Game1.interFaceManager.SetHp(Health / maxHealth, Health);
            Game1.interFaceManager.SetEnergy(tempEnergy / maxEnergyStart, tempEnergy);
            Game1.interFaceManager.SetMatter(tempAmmo / maxAmmoStart, tempAmmo);

            // Stored after the drain check so the next frame compares against this frame's matter.
            oldtempAmmo = tempAmmo;

            oldKeyboardState = newKeyboardState;
            oldGamepadState = newGamepadState;
            oldMouseState = newMouseState;
            // The Old trigger pair is taken from this frame's gamepad state, ready for next
            // frame's release test.
            if (Game1.inputType == Game1.InputType.GamePad)
            {
                if (newGamepadState.Triggers.Left <= 0.7f)
                    isLTDownOld = false;
                else
                    isLTDownOld = true;
                if (newGamepadState.Triggers.Right <= 0.7f)
                    isRTDownOld = false;
                else
                    isRTDownOld = true;
            }

            // Decorations get the raw level step and the speed before freeze scaling.
            playerDecorations.Update(position, leveldts, speed);
        }

        /// <summary>
        /// Draws each placed tower; undeployed towers are not drawn.
        /// </summary>
        public void DrawTowers(SpriteBatch spriteBatch)
        {
            if (IsDrawable)
            {
                for (int i = 0; i < deployedTower.Count; i++)
                    deployedTower[i].Draw(spriteBatch);
            }
        }
       
        /// <summary>
        /// Draws the ship silhouette in solid black with the same position, source and scale as
        /// Draw; hidden once debris has spawned.
        /// </summary>
        public void DrawBlack(SpriteBatch spriteBatch)
        {
            if (IsDrawable)
                    if (!spawnDebris)
                    {
                        spriteBatch.Draw(texture, position, source, new Color(0, 0, 0, 255), 0f, Vector2.Zero, scale, SpriteEffects.None, 0);
                    }
        }

        /// <summary>
        /// Draw order: glow, weapons, ship sprite, decorations, then shoot lights, which restart
        /// the batch in additive mode; after debris spawns only the night lighter and scanning
        /// overlay remain. The restarts act on Game1.spriteBatch while the ship uses the argument,
        /// so the order holds only when both are the same batch, which is left in Deferred
        /// AlphaBlend.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, bool black = false)
        {
            if (IsDrawable)
            {
                if (!spawnDebris)
                {
                    playerDecorations.DrawGlow();

                    for (int i = 0; i < weapons.Count; i++)
                    {
                        weapons[i].Draw(spriteBatch);
                    }



                    spriteBatch.Draw(texture, position, source, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);

                    playerDecorations.Draw();
                    DrawFaderLights();
                }
                // At night the second lighter is drawn additively between two batch restarts.
                if (Core.Level.night == true)
                {
                    Game1.spriteBatch.End();
                    Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                    DrawAddLighter();
                    Game1.spriteBatch.End();
                    Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                }
                // The scanning overlay needs a visible setkaFader and an active Warning of type
                // scaning.
                if (this.setkaFader.Alpha > 0 && GameObject.Interface.Warning.ttt == GameObject.Interface.Warning.TYPE.scaning && GameObject.Interface.Warning.active)
                    spriteBatch.Draw(texture, position, setka, Color.White * this.setkaFader.Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Reads fire buttons, deploys towers, aims the laser pointer and updates every weapon each
        /// call. Weapons are updated with the dtss field rather than the parameter; both hold the
        /// same value when called from Update.
        /// </summary>
        public void PlayerWeaponHandler(float dts)
        {
            button[0] = newKeyboardState.IsKeyDown(Controls.EWeapon) || newGamepadState.IsButtonDown(Controls.EWeaponGP);
            button[1] = newKeyboardState.IsKeyDown(Controls.KWeapon) || newGamepadState.IsButtonDown(Controls.KWeaponGP);
            button[2] = newKeyboardState.IsKeyDown(Controls.SWeapon) || newGamepadState.IsButtonDown(Controls.SWeaponGP);


            if (button[0])
            {
                button[1] = false;
            }
            else if (button[1])
            {
                button[0] = false;
            }

            //Shipyard's Part
            deployButton[0] = (oldKeyboardState.IsKeyDown(Controls.ETower) && newKeyboardState.IsKeyUp(Controls.ETower)) || (button[0] && newGamepadState.IsButtonDown(Controls.TowerModeGP)) || (isLTDownOld && isLTDownNew == false);
            // Slot 1, like slot 0 on the previous line, deploys when its keyboard tower key is
            // released, when the gamepad tower-mode button is held with the slot's fire button, or
            // on the frame its trigger is released (left trigger for slot 0, right for slot 1).
            deployButton[1] = (oldKeyboardState.IsKeyDown(Controls.KTower) && newKeyboardState.IsKeyUp(Controls.KTower)) || (button[1] && newGamepadState.IsButtonDown(Controls.TowerModeGP)) || (isRTDownOld && isRTDownNew == false);


            // True while either tower key is held, before the release that deploys.
            predeployButton = newKeyboardState.IsKeyDown(Controls.ETower) || newKeyboardState.IsKeyDown(Controls.KTower);

            // The aiming laser shows while any deploy input is held and a tower could still be
            // placed.
            if ((predeployButton || newGamepadState.IsButtonDown(Controls.TowerModeGP) || isLTDownNew || isRTDownNew) && deployedTower.Count < MaxTowerPerLevel)
                laserPointer.StartActivity();
            else
                laserPointer.StopActivity();

            laserPointer.SetParticlesPosition(this.GetCannonPos());

            // A tower deploys at the cannon only if it is not already deployed, its trigger fired
            // this frame, the cap allows it and its cost can be paid: energy needs no overheat and
            // enough energy, matter needs enough matter, and HP needs strictly more health than
            // the cost so deploying cannot bring health to zero or below.
            for (int i = 0; i < towers.Count; i++)
            {
                if (towers[i] != null && !towers[i].isDeploy)
                    if (deployButton[i] == true)
                        if (deployedTower.Count < MaxTowerPerLevel)
                            if (towers[i].ammoEatType == Game1.AmmoEatType.Energy && tempEnergy >= towers[i].energyEat && overheat == false)
                            {
                                towers[i].DelpoyTower(GetCannonPos());
                                deployedTower.Add(towers[i]);
                                tempEnergy -= towers[i].energyEat;
                                AudioManager.Play("sfx_tower_install");
                            }
                            else if (towers[i].ammoEatType == Game1.AmmoEatType.Matter && tempAmmo >= towers[i].matterEat)
                            {
                                towers[i].DelpoyTower(GetCannonPos());
                                deployedTower.Add(towers[i]);
                                tempAmmo -= towers[i].matterEat;
                                AudioManager.Play("sfx_tower_install");
                            }
                            else if (towers[i].ammoEatType == Game1.AmmoEatType.HP && Health > towers[i].hpEat)
                            {
                                towers[i].DelpoyTower(GetCannonPos());
                                deployedTower.Add(towers[i]);
                                Health -= towers[i].hpEat;
                            }
            }

            // Each weapon is updated every frame; the fire flag is true only when it reports
            // Ready, its button is held and its cost can be paid, and the cost is subtracted right
            // after the firing update. HP weapons need health strictly above the cost.
            for (int i = 0; i < weapons.Count; i++)
            {
                // Нажата кнопка и оружие перезарядилось и есть все ресурсы
                if (weapons[i].Ready && button[i])
                {
                    // Жарим оружие

                    // Не заряжаем орудие
                    // Простыми словами пошлепали если есть ресурсы для залпа
                    if (weapons[i].ammoEatType == Game1.AmmoEatType.Energy && tempEnergy >= weapons[i].energyEat && overheat == false) // Если есть огнестойкость то жарим свои орудия
                    {
                        weapons[i].Update(dtss, position, trackSpeed, true); // УРАААААААААААААААААА МЫ ОТСТРЕЛИВАЕМ ДАННУЮ ПУШКУ
                        tempEnergy -= weapons[i].energyEat;
                    }
                    else if (weapons[i].ammoEatType == Game1.AmmoEatType.Matter && tempAmmo >= weapons[i].matterEat) // Если есть материя то жарим свои орудия
                    {
                        weapons[i].Update(dtss, position, trackSpeed, true);
                        tempAmmo -= weapons[i].matterEat;
                    }
                    else if (weapons[i].ammoEatType == Game1.AmmoEatType.HP && Health > weapons[i].hpEat) // Если есть хп то жарим свои орудия
                    {
                        weapons[i].Update(dtss, position, trackSpeed, true);
                        Health -= weapons[i].hpEat;
                    }
                    else
                        weapons[i].Update(dtss, position, trackSpeed, false);
                }
                else
                {
                    weapons[i].Update(dtss, position, trackSpeed, false);
                }
            }
        }
        /// <summary>
        /// Drives the special ability with time in scaled seconds. In Ready it shows a full HUD bar
        /// and waits for a fresh press of the special key or button (down now, up last frame),
        /// ignored at the end of a level. In use, the shield runs for specialTIME and the slower
        /// until its fade ends; cooldown then fills the HUD bar until specialcooldownTIME passes.
        /// </summary>
        public void PlayerSpecialHandler(float time)
        {
            if (isSpecialReady)
            {
                Game1.interFaceManager.SetSpellPercent(1);
                if (!Core.Level.lastLevel.endOfLevel)
                    if (newKeyboardState.IsKeyDown(Controls.Special) && oldKeyboardState.IsKeyUp(Controls.Special) ||
                        (newGamepadState.IsButtonDown(Controls.SpecialGP) && oldGamepadState.IsButtonUp(Controls.SpecialGP)))
                    {
                        Game1.interFaceManager.SetSpellPercent(0);
                        // The shield is switched on for specialTIME and absorbs hits in Hit.
                        if (isSpecialShield)
                        {
                            absorbShield.ShieldOn();
                            isSpecialReady = false;
                            isSpecialInUse = true;
                            AudioManager.Play("sfx_shield_on");
                            PlayerDecorations.postShield.Start();
                        }
                        else if (isSpecialBlast)
                        {
                            // The blast has no in-use phase: it fires once and goes straight to
                            // cooldown.
                            specialtimer = 0;
                            isSpecialInUse = false;
                            isSpecialCoolDown = true;
                            isSpecialReady = false;

                            Vector2 delta;
                            float angleRair;
                            Vector2 origin = this.Center;
                            int currentBlastCountBullets = (int)blastCountBullets;

                            float percent = currentBlastCountBullets/400f; //разница пшшш и пшшшшшш :^)

                            AudioManager.Play("sfx_player_special_blast");
                            AudioManager.StartVibr(0.1f, 500);
                            for (int i = 0; i < currentBlastCountBullets; i++)
                            {
                                // Each pellet gets a random direction and a random length factor
                                // of 0.3 to 1 on a 500-unit vector, then delta * (0.5 + 0.5 *
                                // percent); at level 1, percent 0.75, a factor of 1 gives 500 *
                                // 0.875 = 437.5. The fourth bullet argument rises as the factor
                                // falls: 0.775 at 0.3 versus 0.25 at 1.
                                angleRair = Helper.Rand(0.3f, 1f);
                                delta = Helper.RotateVector(Vector2.Zero, new Vector2(500, 0), Helper.Rand(0f, 360f)) * angleRair;
                                delta = delta*0.5f + delta*0.5f * percent;
                                bulletManager.CBullets.Add(new ShotGunBulletSpecial(origin, delta, -delta * 0.2f, ((1 - angleRair) * 0.75f + 0.25f) * 1f, Game1.Ownership.Player,
                                    blastBulletsDamage, 1, 375 + 375f * percent, 0.5f));
                            }

                            // Ring, distortion and light sizes grow with percent, so higher blast
                            // levels produce bigger visuals.
                            Game1.effectManager.CreateCircle3D(origin, Vector2.Zero, 12.5f * percent + 6.25f, 0, 2f, new Color(255, 179, 35));
                            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, origin, 100 + 100 * percent, 1f, Color.White * 0.7f);
                            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, origin, 50f * percent + 50, new Color(255, 150, 100) * 0.8f, 0.25f, 1f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        }
                        else if (isSpecialSlower)
                        {
                            // Motion blur, saturation, music slowdown and slowFader all start at
                            // the same rate with a hold of specialTIME * 1000 ms; slowFader's
                            // alpha is what Update turns into the actual slowing.
                            float koef = 0.5f;
                            Game1.PostEffect.motionBlur.FadeinOut(0.001f * koef, specialTIME * 1000, 0, 0.8f);
                            Game1.PostEffect.bloom.satFader.Start(0.001f * koef, false, specialTIME * 1000, 0f, 0f, 0.4f);
                            AudioManager.slowMusicFader.Start(0.001f * koef, false, specialTIME * 1000);
                            isSpecialReady = false;
                            isSpecialInUse = true;
                            slowFader.Start(0.001f * koef, false, specialTIME * 1000);
                        }
                    }
            }
            if (isSpecialInUse)
            {
                specialtimer += time;
                if (isSpecialShield)
                {
                    absorbShield.Update(time, this.Center);

                    if (specialtimer > specialTIME)
                    {
                        absorbShield.ShieldOff();
                        specialtimer = 0;
                        isSpecialInUse = false;
                        isSpecialCoolDown = true;
                        PlayerDecorations.postShield.Stop();
                    }
                }
                if (isSpecialSlower)
                {
                    // The slower ends only once slowFader has faded back to 0 and more than half
                    // of specialTIME has passed; the reset values are recomputed from slowFader in
                    // the next Update as well.
                    if (slowFader.Alpha == 0)
                        if (specialtimer > 0.5f * specialTIME)
                        {
                            Game1.koefAnimation = 1;
                            slowerKOEF = 1f;
                            specialtimer = 0;
                            isSpecialInUse = false;
                            isSpecialCoolDown = true;
                            slowFader.StopOut();
                        }
                }
            }
            // The absorb shield keeps receiving Update calls during cooldown; every special type
            // returns to Ready once specialcooldowntimer exceeds specialcooldownTIME.
            if (isSpecialCoolDown)
            {
                specialcooldowntimer += time;
                Game1.interFaceManager.SetSpellPercent(specialcooldowntimer / specialcooldownTIME);
                if (isSpecialShield)
                {
                    absorbShield.Update(time, this.Center);

                    if (specialcooldowntimer > specialcooldownTIME)
                    {
                        specialcooldowntimer = 0;
                        isSpecialCoolDown = false;
                        isSpecialReady = true;
                    }
                }
                else if (isSpecialBlast)
                {
                    if (specialcooldowntimer > specialcooldownTIME)
                    {
                        specialcooldowntimer = 0;
                        isSpecialCoolDown = false;
                        isSpecialReady = true;
                    }
                }
                else if (isSpecialSlower)
                {
                    if (specialcooldowntimer > specialcooldownTIME)
                    {
                        specialcooldowntimer = 0;
                        isSpecialCoolDown = false;
                        isSpecialReady = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up a scripted move to point: speed is zeroed, moveDistance is measured from the
        /// current position, and moveFader is restarted with pause and a minimalSlowSoft of 0.005 *
        /// speed; PlayerInputHandler then applies the fader's progress frame by frame on top of
        /// normal movement.
        /// </summary>
        public void MoveTo(Vector2 point, float speed = 1, float pause = 0f)
        {
            this.speed = Vector2.Zero;
            moveFader.StopOut();
            moveDistance = point - position; //Позиция игрока в статичной системе отсчетов
            moveFader.Start(0.001f);
            moveFader.slowSoft = true;
            moveFader.waitPause = pause;
            moveFader.minimalSlowSoft = 0.005f * speed;
        }
        /// <summary>
        /// Moves the ship for one step of dtss seconds (dtsm from Update): it applies scripted-move
        /// progress, changes speed from the chosen device, integrates into nextPosition, accepts
        /// each axis only if the sprite rectangle stays on screen, and kills the ship if its
        /// position has left the screen.
        /// </summary>
        public void PlayerInputHandler(float dtss)
        {
            // Removing the old offset and adding the new one moves the ship by the fader's
            // progress this frame: with moveDistance 200 and Alpha going from 0.30 to 0.35,
            // position shifts by 10.
            position -= moveFader.Alpha * moveDistance;
            moveFader.Update(EnemyManager.elapsedMiliseconds);
            position += moveFader.Alpha * moveDistance;
            dt = dtss;
            nextPosition = position;

            if (IsPlayerControled)
            {
                //Mouse handler
                if (Game1.inputType == Game1.InputType.Mouse)
                {
                    // Mouse control is relative: each frame the cursor offset from the window
                    // center is read and the cursor is put back to the center.
                    int centerX = Game1.Width / 2;
                    int centerY = Game1.Height / 2;

                    // Only the sign of X and Y is used below; the scaling and clamp to [-1, 1] do
                    // not change it. Offsets under 5 pixels are forced to 0, which selects
                    // braking.
                    float Y = MathHelper.Clamp((float)(32 * (newMouseState.Y - centerY)) / centerY, -1, 1);
                    float X = MathHelper.Clamp((float)(32 * (newMouseState.X - centerX)) / centerX, -1, 1);

                    if (Math.Abs(newMouseState.Y - centerY)  < 5)
                        Y = 0;
                    if (Math.Abs(newMouseState.X - centerX) < 5)
                        X = 0;

                    Mouse.SetPosition(centerX, centerY);
                    //Мышь смотрит ввержд
                    if (Y < 0)
                    {
                        // Holding a direction changes speed by koefAccel * acceleration * dt up to
                        // maxSpeed; with no input on an axis, motion in that direction is reduced
                        // by koefTormoz * acceleration * dt and stops at zero without reversing.
                        speed.Y = speed.Y - koefAccel * acceleration.Y * (dt);
                        if (speed.Y < -maxSpeed)
                            speed.Y = -maxSpeed;
                    }
                    //Ненаведение мыши по оси Y
                    else if (Y == 0)
                    {
                        if (speed.Y < 0)
                        {
                            speed.Y = speed.Y + koefTormoz * acceleration.Y * (dt);
                            if (speed.Y > 0)
                                speed.Y = 0;
                        }
                    }
                    //Движение вниз
                    if (Y > 0)
                    {
                        speed.Y = speed.Y + koefAccel * acceleration.Y * (dt);
                        if (speed.Y > maxSpeed)
                            speed.Y = maxSpeed;
                    }
                    //Ненаведение мыши по оси Y
                    else if (Y == 0)
                    {
                        if (speed.Y > 0)
                        {
                            speed.Y = speed.Y - koefTormoz * acceleration.Y * (dt);
                            if (speed.Y < 0)
                                speed.Y = 0;
                        }
                    }

                    //Мышь смотрит на лево
                    if (X < 0)
                    {
                        speed.X = speed.X - koefAccel * acceleration.X * (dt);
                        if (speed.X < -maxSpeed)
                            speed.X = -maxSpeed;
                    }
                    //Ненаведение мыши по оси X
                    else if (X == 0)
                    {
                        if (speed.X < 0)
                        {
                            speed.X = speed.X + koefTormoz * acceleration.X * (dt);
                            if (speed.X > 0)
                                speed.X = 0;
                        }
                    }
                    //Мышь смотрит на право
                    if (X > 0)
                    {
                        speed.X = speed.X + koefAccel * acceleration.X * (dt);
                        if (speed.X > maxSpeed)
                            speed.X = maxSpeed;
                    }
                    //Ненаведение мыши по оси X
                    else if (X == 0)
                    {
                        if (speed.X > 0)
                        {
                            speed.X = speed.X - koefTormoz * acceleration.X * (dt);
                            if (speed.X < 0)
                                speed.X = 0;
                        }
                    }
                }

                //GamePad handler
                if (Game1.inputType == Game1.InputType.GamePad && newGamepadState.IsConnected)
                {
                    // Sensitivity raises deflection before capping: with StickSens 5 a half-tilted
                    // stick gives (1 + 0.5) * 0.5 = 0.75 of maxSpeed.
                    koefX = (1 + Game1.StickSens*0.1f) * Math.Abs(newGamepadState.ThumbSticks.Left.X);
                    koefY = (1 + Game1.StickSens * 0.1f) * Math.Abs(newGamepadState.ThumbSticks.Left.Y);
                    if (koefX >= 1)
                        koefX = 1;
                    if (koefY >= 1)
                        koefY = 1;

                    // During a force strike the stick is ignored for 0.1 s of dt, so the strike
                    // speed is only braked, not replaced, in that window.
                    if (isForseStrike)
                    {
                        GX = 0;
                        GY = 0;
                        timeStrake += dt;
                        if (timeStrake > 0.1f)
                        {
                            timeStrake = 0;
                            isForseStrike = false;
                        }
                    }
                    else
                    {
                        // The D-pad overrides the stick at full strength; when opposite directions
                        // are both pressed, Right and Down win because they are checked last.
                        GX = newGamepadState.ThumbSticks.Left.X;
                        GY = newGamepadState.ThumbSticks.Left.Y;

                        //Управление крестовиной

                        if (newGamepadState.DPad.Left == ButtonState.Pressed)
                        {
                            GX = -1;
                            koefX = 1;
                        }
                        if (newGamepadState.DPad.Right == ButtonState.Pressed)
                        {
                            GX = 1;
                            koefX = 1;
                        }

                        if (newGamepadState.DPad.Up == ButtonState.Pressed)
                        {
                            GY = 1;
                            koefY = 1;
                        }
                        if (newGamepadState.DPad.Down == ButtonState.Pressed)
                        {
                            GY = -1;
                            koefY = 1;
                        }
                    }

                    //Стик смотрит в верх
                    if (GY > 0.1f)
                    {
                        // Stick up is positive Y but screen up is negative, so the sign flips; the
                        // stick sets speed outright as maxSpeed times deflection instead of
                        // accelerating, with a 0.1 dead zone.
                        speed.Y = -maxSpeed * koefY;
                        if (speed.Y < -maxSpeed)
                            speed.Y = -maxSpeed;
                    }
                    //Ненаведение стика по оси Y
                    else if (GY <= 0.1f)
                    {
                        // Within the dead zone, upward motion is braked toward zero.
                        if (speed.Y < 0)
                        {
                            speed.Y = speed.Y + koefTormoz * acceleration.Y * (dt);
                            if (speed.Y > 0)
                                speed.Y = 0;
                        }
                    }
                    //Движение вниз
                    if (GY < -0.1f)
                    {
                        speed.Y = maxSpeed * koefY;
                        if (speed.Y > maxSpeed)
                            speed.Y = maxSpeed;
                    }
                    //Ненаведение стика по оси Y
                    else if (GY >= -0.1f)
                    {
                        if (speed.Y > 0)
                        {
                            speed.Y = speed.Y - koefTormoz * acceleration.Y * (dt);
                            if (speed.Y < 0)
                                speed.Y = 0;
                        }
                    }

                    //Стик смотрит на лево
                    if (GX < -0.1f)
                    {
                        speed.X = -maxSpeed * koefX;
                        if (speed.X < -maxSpeed)
                            speed.X = -maxSpeed;
                    }
                    //Ненаведение стика по оси X
                    else if (GX >= -0.1f)
                    {
                        if (speed.X < 0)
                        {
                            speed.X = speed.X + koefTormoz * acceleration.X * (dt);
                            if (speed.X > 0)
                                speed.X = 0;
                        }
                    }
                    //Стик смотрит на право
                    if (GX > 0.1f)
                    {
                        speed.X = maxSpeed * koefX;
                        if (speed.X > maxSpeed)
                            speed.X = maxSpeed;
                    }
                    //Ненаведение стика по оси X
                    else if (GX <= 0.1f)
                    {
                        if (speed.X > 0)
                        {
                            speed.X = speed.X - koefTormoz * acceleration.X * (dt);
                            if (speed.X < 0)
                                speed.X = 0;
                        }
                    }
                }

                //Keyboard Handler
                if (Game1.inputType == Game1.InputType.Keyboard)
                {
                    // Keyboard works like the mouse path: held keys accelerate toward maxSpeed and
                    // released keys brake toward zero.
                    if (newKeyboardState.IsKeyDown(Controls.UP))
                    {
                        speed.Y = speed.Y - koefAccel * acceleration.Y * (dt);
                        if (speed.Y < -maxSpeed)
                            speed.Y = -maxSpeed;
                    }
                    else if (newKeyboardState.IsKeyUp(Controls.UP))
                    {
                        if (speed.Y < 0)
                        {
                            speed.Y = speed.Y + koefTormoz * acceleration.Y * (dt);
                            if (speed.Y > 0)
                                speed.Y = 0;
                        }
                    }
                    if (newKeyboardState.IsKeyDown(Controls.DOWN))
                    {
                        speed.Y = speed.Y + koefAccel * acceleration.Y * (dt);
                        if (speed.Y > maxSpeed)
                            speed.Y = maxSpeed;
                    }
                    else if (newKeyboardState.IsKeyUp(Controls.DOWN))
                    {
                        if (speed.Y > 0)
                        {
                            speed.Y = speed.Y - koefTormoz * acceleration.Y * (dt);
                            if (speed.Y < 0)
                                speed.Y = 0;
                        }
                    }

                    if (newKeyboardState.IsKeyDown(Controls.LEFT))
                    {
                        speed.X = speed.X - koefAccel * acceleration.X * (dt);
                        if (speed.X < -maxSpeed)
                            speed.X = -maxSpeed;
                    }
                    else if (newKeyboardState.IsKeyUp(Controls.LEFT))
                    {
                        if (speed.X < 0)
                        {
                            speed.X = speed.X + koefTormoz * acceleration.X * (dt);
                            if (speed.X > 0)
                                speed.X = 0;
                        }
                    }
                    if (newKeyboardState.IsKeyDown(Controls.RIGHT))
                    {
                        speed.X = speed.X + koefAccel * acceleration.X * (dt);
                        if (speed.X > maxSpeed)
                            speed.X = maxSpeed;
                    }
                    else if (newKeyboardState.IsKeyUp(Controls.RIGHT))
                    {
                        if (speed.X > 0)
                        {
                            speed.X = speed.X - koefTormoz * acceleration.X * (dt);
                            if (speed.X < 0)
                                speed.X = 0;
                        }
                    }
                }
            }

            //скорость для треков
            trackSpeed = speed * speedKoef;

            //если слишком сильная вибрация кадров то можно улучшить плавность змейки если поменять местами координаты и расчет идет с free headspeed 
            nextPosition.X += speed.X * dt;
            nextPosition.Y += speed.Y * dt;

            // The rectangles move to the candidate position first so the edge test below sees
            // where the ship would be.
            UpdateBoundRect(nextPosition);

            // An axis that would leave the screen is not applied: the ship stays on that axis, its
            // speed is quartered on each such frame (200, 50, 12.5...) and trackSpeed reports zero
            // for it.
            if (screenBoundRect.Left >= Game1.Left && screenBoundRect.Right <= Game1.Right)
                position.X = nextPosition.X;
            else if (screenBoundRect.Left <= Game1.Left)
            {
                speed.X /= 4f;
                trackSpeed.X = 0;
            }
            else if (screenBoundRect.Right >= Game1.Right)
            {
                speed.X /= 4f;
                trackSpeed.X = 0;
            }

            if (screenBoundRect.Top >= Game1.Top && screenBoundRect.Bottom <= Game1.Bottom)
                position.Y = nextPosition.Y;
            else if (screenBoundRect.Top <= Game1.Top)
            {
                speed.Y /= 4f;
                trackSpeed.Y = 0;
            }
            else if (screenBoundRect.Bottom >= Game1.Bottom)
            {
                speed.Y /= 4f;
                trackSpeed.Y = 0;
            }
            // Offsets applied directly to position, such as scripted moves or GeomCollision
            // pushes, are not undone by the edge test above; if position ends up outside the
            // screen the ship dies, except under noClip.
            if (noClip == false)
                if ((position.X < Game1.Left || position.X + boundRect.Width > Game1.Right) || (position.Y < Game1.Top || position.Y + boundRect.Height > Game1.Bottom))
                {
                    PlayerDeath();
                }
        }

        /// <summary>
        /// Muzzle point on the right of the sprite, 25 scaled pixels in from the edge and slightly
        /// below center; weapons, towers and the laser pointer use it.
        /// </summary>
        public Vector2 GetCannonPos()
        {
            return new Vector2(position.X + Width - 25 * scale, position.Y + Height / 2 + 3 * scale);
        }

        /// <summary>
        /// Point 5 pixels left of the sprite at half its height.
        /// </summary>
        private Vector2 getEnginesPos()
        {
            return new Vector2(position.X - 5, position.Y + Height / 2);
        }

        /// <summary>
        /// Collision damage by severity as a share of maxHealth times koefCrashDiff; always returns
        /// false. While isCrash is set only Death gets through. On Normal with maxHealth 40, Medium
        /// takes 0.2 * 40 * 0.75 = 6, while Gigant ignores difficulty and takes 20.
        /// </summary>
        public bool HitCrash(Game1.CrashDamagePower damagepower)
        {
            if (isCrash && damagepower != Game1.CrashDamagePower.Death)
                return false;

            float koefEff = 0;
            switch (damagepower)
            {
                case Game1.CrashDamagePower.None:
                    return false;
                case Game1.CrashDamagePower.Mini:
                    AudioManager.StartVibr(0.5f, 100);
                    Health -= 0.1f * maxHealth * koefCrashDiff;
                    koefEff = 0.2f;
                    break;
                case Game1.CrashDamagePower.Small:
                    AudioManager.StartVibr(0.5f, 100);
                    Health -= 0.15f * maxHealth * koefCrashDiff;
                    koefEff = 0.3f;
                    break;
                case Game1.CrashDamagePower.Medium:
                    AudioManager.StartVibr(0.5f, 100);
                    Health -= 0.2f * maxHealth * koefCrashDiff;
                    koefEff = 0.4f;
                    break;
                case Game1.CrashDamagePower.Big:
                    AudioManager.StartVibr(0.5f, 100);
                    Health -= 0.3f * maxHealth * koefCrashDiff;
                    koefEff = 0.5f;
                    break;
                case Game1.CrashDamagePower.Gigant:
                    AudioManager.StartVibr(0.5f, 100);
                    Health -= 0.5f * maxHealth * 1;
                    koefEff = 0.6f;
                    break;
                case Game1.CrashDamagePower.Death:
                    AudioManager.StartVibr(1f, 100);
                    Health = 0;
                    koefEff = 0.7f;
                    break;
            }
            HitEffect();
            // Damage and shake post effects scale with koefEff: Medium's 0.4 gives a damage
            // strength of 0.4 * 20 + 15 = 23.
            if (!zombiemod && isAlive)
            {
                  Game1.PostEffect.damage.CreateDamage(0.05f, koefEff * 20 + 15, 0, 0.55f, koefEff * 40 + 15);
                  Game1.PostEffect.shake.CreateShake(0.05f, koefEff * 5 + 2, 0f, 0.75f, koefEff * 25 + 4);
            }
            // Immunity starts for every severity that reaches here, Death included; Update clears
            // it after 0.05 s.
            isCrash = true;
            if (Health < 1)
            {
                PlayerDeath();
            }
            return false;
        }
        /// <summary>
        /// Applies typed damage through the absorb shield when it is on or armor multipliers
        /// otherwise, shows feedback and calls PlayerDeath below 1 health; always returns false.
        /// Crash damage bypasses both shield and armor, and EMP drains energy instead of health.
        /// </summary>
        public bool Hit(float Damage, Game1.DamageType damageType)
        {
            AudioManager.StartVibr(0.5f, 100);
            // With the shield on each type goes through its shield method; Slower and
            // EnergyCombine use the energy one, and Slower hits cause no freeze in this branch.
            if (absorbShield != null && absorbShield.isShieldOn)
                {
                    PlayerDecorations.postShield.Hit();

                    Game1.PostEffect.shake.CreateShake(0.05f, 2, 0f, 1f, 4);
                  
                    switch (damageType)
                    {
                        case Game1.DamageType.Kinetic:
                            Damage = absorbShield.HitShieldK(Damage);
                            Health -= Damage;
                            break;
                        case Game1.DamageType.Energy:
                            Damage = absorbShield.HitShieldE(Damage);
                            Health -= Damage;
                            break;
                        case Game1.DamageType.EnergyCombine:
                            Damage = absorbShield.HitShieldE(Damage);
                            Health -= Damage;
                            break;
                        case Game1.DamageType.Plasma:
                            Damage = absorbShield.HitShieldP(Damage);
                            Health -= Damage;
                            break;
                        case Game1.DamageType.Slower:
                            Damage = absorbShield.HitShieldE(Damage);
                            Health -= Damage;
                            break;
                        case Game1.DamageType.Disable:
                            break;
                        case Game1.DamageType.Crash:
                            break;
                        default:
                            break;
                    }
                    
                }
                else
                {
                    // Without a shield armor scales damage: Kinetic 10 against Armor's 0.5 becomes
                    // 5; Slower hits also freeze the ship via SpeedInteraction(2000, 0.5) before
                    // taking energy-scaled damage.
                    switch (damageType)
                    {
                        case Game1.DamageType.Kinetic:

                            Damage *= armor.koefKinetic;
                            Health -= Damage;
                            
                            break;
                        case Game1.DamageType.Energy:

                            Damage *= armor.koefEnergy;
                            Health -= Damage;

                            break;
                        case Game1.DamageType.EnergyCombine:

                            Damage *= armor.koefEnergy;
                            Health -= Damage;

                            break;
                        case Game1.DamageType.Plasma:

                            Damage *= armor.koefPlasma;
                            Health -= Damage;

                            break;
                        case Game1.DamageType.Slower:

                            SpeedInteraction(2000, 0.5f);

                            Damage *= armor.koefEnergy;
                            Health -= Damage;

                            break;
                        case Game1.DamageType.Disable:
                            break;
                        case Game1.DamageType.Crash:
                            break;
                        default:
                            break;
                    }
                }

            // Crash is left untouched in both switches, so its raw Damage is subtracted here.
            if (damageType == Game1.DamageType.Crash)
            {
                Health -= Damage;
            }

            // EMP damage comes off energy, floored at 0, and shake grows with Damage / maxEnergy:
            // 50 against 300 gives 6 * 0.167 = 1.
            if (damageType == Game1.DamageType.EMP)
            {
                tempEnergy -= Damage;
                float koefy = Damage / maxEnergy;
                Game1.PostEffect.bloom.satFader.Start(0.05f, false, 500, 0, 0, 0.2f, 0.0005f);
                Game1.PostEffect.shake.CreateShake(0.05f, koefy * 6, 0f, 0.5f, 6);
                if (Game1.PostEffect.noise.power == 0)
                    Game1.PostEffect.noise.CreateNoise(0.05f, 0.05f, 0.1f, 0.85f, 0.1f);
                if (tempEnergy< 0)
                    tempEnergy = 0;
            }
            else
            {
                // Feedback uses the damage after shield or armor: 5 against maxHealth 40 gives
                // koef 0.125 and a damage strength of 0.125 * 30 + 20 = 23.75.
                if (Damage > 0)
                    {
                        float koef = Damage / maxHealth;
                        Game1.PostEffect.damage.CreateDamage(0.05f, koef * 30 + 20, 0, 0.45f, koef * 30 + 20);
                        Game1.PostEffect.shake.CreateShake(0.05f, koef * 5 + 2, 0f, 0.45f, koef * 5 + 6);
                    }
            }

            if (Health < 1)
            {
                PlayerDeath();
            }
            return false;
        }

        /// <summary>
        /// Marks the ship alive and sets Health to 10000, above every armor table value except the
        /// level 10 Hard entry.
        /// </summary>
        public void ReSpawn()
        {
            isAlive = true;
            Health = 10000;
        }

        /// <summary>
        /// The shield is shut off into cooldown whenever it was in use, but the rest runs only
        /// outside zombie mode, so repeated hits after death change nothing else.
        /// </summary>
        public void PlayerDeath()
        {
            if (isSpecialInUse && isSpecialShield)
            {
                absorbShield.ShieldOff();
                PlayerDecorations.postShield.Stop();
                specialtimer = 0;
                isSpecialInUse = false;
                isSpecialCoolDown = true;
            }
            // Stops player-driven effects (laser pointer, overheat noise, freeze, slow motion),
            // gives each weapon a last non-firing update, then enters zombie mode, removes
            // control, swaps in a zero-size hit rectangle away from play and zeroes health.
            if (!zombiemod)
            {
                chain = Game1.effectManager.CreateChain(EffectManager.Chain.PlayerChain, position, Vector2.Zero);
                Game1.interFaceManager.Die();
                laserPointer.StopActivity();
                Game1.PostEffect.distortionNoise.StopNoise();
                Game1.PostEffect.noise.StopNoise();
                Game1.PostEffect.bloom.satFader.FadeOut(500);
                
                playerDecorations.lightings.Stop();

                if (Freeze != null && Freeze2 != null && Freeze3 != null)
                {
                    Freeze.Die();
                    Freeze2.Die();
                    Freeze3.Die();
                }
                Game1.PostEffect.motionBlur.fader.FadeOut(500);
                Game1.PostEffect.bloom.satFader.FadeOut(500);
                AudioManager.slowMusicFader.FadeOut(500);
                slowFader.FadeOut(500);

                for (int i = 0; i < weapons.Count; i++)
                {
                    weapons[i].Update(dtss, position, trackSpeed, false);
                }
                zombiemod = true;
                controlOfShip = false;
                boundRect = new Rectangle(-1000, 1000, 0, 0);
                Health = 0;
                isAlive = false;
            }
        }

        /// <summary>
        /// Eggs count toward the level total, small resource bonuses add half the start capacity up
        /// to that capacity (energy 200 of 300 becomes 350, capped to 300), and SpecialSmall fills
        /// the cooldown timer.
        /// </summary>
        public void BonusPickUp(Game1.BonusType bonustype)
        {
            AudioManager.Play("sfx_bonus_pickup");
            switch (bonustype)
            {
                case Game1.BonusType.ScoreEggGold:
                    PlayerVariables.levelGoldEgz += 1;
                    break;

                case Game1.BonusType.ScoreEggMetal:
                    PlayerVariables.levelSilverEgz += 1;
                    break;

                case Game1.BonusType.EnergyBonusSmall:
                    tempEnergy += 0.5f * maxEnergyStart;
                    if (tempEnergy > maxEnergyStart)
                        tempEnergy = maxEnergyStart;
                    break;

                case Game1.BonusType.AmmoBonusSmall:
                    tempAmmo += 0.5f * maxAmmoStart;
                    if (tempAmmo > maxAmmoStart)
                        tempAmmo = maxAmmoStart;
                    break;

                case Game1.BonusType.HealthBonusSmall:
                    Health += 0.5f * maxHealth;
                    if (Health > maxHealth)
                        Health = maxHealth;
                    break;

                case Game1.BonusType.SpecialSmall:
                    // With the timer at specialcooldownTIME, the next cooldown tick exceeds it and
                    // makes the special ready; during the in-use phase the filled timer waits
                    // until cooldown starts.
                    if (!isSpecialReady)
                        specialcooldowntimer = specialcooldownTIME;
                    break;
            }
        }

        /// <summary>
        /// Drains matter by dts / 30 per call, about 0.53 at dts 16; returns false on the call that
        /// empties it and true otherwise.
        /// </summary>
        public bool AmmoSuck()
        {
            tempAmmo -= dts / 30f;
            if (tempAmmo < 0)
            {
                tempAmmo = 0;
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Drains energy by dts / 8 per call, 2 at dts 16; returns false once energy is exhausted.
        /// </summary>
        public bool EnergySuck()
        {
            tempEnergy -= dts / 8f;
            if (tempEnergy < 0)
            {
                tempEnergy = 0;
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Refills one resource per call in proportion to dts and returns true on the call that
        /// fills it. MedKit restores 0.0002 of maxHealth per millisecond, so a full bar from empty
        /// takes 5000 ms; AmmoKit with a 200 start capacity adds 0.066 per millisecond, about 3 s
        /// to fill.
        /// </summary>
        public bool AuraIntercation(Game1.BonusType bonusType)
        {
            switch (bonusType)
            {
                case Game1.BonusType.MedKit:
                    Health += dts * maxHealth * 0.0002f;
                    if (Health >= maxHealth)
                    {
                        Health = maxHealth;
                        return true;
                    }
                    break;
                case Game1.BonusType.AmmoKit:
                    tempAmmo += dts * maxAmmoStart * 0.00033f;
                    if (tempAmmo >= maxAmmo)
                    {
                        tempAmmo = maxAmmo;
                        return true;
                    }
                    break;
                case Game1.BonusType.EnergyKit:
                    tempEnergy += dts * maxAmmoStart * 0.00033f;
                    if (tempEnergy >= maxEnergy)
                    {
                        tempEnergy = maxEnergy;
                        return true;
                    }
                    break;

            }
            return false;
        }

        /// <summary>
        /// Slows movement to power for time * power milliseconds of dts: 2000 and 0.5 give 1000 ms
        /// at half speed. Effects are created only for a fresh freeze; a hit during a freeze
        /// restarts the timer with the new values.
        /// </summary>
        public void SpeedInteraction(float time, float power)
        {
            if (!isFreeze)
            {
                // The light uses the cached center field, while the other effects read Center.
                Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, center, 15f,  new Color(105, 190, 255) * 0.4f, 0.1f, 0.4f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                Game1.effectManager.CreateEffect(EffectManager.Effects.ElectroHit, Center, 20f * scale, new Color(81, 134, 255));
                Freeze = Game1.effectManager.GetLastCreated();
                Freeze.SetLayerDepth(1);
                Game1.effectManager.CreateEffect(EffectManager.Effects.ElectroHit, Center, 13f * scale, new Color(127, 205, 255));
                Freeze2 = Game1.effectManager.GetLastCreated();
                Freeze2.SetLayerDepth(1);
                Game1.effectManager.CreateEffect(EffectManager.Effects.ElectroHit, Center, 16f * scale, new Color(127, 205, 255));
                Freeze3 = Game1.effectManager.GetLastCreated();
                Freeze3.SetLayerDepth(1);
                playerDecorations.lightings.Start();
            }

            isFreeze = true;
            timeOfFreeze = time * power;
            timerFreezer = 0;
            speedKoef = power;
        }

        /// <summary>
        /// Scratch state for GeomCollision: side flags, corners of the ship's hit rectangle (x1
        /// top-left, x2 top-right, x3 bottom-left, x4 bottom-right), the same corners for the
        /// obstacle (g1 to g4), and penetration depths.
        /// </summary>
        bool top, btm, left, right;
        Vector2 x1, x2, x3, x4;
        Vector2 g1, g2, g3, g4;
        float dT, dL, dB, dR;

        /// <summary>
        /// Pushes the ship out of an obstacle along one side. A side is flagged when the ship's
        /// rectangle straddles that edge of the obstacle; when two are flagged the one with the
        /// smaller penetration is kept, and the push applies the first of top, left, right, bottom
        /// still set.
        /// </summary>
        public void GeomCollision(Rectangle geomRect, Vector2 geomSpeed)
        {
            HitEffect();
            // With geomSpeed zeroed, every direction test below is satisfied by its geomSpeed
            // clause, so only edge overlap decides the flags.
            geomSpeed = Vector2.Zero;//Стоит только так
            top = btm = left = right = false;
            dT = dL = dB = dR = 0;
            x1.X = boundRect.X;
            x1.Y = boundRect.Y;

            x2.X = boundRect.X + boundRect.Width;
            x2.Y = boundRect.Y;

            x3.X = boundRect.X;
            x3.Y = boundRect.Y + boundRect.Height;

            x4.X = boundRect.X + boundRect.Width;
            x4.Y = boundRect.Y + boundRect.Height;

            g1.X = geomRect.X;
            g1.Y = geomRect.Y;

            g2.X = geomRect.X + geomRect.Width;
            g2.Y = geomRect.Y;

            g3.X = geomRect.X;
            g3.Y = geomRect.Y + geomRect.Height;

            g4.X = geomRect.X + geomRect.Width;
            g4.Y = geomRect.Y + geomRect.Height;

            // Example: a ship rectangle spanning Y 100 to 140 against an obstacle whose top is at
            // 130 flags top with dT = 10, and the push moves position up by 10.
            if (x1.Y < g1.Y && x3.Y > g1.Y && (speed.Y > 0 || geomSpeed.Y <= 0 || speed == Vector2.Zero))
            {
                top = true;
                dT = x3.Y - g1.Y;
            }
            if (x1.X < g1.X && x2.X > g1.X && (speed.X > 0 || geomSpeed.X <= 0 || speed == Vector2.Zero))
            {
                left = true;
                dL = x2.X - g1.X;
            }
            if (x1.X < g2.X && x2.X > g2.X && (speed.X < 0 || geomSpeed.X >= 0 || speed == Vector2.Zero))
            {
                right = true;
                dR = g2.X - x3.X;
            }
            if (x1.Y < g3.Y && x3.Y > g3.Y && (speed.Y < 0 || geomSpeed.Y >= 0 || speed == Vector2.Zero))
            {
                btm = true;
                dB = g3.Y - x1.Y;
            }

            // For each pair of adjacent flags, keep whichever side needs the shorter push.
            if (right && top)
                if (dT > dR)
                    top = false;
                else
                    right = false;

            if (right && btm)
                if (dB > dR)
                    btm = false;
                else
                    right = false;

            if (left && btm)
                if (dB > dL)
                    btm = false;
                else
                    left = false;

            if (left && top)
                if (dT > dL)
                    top = false;
                else
                    left = false;

            if (top)
                position.Y -= x3.Y - geomRect.Y;
            else if (left)
                position.X -= x2.X - g1.X;
            else if (right)
                position.X += g2.X - x1.X;
            else if (btm)
                position.Y += g3.Y - x1.Y;
        }

        /// <summary>
        /// Knocks the ship away from ForceCenter: speed is set along the line from that point
        /// through the ship's top-left, with magnitudes from Helper.FixX and Helper.FixY of 10 *
        /// force. Forces under 1 are ignored.
        /// </summary>
        public void ForceStrike(Vector2 ForceCenter, float force)
        {
            if (force < 1)
                return;

            float A = ForceCenter.X - position.X;
            float B = ForceCenter.Y - position.Y;
            double angle = Math.Atan2(B, A);

            this.speed.X = -(float)(Helper.FixX(10 * force) * Math.Cos(angle));
            this.speed.Y = -(float)(Helper.FixY(10 * force) * Math.Sin(angle));
            isForseStrike = true;
        }
        /// <summary>
        /// Maps the design-space position to the screen as Left + x * SCALE and Top + y * SCALE, so
        /// (100, 325) with SCALE 0.5 and Left, Top at 0 becomes (50, 162.5); speed and acceleration
        /// are scaled by the same factor.
        /// </summary>
        public void FixResolution()
        {
            position.X = Game1.Left + position.X * Game1.SCALE;
            position.Y = Game1.Top + position.Y * Game1.SCALE;

            //В лево и вправо не нужно фиксить

            speed *= Game1.SCALE;
            acceleration *= Game1.SCALE;
        }
        /// <summary>
        /// Only LightGenerator is handled: levels 1 to 7 set capacity 300 to 600 in steps of 50
        /// plus a regeneration factor, so level 3 gives 400 capacity and 0.8 * 20 = 16 energy per
        /// second. Another type keeps the defaults of 100 and RES 1, and an unlisted level keeps
        /// them but still adds mass.
        /// </summary>
        public void GeneratorCreate(Game1.ItemType generator, int generatorLvl)
        {
            switch (generator)
            {
                case Game1.ItemType.LightGenerator:
                    if (generatorLvl == 1)
                    {
                        maxEnergyStart = maxEnergy = tempEnergy = 300;
                        RES = 0.65f;
                    }
                    if (generatorLvl == 2)
                    {
                        maxEnergyStart = maxEnergy = tempEnergy = 350;
                        RES = 0.7f;
                    }
                    if (generatorLvl == 3)
                    {
                        maxEnergyStart = maxEnergy = tempEnergy = 400;
                        RES = 0.8f;
                    }
                    if (generatorLvl == 4)
                    {
                        maxEnergyStart = maxEnergy = tempEnergy = 450;
                        RES = 1.2f;
                    }
                    if (generatorLvl == 5)
                    {
                        maxEnergyStart = maxEnergy = tempEnergy = 500;
                        RES = 1.5f;
                    }
                    if (generatorLvl == 6)
                    {
                        maxEnergyStart = maxEnergy = tempEnergy = 550;
                        RES = 1.75f;
                    }
                    if (generatorLvl == 7)
                    {
                        maxEnergyStart = maxEnergy = tempEnergy = 600;
                        RES = 2f;
                    }
                    shipMass += 100;
                    break;
            }
        }

        /// <summary>
        /// Armor's health depends on difficulty and level; EnergyArmor and HeavyArmor use one table
        /// for every difficulty and also overwrite maxSpeed, which is why this runs after the
        /// input-type tuning. Kinetic and energy multipliers trade off: Armor 0.5/0.5, EnergyArmor
        /// 0.75/0.25, HeavyArmor 0.25/0.75.
        /// </summary>
        public void HealthCreate(Game1.ItemType setarmor, int armorLvl)//Функция, создающая броню, выбранную в начале
        {
            switch (setarmor)
            {
                case Game1.ItemType.Armor:
                    if(Game1.Difficulty == Game1.GameDifficulty.Hard) {

                        if (armorLvl == 1)
                            Health = maxHealth = 20f;
                        if (armorLvl == 2)
                            Health = maxHealth = 25f;
                        if (armorLvl == 3)
                            Health = maxHealth = 30;
                        if (armorLvl == 4)
                            Health = maxHealth = 35;
                        if (armorLvl == 5)
                            Health = maxHealth = 40;
                        // Level 10 on Hard is a separate entry with far more health than any
                        // other.
                        if(armorLvl == 10)
                            Health = maxHealth = 500000;
                    }
                    
                    if (Game1.Difficulty == Game1.GameDifficulty.Easy)
                    {
                        if (armorLvl == 1)
                            Health = maxHealth = 60f;
                        if (armorLvl == 2)
                            Health = maxHealth = 75f;
                        if (armorLvl == 3)
                            Health = maxHealth = 90;
                        if (armorLvl == 4)
                            Health = maxHealth = 100;
                        if (armorLvl == 5)
                            Health = maxHealth = 120;
                    }

                    if (Game1.Difficulty == Game1.GameDifficulty.Normal)
                    {                        
                        if (armorLvl == 1)
                            Health = maxHealth = 40f;
                        if (armorLvl == 2)
                            Health = maxHealth = 50f;
                        if (armorLvl == 3)
                            Health = maxHealth = 60;
                        if (armorLvl == 4)
                            Health = maxHealth = 70;
                        if (armorLvl == 5)
                            Health = maxHealth = 80;
                    }

                    if (Game1.Difficulty == Game1.GameDifficulty.Very_Hard)
                    {
                        if (armorLvl == 1)
                            Health = maxHealth = 2f;
                        if (armorLvl == 2)
                            Health = maxHealth = 4f;
                        if (armorLvl == 3)
                            Health = maxHealth = 6;
                        if (armorLvl == 4)
                            Health = maxHealth = 8;
                        if (armorLvl == 5)
                            Health = maxHealth = 10;
                    }

                    shipMass += 100;
                    armor.koefKinetic = 0.50f;
                    armor.koefEnergy = 0.50f;
                    break;
                case Game1.ItemType.EnergyArmor:
                    if (armorLvl == 1)
                        Health = maxHealth = 20f;
                    if (armorLvl == 2)
                        Health = maxHealth = 30f;
                    if (armorLvl == 3)
                        Health = maxHealth = 40;
                    if (armorLvl == 4)
                        Health = maxHealth = 50;
                    if (armorLvl == 5)
                        Health = maxHealth = 60;
                    shipMass += 100;
                    maxSpeed = 300 * Game1.SCALE;
                    armor.koefKinetic = 0.75f;
                    armor.koefEnergy = 0.25f;
                    break;
                case Game1.ItemType.HeavyArmor:
                    if (armorLvl == 1)
                        Health = maxHealth = 30f;
                    if (armorLvl == 2)
                        Health = maxHealth = 45f;
                    if (armorLvl == 3)
                        Health = maxHealth = 60;
                    if (armorLvl == 4)
                        Health = maxHealth = 75;
                    if (armorLvl == 5)
                        Health = maxHealth = 90;
                    shipMass += 100;
                    maxSpeed = 200 * Game1.SCALE;
                    armor.koefKinetic = 0.25f;
                    armor.koefEnergy = 0.75f;
                    break;
            }
        }
        /// <summary>
        /// Storage levels 1 to 7 give 100 plus 50 per level above 1, so level 4 holds 250;
        /// NormalStorage and HeavyStorage have fixed 200 and 300. Current, start and maximum matter
        /// are set together.
        /// </summary>
        public void MatterSupplyCreate(Game1.ItemType storage, int storageLvl)//Функция, создающая отсек с ресурсами, выбранными в начале 
        {
            switch (storage)
            {
                case Game1.ItemType.Storage:
                    if (storageLvl == 1)
                        tempAmmo = maxAmmoStart = maxAmmo = 100;
                    if (storageLvl == 2)
                        tempAmmo = maxAmmoStart = maxAmmo = 150;
                    if (storageLvl == 3)
                        tempAmmo = maxAmmoStart = maxAmmo = 200;
                    if (storageLvl == 4)
                        tempAmmo = maxAmmoStart = maxAmmo = 250;
                    if (storageLvl == 5)
                        tempAmmo = maxAmmoStart = maxAmmo = 300;
                    if (storageLvl == 6)
                        tempAmmo = maxAmmoStart = maxAmmo = 350;
                    if (storageLvl == 7)
                        tempAmmo = maxAmmoStart = maxAmmo = 400;
                    shipMass += 100;
                    break;
                case Game1.ItemType.NormalStorage:
                    tempAmmo = maxAmmoStart = maxAmmo = 200;
                    shipMass += 100;
                    break;
                case Game1.ItemType.HeavyStorage:
                    tempAmmo = maxAmmoStart = maxAmmo = 300;
                    shipMass += 100;
                    break;
            }            
        }
        /// <summary>
        /// Installs one special: sets its type flag, durations and strength values. Level tables
        /// read PlayerVariables.specialLvl, and a level outside a table keeps earlier values.
        /// Shield variants also create absorbShield at the current Center.
        /// </summary>
        public void CreateSpecial(Game1.ItemType special, int specialLvl)
        {

            switch (special)
            {
                case Game1.ItemType.Blast:
                    isSpecialBlast = true;
                    specialTIME = 0.1f;
                    // Higher blast levels shorten cooldown from 35 to 15 s and add pellets, from
                    // 300 to 400.
                    switch (PlayerVariables.specialLvl)
                    {
                        case 1:
                            specialcooldownTIME = 35;
                            blastBulletsDamage = 5;
                            blastCountBullets = 300;
                            break;
                        case 2:
                            specialcooldownTIME = 32;
                            blastBulletsDamage = 5;
                            blastCountBullets = 300 + 15;
                            break;
                        case 3:
                            specialcooldownTIME = 28;
                            blastBulletsDamage = 5;
                            blastCountBullets = 300 + 30;
                            break;
                        case 4:
                            specialcooldownTIME = 25;
                            blastBulletsDamage = 5;
                            blastCountBullets = 300 + 50;
                            break;
                        case 5:
                            specialcooldownTIME = 22;
                            blastBulletsDamage = 5;
                            blastCountBullets = 300 + 60;
                            break;
                        case 6:
                            specialcooldownTIME = 20;
                            blastBulletsDamage = 5;
                            blastCountBullets = 300 + 80;
                            break;
                        case 7:
                            specialcooldownTIME = 15;
                            blastBulletsDamage = 5;
                            blastCountBullets = 300 + 100;
                            break;

                    }
                    break;
                case Game1.ItemType.Shield:
                    isSpecialShield = true;
                    specialTIME = 20f;
                    specialcooldownTIME = 30f;
                    float shieldarmor = 0;
                    // Every listed level overwrites the 20 s and 30 s defaults with 2 s of active
                    // time and the same shield value; only the cooldown varies.
                    switch (PlayerVariables.specialLvl)
                    {
                        case 1:
                            specialTIME = 2f;
                            specialcooldownTIME = 35;
                            shieldarmor = 9999999f;
                            break;
                        case 2:
                            specialTIME = 2f;
                            specialcooldownTIME = 32;
                            shieldarmor = 9999999f;
                            break;
                        case 3:
                            specialTIME = 2f;
                            specialcooldownTIME = 28;
                            shieldarmor = 9999999f;
                            break;
                        case 4:
                            specialTIME = 2f;
                            specialcooldownTIME = 25;
                            shieldarmor = 9999999f;
                            break;
                        case 5:
                            specialTIME = 2f;
                            specialcooldownTIME = 22;
                            shieldarmor = 9999999f;
                            break;
                        case 6:
                            specialTIME = 2f;
                            specialcooldownTIME = 20;
                            shieldarmor = 9999999f;
                            break;
                        case 7:
                            specialTIME = 2f;
                            specialcooldownTIME = 15;
                            shieldarmor = 9999999f;
                            break;
                    }
                    
                    absorbShield = new ShieldAbsorbPlayer(shieldarmor, 0.5f, 0.5f, Center, Color.White);
                    break;
                case Game1.ItemType.MediumShield:
                    isSpecialShield = true;
                    specialTIME = 10f;
                    specialcooldownTIME = 30f;
                    absorbShield = new ShieldAbsorbPlayer(75, 0.5f, 0.5f, Center, Color.White);
                    break;
                case Game1.ItemType.HeavyShield:
                    isSpecialShield = true;
                    specialcooldownTIME = 30f;
                    specialTIME = 15f;
                    absorbShield = new ShieldAbsorbPlayer(100, 0.5f, 0.5f, Center, Color.White);
                    break;
                case Game1.ItemType.Slower:
                    isSpecialSlower = true;
                    specialSlowerKoef = 0.5f;
                    // Slower levels lengthen the effect and raise the player factor from 0.7 to 1,
                    // so at level 7 the player's dts is twice the level step at full effect.
                    switch (PlayerVariables.specialLvl)
                    {
                        case 1:
                            specialTIME = 1f;
                            specialcooldownTIME = 35f;
                            specialSlowerPlayerKoef = 0.7f;
                            break;
                        case 2:
                            specialTIME = 1f;
                            specialcooldownTIME = 32;
                            specialSlowerPlayerKoef = 0.75f;
                            break;
                        case 3:
                            specialTIME = 1.5f;
                            specialcooldownTIME = 28;
                            specialSlowerPlayerKoef = 0.8f;
                            break;
                        case 4:
                            specialTIME = 1.5f;
                            specialcooldownTIME = 25;
                            specialSlowerPlayerKoef = 0.85f;
                            break;
                        case 5:
                            specialTIME = 2f;
                            specialcooldownTIME = 22;
                            specialSlowerPlayerKoef = 0.9f;
                            break;
                        case 6:
                            specialTIME = 2f;
                            specialcooldownTIME = 20;
                            specialSlowerPlayerKoef = 0.95f;
                            break;
                        case 7:
                            specialTIME = 2.5f;
                            specialcooldownTIME = 15;
                            specialSlowerPlayerKoef = 1f;
                            break;
                    }
                   
                    break;
                case Game1.ItemType.MediumSlower:
                    isSpecialSlower = true;
                    specialSlowerKoef = 0.5f;
                    specialSlowerPlayerKoef = 0.75f;
                    // MediumSlower and HeavySlower share durations from 3 to 8 s and cooldowns
                    // from 45 to 28 s; they differ only in the player factor, 0.75 versus 1.
                    switch (PlayerVariables.specialLvl)
                    {
                        case 1:
                            specialTIME = 3f;
                            specialcooldownTIME = 45f;
                            break;
                        case 2:
                            specialTIME = 3.5f;
                            specialcooldownTIME = 42f;
                            break;
                        case 3:
                            specialTIME = 4f;
                            specialcooldownTIME = 40f;
                            break;
                        case 4:
                            specialTIME = 4.5f;
                            specialcooldownTIME = 38f;
                            break;
                        case 5:
                            specialTIME = 5f;
                            specialcooldownTIME = 36f;
                            break;
                        case 6:
                            specialTIME = 5.5f;
                            specialcooldownTIME = 34f;
                            break;
                        case 7:
                            specialTIME = 6f;
                            specialcooldownTIME = 32f;
                            break;
                        case 8:
                            specialTIME = 6.5f;
                            specialcooldownTIME = 30f;
                            break;
                        case 9:
                            specialTIME = 7f;
                            specialcooldownTIME = 28f;
                            break;
                        case 10:
                            specialTIME = 8f;
                            specialcooldownTIME = 28f;
                            break;

                    }
                   
                    break;
                case Game1.ItemType.HeavySlower:
                    isSpecialSlower = true;
                    specialSlowerKoef = 0.5f;
                    specialSlowerPlayerKoef = 1f;
                    switch (PlayerVariables.specialLvl)
                    {
                        case 1:
                            specialTIME = 3f;
                            specialcooldownTIME = 45f;
                            break;
                        case 2:
                            specialTIME = 3.5f;
                            specialcooldownTIME = 42f;
                            break;
                        case 3:
                            specialTIME = 4f;
                            specialcooldownTIME = 40f;
                            break;
                        case 4:
                            specialTIME = 4.5f;
                            specialcooldownTIME = 38f;
                            break;
                        case 5:
                            specialTIME = 5f;
                            specialcooldownTIME = 36f;
                            break;
                        case 6:
                            specialTIME = 5.5f;
                            specialcooldownTIME = 34f;
                            break;
                        case 7:
                            specialTIME = 6f;
                            specialcooldownTIME = 32f;
                            break;
                        case 8:
                            specialTIME = 6.5f;
                            specialcooldownTIME = 30f;
                            break;
                        case 9:
                            specialTIME = 7f;
                            specialcooldownTIME = 28f;
                            break;
                        case 10:
                            specialTIME = 8f;
                            specialcooldownTIME = 28f;
                            break;

                    }
                    break;

            }
        }

        /// <summary>
        /// Creates a reflect shield for HeavyShield or an absorb shield for Shield at the current
        /// Center, each adding 100 to shipMass.
        /// </summary>
        public void ShieldCreate(Game1.ItemType shield, int generatorLvl)
        {
            switch (shield)
            {
                case Game1.ItemType.HeavyShield:
                    reflectShield = new ShieldReflectPlayer(100, 0.5f, Center, Color.White);
                    shipMass += 100;
                    break;
                case Game1.ItemType.Shield:
                    absorbShield = new ShieldAbsorbPlayer(100, 0.5f, 0.5f, Center, Color.White);
                    shipMass += 100;
                    break;
            }
        }

        /// <summary>
        /// Maps an item type to a new weapon at the cannon; None and any unlisted type return null,
        /// which the constructor leaves out of weapons.
        /// </summary>
        public PlayerWeapon CreateWeapon(Game1.ItemType weapon, int weaponLvl)
        {
            PlayerWeapon tmpWeapon;
            switch (weapon)
            {
                case Game1.ItemType.ShotGun:
                    tmpWeapon = new ShotGun(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.LightingGun:
                    tmpWeapon = new LightingGun(bulletManager, GetCannonPos(), weaponLvl, false);
                    break;

                case Game1.ItemType.CannonGun:
                    tmpWeapon = new CannonGun(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.EnergyGun:
                    tmpWeapon = new EnergyGunWeapon(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.PlasmaGun:
                    tmpWeapon = new PlasmaGunWeapon(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.MachineGun:
                    tmpWeapon = new MachineGun(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.Missile:
                    tmpWeapon = new SimpleMissileWeapon(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.HommingMissile:
                    tmpWeapon = new HomingMissileWeapon(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.Laser:
                    tmpWeapon = new LaserScrollWeapon(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.EmpGun:
                    tmpWeapon = new EMPCannon(bulletManager, GetCannonPos(), weaponLvl);
                    break;
                case Game1.ItemType.PlasmaThrower:
                    tmpWeapon = new PlasmaThrowerWeapon(bulletManager, GetCannonPos(), weaponLvl);
                    break;
                case Game1.ItemType.SmallBombs:
                    tmpWeapon = new SmallBombsWeapon(bulletManager, GetCannonPos(), weaponLvl);
                    break;

                case Game1.ItemType.None:
                    tmpWeapon = null;
                    break;

                default:
                    tmpWeapon = null;
                    break;
            }
            return tmpWeapon;
        }

        /// <summary>
        /// Maps an item type to a tower placed at Center; types without a tower, PlasmaThrower
        /// among them, return null, and the constructor still adds that null to towers.
        /// </summary>
        public PlayerTower CreateTower(Game1.ItemType weapon, int weaponLvl)
        {
            PlayerTower tmpWeapon;
            switch (weapon)
            {
                case Game1.ItemType.LightingGun:
                    tmpWeapon = new LightingGunTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.ShotGun:
                    tmpWeapon = new ShotGunTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.CannonGun:
                    tmpWeapon = new CannonGunTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.MachineGun:
                    tmpWeapon = new MachineGunTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.EnergyGun:
                    tmpWeapon = new EnergyGunTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.PlasmaGun:
                    tmpWeapon = new PlasmaGunTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.Laser:
                    tmpWeapon = new LaserScrollTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.Missile:
                    tmpWeapon = new MissileTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.HommingMissile:
                    tmpWeapon = new HomingMissileTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.EmpGun:
                    tmpWeapon = new EmpTower(bulletManager, Center, weaponLvl);
                    break;

                case Game1.ItemType.SmallBombs:
                    tmpWeapon = new SmallBombsTower(bulletManager, Center, weaponLvl);
                    break;

                default:
                    tmpWeapon = null;
                    break;
            }
            return tmpWeapon;
        }

        /// <summary>
        /// Every frame moves the sparkle effect with the level scroll and the light to the cached
        /// center. During the 200 ms after a hit, sparkles respawn every 50 ms and the light every
        /// 100 ms.
        /// </summary>
        private void HitEffectUpdate(float miliseconds)
        {
            sparkles.SetEffectSpeed(GameTest.Core.Level.additionalSpeedVect * 1000f);
            lightef.SetParticlesPosition(center);

            if (inHitEffect)
            {

                timerHitEffect += miliseconds;
                timerHitEffect2 += miliseconds;
                timerHitEffectMain += miliseconds;
                
                // Ending resets both respawn timers to 9999 so the next hit respawns at once.
                if (timerHitEffectMain > 200)
                {
                    inHitEffect = false;
                    timerHitEffect = 9999;
                    timerHitEffect2 = 9999;
                }
                
                if (timerHitEffect > 50f)
                {
                    sparkles.Respawn();
                    timerHitEffect = 0f;
                }
                if (timerHitEffect2 > 100)
                {
                    lightef.Respawn();
                    timerHitEffect2 = 0f;
                }
            }
        }

        /// <summary>
        /// Starts or restarts the 200 ms flash at the current Center; a hit during a flash extends
        /// it without resetting the respawn timers.
        /// </summary>
        private void HitEffect()
        {
            lightef.SetParticlesPosition(Center);
            sparkles.SetEffectPosition(Center);
            timerHitEffectMain = 0;
                inHitEffect = true;
        }
        /// <summary>
        /// Reacts only to changes: entering a collision starts the blinding bloom once, and leaving
        /// it fades the bloom out once.
        /// </summary>
        public void BlindedRay(bool isCollision)
        {
            
                if (!isBlind)
                {
                    if (isCollision)
                    {
                        Game1.PostEffect.bloom.BloomFadeInFadeOut(2, 75, 300, 2);
                        isBlind = true;
                    }
                }
                else
                {
                    if (!isCollision)
                    {
                        Game1.PostEffect.bloom.BloomFadeOut(4);
                        isBlind = false;
                    }
                }
        }
        Fader tmpFader;
        Vector2 lightOrigin;
        Vector2 lightOrigin2;
        int numberShoot;
        /// <summary>
        /// Returns a started fader for a shot light. With a tower, the tower makes it; otherwise
        /// the first inactive fader in the pool is reused with the new color, or a new fader and
        /// color are appended. With three faders where only the second is inactive, index 1 is
        /// reused and its color replaced.
        /// </summary>
        public Fader MakeLight(float speedFade, float waitFade, float dieSpeedFade, Color colorFade,PlayerTower towerLight, bool softFade = false, bool unlimited = false) 
        {
            if (towerLight == null)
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
                tmpFader.Start(speedFade, unlimited, waitFade, 0, 0, 1, dieSpeedFade);
                tmpFader.slowSoft = softFade;

                shootColors[numberShoot] = colorFade;

                return tmpFader;
            }
            else
                return towerLight.MakeLight(speedFade, waitFade, dieSpeedFade, colorFade, softFade, unlimited);
        }

        /// <summary>
        /// Advances every pooled fader, active or not.
        /// </summary>
        private void UpdateShootLights(float miliseconds)
        {
            for (int i = 0; i < shootFaders.Count; i++)
            {
                shootFaders[i].Update(miliseconds);
            }
        }

        /// <summary>
        /// Restarts the batch in additive mode to draw one light per visible fader in its color,
        /// then restarts it as Deferred AlphaBlend; Game1.spriteBatch has to be open when this is
        /// called.
        /// </summary>
        private void DrawFaderLights()
        {
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            
            
            for (int i = 0; i < shootFaders.Count; i++)
            {
                if(shootFaders[i].Alpha > 0)
                    Game1.spriteBatch.Draw(Game1.objectsTexture, position + lightsPos, lights, shootColors[i] * shootFaders[i].Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }


            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }
        /// <summary>
        /// At night draws the large light with its origin at the left middle of the source, so it
        /// spreads to the right of position + lightPPP, at three times Scaler1600.
        /// </summary>
        public void DrawLighter()
        {
            lightOrigin.X = 0;
            lightOrigin.Y = lightSource.Height / 2.0f;
            if (Core.Level.night == true)
            {
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + lightPPP, lightSource, Color.White*0.75f, 0, lightOrigin, Game1.Scaler1600*3, SpriteEffects.None, 0);
            }
        }
        /// <summary>
        /// Same as DrawLighter for the smaller additive light, at 0.8 times Scaler1600 and 0.65
        /// opacity; Draw calls it inside an additive batch.
        /// </summary>
        public void DrawAddLighter()
        {
            lightOrigin2.X = 0;
            lightOrigin2.Y = lightSource2.Height / 2.0f;
            if (Core.Level.night == true)
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + lightPPP2, lightSource2, Color.White * 0.65f, 0, lightOrigin2, Game1.Scaler1600 * 0.8f, SpriteEffects.None, 0);
        }

        #region CheckPoint

        /// <summary>
        /// Stores resources and special state in the static checkpoint fields; an in-use special is
        /// saved as cooling down with the current cooldown timer.
        /// </summary>
        public void CheckPointSave() 
        {
            CP_tempAmmo = tempAmmo;
            CP_tempEnergy = tempEnergy;
            CP_Health = Health;


            CP_isSpecialReady = isSpecialReady;
            CP_isSpecialCoolDown = isSpecialCoolDown || isSpecialInUse;
            CP_specialcooldowntimer = specialcooldowntimer;
       
        }

        /// <summary>
        /// Restores the saved resources and special phase; the in-use phase is always cleared, so a
        /// special active at save time resumes as cooldown.
        /// </summary>
        public void CheckPointLoad()
        {
            tempAmmo = CP_tempAmmo;
            tempEnergy = CP_tempEnergy;
            Health = CP_Health;
            

            isSpecialReady = CP_isSpecialReady;
            isSpecialInUse = false;
            isSpecialCoolDown = CP_isSpecialCoolDown;
            specialcooldowntimer = CP_specialcooldowntimer;
        }

        #endregion
    }
}
