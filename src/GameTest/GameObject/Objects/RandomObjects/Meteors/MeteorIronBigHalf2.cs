/*
 * The second half of the iron meteor, which splits into MeteorIronBigHalf2Part1 and Part2 using
 * the same offsets and turning rule as MeteorIronBigHalf1. Die only flags it as dividing and
 * dying. Divide rotates the two spawn points with the half and keeps the speed magnitude. Part1
 * turns +0.5 rad off the travel line when the travel angle lies in rotation to rotation+3.14 (mod
 * 6.28), and -0.5 otherwise.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObjectManager;
using static GameTest.Utlities.TextureSource;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.GameObject.Enemy;

namespace GameTest.GameObject.Objects.RandomObjects.Meteors
{
    class MeteorIronBigHalf2 : RandomObject
    {
        public MeteorIronBigHalf2(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.IronMeteor;
            objectType = ObjectType.MeteorIronBigHalf2;
            Health = 50000f;
            // Pieces from Divide pass fixres false, so FixResolution runs only for meteors created
            // with true.
            if (fixres) FixResolution();
            CalculateSize();
        }
        public override void Divide()
        {
            Vector2 newPosition1 = new Vector2(position.X - 20f * scale, position.Y - 5f * scale);
            Vector2 newPosition2 = new Vector2(position.X + 30f * scale, position.Y - 15f * scale);
            // Offsets (-20, -5) and (+30, -15), scaled, are rotated about the centre by 360 minus
            // the rotation in degrees.
            newPosition1 = Helper.RotateVector(position, newPosition1, 360 - Helper.RadiansToDegree(rotation));
            newPosition2 = Helper.RotateVector(position, newPosition2, 360 - Helper.RadiansToDegree(rotation));



            float angle = (float)Math.Atan2(speed.Y, speed.X);
            // A zero speed gives angle 0 and both parts speed zero.
            if (angle < 0f) angle = 6.28f + angle;
            float left = 0f;
            float right = 0f;
            float left2 = 0f;
            float right2 = 3.14f;
            float newGeometryRotation = 0f;
            float delta = 0.5f;
            /*левый или правый бок может быть обращен в сторону движения для минимального эффекта*/ 
            rotation %= 6.28f;
            // rotation is wrapped in place to (-6.28, 6.28) and handed to the parts;
            // newGeometryRotation holds it in 0 to 6.28.
            if (rotation < 0) newGeometryRotation = 6.28f + rotation; else newGeometryRotation = rotation;

            // The window is rotation to rotation+3.14; an angle inside sends Part1 +0.5 rad and
            // Part2 -0.5.
            if (newGeometryRotation >= 0 && newGeometryRotation < 3.14f)
            {
                left2 += newGeometryRotation;
                right2 += newGeometryRotation;
                if (angle >= left2 && angle <= right2)
                {
                    left = angle + delta;
                    right = angle - delta;
                }
                else
                {
                    left = angle - delta;
                    right = angle + delta;
                }
            }
            // Example: rotation 4 and speed (100, 0) give a window of 0.86 to 4. Angle 0 is
            // outside, so left = 0.5 and right = -0.5, and Part1 moves at about (87.8, 47.9) and
            // Part2 at about (87.8, -47.9).
            if (newGeometryRotation >= 3.14f && newGeometryRotation < 6.28f)
            {
                left2 += newGeometryRotation;
                right2 = newGeometryRotation - 3.14f;
                if (angle >= right2 && angle <= left2)
                {
                    left = angle - delta;
                    right = angle + delta;
                }
                else
                {
                    left = angle + delta;
                    right = angle - delta;
                }

            }
            
            
           
                
            // Both parts keep the half's speed magnitude; only the direction changes.
            float samespeed = (float)Math.Sqrt(speed.X * speed.X + speed.Y * speed.Y);
            Vector2 newSpeed1 = new Vector2((float)(samespeed * Math.Cos(left)), (float)(samespeed * Math.Sin(left)));
            Vector2 newSpeed2 = new Vector2((float)(samespeed * Math.Cos(right)), (float)(samespeed * Math.Sin(right)));
          
            
            
                manager.randomObjects.Add(new MeteorIronBigHalf2Part1(manager, newPosition1, newSpeed1, acceleration, rotation, rotationSpeed, 1f, false));
                manager.randomObjects.Add(new MeteorIronBigHalf2Part2(manager, newPosition2, newSpeed2, acceleration, rotation, rotationSpeed, 1f, false));
                
            

        }

        /// <summary>
        /// Уничтожение, передаем после чего убить
        /// </summary>
        public override void Die(bool byCrash)
        {
            // byCrash only latches to true, so a later Die(false) keeps an earlier crash.
            if (byCrash) dieByCrash = byCrash;
            if (!IsDying)
            {
            }
            // Only sets flags; Divide is not called here.
            IsDividing = true;
            IsDying = true;
           
        }
    }
}
