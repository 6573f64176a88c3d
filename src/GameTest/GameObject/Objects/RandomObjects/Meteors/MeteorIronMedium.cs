/*
 * Defines a medium iron meteor that splits into two halves when killed, the two half classes, and
 * a fragment of a big meteor. Divide places the halves on either side of the meteor's own axis,
 * rotated with it. Both halves keep the parent's speed magnitude, but their headings are turned
 * 0.5 rad apart, one each way. A three-way branch on the meteor's rotation decides which half
 * turns which way. The medium meteor's Die sets IsDividing as well as IsDying, while every other
 * class here sets only IsDying. Each class sets the iron meteor type, its own texture type and 50
 * health, and when fixres is true it calls FixResolution before CalculateSize.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.Meteors
{
    class MeteorIronMedium : RandomObject
    {
        public MeteorIronMedium(EnemyManager enemyManager, Vector2 setposition,
          Vector2 setspeed, Vector2 setacceleration, float setrotation,
          float setrotationSpeed, float setsize, bool fixres)
          : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize )
        {
            generalType = GType.IronMeteor;
            objectType = TextureSource.ObjectType.MeteorIronMedium;
            Health = 50;

            if (fixres) FixResolution();
            CalculateSize();
        }

        public override void Divide()
        {
            // The spawn points lie 10 units along local X and 18 above and below, times scale;
            // they are then rotated by the meteor's angle about its center.
            Vector2 divPos1 = new Vector2(position.X + 10 * scale, position.Y - 18 * scale);
            Vector2 divPos2 = new Vector2(position.X + 10 * scale, position.Y + 18 * scale);

            divPos1 = Helper.RotateVector(position, divPos1, 360 - Helper.RadiansToDegree(rotation));
            divPos2 = Helper.RotateVector(position, divPos2, 360 - Helper.RadiansToDegree(rotation));

            // Heading of the current velocity, moved from Atan2's (−π, π] range into [0, 6.28).
            float angle = (float)Math.Atan2(speed.Y, speed.X);
            if (angle < 0) angle = 6.28f + angle;

            float angle1 = 0;
            float angle2 = 0;

            // The window bounds start at a quarter turn and three quarters of a turn, and each
            // branch below offsets them by the meteor's angle a.
            float angle1a = 1.57f;
            float angle2a = 4.71f;

            float a = 0;

            float randDelta = 0.50f;

            // The % operator keeps the sign, so a negative rotation stays negative here; the next
            // step brings it into [0, 6.28). For example, −1.0 gives a = 5.28.
            rotation = rotation % 6.28f;

            if (rotation < 0)
                a = 6.28f + rotation;
            else a = rotation;

            // The window here is [a+1.57, a+4.71], meaning the heading is within a quarter turn of
            // the direction opposite to a. Example: with a = 0 and a heading of 3.14 (moving
            // toward −X), the heading is inside, so half 1 turns to 3.64 and half 2 to 2.64.
            if (a >= 0 && a < 1.57f)
            {
                angle1a += a;
                angle2a += a;

                if (angle >= angle1a && angle <= angle2a)
                {
                    angle1 = angle + randDelta;
                    angle2 = angle - randDelta;
                }
                else
                {
                    angle1 = angle - randDelta;
                    angle2 = angle + randDelta;
                }
            }

            // The window [a−1.57, a+1.57] covers headings within a quarter turn of a itself, and
            // the branch signs are swapped. The result is the same rule as the first block, stated
            // from the other side, with no bound passing 6.28.
            if (a >= 1.57f && a < 4.71f)
            {
                angle1a += a;
                angle2a = a - 1.57f;

                if (angle >= angle2a && angle <= angle1a)
                {
                    angle1 = angle - randDelta;
                    angle2 = angle + randDelta;
                }
                else
                {
                    angle1 = angle + randDelta;
                    angle2 = angle - randDelta;
                } 
            }

            // This is the first block's window shifted down a full turn, [a−4.71, a−1.57], so it
            // stays inside [0, 6.28). For example, a = 5.0 gives [0.29, 3.43].
            if (a >= 4.71f && a < 6.28f)
            {
                angle1a = a - 4.71f;
                angle2a = 3.14f + angle1a;

                if (angle >= angle1a && angle <= angle2a)
                {
                    angle1 = angle + randDelta;
                    angle2 = angle - randDelta;
                }
                else
                {
                    angle1 = angle - randDelta;
                    angle2 = angle + randDelta;
                }
            }

            // Speed magnitude; both halves keep it, and only their direction changes.
            float distance = (float)Math.Sqrt((speed.X * speed.X) + (speed.Y * speed.Y));

            Vector2 newSpeed1 = new Vector2((float)(distance * Math.Cos(angle1)), (float)(distance * Math.Sin(angle1)));
            Vector2 newSpeed2 = new Vector2((float)(distance * Math.Cos(angle2)), (float)(distance * Math.Sin(angle2)));

            // The halves get size 1 with no resolution fix, and they inherit the parent's
            // acceleration, rotation and spin.
            manager.randomObjects.Add(new MeteorIronMediumHalf1(manager, divPos1, newSpeed1,
              acceleration, rotation, rotationSpeed, 1F, false));
            manager.randomObjects.Add(new MeteorIronMediumHalf2(manager, divPos2, newSpeed2,
              acceleration, rotation, rotationSpeed, 1F, false));
        }

        /// <summary>
        /// Unlike the other classes here, this also sets IsDividing; dieByCrash is only ever set to
        /// true, never cleared.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash) dieByCrash = true;

            IsDividing = true;
            IsDying = true;
        }
    }

    class MeteorIronMediumHalf1 : RandomObject
    {
        public MeteorIronMediumHalf1(EnemyManager enemyManager, Vector2 setposition,
          Vector2 setspeed, Vector2 setacceleration, float setrotation,
          float setrotationSpeed, float setsize, bool fixres)
          : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize )
        {
            generalType = GType.IronMeteor;
            objectType = TextureSource.ObjectType.MeteorIronMediumHalf1;
            Health = 50;

            if (fixres) FixResolution();
            CalculateSize();
        }

        public override void Die(bool byCrash)
        {
            if (byCrash) dieByCrash = true;
            IsDying = true;
        }
    }

    class MeteorIronMediumHalf2 : RandomObject
    {
        public MeteorIronMediumHalf2(EnemyManager enemyManager, Vector2 setposition,
          Vector2 setspeed, Vector2 setacceleration, float setrotation,
          float setrotationSpeed, float setsize, bool fixres)
          : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize )
        {
            generalType = GType.IronMeteor;
            objectType = TextureSource.ObjectType.MeteorIronMediumHalf2;
            Health = 50;

            if (fixres) FixResolution();
            CalculateSize();
        }

        public override void Die(bool byCrash)
        {
            if (byCrash) dieByCrash = true;
            IsDying = true;
        }
    }

    class MeteorIronBigHalf2Part1 : RandomObject
    {
        public MeteorIronBigHalf2Part1(EnemyManager enemyManager, Vector2 setposition,
          Vector2 setspeed, Vector2 setacceleration, float setrotation,
          float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize )
        {
            generalType = GType.IronMeteor;
            objectType = TextureSource.ObjectType.MeteorIronBigHalf2Part1;
            Health = 50;

            if (fixres) FixResolution();
            CalculateSize();
        }

        public override void Die(bool byCrash)
        {
            if (byCrash) dieByCrash = true;
            IsDying = true;
        }
    }
}
