/*
 * A piece of a destroyed boss ship that fades in, drifts with the ship and the level, and explodes
 * when it dies. The constructor picks a sprite by debris index. For index 0 it also attaches two
 * rotatable firing effects, which stay hidden at first. Each update first advances the birth
 * fader. Nothing moves until its alpha reaches 1. From then on the piece slows itself down, and
 * Start turns on the attached effects and position updates once. Every frame the attached effects
 * are repositioned around the piece so they follow its rotation. DieLeft and Die both stop those
 * effects; Die also spawns the explosion.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Interface;
using System.Linq;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanIBDebris : RandomObject
    {
        /// <summary>
        /// Parallel lists: index i in effects, effPos and effRot all describe the same attached
        /// effect, with its offset from the piece and its extra rotation in degrees.
        /// </summary>
        List<BaseEf> effects=new List<BaseEf>();
        List<Vector2> effPos=new List<Vector2>();
        List<float> effRot=new List<float>();
        float timerAddon;
        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;
        /// <summary>
        /// Multiplies the size and strength of every effect spawned in Die.
        /// </summary>
        float explosionScaler = 1;
        float timeChange;
        float smoketimer = 0;
        float smokeTime;
        bool accelarate=false;
        Vector2 smokePos1;
        Vector2 smokePos2;
        /// <summary>
        /// Its alpha gates movement, smoke and Start in UpdateAddon, and fades the sprite in Draw.
        /// </summary>
        public Fader birthFader = new Fader();
        /// <summary>
        /// Added to position every active frame, on top of the level speed, so the piece keeps
        /// drifting with the ship.
        /// </summary>
        Vector2 shipVel;
        /// <summary>
        /// Ensures Start's body runs only once.
        /// </summary>
        bool isStart = false;

        public HumanIBDebris(int debris, EnemyManager enemyManager,
                              Vector2 setposition, Vector2 setspeed,
                              Vector2 setacceleration, float setrotation,
                              float setrotationSpeed, float setsize,
                              Vector2 shipVel,
                              float smokeTime = 1, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Level.bossTexture;

            scale *= 1;
            updatablePos = false;
            this.shipVel = shipVel;
            this.smokeTime = 0;
            Isdebris = true;

            // Only debris 0 attaches effects. For any other index the lists stay empty and every
            // loop over effects does nothing.
            switch (debris)
            {
                case 0:
                     
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 15, Color.White);
                    // Each call on GetLastCreated refers to the effect created on the line above,
                    // so no other effect may be created in between.
                    Game1.effectManager.GetLastCreated().SetPower(3000f);
                    Game1.effectManager.GetLastCreated().SetParametrs(3000f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    // Offset in source-texture pixels, scaled for resolution; the constructor
                    // later makes it relative to the sprite origin.
                    effPos.Add(new Vector2(16, 20) * Game1.Scaler1600);
                    effRot.Add(180);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 15, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(3000f);
                    Game1.effectManager.GetLastCreated().SetParametrs(3000f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(0);
                    effPos.Add(new Vector2(19, 90) * Game1.Scaler1600);
                    effRot.Add(180);

                    break;
            }

            // The source rectangle is chosen by adding the index to an enum value, so debris 0
            // uses IBBtmState1DebirsFly and debris 1 uses the value after it.
            source = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.IBBtmState1DebirsFly + debris);
            // Particles stay invisible until Start, so nothing shows while the piece is still
            // fading in.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopDrawCurrentParticles();
            }

            timeChange = Helper.Rand(4.1f, 6f);

            explosionScaler = 1;
            boundRectScaler = 0.65f;
            hardBoundRect = true;
            Health = 35;
            CalculateDebris();
            Isdebris = true;

            // Subtracting the scaled origin turns the top-left-based offsets into offsets from
            // position, which is where the origin is drawn.
            for (int i = 0; i < effPos.Count; i++)
                effPos[i] -= origin*Game1.Scaler1600;
        }

        protected override void UpdateAddon(float dt)
        {
            birthFader.Update(EnemyManager.elapsedMiliseconds);
            if (birthFader.Alpha == 1)

            {
                // Runs once, 0.05 s after activation: acceleration is set against 90% of the
                // current speed, so a speed of (200, 0) gets (-180, 0).
                if (timerAddon > 0.05f && accelarate == false)
                {
                    acceleration = -speed * 0.9f;
                    accelarate = true;
                }
                // Once |X|+|Y| of speed drops below 30 (resolution-adjusted), acceleration is
                // cleared so the braking does not push the piece backwards.
                if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(30))
                    acceleration = Vector2.Zero;

                position += shipVel * (float)dt;
                position += Level.levelSpeed * (float)dt;
                timerAddon += dt;
                // Smoke follows the piece and respawns every 0.05 s, but only while timerAddon is
                // below smokeTime.
                if (smoke != null)
                {
                    smoketimer += dt;
                    smoke.SetEffectPosition(position);
                    if (smoketimer > 0.05f && timerAddon < smokeTime)
                    {
                        smoke.Respawn();
                        smoketimer = 0;
                    }
                }
            }


            // Runs even before full alpha, so effects track the piece while it fades in.
            for (int i = 0; i < effects.Count; i++)
            {
                // Rotates the offset point about position by the piece's rotation converted to
                // degrees. Rotation 0 leaves it at position + effPos[i].
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i], -Helper.RadiansToDegree(rotation)));
                // With rotation 0 and effRot 180, the effect's rotation is -180 degrees.
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);

            }

            if (birthFader.Alpha == 1)
                Start();
            
        }


        void Start()
        {
            if (isStart == false)
            {
                isStart = true;
                for (int i = 0; i < effects.Count; i++)
                {
                    effects[i].StartDrawCurentPartickles();
                }
                updatablePos = true;

            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, Color.White * birthFader.Alpha, rotation,
                                         origin, scale, this.spriteEffect, 0);
        }

        /// <summary>
        /// Stops each attached effect and passes 500 to its Die, so it winds down instead of
        /// vanishing at once.
        /// </summary>
        public override void DieLeft()
        {
            base.DieLeft();
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
        }

        public override void Die(bool byCrash)
        {
            // The crash flag is only ever set here, never cleared.
            if(byCrash)
                dieByCrash = true;
            // Explosions spawn only on the first call; later calls just repeat the effect
            // shutdown.
            if (IsDying == false)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position,
                                                30*explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25*explosionScaler,
                                                EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10)*explosionScaler,
                                                Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55*explosionScaler, Color.White);

                timeDying = 0.2f;
            }
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
            IsDying = true;

        }

    }
}
