/*
 * Holds the construction and effect-spawning half of the partial EffectManager. The constructor
 * sizes a pooled particle array with a list of free indices, the effect lists, and a set of
 * full-size and downscaled render targets. CreateAll then runs a timed warm-up that spawns every
 * effect type off screen and creates tiles and enemies, and afterwards clears all of it. The many
 * Create* overloads fill the private e* scratch fields with defaults or caller values and pass
 * them all to Chooser, often reusing a Chooser parameter slot for an unrelated meaning. Those
 * scratch fields live on the instance, so a field an overload leaves unset keeps whatever an
 * earlier call stored.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using GameTest;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys;
using GameTest.Utlities;
using GameTest.GameObject.Geometries;
using GameTest.GameObjectManager;
using GameTest.BackGroundManager;
#endregion

namespace ParticleSystem.ParticleSys
{
    public partial class EffectManager : IDisposable
    {
        bool Nodraw = false;

        #region particles
        /// <summary>
        /// Size of the particle pool. The constructor allocates one extra slot so that live indices
        /// run from 1 to maxParticles. Its fill loop counts with a short, so this value must stay
        /// at or below short.MaxValue (32767); above that the loop variable wraps before it can
        /// pass the bound, and the loop never ends.
        /// </summary>
        public int maxParticles = 5000;
        /// <summary>
        /// Initial capacity for each effect list. It is only a capacity, so a list still grows past
        /// it when more effects are added.
        /// </summary>
        int maxEffects = 1000;
        #region settings
        /// <summary>
        /// Per-category settings values, all starting at 1f and public so other code can change
        /// them.
        /// </summary>
        public float settingsSmoke = 1f;
        public float settingsPathSmoke = 1f;
        public float settingsFlame = 1f;
        public float settingsSimpleBullet = 1f;
        public float settingsSparkles = 1f;
        public float settingsDebris = 1f;
#endregion
#endregion

        bool DrawCollisonRects = true;
        /// <summary>
        /// Scratch values that the Create* overloads fill before calling Chooser. They are not
        /// reset between calls, so any field an overload does not assign keeps the value from an
        /// earlier call; eAcceleration in the profiled overloads is one example.
        /// </summary>
        private Effects eEffect = Effects.LaserScroll;
        private Vector2 ePosition = Vector2.Zero;
        private Vector2 eScale = Vector2.Zero;
        private float eRotation = 0;
        private Vector2 eVelocity = Vector2.Zero;
        private Color eColor = Color.White;
        private Vector2 eAcceleration = Vector2.Zero;
        private float eRotateSpeed = 0;
        private float eRotateAcceleration = 0;
        private float eAnimationSpeed = 5;
        private float eDetalisation = 5;
        private float eVisibility = 1;
        private Game1.Ownership eOwner = Game1.Ownership.None;
        private float eDmg = 0;
        private bool eResolutionFix = false;
        private float eDelay = 0;
        private int eLevel = 0;
        private bool pause = false;
        private float timeK = 1f;

        /// <summary>
        /// Builds the pools, lists and render targets. The width and height arguments go only to
        /// the static EffectManager.width and height. rect and every render target are sized from
        /// Game1.Width and Game1.Height, so those and Game1.graphicDevice must already be set when
        /// this runs.
        /// </summary>
        public EffectManager(IServiceProvider serviceProvider, int width, int height, Game1.VideoSettings videoSettings)
        {
            Logger.log(Logger.Log_Type.INFO, "CreatingEffectManager", true);

            // The profile is stored and applied through ChangeVideoSettings before any list or
            // render target is created.
            profile = videoSettings;
            ChangeVideoSettings(profile);

            MomentalDamagers = new List<BaseEf>();
            Chains = new List<BasicChain>();

            AdditiveEffectsList = new List<BaseEf>(this.maxEffects);
            AdditiveBulletsList = new List<BaseEf>(this.maxEffects);
            DistortList = new List<BaseEf>(this.maxEffects);
            AlphaList = new List<BaseEf>(this.maxEffects);


            // Slot 0 of the particle array is never filled. Particles occupy 1..maxParticles, and
            // ListOfFree starts with exactly those indices; with the default 5000 it holds 5000
            // entries, from 1 to 5000.
            particles = new Particle[this.maxParticles + 1];
            ListOfFree = new List<short>(this.maxParticles);

            // GetBulletList receives the list created on this line through the chained assignment.
            this.GetBulletList =
            ActiveBulletsList = new List<BaseEf>(this.maxEffects);  // A list of Bullets that are active for updating

            // Each drawable list starts with one default BaseEf at index 0, so its Count begins at
            // 1 rather than 0. AfterInit later clears these placeholders along with everything
            // else.
            AdditiveEffectsList.Add(new BaseEf());
            AdditiveBulletsList.Add(new BaseEf());
            DistortList.Add(new BaseEf());
            AlphaList.Add(new BaseEf());

            ActiveBulletsList = new List<BaseEf>(this.maxEffects);

            EffectManager.width = width;
            EffectManager.height = height;
            this.rect = new Rectangle(0, 0, Game1.Width, Game1.Height);
            #region initParticles
            // Seeding from the current millisecond yields one of only 1000 possible seeds, 0
            // through 999.
            DateTime t = DateTime.Now;
            EffectManager.random = new Random(t.Millisecond);
            for (short i = 1; i <= this.maxParticles; i++)
            {
                EffectManager.particles[i] = new Particle();
                ListOfFree.Add(i);
            }
            #endregion

            #region InitRenderTarget
            //лайты
            lightMask254 = new RenderTarget2D(Game1.graphicDevice, Game1.Width, Game1.Height, false, SurfaceFormat.Color, DepthFormat.None);
            // The light and alpha targets match the full screen size, use Color format and have no
            // depth buffer.
            lightMask255 = new RenderTarget2D(Game1.graphicDevice, Game1.Width, Game1.Height, false, SurfaceFormat.Color, DepthFormat.None);
            renderTargetLights3 = new RenderTarget2D(Game1.graphicDevice, Game1.Width, Game1.Height, false, SurfaceFormat.Color, DepthFormat.None);
            renderTargetLights2 = new RenderTarget2D(Game1.graphicDevice, Game1.Width, Game1.Height, false, SurfaceFormat.Color, DepthFormat.None);
            renderTargetLights = new RenderTarget2D(Game1.graphicDevice, Game1.Width, Game1.Height, false, SurfaceFormat.Color, DepthFormat.None);
            renderTargetAlpha0 = new RenderTarget2D(Game1.graphicDevice, Game1.Width, Game1.Height, false, SurfaceFormat.Color, DepthFormat.None);
            //рендеры
            int width1 = (int)(Game1.Width * EffectManager.descaler);
            int height1 = (int)(Game1.Height * EffectManager.descaler);
            renderTarget = new RenderTarget2D(Game1.graphicDevice, width1, height1, false, SurfaceFormat.Color, DepthFormat.None);
            renderTarget1 = new RenderTarget2D(Game1.graphicDevice, width1, height1, false, SurfaceFormat.Color, DepthFormat.None);
            renderTarget100 = new RenderTarget2D(Game1.graphicDevice, width1, height1, false, SurfaceFormat.Color, DepthFormat.None);
            renderTarget4 = new RenderTarget2D(Game1.graphicDevice, width1, height1, false, SurfaceFormat.Color, DepthFormat.None);
            renderTarget0 = new RenderTarget2D(Game1.graphicDevice, width1, height1, false, SurfaceFormat.Color, DepthFormat.None);
 
            // oldRenderTarget and the distortion target go back to full screen size, unlike the
            // scaled scene targets above.
            oldRenderTarget = new RenderTarget2D(Game1.graphicDevice, Game1.Width, Game1.Height, false, SurfaceFormat.Color, DepthFormat.None);
            renderTargetForDistort = new RenderTarget2D(Game1.graphicDevice, Game1.Width, Game1.Height, false, SurfaceFormat.Color, DepthFormat.None);

#endregion
        }

        /// <summary>
        /// Walks the enum values 0 to 262 by casting the loop index. Each value gets an effect from
        /// TypeToEffect, placed at (-500,-500) off screen, stepped ten times with 16 ms, then sent
        /// Die(2000) and Destroy, so that type's setup and update paths all run once before play.
        /// The seven cases listed first are skipped. Any index in range without a named enum member
        /// still falls into the default branch and is handed to TypeToEffect.
        /// </summary>
        public void InitEffects()
        {
            for (int i = 0; i < 263; i++)
            {
                switch ((EffectManager.Effects)(i))
                {
                    //Bullets
                    case (EffectManager.Effects.LaserScroll):
                    case (EffectManager.Effects.LaserTransportaion):
                    case (EffectManager.Effects.MagnetLaser):
                        break;
                    case (EffectManager.Effects.Hellfireball) :
                        break;
                    case (EffectManager.Effects.Mine):
                        break;
                    case (EffectManager.Effects.Lightball):
                        break;
                    case (EffectManager.Effects.Firemine):
                        break;
                    default :
                        initer = TypeToEffect((EffectManager.Effects)(i));

                        // The shared particles array and Game1.effectManager, not necessarily this
                        // instance, are passed in with owner None and level 0.
                        initer.AddParticle(new Vector2(-500, -500), new Vector2(3, 3), 0, Vector2.Zero, Color.White,
                    Vector2.Zero, 0, 0, 0, 0, particles, 0f, Game1.effectManager, (EffectManager.Effects)i, Game1.Ownership.None, 0, 0, 0);

                        // Ten updates of 16 ms each advance the effect about 160 ms before it is
                        // told to die.
                        for (int j = 0; j < 10; j++)
                            initer.Update(16);
                        initer.Die(2000);
                        initer.Destroy();
                        break;
                }
            }
        }

        /// <summary>
        /// Empties every list filled during warm-up, including the index-0 placeholders the
        /// constructor added. ListOfFree is emptied too, so it holds no free particle indices
        /// afterwards. The particles array itself is not changed here.
        /// </summary>
        public void AfterInit()
        {
            Chains.Clear();
            ActiveBulletsList.Clear();
            AdditiveBulletsList.Clear();
            AdditiveEffectsList.Clear();
            AlphaList.Clear();
            ListOfFree.Clear();
            DistortList.Clear();
        }

        /// <summary>
        /// Drives the warm-up from elapsed milliseconds and does nothing once over is set. The
        /// else-if guarantees that initialisation and cleanup never happen in the same call.
        /// </summary>
        public void CreateAll(float miliseconds)
        {
            if(!over)
            {
                effectTimer += miliseconds;
                // Trace with 16 ms frames: the first call brings effectTimer to 16, above 1, so
                // init runs. Calls two to nine only accumulate. The tenth call reaches 160, above
                // 150, and cleanup runs.
                if (effectTimer > 1 && !init)
                {
                    init = true;
                    // InitEffects is called on Game1.effectManager, so that static must already
                    // point at a manager before the first call.
                    Game1.effectManager.InitEffects();
                    TileManager.CreateAll();
                    EnemyManager.CreateAll();
                }
                else if (effectTimer > 150 && init)
                {
                    // over is set first so that later calls skip everything. The lists are then
                    // cleared, DeleteAll runs, and a forced collection releases the warm-up
                    // objects.
                    over = true;
                    Game1.effectManager.AfterInit();
                    DeleteAll();
                    GC.Collect();
                }
           }
            
        }

        /// <summary>
        /// Despite its name, this property both reads and writes LastEffect.
        /// </summary>
        public BaseEf SetLastEffect
        {
            get { return LastEffect; }
            set { LastEffect = value; }
        }

        /// <summary>
        /// Forwards every argument unchanged to Chooser and leaves the scratch fields alone. Its
        /// optional parameters supply the same defaults the other overloads set by hand.
        /// </summary>
        public void CreateEffect(Effects effect, Vector2 position, Vector2 scale, float rotation,
                    Vector2 velocity, Color color, Vector2 acceleration = default(Vector2), float rotateSpeed = 0, float rotateAcceleration = 0,
                    float animationSpeed = 5, float detalisation = 5, float visibility = 1, Game1.Ownership owner = Game1.Ownership.None,
                    float dmg = 0, bool resolutionFix = false, float delay = 0, int level = 0)
        {

            Chooser(effect, position, scale, rotation, velocity, color, acceleration, rotateSpeed,
                rotateAcceleration, animationSpeed, detalisation, visibility, owner, dmg, resolutionFix, delay, level);
        }

        /// <summary>
        /// Always spawns Effects.Circle3d. animationTime travels in the detalisation slot. The
        /// square scale goes through Helper.TRueResolutionFixVect rather than the ResolutionFix
        /// used elsewhere, and owner None and level 0 are fixed.
        /// </summary>
        public void CreateCircle3D(Vector2 position, Vector2 velocity, float scale, float rotation, float animationTime, Color color)
        {
            eEffect = Effects.Circle3d;
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = animationTime;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = 0;
            eDelay = 0;
            eScale.X = scale;
            eScale.Y = scale;
            eScale = Helper.TRueResolutionFixVect(eScale);
            eRotation = rotation;
            eRotateSpeed = 0;
            eColor = color;

            Chooser(eEffect, position, eScale, eRotation, velocity, eColor, Vector2.Zero, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, Game1.Ownership.None, eDmg, eResolutionFix, eDelay, 0);
        }

        /// <summary>
        /// Damage and size both grow with level: eDmg is level*10 and the scale is the
        /// resolution-fixed unit vector times level*5. For level 2 that gives 20 damage and ten
        /// times the fixed unit; level 0 gives zero damage and zero scale. The level itself is not
        /// forwarded, since 0 goes in the last slot.
        /// </summary>
        public void CreateEffect(Effects effect, Vector2 position,
            Vector2 velocity, Vector2 acceleration, Game1.Ownership owner, int level)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = level*10;
            eDelay = 0;
            eScale.X = 1;
            eScale.Y = 1;
            eScale = Helper.ResolutionFix(eScale);
            eScale = eScale*level*5;
            eRotation = 0;
            
            eRotateSpeed = 0;
            eColor = Color.White;

            Chooser(effect, position, eScale, eRotation, velocity, eColor, acceleration, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, owner, eDmg, eResolutionFix, eDelay, 0);
        }


        /// <summary>
        /// The effect gets a square scale of (scale, scale), owner None, no damage, level 0 and the
        /// caller's velocity and acceleration.
        /// </summary>
        public void CreateEffect(Effects effect, Vector2 position,
            Vector2 velocity, Vector2 acceleration, float scale)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = 0;
            eDelay = 0;
            eScale.X = 1;
            eScale.Y = 1;
            eScale = Helper.ResolutionFix(eScale);
            eScale = new Vector2(scale, scale);
            eRotation = 0;

            eRotateSpeed = 0;
            eColor = Color.White;

            Chooser(effect, position, eScale, eRotation, velocity, eColor, acceleration, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, Game1.Ownership.None, eDmg, eResolutionFix, eDelay, 0);
        }

        /// <summary>
        /// Profiled overloads put the EffectProfile value, cast to int, in Chooser's last (level)
        /// slot and size the effect through Helper.ResolutionFix. Velocity is forced to zero here.
        /// </summary>
        public void CreateProfiledEffect(Effects effect, Vector2 position, float size, Color color, EffectProfile profile)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = eLevel = 0;
            eScale = Helper.ResolutionFix(new Vector2(size, size));
            eDelay = 0;
            eVelocity = Vector2.Zero;
            eRotation = 0;
            eRotateSpeed = 0;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, color, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, (int)profile);
        }

        /// <summary>
        /// Same as the previous overload, except that the caller's velocity is kept.
        /// </summary>
        public void CreateProfiledEffect(Effects effect, Vector2 position, Vector2 vel, float size, Color color, EffectProfile profile)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = eLevel = 0;
            eScale = Helper.ResolutionFix(new Vector2(size, size));
            eDelay = 0;
            eVelocity = vel;
            eRotation = 0;
            eRotateSpeed = 0;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, color, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, (int)profile);
        }


        /// <summary>
        /// Same as the stationary profiled overload, with a caller-supplied start delay.
        /// </summary>
        public void CreateProfiledEffect(Effects effect, Vector2 position, float size, Color color, EffectProfile profile, float delay)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = eLevel = 0;
            eScale = Helper.ResolutionFix(new Vector2(size, size));
            eDelay = delay;
            eVelocity = Vector2.Zero;
            eRotation = 0;
            eRotateSpeed = 0;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, color, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, (int)profile);
        }

        /// <summary>
        /// ResolutuinFix chooses whether size goes through Helper.ResolutionFix or is used as
        /// given. The eResolutionFix flag passed to Chooser is false either way.
        /// </summary>
        public void CreateProfiledEffect(Effects effect, Vector2 position, float size, Color color, EffectProfile profile,
            float delay, bool ResolutuinFix)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = eLevel = 0;
            if (ResolutuinFix) eScale = Helper.ResolutionFix(new Vector2(size, size)); else
                eScale = new Vector2(size, size);
            eDelay = delay;
            eVelocity = Vector2.Zero;
            eRotation = 0;
            eRotateSpeed = 0;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, color, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, (int)profile);
        }

        /// <summary>
        /// Adds a caller-supplied detalisation to the stationary, delayed profiled effect.
        /// </summary>
        public void CreateProfiledEffect(Effects effect, Vector2 position, float size, Color color, EffectProfile profile,
            float delay, float detalisation)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = detalisation;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = eLevel = 0;
            eScale = Helper.ResolutionFix(new Vector2(size, size));
            eDelay = delay;
            eVelocity = Vector2.Zero;
            eRotation = 0;
            eRotateSpeed = 0;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, color, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, (int)profile);
        }

        /// <summary>
        /// Like the previous overload, but keeps the caller's velocity.
        /// </summary>
        public void CreateProfiledEffect(Effects effect, Vector2 position, Vector2 velocity, float size, Color color, EffectProfile profile,
            float delay, float detalisation)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = detalisation;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = eLevel = 0;
            eScale = Helper.ResolutionFix(new Vector2(size, size));
            eDelay = delay;
            eVelocity = velocity;
            eRotation = 0;
            eRotateSpeed = 0;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, color, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, (int)profile);
        }

        /// <summary>
        /// Reuses Chooser's slots for particle-burst settings. speedOfdetails becomes the square
        /// scale, minSize goes to rotateAcceleration, smallCount to detalisation, maxSize to damage
        /// and bigCount to rotateSpeed. The colour is always white.
        /// </summary>
        public void CreateProfiledEffect(Effects effect, Vector2 position, Vector2 velocity, 
            float speedOfdetails, float maxSize, float minSize, EffectProfile profile,
            float smallCount, float bigCount)
        {
            eRotateAcceleration = minSize;
            eAnimationSpeed = 5;
            eDetalisation = smallCount;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = eLevel = 0;
            eScale = Helper.ResolutionFix(new Vector2(speedOfdetails, speedOfdetails));
            eDelay = 0;
            // eDmg was zeroed together with eLevel just above. This assignment overrides that, so
            // Chooser receives maxSize in the damage slot.
            eDmg = maxSize;
            eVelocity = velocity;
            eRotation = 0;
            eRotateSpeed = bigCount;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, Color.White, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, (int)profile);
        }

        /// <summary>
        /// Uses the same slot mapping as the burst overload, plus three more: startCircle goes in
        /// animationSpeed, endCircle in visibility (converted from int to float), and lifeTime in
        /// the rotation slot.
        /// </summary>
        public void CreateDebrisWave(Effects effect, Vector2 position, Vector2 velocity,
           float speedOfdetails, float maxSize, float minSize, EffectProfile profile,
           float smallCount, float bigCount, int startCircle, int endCircle, float lifeTime)
        {
            eRotateAcceleration = minSize;
            eDetalisation = smallCount;
            eVisibility = endCircle;
            eResolutionFix = false;
            eAnimationSpeed = startCircle;
            eLevel = 0;
            eScale = Helper.ResolutionFix(new Vector2(speedOfdetails, speedOfdetails));
            eDelay = 0;
            eDmg = maxSize;
            eVelocity = velocity;
            eRotation = lifeTime;
            eRotateSpeed = bigCount;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, Color.White, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, (int)profile);
        }
        
        /// <summary>
        ///  add bullet to bullets list
        /// </summary>
        public void CreateBullet(Effects effect, Vector2 position, Vector2 velocity,
                    Vector2 acceleration, Game1.Ownership owner, float size, float damage, int effLevel)
        {
            // Bullet sizes are used raw, without a resolution fix, so the scale is exactly (size,
            // size). damage fills the damage slot and effLevel the last slot.
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = damage;
            eDelay = 0;
            eScale.X = 1;
            eScale.Y = 1;
            eScale.X = size;
            eScale.Y = eScale.X;
            eRotation = 0;
            eRotateSpeed = 0;
            eColor = Color.White;

            Chooser(effect, position, eScale, eRotation, velocity, eColor, acceleration, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, owner, eDmg, eResolutionFix, eDelay, effLevel);

        }

        /// <summary>
        /// eColor is set to white, but the color argument is what reaches Chooser. rotation
        /// defaults to 0.
        /// </summary>
        public void CreateBullet(Effects effect, Vector2 position,
                   Vector2 velocity, Vector2 acceleration, Game1.Ownership owner, float size, float damage, int effLevel, Color color, float rotation = 0)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = damage;
            eDelay = 0;
            eScale.X = 1;
            eScale.Y = 1;
            eScale.X = size;
            eScale.Y = eScale.X;
            eRotation = rotation;
            eRotateSpeed = 0;
            eColor = Color.White;

            Chooser(effect, position, eScale, eRotation, velocity, color, acceleration, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, owner, eDmg, eResolutionFix, eDelay, effLevel);
        }

        /// <summary>
        /// A stationary bullet: literal zero vectors go in the velocity and acceleration slots, and
        /// the caller's colour is used.
        /// </summary>
        public void CreateBullet(Effects effect, Vector2 position,Game1.Ownership owner, float size, float damage, int effLevel, Color color)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = damage;
            eDelay = 0;
            eScale.X = 1;
            eScale.Y = 1;
            eScale.X = size;
            eScale.Y = eScale.X;
            eRotation = 0;
            eRotateSpeed = 0;
            eColor = Color.White;

            Chooser(effect, position, eScale, eRotation, Vector2.Zero, color, Vector2.Zero, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, owner, eDmg, eResolutionFix, eDelay, effLevel);
        }

        public void CreateBullet(Effects effect, Vector2 position, Game1.Ownership owner, float size, float damageMain, int damageSecond, int secondCount, Color color)
        {
            // damageSecond, converted to float, rides in the rotateAcceleration slot, and
            // secondCount goes in the last slot. damageMain is the ordinary damage.
            eRotateAcceleration = damageSecond;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = damageMain;
            eDelay = 0;
            eScale.X = 1;
            eScale.Y = 1;
            eScale.X = size;
            eScale.Y = eScale.X;
            eRotation = 0;
            eRotateSpeed = 0;
            eColor = Color.White;

            Chooser(effect, position, eScale, eRotation, Vector2.Zero, color, Vector2.Zero, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, owner, eDmg, eResolutionFix, eDelay, secondCount);
        }

        /// <summary>
        /// Also writes zero into the eVelocity and eAcceleration fields before forwarding them. As
        /// a result, later overloads that read eAcceleration without setting it see zero.
        /// </summary>
        public void CreateBullet(Effects effect, Vector2 position,
            Game1.Ownership owner, float size, float damage, int effLevel)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = damage;
            eDelay = 0;
            eScale.X = 1;
            eScale.Y = 1;
            eScale.X = size;
            eScale.Y = eScale.X;
            eRotation = 0;
            eRotateSpeed = 0;
            eColor = Color.White;
            eVelocity = Vector2.Zero;
            eAcceleration = Vector2.Zero;

            Chooser(effect, position, eScale, eRotation, eVelocity, eColor, eAcceleration, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, owner, eDmg, eResolutionFix, eDelay, effLevel);
        }

        /// <summary>
        /// The scale vector is passed through as given, and the last slot is always 1. vel defaults
        /// to a zero vector and delay to 0.
        /// </summary>
        public void CreateEmptyExplosion(Effects effect, Vector2 position, Vector2 scale,
            Game1.Ownership owner, float damage, float delay = 0, Vector2 vel = default(Vector2))
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = damage;
            eDelay = delay;
            eScale.X = 1;
            eScale.Y = 1;
            eScale = scale;
            eRotation = 0;
            eRotateSpeed = 0;
            eColor = Color.White;
            eVelocity = vel;
            eAcceleration = Vector2.Zero;

            Chooser(effect, position, eScale, eRotation, eVelocity, eColor, eAcceleration, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, owner, eDmg, eResolutionFix, eDelay, 1);
        }

        /// <summary>
        /// Like the plain stationary bullet overload, but with a start delay.
        /// </summary>
        public void CreateBullet(Effects effect, Vector2 position,
            Game1.Ownership owner, float size, float damage, int effLevel, float delay)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = damage;
            eDelay = delay;
            eScale.X = 1;
            eScale.Y = 1;
            eScale.X = size;
            eScale.Y = eScale.X;
            eRotation = 0;
            eRotateSpeed = 0;
            eColor = Color.White;
            eVelocity = Vector2.Zero;
            eAcceleration = Vector2.Zero;

            Chooser(effect, position, eScale, eRotation, eVelocity, eColor, eAcceleration, eRotateSpeed,
                eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, owner, eDmg, eResolutionFix, eDelay, effLevel);
        }

        /// <summary>
        /// Square resolution-fixed scale, zero velocity, owner None and level 0. Acceleration comes
        /// from eAcceleration as the last overload that set it left it.
        /// </summary>
        public void CreateEffect(Effects effect, Vector2 position, float size, Color color)
        {
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            eDmg = eLevel = 0;
            eScale = Helper.ResolutionFix(new Vector2(size, size));
            eDelay = 0;
            eVelocity = Vector2.Zero;
            eRotation = 0;
            eRotateSpeed = 0;
            eOwner = Game1.Ownership.None;

            Chooser(effect, position, eScale, eRotation, eVelocity, color, eAcceleration, eRotateSpeed,
               eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, 0);
        }
    }
}
