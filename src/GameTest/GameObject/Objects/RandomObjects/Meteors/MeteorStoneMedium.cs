/*
 * Medium stone meteor with 20 health that breaks into two halves. Die spawns smoke, dust and stone
 * explosion effects on its first call and sets IsDividing and IsDying. Divide places
 * MeteorStoneMediumHalf1 and MeteorStoneMediumHalf2 on either side of the center in the meteor's
 * own frame. It gives them the parent's speed magnitude with directions turned 0.5 radian apart
 * each way, adds them to the manager's randomObjects list, and emits a debris burst along each
 * path.
 */
using System;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.Meteors
{
    class MeteorStoneMedium : RandomObject
    {
        public MeteorStoneMedium(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.StoneMeteor;
            objectType = GameTest.Utlities.TextureSource.ObjectType.MeteorStoneMedium;
                        
            Health = 20f;


            if (fixres) FixResolution();
            CalculateSize();

        }

        /// <summary>
        /// The two spawn points sit 10 scaled units forward and 18 above and below the center. They
        /// are then rotated about the center by 360 minus the rotation in degrees.
        /// </summary>
        public override void Divide()
        {
            Vector2 tPos = new Vector2(position.X + 10.0f * scale, position.Y - 18.0f * scale);
            Vector2 tPos2 = new Vector2(position.X + 10.0f * scale, position.Y + 18.0f * scale);

            tPos = Helper.RotateVector(position, tPos, 360d - (Helper.RadiansToDegree(rotation)));
            tPos2 = Helper.RotateVector(position, tPos2, 360d - (Helper.RadiansToDegree(rotation)));

            // Direction of travel in radians, moved from atan2's range into roughly 0 to 2π. A
            // zero speed gives angle 0 and later zero piece speeds.
            float angle = (float)Math.Atan2(speed.Y, speed.X);
            
             if (angle < 0) angle = 2 * 3.14f + angle;
             float angle1 = 0;
             float angle2 = 0;

             float phi = 3.14f/2;
             float theta = 3*3.14f/2;
             
             float preAngle = 0;
             float correct = 0.5f;

             // This wraps the rotation field itself. The meteor keeps the reduced value, and the
             // halves receive it below.
             rotation %= 2 * 3.14f;
             
             if (rotation < 0)
                 preAngle = 2 * 3.14f + rotation;
             else preAngle = rotation;



             // Each branch builds a half-turn window [phi, theta] from the rotation's quadrant.
             // Whether the travel angle lies inside it decides which half turns +0.5 and which
             // −0.5. Example: rotation 0 and speed (−20, 0) give angle ≈3.142, which lies inside
             // [1.57, 4.71], so angle1 ≈3.642 and angle2 ≈2.642.
             if (preAngle >= 0 && preAngle < 3.14f / 2)
             {
                 phi += preAngle;
                 theta += preAngle;

                 if (angle >= phi && angle <= theta)
                 {
                     angle1 = angle + correct;
                     angle2 = angle - correct;
                 }
                 else
                 {
                     angle1 = angle - correct;
                     angle2 = angle + correct;
                 }
             }

             // For the second and third quadrants, the window is [preAngle − π/2, preAngle + π/2]
             // and the sign choice is the reverse of the first branch.
             if (preAngle >= 3.14f / 2 && preAngle < 3*3.14f / 2)
             {

                 phi += preAngle; 
                 theta = preAngle - 3.14f/2;
                 
                

                 if (angle >= theta && angle <= phi)
                 {
                     angle1 = angle - correct;
                     angle2 = angle + correct;
                 }
                 else
                 {
                     angle1 = angle + correct;
                     angle2 = angle - correct;
                 }
             }
             // In the fourth quadrant, the window is [preAngle − 3π/2, that plus π], the first
             // branch's window shifted back into 0..2π, with the same sign choice as the first
             // branch.
             if (preAngle >= 3 * 3.14f / 2 && preAngle < 2 * 3.14f)
             {
                 phi = preAngle - 3*3.14f/2;
                 theta = 3.14f + phi;

                 if (angle >= phi && angle <= theta)
                 {
                     angle1 = angle + correct;
                     angle2 = angle - correct;
                 }
                 else
                 {
                     angle1 = angle - correct;
                     angle2 = angle + correct;
                 }
             }

            // Both halves keep the parent's speed magnitude and differ only in direction. In the
            // example, each moves at 20, along 3.642 and 2.642 radians.
            float speedHelper = (float)Math.Sqrt(speed.X * speed.X + speed.Y * speed.Y);

            Vector2 tSpeed = new Vector2((float)(speedHelper * Math.Cos(angle1)), (float)(speedHelper * Math.Sin(angle1)));
            Vector2 tSpeed2 = new Vector2((float)(speedHelper * Math.Cos(angle2)), (float)(speedHelper * Math.Sin(angle2)));

            // Pieces get size 1 and fixres false, so their constructors skip FixResolution. They
            // share the parent's acceleration, wrapped rotation and spin.
            manager.randomObjects.Add(new MeteorStoneMediumHalf1(manager, tPos, tSpeed, acceleration, rotation, rotationSpeed, 1f, false));
            manager.randomObjects.Add(new MeteorStoneMediumHalf2(manager, tPos2, tSpeed2, acceleration, rotation, rotationSpeed, 1f, false));

            // One debris burst per half, moving at that half's velocity divided by 1.45 and scaled
            // by speedCorrect.
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position, tSpeed / 1.45f * speedCorrect,5f*size, 0.2f, 0.26f, EffectManager.EffectProfile.MeteorStone, 0f, 5f);
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position, tSpeed2 / 1.45f * speedCorrect,5f*size, 0.2f, 0.26f, EffectManager.EffectProfile.MeteorStone, 0f, 5f);
        }

        /// <summary>
        /// On a crash, dieByCrash is set and SpeedCorrectF runs before any effect reads
        /// speedCorrect.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash) 
            {
                dieByCrash = true;
                SpeedCorrectF();
            }
            // Effects are made only on the first call. Each SetLayerDepth(0) acts on whatever
            // GetLastCreated returns, so it has to stay directly after the create it targets.
            if (!IsDying)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmokeBigMedium, position, speed / 2f * speedCorrect, 28f * size, new Color(91, 70, 56));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneDustExplosionSlow, position, speed / 2f * speedCorrect, 40f * size, new Color(100, 100, 100));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosion, position, new Vector2(Helper.FixX(60), Helper.FixX(60)) * size, (float)Helper.RadiansToDegree(rotation),
                    speed, Color.Brown, Vector2.Zero, rotationSpeed, 1.1f, 5f, 4f, 1f, Game1.Ownership.None, 0f, false, 0f, 0);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosionRotated, position, new Vector2(Helper.FixX(60), Helper.FixX(60)) * size, (float)Helper.RadiansToDegree(rotation),
                    speed * speedCorrect, Color.Brown, Vector2.Zero, rotationSpeed, 1.1f, 5f, 4f, 1f, Game1.Ownership.None, 0f, false, 0f, 0);
            
            }
            // IsDividing is set on every call, not just the first. The halves' Die methods never
            // set it.
            IsDividing = true;
            IsDying = true;
        }
    }
}
