/*
 * A wreck piece thrown off the human boat. The debris index, 0 or 1, picks its sprite and, on an
 * even chance, attaches a rotating fire effect at a fixed point on the piece. Each frame, after a
 * short delay it brakes against its launch velocity, drifts with the inherited ship velocity and
 * the level scroll, and keeps its attached effects pinned and rotated to the hull. Dying or
 * leaving the screen stops the attached effects and fades them out over 500.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Weapons;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanBoatDebris : RandomObject
    {
        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;
        float timerAddon;
        float timeChange;
        float smokeTime;
        Vector2 smokePos1;
        Vector2 smokePos2;
        Vector2 shipVel;
        /// <summary>
        /// effects, effPos and effRot are parallel lists: index i in each describes the same
        /// attached effect, its mount offset and its extra rotation.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        float explosionScaler=1;
        float smoketimer=0;bool accelarate=false;
        public HumanBoatDebris(int debris, GameTest.GameObjectManager.EnemyManager enemyManager, Vector2 setposition,
            Vector2 setspeed, Vector2 setacceleration, float setrotation,
            float setrotationSpeed, float setsize,Vector2 shipVel,
            float smokeTime = 1f, float smokeScale = 1f)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation,
            setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Core.Level.levelShips;
            this.scale = 1f * scale;
            this.shipVel = shipVel;
            this.smokeTime = 0;
            Isdebris = true;

            switch (debris)
            {
                case 0:
                    // 50% chance of a fire effect: piece 0 mounts it at (76, 32) reference pixels
                    // with a 180 offset, and piece 1 at (35, 38) with 0.
                    if (Utlities.Helper.TrueOrFalse())
                    {
                        // GetLastCreated is read right after CreateEffect so that it refers to
                        // this fire effect.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, position, setspeed, 20, Color.White);

                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(76, 32) * Game1.Scaler1600);
                        effRot.Add(180);
                    }

                    break;
                case 1:
                    if (Utlities.Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, position, setspeed, 20, Color.White);

                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(35, 38) * Game1.Scaler1600);
                        effRot.Add(0);
                    }
                    break;
            }

            // The sprite comes from the Humans entry at 113 plus the debris index, so the two
            // pieces use adjacent entries.
            source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(113 + debris));
            timeChange = Helper.Rand(4.1f, 6);

            explosionScaler = 1;
            boundRectScaler = 0.65f;
            hardBoundRect = true; 
            Health = 35;
            CalculateDebris();
            Isdebris = true;

            // After CalculateDebris, each mount offset is shifted by the scaled origin so it is
            // measured from the point that position refers to.
            for (int i = 0; i < effPos.Count; i++)
                effPos[i] = effPos[i] - origin * Game1.Scaler1600;
        }
        protected override void UpdateAddon(float dt)
        {
            // At 0.14 s, a one-time acceleration of -1.2 times the current speed is set;
            // accelarate stops it being set again.
            if (timerAddon > 0.14f&&!accelarate)
            {
                acceleration = -speed*1.2f;
                accelarate = true;
            }
            // Once the sum of the absolute speed components falls below the resolution-fixed 45,
            // braking stops, so the piece does not reverse.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45)) acceleration = Vector2.Zero;
            // Inherited ship drift and level scroll move the piece on top of its own speed and
            // acceleration.
            position += shipVel * dt;
            position += Core.Level.levelSpeed * dt;
            timerAddon += dt;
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
            for (int i = 0; i < effects.Count; i++)
            {
                // Each mount offset is rotated around position by the piece's rotation in degrees
                // (negated), and the effect's angle adds that mount's extra rotation.
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i], -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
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
        public override void Die(bool byCrash)
        {
            if(byCrash)dieByCrash = true;
            // The IsDying guard makes the explosion effects and the 0.2 s dying time happen only
            // on the first call, while the attached effects are stopped on every call.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion,position,30*explosionScaler, Color.White,ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25*explosionScaler, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);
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
