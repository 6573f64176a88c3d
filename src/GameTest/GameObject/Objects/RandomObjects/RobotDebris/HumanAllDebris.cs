/*
 * A flying debris piece that slows itself, drifts with a given carrier velocity and the level
 * scroll, and explodes when killed. UpdateAddon takes a time step dt. It applies a single brake
 * once the accumulated dt passes 0.14 and drops the brake when the speed gets low. It also keeps
 * any attached particle effects lined up with the piece's rotation. Die plays the explosion
 * effects only on its first call, and both Die and DieLeft stop the attached effects and let them
 * fade over 500.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObjectManager;
namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanAllDebris : RandomObject
    {
        #region Update
        protected override void UpdateAddon(float dt)
        {
            // The brake is set once, opposite to the speed at that moment. For example, a speed of
            // (10, 0) gets an acceleration of (-12, 0).
            if (timerAddon > 0.14f && !accelarate)
            {
                 acceleration = -speed * 1.2f;
                 accelarate = true;
            }

            // Once |x| + |y| of the speed falls below the resolution-fixed 45, the brake is
            // removed, so it does not push the piece backwards.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45))
                acceleration = Vector2.Zero;

            // Besides its own speed, the piece drifts with the carrier velocity it was given and
            // with the level scroll.
            position += shipVel * dt;
            position += Level.levelSpeed * dt;

            timerAddon += dt;

            for (int i = 0; i < effects.Count; i++)
            {
                // Each effect sits at its offset rotated around the piece by -rotation in degrees,
                // and its angle follows the piece minus its own base angle effRot[i].
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i], -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
            }
        }

        #endregion
        #region Fields

        float timerAddon;
        float timeChange;
        float smokeTime;
        Vector2 shipVel;

        List<ParticleSystem.ParticleSys.BaseEf> effects = new List<ParticleSystem.ParticleSys.BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        float explosionScaler = 1;

        float smoketimer;

        bool accelarate = false;

        public float timerAddonMax;
        #endregion
        #region Constructor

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
            // byCrash is only ever switched on here, never back off.
            if (byCrash) dieByCrash = true;

            // The explosion effects are played only on the first call, because IsDying is set at
            // the end of this method.
            if (!IsDying)
            {
                #region Explosion
                Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, position, 30 * explosionScaler, Color.White,
                    ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler,
            ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
            position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                // GetLastCreated must follow directly so it returns the debris explosion, which is
                // put on layer 3.
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);
                #endregion
              
                timeDying = 0.2f;
            }

            // The attached effects are stopped and faded over 500 on every call, not only the
            // first.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
            IsDying = true;
        }
        public HumanAllDebris(int debris, EnemyManager enemyManager, Vector2 setposition, 
            Vector2 setspeed, Vector2 setacceleration, float setrotation, 
            float setrotationSpeed, float setsize,Vector2 shipVel , Utlities.BasicLevelTexture.Humans who, int hp = 35)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Level.levelShips;
            scale *= 1f;
            this.shipVel = shipVel;

            smokeTime = 0;

            Isdebris = true;

            // The sprite is the enum value `who` offset by the debris index. Both van callers pass
            // 0, so they get `who` itself.
            source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(((int)who) + debris));
          
            timeChange = Helper.Rand(4.1f, 6f);
            explosionScaler = 1;
            boundRectScaler = 0.65f;
            hardBoundRect = false;
            // Health defaults to 35, but both van callers pass 0.
            Health = hp;

            CalculateDebris();
            Isdebris = true;


            // Effect offsets are shifted by the scaled origin so they are measured from the
            // sprite's origin instead of its corner.
            for (int i = 0; i < effPos.Count; i++)
                effPos[i] = effPos[i] - origin * Game1.Scaler1600;
        }

        #endregion
    }
}
