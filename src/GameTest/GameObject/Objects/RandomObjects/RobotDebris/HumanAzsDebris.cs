/*
 * A debris piece thrown from the roadside object, with its sprite picked by adding the debris
 * index to azsDebris3. UpdateAddon brakes the piece after a short time, carries it along with the
 * ship velocity and the level scroll, and keeps any attached effects turning with it. Die spawns
 * explosion and smoke effects on its first call, and both Die and DieLeft stop every attached
 * effect and let it fade over 500.
 */
using System;
using System.Collections.Generic;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using GameTest.Core;
using ParticleSystem;
using ParticleSystem;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using ParticleSystem.ParticleSys;
using GameTest.Core;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanAzsDebris : RandomObject
    {
        public HumanAzsDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel,float smokeTime = 1f, float smokeScale = 1f)
            : base(enemyManager,setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Level.levelShips;
            scale = 1.0f * scale;
            
            
            this.shipVel = shipVel;
            this.smokeTime = 0f; 
            Isdebris = true;
            source = BasicLevelTexture.GetHumans(debris + BasicLevelTexture.Humans.azsDebris3);
            timeChange = Helper.Rand(4.1f, 6.0f);

            explosionScaler = 1f;

            // The collision box is 0.65 of the sprite size rather than a hard bound.
            boundRectScaler = 0.65f;
            hardBoundRect = false;

            Health = 35;

            CalculateDebris();
            this.Isdebris = true;
            // Effect offsets are shifted by the scaled origin so they are measured from it.
            for (int a = 0; a < effPos.Count; a++) effPos[a] -= origin * Game1.Scaler1600;
        }

        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        float explosionScaler = 1f;
        float timerAddon = 0;
        float timeChange;
        float smokeTime;
        float smoketimer = 0;
        Vector2 smokePos1;
        Vector2 smokePos2;
        Vector2 shipVel;
        bool accelarate = false;
        protected override void UpdateAddon(float dt)
        {
            
            // Once, after 0.14 of elapsed time, acceleration is set to 1.2 times the reversed
            // speed: a speed of (-30,-35) gives (36,42), which brakes the piece.
            if (timerAddon > 0.14f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }
            
            // When |x| + |y| of the speed falls below 45 resolution-fixed units, braking stops;
            // otherwise the fixed acceleration would push the piece back the other way.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45)) acceleration = Vector2.Zero;



            // Ship velocity and level speed are added on top of the piece's own motion.
            position += shipVel * dt;
            position += Level.levelSpeed * dt;


         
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


            for (int a = 0; a < effects.Count; a++)
            {
                 
                // Each effect offset is rotated about the piece's position by its rotation, and
                // each effect's angle follows that rotation minus its own base angle.
                effects[a].SetParticlesPosition( Helper.RotateVector(position, position + effPos[a], -Helper.RadiansToDegree(rotation)));
                effects[a].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) -effRot[a]);
            }
        }

        public override void DieLeft()
        {
            base.DieLeft();
            for (int a = 0; a < effects.Count; a++)
            {
               
                effects[a].StopActivity();
                effects[a].Die(500f);
            }
            
        }

        public override void Die(bool byCrash)
        {
            // dieByCrash stays true once it is set.
            if (byCrash) dieByCrash = true;
            // Explosion effects spawn only on the first call; later calls just stop the effects
            // again.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55f * explosionScaler, Color.White);  

                timeDying = 0.2f;
            }
            for (int a = 0; a < effects.Count; a++)
            {

                effects[a].StopActivity();
                effects[a].Die(500f);
            }
            IsDying = true;
        }
    }
}
