/*
 * Boss debris piece whose sprite is the IBLaserDebrisCannons3 entry shifted by the debris index.
 * Nothing moves until birthFader reaches full alpha. From then on it brakes, drifts with the ship
 * velocity and the level speed, and Start runs once to enable updatablePos and the particle
 * effects. Draw is empty: the sprite appears only through DrawBoss2 and the shadow pass. Die
 * creates the explosion effects only on the first call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.Core;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanIBDebrisLaser : RandomObject
    {
        BaseEf smoke;
        BaseEf bigSmoke1, bigSmoke2;
        float timerAddon;
        float timeChange;
        float smokeTime;
        Vector2 smokePos1, smokePos2;
        Vector2 shipVel;
        int typer;
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        float explosionScaler = 1;
        float alliveSeconds;
        Color color;
        bool isStart;

        float smoketimer = 0;
        bool accelarate = false;

        public Fader birthFader = new Fader();

        public HumanIBDebrisLaser(int debris,EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
          
            generalType = GType.Debris;
            texture = Level.bossTexture;
            scale *= 1;
            updatablePos = false;
            this.shipVel = shipVel;
            this.smokeTime = 0;
            typer = debris;
            Isdebris = true;
            color = Color.White;
            // Enum arithmetic: debris 0 selects IBLaserDebrisCannons3 and 1 the member after it.
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.IBLaserDebrisCannons3 + debris);
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopDrawCurrentParticles();
            }

                timeChange = Helper.Rand(4.1f, 6);
                explosionScaler = 1;

                boundRectScaler = .65f;
                hardBoundRect = true;
                Health = 35;

                CalculateDebris();
                Isdebris = true;

                // Effect offsets are rebased from the sprite's top-left corner to its origin.
                for (int i = 0; i < effPos.Count; i++) effPos[i] = effPos[i] - origin * Game1.Scaler1600;           
        }

        protected override void UpdateAddon(float dt)
        {
            birthFader.Update(EnemyManager.elapsedMiliseconds);

                if (typer == 0)
                {
                    // Only type 0 slows its spin, by 4 per second until it is at or below .75. A
                    // speed of 2 gets there in about 0.31 seconds.
                    if (rotationSpeed > .75f) rotationSpeed -= 4 * dt;
                }

             alliveSeconds += dt;

             if (birthFader.Alpha == 1)
             {
                 // After 0.05 seconds at full alpha, a braking acceleration of -0.9 times the
                 // current speed is set once.
                 if (timerAddon > .05f && !accelarate)
                 {
                     acceleration = -speed * .9f;
                     accelarate = true;
                 }

                 // The braking stops once |X| + |Y| speed drops below a resolution-fixed 30. A
                 // speed of (20, 5) sums to 25 and stops it.
                 if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(30f)) acceleration = Vector2.Zero;

                 // This drift is added on top of whatever motion the base class applies.
                 position += shipVel * dt;
                 position += Level.levelSpeed * dt;

                 timerAddon += dt;

                 if (smoke != null)
                 {
                     smoketimer += dt;
                     smoke.SetEffectPosition(position);

                     // Smoke respawns every 0.05 seconds while timerAddon is below smokeTime.
                     if (smoketimer > .05f && timerAddon < smokeTime)
                     {
                         smoke.Respawn();
                         smoketimer = 0;
                     }
                 }
            }

            for (int i = 0; i < effects.Count; i++)
            {
                // Each effect's offset is rotated around the position by the sprite's rotation, in
                // negated degrees.
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i],
                    -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
            }

            // Called every frame at full alpha. The isStart guard makes its body run only once.
            if (birthFader.Alpha == 1) Start();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

        }

        public override void DrawBoss2(SpriteBatch spriteBatch)
        {
            // The sprite's tint is scaled by the birth fade and drawn only while the piece is
            // alive.
            if(IsAlive)spriteBatch.Draw(texture, position, source, color * birthFader.Alpha, rotation, origin, scale, spriteEffect, 0);
        }

        void Start()
        {
            if (!isStart)
            {
                isStart = true;
                for (int i = 0; i < effects.Count; i++)
                {
                    effects[i].StartDrawCurentPartickles();
                }
                updatablePos = true;
            }

        }

        public override void DieLeft()
        {
            base.DieLeft();

            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
        }

        public override void DrawShadow(SpriteBatch spriteBatch)
        {
            // The position is shifted for the shadow and restored right after, so the real
            // position is unchanged once the call returns.
            position += ShadowOffset;
            DrawBoss2(spriteBatch);
            position -= ShadowOffset;
        }

        public override void Die(bool byCrash)
        {
            // The explosion effects and timeDying are set only before IsDying is set. The particle
            // effects are stopped on every call.
            if (byCrash) dieByCrash = true;

            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30 * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                 // GetLastCreated refers to the debris explosion made on the line above, so the
                 // two calls must stay together.
                 Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);
                timeDying = .2f;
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
