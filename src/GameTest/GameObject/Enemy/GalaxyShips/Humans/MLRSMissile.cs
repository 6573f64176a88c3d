/*
 * Models a rocket enemy that flies under constant acceleration for a fixed lifetime and then
 * explodes. Its engine flame, smoke trail and flickering light are created on the first Update and
 * are then moved every frame to a tail point that GetRocketBack computes, so Update must run once
 * before those effects exist. The sprite's rotation follows the velocity direction. Die and
 * DieByCrash both run Detonate, which plays sound, creates an enemy-owned explosion area, shakes
 * the screen and layers particles; DieLeft only releases the attached effects.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.AudioPlayer;
using ParticleSystem;
using GameTest.GameObjectManager;
namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class MLRSMissile : Enemy
    {
        private Rectangle sourceMain;
        private Vector2 origin;

        private ParticleSystem.ParticleSys.BaseEf smoke, engineFire, lights;

        /// <summary>
        /// timer2 paces smoke respawns, and dieTimer is compared against dieTime.
        /// </summary>
        private float timer2 = 0f, timer = 0f;

        private Vector2 offset, acceleration;

        private float dieTime;
        
        /// <summary>
        /// Reused storage for the tail point before it is rotated.
        /// </summary>
        private Vector2 rotateBack;
        private float dieTimer,rotation;

        public MLRSMissile(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, Vector2 acceleration, float dieTime) 
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;
            this.dieTime = dieTime;
            this.acceleration = acceleration;
            // Scale follows window width against a 1600-pixel base, so sprite and hit box size
            // track resolution.
            Scale = Scale * Game1.windowWidth / 1600f;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.MlrsRocket);
            // Reads the origin recorded by the GetHumans call just above, so these two lines must
            // stay in this order.
            origin = BasicLevelTexture.GetLastOrigin;
            Width = (int)(sourceMain.Width * this.Scale);
            Height = (int)(sourceMain.Height * this.Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            Health = 20;

            enemyScore = Game1.EnemyScore.s0;

            drawLevel = 2;
        }

        /// <summary>
        /// Finds the engine point: from position it steps half the width minus a scaled 12.5 pixels
        /// along X, then rotates that point around position by 360 minus the rotation in degrees,
        /// so the point follows the rocket's heading.
        /// </summary>
        private Vector2 GetRocketBack()
        {
            rotateBack.X = (position.X + Width / 2) - (12.5f * Game1.Scaler1600); 
            rotateBack.Y = position.Y ; 
            return Helper.RotateVector(position, rotateBack, 360 -Helper.RadiansToDegree(rotation));

            
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Effects are created here rather than in the constructor, and the flag is cleared at
            // the end so this runs once; every later line of Update uses engineFire, lights and
            // smoke.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.EnginesSmallFire, GetRocketBack(), new Vector2(0, 0), 10, Color.White);
                engineFire = Game1.effectManager.GetLastCreated();

                engineFire.SetPower(Helper.ResolutionFixPosY(650));

                engineFire.GiveImpulse(speed);
                engineFire.SetRotationEffect(-90);
                engineFire.SetLayerDepth(1);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PathSmoke2, GetRocketBack(), speed / 2, 20, new Color(185, 185, 185, 255));
                smoke = Game1.effectManager.GetLastCreated();

                smoke.StopDrawCurrentParticles();

                smoke.SetLayerDepth(0);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FaderLight, GetRocketBack(), 0, new Color(255, 205, 30, 235), new Vector2(0.75f, 0.5f), 0);
                lights = Game1.effectManager.GetLastCreated();
                lights.faderLight.Start(0.01f, true, 0f, 0f, 0.7f, 0.8f);
                lights.Figure = ParticleSystem.ParticleSys.EffectManager.sparkle;
                lights.SetLayerDepth(254);


                startState = false;
            }
            speed += acceleration * dts;

            // Rotation is the velocity angle turned by half a circle; for speed (0, 100) Atan2
            // gives 90 degrees, so rotation is 270 degrees and the flame below gets 270 minus 270,
            // that is 0.
            rotation = (float)Math.Atan2(speed.Y, speed.X) + (float)Helper.DegreeToRadians(180);

            engineFire.SetRotationEffect(270-(float)Helper.RadiansToDegree(rotation));

            lights.SetParticlesPosition(GetRocketBack());
            lights.SetRotationEffect((float)Helper.RadiansToDegree(rotation));

            timer += dts;
            timer2 += dts;
            dieTimer += dts;

            // When the lifetime is exceeded, Die runs, but the rest of this Update still runs and
            // moves the rocket one more step.
            if (dieTimer > dieTime)
                Die();

            if (timer > 1)
            {
                drawLevel = 2;
            }

            // Smoke respawns at the tail about every 0.01 seconds of accumulated time, trailing at
            // an eighth of the rocket's speed.
            if (timer2 > 0.01f)
            {
                smoke.Respawn(speed / 8, GetRocketBack());
                timer2 = 0;
            }
            engineFire.SetParticlesPosition(GetRocketBack());
            engineFire.GiveImpulse(speed);
            cb += dts;

            offset = speed * dts;

            position += offset;
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, sourceMain, color, rotation, origin, Scale, SpriteEffects.None, 0f);
        }

        public override void Die()
        {
            Detonate();
            IsAlive = false;
            
            // The null checks cover a rocket that dies before its first Update has created the
            // effects.
            if(lights != null)
                lights.Die(50);
            if (engineFire != null)
                engineFire.Die();
        }

        public override void DieByCrash()
        {
            Detonate();

            if (lights != null)
                lights.Die(50);
            if (engineFire != null)
                engineFire.Die();

            IsAlive = false;
        }

        public override void DieLeft()
        {
            if (lights != null)
                lights.Die(50);
            if (engineFire != null)
                engineFire.Die();

            IsAlive = false;

        }

        private void Detonate()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.Play("sfx_explosion_generic_regular_1");
      
           // Creates a 250 by 250 area, scaled to resolution and centred on position by
           // subtracting half its size, owned by the enemy side.
           Game1.effectManager.CreateEmptyExplosion(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosionScaled, position -
                                        (new Vector2(250, 250) * Game1.Scaler1600) / 2,
                                         new Vector2(250, 250) * Game1.Scaler1600, Game1.Ownership.Enemy, 35, 0.1f, Vector2.Zero);

            Game1.PostEffect.shake.CreateShake(0.15f, 3, 0.2f, 0.65f, 5);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2,
                position, 65, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, position,
                45, Color.White, 0.15f, 0);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);


            Game1.effectManager.CreateDebrisNoResFix(25,
                 0.7f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                 position,
                 Vector2.Zero, 
                 Helper.FixX(14) * 1 * Helper.Rand(0.9f, 1.1f), Color.White,
                 8,0);

            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, position, 0.85f,
                Color.White * 0.75f,
                new Vector2(40, 40) * 2.5f, 0);


            // Five small blasts sit on a circle of 60 scaled pixels, 72 degrees apart so they
            // cover a full turn, from a random start angle; e.g. with random 10 they sit at 10,
            // 82, 154, 226 and 298 degrees, and the fifth argument grows by 0.015 with each blast.
            Vector2 tmpPos = new Vector2(60, 0) * Game1.Scaler1600;
            float angle = 72;
            float random = Helper.Rand(0, 360);
            for (int i = 0; i < 5; i++)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion,
                    position + Helper.RotateVector(Vector2.Zero, tmpPos, (angle * i + random)), 20, Color.White, 0.015f * i, 0);
                Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            }  

        
        }
    }

}
