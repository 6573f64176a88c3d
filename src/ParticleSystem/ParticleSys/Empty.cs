/*
 * Provides an effect that satisfies the BaseEf contract while doing almost nothing; the chain
 * profiles install one as the effect manager's last effect once a chain runs past its final step.
 * Most overrides are empty, so calls such as Respawn, GiveImpulse or SetLayerDepth on it have no
 * visible result. Its one real state is the destroyed flag: the AddParticle overloads clear it,
 * Destroy and the timed Die set it, and IsActive and IsActiveManager read it back. Setup methods
 * also give it a fresh ListOfBusy and three new Faders so base code that reads them finds
 * instances.
 */
namespace ParticleSystem.ParticleSys
{
    using GameTest;
    using GameTest.GameObject.Interface;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System.Collections.Generic;

    public class Empty : BaseEf
    {
        /// <summary>
        /// Read by IsActive, IsActiveManager and Destroyed; set true by Destroy and Die(float), and
        /// false by both AddParticle overloads.
        /// </summary>
        private bool destroyed;
        /// <summary>
        /// Exposed only through IsInDeath; nothing here sets it.
        /// </summary>
        protected bool inDeath = false;
        protected bool isPaused = false;
        protected bool isDrawble = true;

        public Empty()
        {
        }

        public override void AddPArticleAddon()
        {
            base.ListOfBusy = new List<short>();
        }

        /// <summary>
        /// Ignores all its arguments; it only revives the effect and replaces its busy list and
        /// faders.
        /// </summary>
        public void AddParticle(Vector2 position, Vector2 scale, float rotation, Vector2 speed, Color color, Vector2 acceleration, float rotationSpeed, float rotationAcceleration, float animationSpeed, float detalisation, Particle[] particles, float visibility, EffectManager effectManager, EffectManager.Effects effect, Game1.Ownership owner, float damage, float delay)
        {
            this.destroyed = false;
            base.ListOfBusy = new List<short>();
            base.faderLight = new Fader();
            base.faderX = new Fader();
            base.faderY = new Fader();
        }

        public override void AddParticle(Vector2 position, Vector2 speed, EffectManager effectManager, EffectManager.Effects effect)
        {
            this.destroyed = false;
            base.ListOfBusy = new List<short>();
            base.faderLight = new Fader();
            base.faderX = new Fader();
            base.faderY = new Fader();
        }

        /// <summary>
        /// Gives a fresh busy list and faders but leaves destroyed as it is.
        /// </summary>
        public override void AfterCreate()
        {
            base.ListOfBusy = new List<short>();
            base.faderLight = new Fader();
            base.faderX = new Fader();
            base.faderY = new Fader();
        }

        private void Create()
        {
        }

        /// <summary>
        /// Does nothing, so destroyed stays false; only Destroy and Die(float) mark the effect
        /// dead.
        /// </summary>
        public override void Die()
        {
        }

        public override void Die(float miliseconds)
        {
            // The base timed Die runs first, then the effect is flagged destroyed.
            base.Die(miliseconds);
            this.destroyed = true;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
        }

        public override void Respawn(Vector2 rSpeed, Vector2 rPos)
        {
        }

        public override void Respawn(int typer)
        {
        }

        public override void Respawn(Vector2 rSpeed, Vector2 rPos, byte alpha, Vector2 scale)
        {
        }

        public override void Respawn(Vector2 scale)
        {
        }

        public override void Respawn()
        {
        }

        public override void Destroy()
        {
            this.destroyed = true;
        }

        public override void FadeIn(float fadeTime)
        {
        }

        public override void FadeIn(float fadeTime, bool destroyAfterFade)
        {
        }

        public override void GiveImpulse(Vector2 rSpeed)
        {
        }

        public override void Hit(Vector2 HitPoint)
        {
        }

        public override void Hit()
        {
        }

        public override void InitConstants(int selector)
        {
        }

        protected void InitParticle(Particle p, int numberOfWorker)
        {
        }

        public void IncDecAlpha(float newAlpha)
        {
        }

        /// <summary>
        /// Only replaces the three faders; the selector is not used.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            base.faderLight = new Fader();
            base.faderX = new Fader();
            base.faderY = new Fader();
        }

        public override void RotateEffect(float rotionDifferenceDegree)
        {
        }

        public override void SetColor(Color color)
        {
        }

        public override void SetEffectPosition(Vector2 pos)
        {
        }

        public override void SetParametrs(float param)
        {
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
        }

        public override void SetParticlesPositionY(float y)
        {
        }

        public override void SetPower(float power)
        {
        }

        public override void SetRotationEffect(float angleDegree)
        {
        }

        public override void SetStatEndPoints(Vector2 startPoint, Vector2 endPoint)
        {
        }

        public override void StartDrawCurentPartickles()
        {
        }

        public override void StopActivity()
        {
        }

        public override void StopDrawCurrentParticles()
        {
        }

        public void Update(GameTime gameTime)
        {
        }

        protected override void UpdateAddon(float miliseconds)
        {
        }

        /// <summary>
        /// Returns the damage value held by the base class unchanged.
        /// </summary>
        public override float GetDamage =>
            base.damage;

        public override Rectangle CalculateBoundRect =>
            base.collisonRect;

        public override bool IsActive
        {
            // Active means not destroyed.
            get => 
                !this.destroyed;
            // Any assignment, true or false, calls Destroy, so this setter can never make the
            // effect active again; AddParticle does that.
            set => 
                this.Destroy();
        }

        public override bool IsActiveManager
        {
            // The getter reads the local flag while the setter stores into the base property, so a
            // value set here does not come back from this getter.
            get => 
                !this.destroyed;
            set => 
                base.IsActiveManager = value;
        }

        public override bool IsDrawble
        {
            get => 
                this.isDrawble;
            set => 
                this.isDrawble = value;
        }

        public bool Destroyed =>
            this.destroyed;

        public bool IsInDeath =>
            this.inDeath;

        public bool IsPaused
        {
            get => 
                this.isPaused;
            set => 
                this.isPaused = value;
        }
    }
}
