/*
 * Plays a timed sequence of particle effects as a single chain. BasicChain.Update counts down a
 * delay, calls the virtual EffectChooser for the current step number, and wraps whatever the
 * effect manager created last in a ChainObject that keeps its spawn offset and lifetime. Each
 * EffectChooser case picks that offset and the delay before the next step, so a subclass such as
 * HumanDockDeath defines a sequence by overriding it and setting maxEffectNumber. While the
 * wrapped effects are alive, SetParticlePosition and SetEffectSpeed pass movement on to them
 * according to each ChainObject's flags. The chain marks itself inactive once every step has fired
 * and every ChainObject has expired.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class BasicChain
    {
        public bool makeDamage;
        /// <summary>
        /// Live effects of this chain; an entry is removed once its timer drops below zero in
        /// Update.
        /// </summary>
        protected List<ChainObject> chainers = new List<ChainObject>();
        protected Vector2 position;
        protected Vector2 speed;
        protected bool posChangeble;
        protected bool velChangable;
        public Vector2 accelerator; 
        //Time setters
        protected Vector2 inPosition;
        /// <summary>
        /// Starts at zero, so the first Update with a positive elapsed time makes it negative and
        /// fires step 1 at once.
        /// </summary>
        protected float timeToNext=0;
        protected float effectLifeTimer=0;
        public int effectNumber = 1;
        public bool[] states = new bool[20];
        /// <summary>
        /// Highest step number that fires; steps run from 1 up to and including this value.
        /// </summary>
        protected int maxEffectNumber = 1;
        protected bool active=true;
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        public BasicChain(Vector2 position, Vector2 speed)
        {
            this.position = position;
            this.speed = speed;
            for (int i = 0; i < states.Length; i++)
            {
                states[i] = false;
            }
        }
        public void Update(float miliseconds)
        {
            if (active)
            {
                timeToNext -= miliseconds;
                // Both conditions are needed, so effects from the final step keep being updated
                // and moved until they expire.
                if (effectNumber > maxEffectNumber && chainers.Count == 0)
                {
                    active=false;
                }
                else
                {
                    // EffectChooser assigns the delay rather than adding to it, so any overshoot
                    // below zero is dropped instead of carried into the next step.
                    if (timeToNext < 0)
                    {
                        if (maxEffectNumber >= effectNumber)
                        {
                            // Set only around the call so that effects created during this step
                            // pick up the chain's accelerator; the reset keeps it from reaching
                            // effects created elsewhere later.
                            ParticleSystem.ParticleSys.EffectManager.accelerator = accelerator;
                            EffectChooser();
                            ParticleSystem.ParticleSys.EffectManager.accelerator = Vector2.Zero;
                            effectNumber++;
                            // The lifetime is taken from whichever effect the manager created
                            // last, scaled by 1000; if this step created nothing, that is an
                            // earlier effect.
                            effectLifeTimer = Game1.effectManager.GetLastCreated().maxEffectTimeMiliseconds * 1000;
                            // posChangeble and velChangable are read after EffectChooser has run,
                            // so the values it leaves decide how this step follows later moves.
                            chainers.Add(new ChainObject(Game1.effectManager.GetLastCreated(), inPosition, effectLifeTimer,
                                posChangeble, velChangable));
                        }
                    }
                    for (int i = 0; i < chainers.Count; i++)
                    {
                        chainers[i].Update(miliseconds);
                        if (chainers[i].timer < 0)
                        {

                            // Stepping i back after RemoveAt keeps the next element, which has
                            // shifted into slot i, from being skipped.
                            chainers.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Moves only positionable effects, placing each at its stored offset plus the new
        /// position; offset (100, 200) and position (10, 5) give (110, 205). Does nothing while
        /// inactive.
        /// </summary>
        public void SetParticlePosition(Vector2 position)
        {
            if (Active)
            {
                this.position = position;
                for (int i = 0; i < chainers.Count; i++)
                {
                    if (chainers[i].positionable) chainers[i].effect.SetParticlesPosition(new Vector2(chainers[i].inPosition.X + position.X, chainers[i].inPosition.Y + position.Y));
                }
            }

        }

        /// <summary>
        /// The speed is always stored for later steps, but it is passed on only to speeder effects
        /// and only while the chain is active.
        /// </summary>
        public virtual void SetEffectSpeed(Vector2 speed)
        {
            this.speed = speed;
            if (Active)
            {
                for (int i = 0; i < chainers.Count; i++)
                {
                    if (chainers[i].speeder) chainers[i].effect.SetEffectSpeed(speed);
                }
            }
        }
        /// <summary>
        /// Unlike SetParticlePosition, this only moves the base point used by effects spawned in
        /// later steps.
        /// </summary>
        public virtual void SetChainPosition(Vector2 position)
        {
            this.position = position;
        }
        /// <summary>
        /// Step 1 spawns an explosion and adds its own ChainObject with a 200 lifetime that follows
        /// neither position nor speed, alongside the one Update adds. Step 2 creates nothing.
        /// </summary>
        protected virtual void EffectChooser()
        {


            switch (effectNumber)
            {
                case 1:

                    inPosition.X = 100; inPosition.Y = 200;
                    timeToNext = 200;
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, inPosition + position, 10, Color.White);
                    chainers.Add(new ChainObject(Game1.effectManager.GetLastCreated(), inPosition, timeToNext, false, false));
                    break;
                case 2:

                    break;


            }

        }

    }
    public class ChainObject
    {
        /// <summary>
        /// Counts down by the elapsed time passed to Update; once it is below zero the owning chain
        /// removes this object.
        /// </summary>
        public float timer;
        public bool positionable;
        public bool speeder;
        public BaseEf effect;
        public Vector2 inPosition;

        public ChainObject(BaseEf effect, Vector2 inPosition, float timer, bool positionable, bool speeder)
        {
            this.effect = effect;
            this.timer = timer;
            this.positionable = positionable;
            this.speeder = speeder;
            this.inPosition = inPosition;

        }

        public void Update(float miliseconds)
        {

            timer -= miliseconds;
            // Drops the reference once expired; nothing in this class stops the effect itself.
            if (timer < 0)effect = null;

        }
    }
    public class HumanDockDeath : BasicChain
    {
        public HumanDockDeath(Vector2 position, Vector2 speed)
            : base( position, speed) 
        {
            // Steps 1 to 9 fire; each case below sets its own delay.
            maxEffectNumber = 9;
            
        }

        protected override void EffectChooser()
        {
            // The flags are cleared here and posChangeble is set true at the end, so every
            // ChainObject that Update adds for this sequence follows SetParticlePosition but not
            // SetEffectSpeed, whatever the cases set in between.
            posChangeble = false;
            velChangable = false;
            // Delays: steps 1 and 2 wait 100. Steps 3 and 4 set none, so timeToNext stays negative
            // and steps 4 and 5 fire on the next two Updates. Step 5 waits 100, steps 6 and 7 wait
            // 10, and steps 8 and 9 wait 100.
            switch (effectNumber)
            {
                case 1:
                    
                    inPosition.X = Game1.Scaler1600 * 42; inPosition.Y = Game1.Scaler1600 * 62;
                    posChangeble = false; velChangable=false;
                     
                    RandomDamage.RandomExplosion2RobotsNoShake(position+inPosition, speed, 0.65f);
                    timeToNext = 0;
                    Game1.PostEffect.shake.CreateShake(0.4f, 6f, 0.5f, 0.75f, 9f);
                    // Only this 100 counts; the 0 assigned above is overwritten before Update
                    // reads it.
                    timeToNext = 100;
                    break;
                case 2:
                    posChangeble = false; velChangable = false;
                    inPosition.X = Game1.Scaler1600 * 74; inPosition.Y = Game1.Scaler1600 * 10;
                    RandomDamage.RandomExplosion2RobotsNoShake(position+inPosition, speed, 0.65f);
                    timeToNext=100;
                    break;
                case 3:
                    break;
                case 4:
                  
                    break;
                case 5:
                    inPosition.X = Game1.Scaler1600 * 49;
                    inPosition.Y = Game1.Scaler1600 * 38;
                    // The light uses the first offset and takes the chain speed as an impulse.
                    // inPosition is then replaced, so the offset stored for this step is the
                    // second one.
                    Game1.effectManager.CreateLight
                    (1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + inPosition, new Vector2(30, 30), new Color(175, 175, 255, 190), 0.25f, 1f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    inPosition.X = Game1.Scaler1600 * 90; inPosition.Y = Game1.Scaler1600 * 88;
                    posChangeble = false; velChangable = false;
                    RandomDamage.RandomExplosion2RobotsNoShake(position+inPosition, speed, 0.65f);
                    timeToNext = 100;
                    break;
                case 6:
                    // Steps 6 and 7 create no effect; they only move the offset and wait 10, so
                    // their ChainObjects wrap whatever was created last.
                    timeToNext = 10;
                    inPosition.X = Game1.Scaler1600 * 100; inPosition.Y = Game1.Scaler1600 * 45;
                    break;
                case 7:
                    inPosition.X = Game1.Scaler1600 * 27; inPosition.Y = Game1.Scaler1600 * 59;
                    posChangeble = false; velChangable = false;
                    timeToNext = 10;
                    break;
                case 8:
                    inPosition.X = Game1.Scaler1600 * 90; inPosition.Y = Game1.Scaler1600 * 39;
                    timeToNext = 100;
                    // The smoke drifts at 90% of the chain speed and is drawn at layer depth 3.
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position,
                        speed * 0.9f, 65f, new Color(100, 100, 100)*0.55f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                case 9:
                    inPosition.X = Game1.Scaler1600 * 49; inPosition.Y = Game1.Scaler1600 * 39;
                    posChangeble = false; velChangable = false;
                    timeToNext = 100;
                    Game1.PostEffect.shake.CreateShake(0.1f,3f,0.1f,0.55f,8f);
                    // Given zero speed, so this explosion does not drift with the chain.
                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeGeomBack, inPosition + position, Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);
                    break;
                default:
                    // Reached only for a step number with no case of its own.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }
            posChangeble = true;
        }
    }
}
