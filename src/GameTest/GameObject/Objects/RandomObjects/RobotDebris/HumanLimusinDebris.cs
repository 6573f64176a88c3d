/*
 * Drives one flying piece of debris. The constructor picks a sprite index and, on a coin flip,
 * attaches a rotating firing effect at one of two offsets. Each update brakes the piece against
 * its early motion, drifts it with the ship and level speed, and keeps the attached effects
 * aligned with its rotation. DieLeft and Die stop and fade those effects, and Die also spawns the
 * explosion on its first call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanLimusinDebris : RandomObject
    {
        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;
        float timerAddon;
        float timeChange;
       
        float smokeTime;
        Vector2 smokePos1;
        Vector2 smokePos2;
        /// <summary>
        /// effects, effPos and effRot are parallel lists: index a holds an effect, its offset from
        /// position and its extra rotation in degrees.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        Vector2 shipVel;
        float explosionScaler = 1f;
        float smoketimer = 0;
        bool accelarate = false;
        public HumanLimusinDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize,Vector2 shipVel, float smokeTime = 1, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Core.Level.levelShips;
            scale = 1 * scale;
            this.shipVel = shipVel;
            this.smokeTime = 0;
            Isdebris = true;

            // Indices above 5 are flipped copies: 6 is taken off and the parity swapped, so 6
            // becomes 0 then 1, and 9 becomes 3 then 2. The offset test below reverses that swap,
            // so it follows the index before the swap: flipped 6 and plain 0 both get (143, 23) at
            // 180 degrees, while flipped 7 and plain 1 both get (38, 24) at 0.
            if (debris > 5)
            {
                spriteEffect = SpriteEffects.FlipHorizontally;
                debris -= 6;
                if (debris % 2 == 0) debris++; else debris--;
                if (debris % 2 != 0)
                {
                    
                        // Each branch adds at most one effect, and only when TrueOrFalse returns
                        // true.
                        if (Utlities.Helper.TrueOrFalse())
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25, Color.White);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effPos.Add(new Vector2(143, 23) * Game1.Scaler1600);
                            effRot.Add(180f);
                        }
                         
                }
                else
                {
                   
                        if (Utlities.Helper.TrueOrFalse())
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25, Color.White);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effPos.Add(new Vector2(38, 24) * Game1.Scaler1600);
                            effRot.Add(0f);
                        }
                   
                }
            }
            else
                if (debris % 2 == 0)
                {
                    
                        if (Utlities.Helper.TrueOrFalse())
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25, Color.White);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effPos.Add(new Vector2(143, 23) * Game1.Scaler1600);
                            effRot.Add(180f);
                        }
                   
                }
                else
                {
                    
                        if (Utlities.Helper.TrueOrFalse())
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25, Color.White);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effPos.Add(new Vector2(38, 24) * Game1.Scaler1600);
                            effRot.Add(0f);
                        }
                    
                }
            
            // The sprite is the Humans entry 82 plus the final index, so index 1 gives entry 83.
            source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(82 + debris));
            timeChange = Utlities.Helper.Rand(4.1f, 6);
            explosionScaler = 1f;
            boundRectScaler = 0.65f;
            hardBoundRect = true;
            Health = 35;
            CalculateDebris();
            Isdebris = true;
            // The offsets are moved by origin after CalculateDebris, so they use origin as it
            // stands after that call.
            for (int a = 0; a < effPos.Count; a++) effPos[a] -= origin * Game1.Scaler1600;
        }
        protected override void UpdateAddon(float dt)
        {
            // Once, after 0.14 of accumulated dt, acceleration becomes 1.2 times the opposite of
            // the current speed; for example, speed (300, -100) gives (-360, 120).
            if (timerAddon > 0.14f &&!accelarate) 
            {
                acceleration = -speed*1.2f;
                accelarate = true;
            }
            // Checked every frame: once |x| + |y| of speed falls below the resolution-fixed 45,
            // acceleration is set to zero.
            if (Math.Abs(speed.X)+Math.Abs(speed.Y)<Utlities.Helper.TrueResolutionFix(45))  acceleration = Vector2.Zero;
            // shipVel and the level speed are added to position separately from speed, so braking
            // does not cancel this drift.
            position += shipVel * dt;
            position += Core.Level.levelSpeed * dt;
            timerAddon += dt;
            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                if (smoketimer > 0.05f && (timerAddon < smokeTime))
                {
                        
                        smoke.Respawn();
                    smoketimer = 0;
                }
            }
            for (int a = 0; a < effects.Count; a++)
            {
                // Each effect sits at its offset, rotated around position by the negated rotation
                // in degrees, and is turned by that same negated angle minus its effRot.
                effects[a].SetParticlesPosition(Utlities.Helper.RotateVector(position, position + effPos[a], -Utlities.Helper.RadiansToDegree(rotation)));
                effects[a].SetRotationEffect(-(float)Utlities.Helper.RadiansToDegree(rotation) - effRot[a]);
            }
        }
        public override void DieLeft()
        {
            base.DieLeft();
            // Each attached effect is stopped and given Die(500).
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500);
            }
        }
        public override void Die(bool byCrash)
        {
            
            // The explosion effects and timeDying 0.2 come only on the first call, while IsDying
            // is still false; the attached effects are stopped on every call.
            if (byCrash) dieByCrash = true;
                if (!IsDying)
                {
                   
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                    Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Utlities.Helper.FixX(10) * explosionScaler, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55f * explosionScaler, Color.White);
                    timeDying = 0.2f;

                }
                for (int a = 0; a < effects.Count; a++)
                {
                    effects[a].StopActivity();
                    effects[a].Die(500);
                }
                IsDying = true;
        }
    }
}
