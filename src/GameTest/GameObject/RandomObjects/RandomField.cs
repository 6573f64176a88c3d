/*
 * Spawns meteor objects on a timer inside a rectangular area and adds them to the enemy manager's
 * randomObjects list. AddField configures and activates the field, and Update counts time, calls
 * Create when the interval passes and optionally drifts the spawn area. Create asks the virtual
 * Choose for the meteor kind and ranges, turns those into a random velocity, position, rotation
 * and scale, and InitEnemy constructs the matching meteor type. Choose is empty here, so the
 * ranges stay zero and eType keeps its default MeteorStoneBig unless a subclass sets them.
 */
using System;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.Meteors;
using GameTest.GameObjectManager;
using GameTest.Utlities;

namespace GameTest.GameObject.RandomObjects
{
    class RandomField
    {
        private EnemyManager enemyManager;

        private int dir;
        public float velocity;
        /// <summary>
        /// After AddField this holds the spawn interval rather than the rate given to AddField.
        /// </summary>
        public float intencity;
        private Rectangle spawnRect;

        public int layer;

        private Vector2 movement;
        private bool isMooving;

        public bool Active = false;
        private float timer = 0;

        private Vector2 maxPosition;
        private Vector2 minPosition;

        /// <summary>
        /// Ranges and the pending e-prefixed values are protected so that Choose in a subclass can
        /// fill them before each spawn.
        /// </summary>
        protected Vector2 maxSpeed, minSpeed;
        protected float maxScale, minScale;
        protected Vector2 eVel;
        protected float eScale;
        protected Vector2 ePos;
        protected enemyType eType;
        protected Vector2 eAcel;
        protected float eRotation;
        protected float eStartRotation;
        protected int rnd;
        protected float maxStartR, minStartR;

        public RandomField()
        {
        }

        public void AddField(int layer, EnemyManager enemyManager, int dir, float velocity, float intencity, Rectangle spawnRect)
        {
            this.enemyManager = enemyManager;
            this.dir = dir;
            this.velocity = velocity;
            // Converts the rate into an interval: a value of 30 gives 60000 / 30 = 2000 time units
            // between spawns.
            this.intencity = 60000/intencity;
            this.spawnRect = spawnRect;
            this.layer = layer;

            timer = 0;
            Active = true;

            // Resets the spawn bounds to spawnRect, discarding any drift already applied by
            // Update.
            CalculatePosition();
        }

        /// <summary>
        /// Speeds are given per 1000 time units: SetMovement(50, 0) moves the bounds 0.05 per unit,
        /// so 50 per 1000.
        /// </summary>
        public void SetMovement(int x, int y)
        {
            movement.X = x / 1000f;
            movement.Y = y / 1000f;
            isMooving = true;
        }

        public void Update(float miliseconds)
        {
            if (Active)
            {
                timer += miliseconds;
                if (timer > intencity)
                {
                    Create();
                    // The timer resets to 0 instead of keeping the overshoot, so at most one
                    // meteor spawns per Update.
                    timer = 0;
                }

                if (isMooving)
                {
                    // Only the bounds move; spawnRect itself is left unchanged.
                    maxPosition += movement * miliseconds;
                    minPosition += movement * miliseconds;
                }
            }
        }

        private void CalculatePosition()
        {
            minPosition.X = spawnRect.X;
            minPosition.Y = spawnRect.Y;

            maxPosition.X = spawnRect.Width + spawnRect.X;
            maxPosition.Y = spawnRect.Height + spawnRect.Y;
        }

        /// <summary>
        /// Rotates both speed bounds around the origin by dir and scales them by velocity, writing
        /// the results back into the same fields, so the result depends on what Choose left there
        /// before this call.
        /// </summary>
        private void CalculateVelocity()
        {
            maxSpeed = Utlities.Helper.RotateVector(Vector2.Zero, maxSpeed, dir) * velocity;
            minSpeed = Utlities.Helper.RotateVector(Vector2.Zero, minSpeed, dir) * velocity;
        }

        private void Create()
        {
            // Choose must run first because the velocity and random draws below read the ranges it
            // sets.
            Choose();

            CalculateVelocity();

            eVel = Utlities.Helper.RandomVector(minSpeed, maxSpeed);
            ePos = Utlities.Helper.RandomVector(minPosition, maxPosition);
            eStartRotation = Utlities.Helper.Rand(minStartR, maxStartR);
            eScale = Utlities.Helper.Rand(minScale, maxScale);

            // Spin grows with speed: velocity (3, 4) gives (3 + 4) / 500 = 0.014, and a coin flip
            // then makes it negative half the time.
            eRotation = (Math.Abs(eVel.X) + Math.Abs(eVel.Y)) / 500;
            if (Utlities.Helper.TrueOrFalse()) eRotation *= -1;

            eAcel = Vector2.Zero;

            InitEnemy();
        }

        protected virtual void Choose()
        {
        }

        /// <summary>
        /// Each member has a matching case in InitEnemy; a new member needs a case there too or
        /// nothing will be spawned for it.
        /// </summary>
        protected enum enemyType
        {
            MeteorStoneBig,
            MeteorStoneBigHalf1,
            MeteorStoneBigHalf2,
            MeteorStoneMedium,
            
            MeteorStoneBigHalf1Part1,
            MeteorStoneBigHalf1Part2,

            MeteorStoneBigHalf2Part1,
            MeteorStoneBigHalf2Part2,

            MeteorStoneMediumHalf2,
            MeteorStoneMediumHalf1,

            MeteorStoneSmall
        }

        /// <summary>
        /// Passes the values drawn in Create to the constructor of the chosen meteor type and adds
        /// the new object to the manager's list.
        /// </summary>
        private void InitEnemy()
        {
            switch (eType)
            {
                case enemyType.MeteorStoneBig:
                    enemyManager.randomObjects.Add(new MeteorStoneBig(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
                case enemyType.MeteorStoneBigHalf1:
                    enemyManager.randomObjects.Add(new MeteorStoneBigHalf1(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
                case enemyType.MeteorStoneBigHalf2:
                    enemyManager.randomObjects.Add(new MeteorStoneBigHalf2(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
                case enemyType.MeteorStoneBigHalf1Part1:
                    enemyManager.randomObjects.Add(new MeteorStoneBigHalf1Part1(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
                case enemyType.MeteorStoneBigHalf1Part2:
                    enemyManager.randomObjects.Add(new MeteorStoneBigHalf1Part2(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;

                case enemyType.MeteorStoneBigHalf2Part1:
                    enemyManager.randomObjects.Add(new MeteorStoneBigHalf2Part1(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
                case enemyType.MeteorStoneBigHalf2Part2:
                    enemyManager.randomObjects.Add(new MeteorStoneBigHalf2Part2(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;

                case enemyType.MeteorStoneMedium:
                    enemyManager.randomObjects.Add(new MeteorStoneMedium(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
                case enemyType.MeteorStoneMediumHalf1:
                    enemyManager.randomObjects.Add(new MeteorStoneMediumHalf1(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
                case enemyType.MeteorStoneMediumHalf2:
                    enemyManager.randomObjects.Add(new MeteorStoneMediumHalf2(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
                case enemyType.MeteorStoneSmall:
                    enemyManager.randomObjects.Add(new MeteorStoneSmall(enemyManager, ePos, eVel, eAcel, eStartRotation, eRotation, eScale, true));
                    break;
            }
        }


    }
}
