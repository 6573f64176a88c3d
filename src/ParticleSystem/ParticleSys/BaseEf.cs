/*
 * Runs one visual effect made of particles borrowed from a shared Particle array. Indices that are
 * free sit in the static EffectManager.ListOfFree, and the indices this effect holds sit in
 * ListOfBusy. The long AddParticle resets all state, then either builds particles at once or marks
 * the effect delayed so that Update builds them once delay runs out. Building runs diferents
 * passes, and each pass lets subclasses set constants through InitConstants and per-particle
 * values through RandomParticle. Update moves the effect, updates its particles and hands inactive
 * particles back to the free list. Die starts a fade, and when the fade ends Update calls Destroy.
 */
using System.Collections.Generic;
using GameTest.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using System.Linq;
using GameTest;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy;
using Microsoft.Xna.Framework.Media;
namespace ParticleSystem.ParticleSys
{
    /// <summary>
    /// Base class for particle effect processing
    /// </summary>
    public class BaseEf
    {
        #region Enums



        //Engine
        public enum ParticleType
        {
            Flame = 0,
            ExplosionSmoke = 1,
            PathSmoke = 2,
            FireBullet = 3,
            Smoke = 4,
            Sparkle = 5,
            FadeIn = 6,
            Fire = 7,
            Laser = 8,
            LaserStart = 9,
            LaserEnd = 10,
            LaserGlow = 11,
            LaserPulsar = 12,
            FireBall = 13,
            UndeadBullet = 14,
            FadeNoScale = 15,
            FastFadeNoScale = 16,
            FastFadeNoScaleNoOrigin = 17,
            FaderThenPulsar = 18,
            pulsarFadeOut = 19,
            hunter = 20,
            dead = 21,
            blackSmoke = 22,
            SmokeMinSpeed = 23,
            VelocityRotator = 24,
            FadeNoScaleStopAccelerator = 25,
            FlameM = 26,
            BackFlame = 27,
            BackFlameAlphaScale = 28,
            blackSmokeBackScale = 29,
            FlameNoAlphaChange = 30
        };

        public enum BulletType
        {
            Simple = 0,
            Laser = 1,
            Splash = 2,
            SplahTime = 3
        }

        public enum Variables
        {
            StartShootTimeSeconds,
            RotationCalculator,
            TimeBeforeStop,
            SpeedStopKoef,
            AccelKoef,
            MaxSpeed,
            MinSpeed,
            shots,
            circleLaser
        }

        public enum IntersectType
        {
            Enemy,
            ComplexEnemy,
            Geometry,
            GeometryDestrction
        }
        #endregion Enums

        #region Variables

        /// <summary>
        /// Reset to 2 on every long AddParticle; SetLayerDepth changes it afterwards.
        /// </summary>
        public int layerDepth = 2;
        public float maxEffectTimeMiliseconds = 500;
        public bool normalyRotated = true;
        /// <summary>
        /// Adds up each value passed to Update; reset to 0 by AddParticle.
        /// </summary>
        public float alliveSeconds = 0;

        public bool DrawSunMask = false;

        public bool dontpowerUpdate = false;

        private GameTest.GameObject.Enemy.Enemy enemy;

        public float shots=0;

        public BulletType bulletType;
        internal GameTest.GameObject.Enemy.Enemy Enemy { get { return enemy;}  set { enemy=value;} }


        protected float bm= 0f;

        /// <summary>
        /// Full engine time
        /// </summary>
        protected float time;

        /// <summary>
        /// default: 5 || this variable needed in engine. Changing on 2 increase countity of particles 2 times
        /// </summary>
        protected int diferents = 5;

        /// <summary>
        /// Set by Die and Destroy and cleared by AddParticle; guards Die against running twice and
        /// backs IsInDeath.
        /// </summary>
        protected bool bo = false; //Уничтожен
        protected bool bq = false; // Павзинг

        /// <summary>
        /// Backs IsDrawble; Draw and DrawParticleShadows check it, DrawNoCheck does not.
        /// </summary>
        protected bool br = true; // Отрисовка

        protected bool isBirth = false;
        //Speeds
        /// <summary>
        /// Changing every time
        /// </summary>
        protected Vector2 acceleration = new Vector2();
        public Vector2 speed = new Vector2(0, 0);
        /// <summary>
        /// Captures the speed given to the long AddParticle and does not follow later speed
        /// changes.
        /// </summary>
        private Vector2 defaultSpeed = new Vector2(0, 0);
        public Vector2 DefaultSpeed { get { return defaultSpeed; } }

        public Vector2 GetEffectSpeed()
        {
            return speed;
        }
        public Vector2 GetEffectPostion()
        {
            return position;
        }

        //Custom variables

        public Rectangle BoundRect;
        public bool DrawShadows = false;

        private Rectangle figure;    //FIGURE

        /// <summary>
        /// The setter recomputes origin as half the size using integer division, so a 65x32 figure
        /// gives origin (32, 16).
        /// </summary>
        public Rectangle Figure
        {
            get { return figure; }
            set { figure = value; origin.X = figure.Width / 2; origin.Y = figure.Height / 2; }
        }

        public Game1.Ownership getOwner
        {
            get { return owner; }
        }

        public virtual float GetDamage
        {
            get { return damage; }
        }


      

        /// <summary>
        /// Passed to every particle in InitParticle; the long AddParticle sets it to (-5000, -5000)
        /// before the subclass hooks run.
        /// </summary>
        public Vector2 origin = new Vector2();




        protected int square = 1;
        protected SpriteEffects fliper;


        /// <summary>
        /// False - ignore other effects. True - Re-inite all on respaw component.
        /// </summary>
        public bool delayed = false;
        public GameTest.Game1.DamageType damageType;

        /// <summary>
        /// initation multiplies numberOfParticles by this value before creating particles; reset to
        /// 1 per AddParticle.
        /// </summary>
        public float particleMultiplayer = 1f; 
        /// <summary>
        /// Current postition of effect
        /// </summary>
        protected Vector2 position;
        /// <summary>
        /// Particle scale
        /// </summary>
        protected Vector2 scale;
        /// <summary>
        /// Particle velocity
        /// </summary>
        protected Vector2 pVelocity = new Vector2(0, 0);
        /// <summary>
        /// Particle acceleration
        /// </summary>
        protected Vector2 pAcceleration = new Vector2(0, 0), pPosition = new Vector2(0f, 0f), pScale,
        pMaxScale, pMinScale = new Vector2(0f, 0f);
        protected bool stopOnZeroSpeed;
        /// <summary>
        /// Particle texture
        /// </summary>
        protected Texture2D texture;
        /// <summary>
        /// Number of Particles to create
        /// </summary>
        protected float pParticles = 0f;
        /// <summary>
        /// Particle rotation
        /// </summary>
        protected float pRotation = 0f;
        /// <summary>
        /// Particle rotaion speed
        /// </summary>
        protected float pRotationSpeed = 0f;
        /// <summary>
        /// Particle rotation acceleration
        /// </summary>
        protected float pRotationAcceleration = 0f;
        /// <summary>
        /// Particle lifeTime
        /// </summary>
        protected float pLifeTime = 0f;
        /// <summary>
        /// Number of particle
        /// </summary>
        protected short numberOfWorker;

        /// <summary>
        /// Effect manager for testing
        /// </summary>
        protected EffectManager effectManager;

        /// <summary>
        /// Texture rect
        /// </summary>
        protected Rectangle rectTexture;

        /// <summary>
        /// Particles is left for calc
        /// </summary>
        protected float Particlesleft = 0;

        protected float boundrectScalerX, boundrectScalerY;

        protected float minAlpha = 0f, maxAlpha = 0f, midAlpha = 0f;
        protected float bn = 0f;

        protected float minStartTime, maxStartTime, pStartTime;
        protected Rectangle collisonRect = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Additional effect;
        /// </summary>
        public BaseEf TempEff, SecondEf, ThirdEf;
        protected EffectManager.Effects effect;
        protected Color TempColor;

        protected int tempWeaponLevel;
        protected Vector2 TempScale;
        
        //Public variables
        /// <summary>
        /// defailt: 2/ 1-faded glow, 2-common paticles
        /// </summary>
        public EffectManager.Effects GetEffect;
        /// <summary>
        /// unabled to destroy
        /// </summary>
        public bool dontDeleteOutScreen = false;
        /// <summary>
        /// List of all particles on current effect
        /// </summary>
        protected Particle[] particles;
        /// <summary>
        /// Particles, what is alrealy busy
        /// </summary>
        protected List<short> ListOfBusy;
        /// <summary>
        /// Current particles
        /// </summary>
        public Color color;
        /// <summary>
        /// brightness
        /// </summary>
        protected float visibility = 0f;
        public Fader faderLight;
        public Fader faderX;
        public Fader faderY;
        public Game1.Ownership owner;
        protected float damage;
        public float playerDamage;
        protected ParticleType type;
        /// <summary>
        /// Shod end of firt birth
        /// </summary>
        protected bool bp = false;
        /// <summary>
        /// Idicate if effects is actived
        /// </summary>
        protected bool isActive = false;
        /// <summary>
        /// Indicate first time of birth
        /// </summary>
        protected bool firstTime;
        /// <summary>
        /// delay counts down by Update's argument; while it is above zero, and after a nonzero
        /// start, the effect holds no particles.
        /// </summary>
        protected float delay = 0f, animationSpeed = 0f, rotation = 0f, rotationSpeed = 0f, rotationAcceleration = 0f;
        protected float detalisation = 0f;
        protected float numberOfParticles;
		/// <summary>
		/// >0 - avaliable
		/// </summary>
		protected int weaponLevel;
        public float AdditionalParametr = 0f;
        protected Vector2 maxAcceleration, minAcceleration, maxSpeed, minSpeed, maxPosition, minPosition, maxScale, minScale;
        protected float maxParticles, minParticles, minLifeTime, maxLifeTime, maxRotation, minRotation, maxRotationSpeed,
        minRotationSpeed, maxRotationAcceleration, minRotationAcceleration;
        protected float start;
        protected int maximalParticles;
        protected int bs = 0;
        //Boundaries for particles
        protected float maxY, maxX, minY, minX;
        protected Vector2 point, rPoint;
        /// <summary>
        /// Set by StopActivity and Die and cleared by StartActivity; while it is set, the Respawn
        /// overloads create no particles.
        /// </summary>
        protected bool stop = false;
        /// <summary>
        /// Set only at the end of Destroy; backs Destroyed and makes IsActive false.
        /// </summary>
        protected bool bt = false;
        protected bool isDamaging = true;
        /// <summary>
        /// EffectSpeedDelayer
        /// </summary>
        public bool SpeedDelayed = true;
        protected bool dontDestroySecondEf_die;

        public bool miroredLaser;
        #endregion Variables

        #region Constructors

        /// <summary>
        /// make all variables
        /// </summary>
        public BaseEf()
        {
            // maximalParticles is still 0 while this base constructor runs, so the initial
            // capacity is 100.
            ListOfBusy = new List<short>(maximalParticles + 100);
        }

        /// <summary>
        /// Initialize effect
        /// </summary>
        /// <param name="position">Position of effect</param>
        /// <param name="scale">A scale on X and Y of a particle</param>
        /// <param name="rotation">Rotation of an effect (not particle) on degrees</param>
        /// <param name="speed">Velocity of an effect</param>
        /// <param name="color">Color of an effect</param>
        /// <param name="acceleration">Acceleration of an effect</param>
        /// <param name="rotationSpeed">Rotaion speed of an effect</param>
        /// <param name="rotationAcceleration">Rotation acceleration of an effect</param>
        /// <param name="animationSpeed">Speed of the particle on an animation</param>
        /// <param name="detalisation">detalisation of an object. This variable used for calculate needed number of particle</param>
        /// <param name="particles">Reference to an all particles what created on the moment</param>
        /// <param name="visibility">speed of the light fade</param>
        /// <param name="effectManager">A current instance of Effect manager</param>
        public void AddParticle(Vector2 position, Vector2 scale, float rotation, Vector2 speed, Color color, Vector2 acceleration,
        float rotationSpeed, float rotationAcceleration, float animationSpeed, float detalisation, Particle[] particles, 
        float visibility, EffectManager effectManager, EffectManager.Effects effect, Game1.Ownership owner, float damage,
        float delay, int weaponLevel)
        {
            dontDestroySecondEf_die = false;
            DrawSunMask = false;
            speedLevelKoef = 0f;
            enemy = null;
            shots = 0f;
            particleMultiplayer = 1f;
            bs = 0;
            playerDamage = 0f;
            dontDeleteOutScreen = false;
            AdditionalParametr = 0f;
            layerDepth = 2;  //Default
            br = true;
            TempScale = scale;
            origin = new Vector2(-5000, -5000);
            // Subclass hooks may replace TempEff; whatever it holds afterwards is registered
            // through SetLastEffect.
            TempEff = this;
            midAlpha = 0f;
            isDamaging = true;
            stop = false;
            isBirth = false;
            tempWeaponLevel = this.weaponLevel = weaponLevel;
            bt = false;
            inFade = false;
            bu = 0f;
            firstTime = true;
            SecondEf = null;
            ThirdEf = null;
            bm = 0f;
            alliveSeconds = 0;
            this.effectManager = GameTest.Game1.effectManager;
            GetEffect = this.effect = effect;
            isActive = true;   //By default
            bo = false;
            this.particles = particles;
            Particlesleft = 0f;
            this.acceleration = acceleration;
            defaultSpeed = this.speed = speed;
            this.position = position;
            this.scale = scale;
            this.rotationSpeed = rotationSpeed;
            this.rotation = rotation;
            this.color = TempColor = color;
            this.animationSpeed = animationSpeed;
            this.rotationAcceleration = rotationAcceleration;
            this.detalisation = detalisation;
            this.visibility = visibility;
            this.owner = owner;
            this.damage = damage;
            type = ParticleType.Flame;
            layerDepth = 2;
            this.delay = delay;
            delayed = false;
 
            // Only an exact zero builds immediately. Any other value defers AddPArticleAddon,
            // Create and AfterCreate to the Update call that finds delay no longer positive.
            if (delay == 0)             
            {
                AddPArticleAddon();
                Create();
                AfterCreate();
            }
            else
                delayed = true;
            effectManager.SetLastEffect = TempEff;
        }


        //Add paricles version
        public virtual void AddPArticleAddon()
        { }

        //Init something after particle creation
        public virtual void AfterCreate()
        { }

        #endregion Constructors


        #region Core method
        /// <summary>
        /// Alphas are zeroed before each pass so that a pass whose InitConstants does not set them
        /// starts from 0.
        /// </summary>
        private void Create()
        {
            for (int j = 1; j <= diferents; j++)
            {
                maxAlpha = 0;
                minAlpha = 0;
                InitConstants(j);
                initation(j);
            }
        }

        /// <summary>
        /// Calculte all selectors and constants
        /// </summary>
        /// <param name="j">Thread number</param>
        protected void initation(int j)
        {
            // The count is compared as a float, so a product such as 7 × 1.5 = 10.5 creates 10
            // particles.
            numberOfParticles *= particleMultiplayer;
            for (int i = 1; i <= numberOfParticles; i++)
            {
                // When the pool has run out, the remaining particles are skipped without error.
                // RandomParticle runs before the slot is taken so the p fields hold fresh values
                // for InitParticle.
                if (EffectManager.ListOfFree.Count != 0)
                {
                    RandomParticle(j);
                    numberOfWorker = EffectManager.ListOfFree.Last();
                    InitParticle(particles[numberOfWorker], numberOfWorker);
                    ListOfBusy.Add(numberOfWorker);
                    EffectManager.ListOfFree.RemoveAt(EffectManager.ListOfFree.Count - 1);
                }
            }
        }

        /// <summary>
        /// Additional parrticle
        /// </summary>
        protected void initationOne()
        {
                numberOfWorker = EffectManager.ListOfFree.Last();
                InitParticle(particles[numberOfWorker], numberOfWorker);
                ListOfBusy.Add(numberOfWorker);
                EffectManager.ListOfFree.RemoveAt(EffectManager.ListOfFree.Count - 1);
        }

        #region Public Methods

        /// <summary>
        /// Addition paticle to effect
        /// </summary>
        /// <param name="position">position of a particle</param>
        /// <param name="speed">speed of a particle</param>
        /// <param name="effectManager">Efect manager</param>
        /// <param name="effect">effect type</param>
        public virtual void AddParticle(Vector2 position, Vector2 speed, EffectManager effectManager, EffectManager.Effects effect)
        {
            bo = false;
            this.effectManager = GameTest.Game1.effectManager;
            GetEffect = this.effect = effect;
            type = ParticleType.Flame;
            Create();
        }


        //Calculate and init all variables for particles
        //InitConstants
        public virtual void InitConstants(int selector)
        {
        }

        /// <summary>
        /// Generate random number for new paticle
        /// </summary>
        protected virtual void RandomParticle(int selector)
        {
        }

        /// <summary>
        /// Copies the effect's current position, speed and p fields into pool slot numberOfWorker.
        /// </summary>
        protected void InitParticle(Particle p, int numberOfWorker)
        {
            p.Init(effect, position, speed, acceleration, pPosition, pScale, pVelocity, color, pAcceleration,
            pRotation, pRotationSpeed, pRotationAcceleration, animationSpeed, pLifeTime, numberOfWorker, texture,
            visibility, type, rectTexture, minAlpha, midAlpha, maxAlpha, pMinScale, pMaxScale, pStartTime, fliper, stopOnZeroSpeed,origin);
        }

        #endregion Public Methods

        #region Public properties

        /// <summary>
        /// Overload for special effect types
        /// </summary>
        public virtual Rectangle CalculateBoundRect
        { 
            get { return collisonRect; }
        }

        /// <summary>
        /// Marks the effect as dying and starts a 100 fade with destruction. Update then subtracts
        /// time × 1000 from bu, so at 0.016 per call the effect is destroyed on the seventh call
        /// (100 − 7 × 16 = −12).
        /// </summary>
        public virtual void Die()
        {
            if (!bo)
            {
                StopActivity();
                bo = true;
                FadeIn(100f, true);
            }
        }
        public virtual void Die(float miliseconds)
        {
            if (!bo)
            {
                StopActivity();
                bo = true;
                FadeIn(miliseconds, true);
            }
        }
        public virtual void StopActivity()
        {
            stop = true;
        }

        public bool Destroyed
        {
            get { return bt; }
        }

        public int SetWeaponLevel
        {
            set { weaponLevel = value; }
        }

        public int GetWeaponLevel { get { return weaponLevel; } }

        /// <summary>
        /// Destroys ThirdEf and SecondEf along with this effect, or only fades SecondEf over 500
        /// when dontDestroySecondEf_die is set. The particles stay in ListOfBusy; only Update
        /// returns an index to ListOfFree, once that particle reports it is not Active.
        /// </summary>
        public virtual void Destroy()
        {
            bo = true;
            inFade = false;
            bu = 0f;
            bm = -99999f;
            if (SecondEf != null)
            {
                if (dontDestroySecondEf_die)
                    SecondEf.Die(500f);
                else
                    SecondEf.Destroy();
            }
            if (ThirdEf != null)
                ThirdEf.Destroy();
            short epa;
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                epa = ListOfBusy[i];
                particles[epa].type = ParticleType.ExplosionSmoke;
                particles[epa].lifeTime = -1f;
            }
            bt = true;
        }

        /// <summary>
        /// Draw all effect particles
        /// </summary>
        /// <param name="spriteBatch">SpriteBatch</param>
        public void Draw(SpriteBatch spriteBatch, float intencity = 1f, float descaler = 1f)
        {

            if (IsDrawble)
            {
                short epa;
                for (int i = 0; i < ListOfBusy.Count; i++)
                {
                    epa = ListOfBusy[i];
                    particles[epa].Draw(spriteBatch, intencity, descaler);
                }
            }
        }

        public virtual void DrawParticleShadows(SpriteBatch spriteBatch, float intencity = 1f)
        {
            if (IsDrawble)
            {
                short epa;
                for (int i = 0; i < ListOfBusy.Count; i++)
                {
                    epa = ListOfBusy[i];
                    particles[epa].DrawShadows(spriteBatch, intencity, ShadowOffset.X, ShadowOffset.Y);
                }
            }
        }

        /// <summary>
        /// Draws at full intensity and scale without checking IsDrawble.
        /// </summary>
        public void DrawNoCheck(SpriteBatch spriteBatch)
        {
            short epa;
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                epa = ListOfBusy[i];
                particles[epa].Draw(spriteBatch, 1f, 1f);
            }
        }


        protected virtual void UpdateAddon(float miliseconds)
        {
        }

        private int counter;
        protected bool precise = false;
        /// <summary>
        /// update paticle in effect
        /// </summary>
        /// <param name="miliseconds"></param>
        public void Update(float miliseconds)
        {
            time = miliseconds;
            if (inFade)
            {
                bu -= time * 1000;
                if (bu < 0)
                {
                    inFade = false;
                    bu = 0;
                    Destroy();
                }
            }
            alliveSeconds += time;
            // Deferred creation happens in the same call that first finds delay at or below zero,
            // so the new particles are also updated in that call.
            if (delay > 0)
            {
                delay -= time;
            }
            else if (delayed)
            {
                delay = 0;
                delayed = false;
                TempEff = this;
                AddPArticleAddon();
                Create();
                AfterCreate();
                effectManager.SetLastEffect = TempEff;
            }

            if (delayed && !SpeedDelayed)
            {
                speed.X += acceleration.X * time;
                speed.Y += acceleration.Y * time;
                position.X += speed.X * time;
                position.Y += speed.Y * time;
                // A nonzero factor shifts the effect and its particles in X by
                // Level.additionalOffset × speedLevelKoef on each call.
                if (speedLevelKoef != 0)
                {
                    tmpOffset = GameTest.Core.Level.additionalOffset * speedLevelKoef;
                    position.X += tmpOffset;
                    AddPArticlePosX(tmpOffset);
                }
            }

            if (!delayed)
            {
                UpdateAddon(miliseconds * 1000);
                //Calculate effect movement
                speed.X += acceleration.X * time;
                speed.Y += acceleration.Y * time;
                position.X += speed.X * time;
                position.Y += speed.Y * time;
                if (speedLevelKoef != 0)
                {
                    tmpOffset = GameTest.Core.Level.additionalOffset * speedLevelKoef;
                    position.X += tmpOffset;
                    AddPArticlePosX(tmpOffset);
                }

                // Update needed particles
                short epa;
                // Remove drops the current element and i-- revisits the same position. With busy
                // [4, 9, 2], if 9 goes inactive, 2 moves to index 1 and is still updated.
                for (int i = 0; i < ListOfBusy.Count; i++)
                {
                    epa = ListOfBusy[i];
                    particles[epa].Update(miliseconds);
                    //Delete if
                    if (!particles[epa].Active)
                    {
                        //Shift particle, to free
                        EffectManager.ListOfFree.Add(epa);
                        //Share particle to front
                        ListOfBusy.Remove(epa);
                        i--;
                    }
                }
            }
            //Update BoundRect
            BoundRect = CalculateBoundRect;
        }

        public virtual float GetFloat(int type)
        {
            return 0f;
        }

        #endregion Public properties

        public bool IsInDeath
        {
            get { return bo; }
        }

        public bool IsStoping
        {
            get { return stop; }
        }

        /// <summary>
        /// The setter ignores the assigned value and always calls Destroy.
        /// </summary>
        public virtual bool IsActive
        {
            get { return ListOfBusy.Count > 0 && !bt; }
            set { Destroy(); }
        }

        /// <summary>
        /// Counts a delayed effect as alive even though it holds no particles yet, so the manager
        /// keeps updating it until it is built.
        /// </summary>
        public virtual bool IsActiveManager
        {
            get { return (ListOfBusy.Count > 0 || delayed); }
            set { Destroy(); }
        }
        public bool IsPaused
        {
            get { return bq; }
            set { bq = value; }
        }

        public virtual bool IsDrawble
        {
            get { return br; }
            set { br = value; }
        }

        public virtual bool IsBirth
        {
            get { return isBirth; }
        }

        #endregion

        #region cutsom

        private int counterRect;

        /// <summary>
        /// Sets speed and position before the passes so that the new particles start from them.
        /// </summary>
        public virtual void Respawn(Vector2 rSpeed, Vector2 rPos)
        {
            speed = rSpeed;
            position = rPos;
            if (!stop)
            {
                for (int j = 1; j <= diferents; j++)
                {
                    InitConstants(j);
                    initation(j);
                }
            }
        }

        /// <summary>
        /// Respawn by only one number
        /// </summary>
        /// <param name="typer"></param>
        public virtual void Respawn(int typer)
        {
            InitConstants(typer);
            if (!stop)
                initation(typer);
        }

        /// <summary>
        /// Only the alpha of the effect color changes, and only particles created afterwards
        /// receive it.
        /// </summary>
        public virtual void Respawn(Vector2 rSpeed, Vector2 rPos, byte alpha, Vector2 scale)
        {
            this.scale = scale;
            color.A = alpha;
            speed = rSpeed;
            position = rPos;
            if (!stop)
            {
                for (int j = 1; j <= diferents; j++)
                {
                    InitConstants(j);
                    initation(j);
                }
            }
        }

        /// <summary>
        /// Only for fadeout emitter
        /// </summary>
        /// <param name="scale">SCALE</param>
        public virtual void Respawn(Vector2 scale)
        {
            this.scale = scale;
            if (!stop)
            {
                for (int j = 1; j <= diferents; j++)
                {
                    InitConstants(j);
                    initation(j);
                }
            }
        }

        /// <summary>
        /// Respawn an effect
        /// </summary>
        public virtual void Respawn()
        {
            if (!stop)
            {
                for (int j = 1; j <= diferents; j++)
                {
                    InitConstants(j);
                    initation(j);
                }
            }
        }

        /// <summary>
        /// If boolean stop is true, than if will drastically reborn effect, more improved to call in update. If false - no respawn
        /// </summary>
        /// <param name="DegreeAngle"></param>
        public virtual void Respawn(float DegreeAngle)
        {
            rotation = DegreeAngle;
            Respawn();
        }

        /// <summary>
        /// Creates a new instance of an impulse
        /// </summary>
        /// <param name="rSpeed"></param>
        public virtual void GiveImpulse(Vector2 rSpeed)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].GiveImpulse(rSpeed);
        }

        /// <summary>
        /// Setup a new effect speed
        /// </summary>
        /// <param name="rSpeed"></param>
        public virtual void SetEffectSpeed(Vector2 rSpeed)
        {
            speed = rSpeed;
        }

        /// <summary>
        /// Fades the current particles without starting the fade timer, so the effect is not
        /// destroyed by it.
        /// </summary>
        public virtual void FadeIn(float fadeTime)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].FadeIn(fadeTime);
        }

        protected bool inFade = false;
        protected float bu = 0f;
        protected bool destroyAfter = false;
        /// <summary>
        /// inFade is set whatever destroyAfterFade is, so Update calls Destroy when bu drops below
        /// zero.
        /// </summary>
        public virtual void FadeIn(float fadeTime, bool destroyAfterFade)
        {
            destroyAfter = destroyAfterFade;
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].FadeIn(fadeTime);
            inFade = true;
            bu = fadeTime;
        }

        /// <summary>
        /// Scales relative to the scale given at AddParticle: 0.5 with TempScale (2, 2) gives (1,
        /// 1).
        /// </summary>
        public virtual void SetScale(float percentFromBirth)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            scale = percentFromBirth * TempScale;
        }

        /// <summary>
        /// Each particle receives both the new and the old effect position before position is
        /// updated.
        /// </summary>
        public virtual void SetParticlesPosition(Vector2 pos)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].SetPosition(pos, position);
            position = pos;
        }

        public virtual void SetParticlesPositionY(float y)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].SetPosition(new Vector2(position.X, y), position);
            position.Y = y;
        }


        public virtual void SetParticlesPositionYReal(float y)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].SetPositionY(y);
            position.Y = y;
        }

        public virtual void SetParticlesColor(Color color)
        {
            this.color = color;
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].color = this.color;
        }

        // For efects, that dont used particle, only sprite, for example laer
        public virtual void SetEffectPosition(Vector2 pos)
        {
            position = pos;
        }

        public virtual void SetParticlesVel(Vector2 vel)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].GiveImpulse(vel);
            SetEffectSpeed(vel);
        }

        public virtual void SetPower(float power) { }
        public virtual void SetPower(float power, float time) { }

        public virtual void SetStatEndPoints(Vector2 startPoint, Vector2 endPoint) { }

        public virtual void SetColor(Color color)
        {
            this.color = color;
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].color = color;
        }

        public virtual void Hit(Vector2 HitPoint)
        {

        }
        public virtual void Hit()
        {

        }

        public virtual void StopDrawCurrentParticles()
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].Drawble = false;
        }

        public virtual void StartDrawCurentPartickles()
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].Drawble = true;
        }

        public void IncDecAlpha(float newAlpha)
        {

        }

        /// <summary>
        /// Rotates the particles by the difference from the current rotation: from 30 to 45 they
        /// turn by 15 degrees.
        /// </summary>
        public virtual void SetRotationEffect(float angleDegree)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].SetRotateVectors(-rotation + angleDegree);
            rotation = angleDegree;
        }

        public virtual void SetRotation(float angleDegree)
        {
            rotation = angleDegree;
        }

        public virtual void SetRotationEffect(float angleDegree, float rotationSpeed) { }

        /// <summary>
        /// Changes only the effect rotation; the particles that already exist are not turned.
        /// </summary>
        public virtual void RotateEffect(float rotionDifferenceDegree)
        {
            rotation += rotionDifferenceDegree;
        }

        public virtual void SetParticleRotation(float angleDegree)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].setRotation((float)Helper.DegreeToRadians(angleDegree));
        }

        public virtual void SetParticleAndEffectAcceleration(Vector2 acc)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                particles[ListOfBusy[i]].pAcceleration = acc;
                particles[ListOfBusy[i]].acceleration = acc;
            }
            acceleration = acc;
        }

        public virtual void SetPAcceleration(Vector2 acc)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                particles[ListOfBusy[i]].pAcceleration = acc;
            }
            acceleration = acc;
        }

        public virtual void SetParticleRotation(double angleRad)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].setRotation((float)angleRad);
        }

        public virtual void SetAlphas(float min, float max)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].setAlphas(min, max);
        }

        public virtual void ChangeParticle2DTexture(Texture2D t)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].texture1 = t;
        }

        public virtual void SetAlphasPercent(float min, float max)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].SetAlhpasPercent(min, min, max, max);
        }

        /// <summary>
        /// Shifts both stored position fields of each particle so that they stay consistent with
        /// each other.
        /// </summary>
        public virtual void AddPArticlePosX(float x)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                particles[ListOfBusy[i]].pPosition.X +=x;
                particles[ListOfBusy[i]].position.X += x;
            }
        }

        public virtual void SetAlphasPercent(float percent)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                particles[ListOfBusy[i]].SetAlhpasPercent(percent, percent, percent, percent);
        }

        public virtual void SetParametrs(float param) { }

        public virtual void Draw2() { }
        public virtual void SetParametrs(bool param) { }

        public virtual void SetVariable(Variables variable, float set) { }
        public virtual void SetVariable(Variables variable, Vector2 set) { }

        public void SetColoEffect(Color newColor)
        {
            color = newColor;
            TempColor = newColor;
        }

        public virtual void StartActivity()
        {
            stop = false;
        }

        public virtual void SetLayerDepth(byte layerDepth)
        {
            this.layerDepth = layerDepth;
        }

        /// <summary>
        /// Collizdes
        /// </summary>
        public RotatedRectangleCollisions.RotatedRectangle rotatedRectangle = new RotatedRectangleCollisions.RotatedRectangle(Rectangle.Empty, 0f);

        /// <summary>
        /// Uses the axis-aligned CalculateBoundRect when normalyRotated is true and otherwise the
        /// rotatedRectangle field.
        /// </summary>
        public virtual bool Intersect(Rectangle rect)
        {
            if (normalyRotated)
                return rect.Intersects(CalculateBoundRect);
            else
            {
                return rotatedRectangle.Intersects(rect);
            }
        }

        public int precisse = 1;

        public virtual void StopDamage()
        {
            isDamaging = false;
        }

        public virtual void SetDamage(float damage)
        {
            this.damage = damage;
        }

        public virtual void SetRect(Rectangle rect)
        {
            collisonRect = rect;
        }

        /// <summary>
        /// On intersect update, for bullets only
        /// </summary>
        public virtual void BulletIntersect(IntersectType intersectType) { }
         /// <summary>
         /// X and Y are passed to each particle by DrawParticleShadows.
         /// </summary>
         public Vector2 ShadowOffset = new Vector2(0f, 0f);
        #endregion

        /// <summary>
        /// Reset to 0 by the long AddParticle; Update applies it in both the delayed and the active
        /// branch.
        /// </summary>
        public float speedLevelKoef = 0f;
        private float tmpOffset;
    }
}
