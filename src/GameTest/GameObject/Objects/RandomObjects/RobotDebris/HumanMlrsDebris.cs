/*
 * Creates one of three debris pieces from a destroyed rocket-launcher ship. The constructor picks
 * the piece's sprite and, with even odds, attaches a burning-part effect whose local offset and
 * angle go into the parallel lists effects, effPos and effRot. UpdateAddon runs each frame: it
 * brakes the piece after a short delay, carries it along with the ship's and the level's velocity,
 * and pins each attached effect to its rotated offset. Die spawns the explosion once and fades the
 * attached effects on every call; DieLeft only fades them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.Core;
using GameTest.Utlities;
using ParticleSystem;


namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanMlrsDebris : RandomObject
    {
        public static class DebrisModule { public const int Part1 = 0, Part2 = 1, Part3 = 2; } // части обломков РСЗО

        private ParticleSystem.ParticleSys.BaseEf smoke;
        private ParticleSystem.ParticleSys.BaseEf bigSmoke1, bigSmoke2;

        /// <summary>
        /// effects, effPos and effRot must stay the same length, because UpdateAddon indexes all
        /// three with one counter.
        /// </summary>
        private List<ParticleSystem.ParticleSys.BaseEf> effects = new List<ParticleSystem.ParticleSys.BaseEf>();
        private List<Vector2> effPos = new List<Vector2>();
        private List<float> effRot = new List<float>();

        private float explosionScaler = 1, smoketimer = 0;
        private float timerAddon, timeChange, smokeTime;
        private Vector2 smokePos1, smokePos2, shipVel;
        private bool accelarate = false;

        public HumanMlrsDebris(int debris,
            GameObjectManager.EnemyManager enemyManager,
             Vector2 setposition,
             Vector2 setspeed,
             Vector2 setacceleration,
             float setrotation,
             float setrotationSpeed,
             float setsize, Vector2 shipVel, float smokeTime = 1, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Core.Level.levelShips;
            scale *= 1;
            this.shipVel = shipVel;

            // smokeTime starts at 0 here; UpdateAddon respawns smoke only while timerAddon is
            // below smokeTime.
            this.smokeTime = 0;

            Isdebris = true;

            // debris picks the piece, with 0, 1 and 2 matching DebrisModule; any other value
            // attaches no effect but still picks the sprite at 175 plus debris.
            switch (debris)
            {
                case 0:
                    
                    // Helper.TrueOrFalse decides whether this piece burns; if it does, one effect,
                    // its offset from the sprite's corner in 1600-based pixels, and its angle are
                    // appended together.
                    if (Helper.TrueOrFalse())
                    {

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 23, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(10000 * 3);
                        Game1.effectManager.GetLastCreated().SetParametrs(10000 * 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());

                        effPos.Add(new Vector2(72, 25) * Game1.Scaler1600);
                        effRot.Add(-45);
                      

                        
                    }
                    break;
                case 1:

                    if (Helper.TrueOrFalse())
                    {

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 23, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(10000 * 3);
                        Game1.effectManager.GetLastCreated().SetParametrs(10000 * 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);

                        effPos.Add(new Vector2(53, 35) * Game1.Scaler1600);
                        effRot.Add(-45);

                    }
                    break;

                case 2:

                    if (Helper.TrueOrFalse())
                    {

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 23, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(10000 * 3);
                        Game1.effectManager.GetLastCreated().SetParametrs(10000 * 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);

                        effPos.Add(new Vector2(35, 37) * Game1.Scaler1600);
                        effRot.Add(125);
                     
                    }
                    break;

            }


                    
                    // The sprite entries for the three pieces are consecutive, starting at 175.
                    source = BasicLevelTexture.GetHumans(
                      (BasicLevelTexture.Humans)(175+debris));

                    timeChange =Helper.Rand(4.1f, 6 );

                    

            
            explosionScaler = 1f ;
            
            boundRectScaler = 0.65f;
            hardBoundRect = true;
            Health = 35;
            CalculateDebris();

            Isdebris = true;

            // Offsets are moved from the texture corner to be relative to origin, using origin as
            // it stands after CalculateDebris, and scaled to resolution.
            for (int i = 0; i < effPos.Count; i++)
                effPos[i] -= this.origin*Game1.Scaler1600;

        }

        protected override void UpdateAddon(float dt)
        {
      

            // After 0.05 seconds, acceleration is set once to oppose 90 percent of the current
            // speed; e.g. speed (200, -100) gives (-180, 90), which slows the piece.
            if (timerAddon > 0.05f && !accelarate)
            {
                    acceleration = -speed * 0.9f;
                    accelarate = true;
            }
                 // Braking is switched off once the sum of the absolute speed components falls
                 // below a resolution-scaled 30.
                 if (Math.Abs(speed.X ) + Math.Abs(speed.Y ) < Helper.TrueResolutionFix(30f))
                     acceleration = Vector2.Zero;
                


               // Besides its own speed, the piece drifts with the velocity of the ship that
               // dropped it and with the level's scroll speed.
               position += shipVel * dt;

                    if (Level.levelSpeed.X != 0)
                        position.X += Level.levelSpeed.X * dt;
                    if (Level.levelSpeed.Y != 0)
                        position.Y += Level.levelSpeed.Y * dt;


               timerAddon += dt;

                if (smoke != null)
                {
                    smoketimer += dt;
                    smoke.SetEffectPosition(position);
                    if (smoketimer > 0.05f)
                    {
                        if (timerAddon < smokeTime)
                        {
                            smoke.Respawn();
                            smoketimer = 0;
                        }

                    }
                }

                for (int i = 0; i < effects.Count; i++)
                {
                    
                        // Each effect sits at its offset rotated around position by minus the
                        // rotation in degrees, and its angle is the negated rotation minus its
                        // stored angle; e.g. rotation 0 and a stored -45 give 45 degrees.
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

        /// <summary>
        /// A crash only sets dieByCrash; everything after it runs for both causes.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash)
                dieByCrash = true;
            
            // IsDying guards the explosion, so repeated calls spawn it once and set timeDying to
            // 0.2 once, while the effect fade below runs on every call.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, position, 30f * explosionScaler, Color.White,
                    ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmoke, position, 55f * explosionScaler, Color.White);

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
