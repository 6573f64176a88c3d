/*
 * Drives a one-dimensional speed profile between two positions: after an optional delay the speed
 * ramps up by a fixed acceleration and is capped at a maximum, then it ramps down to zero once the
 * remaining distance fits within the braking distance. A caller first runs StartMover, then calls
 * Update once per frame with the elapsed time and adds the returned signed speed into its own
 * position. The phases follow one another through isStart, isAccel and isTormoz, and isMoveEnd is
 * set when the speed reaches zero.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Utlities
{
    class LogicMover
    {
        // 計時器
        private float timer;
        // 減速經過的時間
        private float timeTormoz;
        // 開始位置
        private float startPos;
        // 終點位置
        private float endPos;
        // 加速度
        private float accel;
        // 最高速度
        private float maxSpeed;
        // 全部距離
        private float distAll;
        // 減速距離
        private float distTormoz;
        // 移動距離
        private float distMove;
        // 速度
        public float speed;
        // 正加速還是負加速
        private bool positive;
        // 加速係數
        private float koefAccel;
        // 是否為 加速狀態
        private bool isAccel;
        // 是否為直線移動
        private bool isLineMove;
        // 是否為 減速狀態
        private bool isTormoz;
        // 是否為啟動
        private bool isStart;
        // 是否移動結束
        public bool isMoveEnd;
        // 延遲啟動時間
        private float delay;

        public LogicMover() { }

        /// <summary>
        /// Example: start 0, end 200, max speed 100 and acceleration 50 give a braking time of 2
        /// and a braking distance of 100 from full speed.
        /// </summary>
        public void StartMover(float Delay,float startPosition, float endPosition, float MaxSpeed, float Accel)
        {
            // 延遲啟動時間
            delay = Delay;
            // 開始位置
            startPos = startPosition;
            //終點位置
            endPos = endPosition;
            // 加速度
            accel = Accel;
            // 最高速度
            maxSpeed = MaxSpeed;
            // 刹車時間
            timeTormoz = Math.Abs(maxSpeed / accel);
            // 刹車距離
            distTormoz = Math.Abs(timeTormoz * maxSpeed / 2);
            // 全部移動距離
            distAll = Math.Abs(endPos - startPos);
            //是否要開始移動
            isStart = true;
            // 是否移動結束
            isMoveEnd = false;

            if (endPos - startPos > 0)
            {
                positive = true;
            }
            else
            {
                // For a move toward a smaller position, speed and acceleration are made negative
                // so the returned speed carries the direction; the distances stay positive because
                // they were taken as absolute values before this.
                positive = false;
                maxSpeed *= -1;
                accel *= -1;
            }

            timer = 0;
            distMove = 0;
        }

        public void StartTormoz()
        {

        }

        public void StopMover()
        {

        }

        public float Update(float dts)
        {
            if (isStart)
            {
                // 延遲 開始時間
                timer += dts;
                // Once the delay has passed, acceleration starts in this same call.
                if (timer >= delay)
                {
                    isAccel = true;
                    isStart = false;
                }
            }

            if (isAccel)
            {
               // 改變速度
                speed += accel * dts;

                // 速度的極限位置
                if (positive)
                {
                    if (speed > maxSpeed)
                    {
                        speed = maxSpeed;
                    }
                }
                else
                {
                    if (speed < maxSpeed)
                    {
                        speed = maxSpeed;
                    }
                }

                // 移動距離累積
                distMove += Math.Abs(speed) * dts;

                // 以目前速度計算減速距離
                distTormoz = speed * speed / (2 * Math.Abs(accel));

                // 檢查現在 移動的位置是否在減速的距離內
                if (distAll - distMove <= distTormoz)
                {
                    // 是 則開始煞車減速
                    isAccel = false;
                    // Braking begins in this same call because the block below checks isTormoz
                    // after this one.
                    isTormoz = true;
                }
            }

            if (isTormoz)
            {
                // 改變 速度
                speed -= accel * dts;

                // 移動距離 累積
                distMove += Math.Abs(speed) * dts;

                // 速度到 0 的時候，則 移動結束
                if (positive)
                {
                    // The speed is clamped to zero so it does not reverse; no phase flag stays
                    // set, so later calls keep returning 0.
                    if (speed <= 0)
                    {
                        speed = 0;
                        isTormoz = false;
                        isMoveEnd = true;
                    }
                }
                else
                {
                    if (speed >= 0)
                    {
                        speed = 0;
                        isTormoz = false;
                        isMoveEnd = true;
                    }
                }
            }

            // 回傳 速度
            return speed;
        }


    }
}
