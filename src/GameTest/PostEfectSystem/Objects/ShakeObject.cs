/*
 * Models one intensity envelope in seconds: power ramps linearly to maxPower over startTime, holds
 * for waitTime, then falls by maxPower/endTime per second until it drops below zero and dead is
 * set. Update takes milliseconds and checks the phases in sequence, so one large step can finish
 * several phases at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using ZalsaVan;
namespace GameTest.PostEfectSystem.Objects
{
    public class ShakeObject
    {

        private bool birth;
        private bool wait;
        private bool die;
        public double maxPower;

        public double startTime;
        public double waitTime;
        public double endTime;

        private double birthSpeed;
        private double dieSpeed;
        public bool dead;
        public float maxiPower;


        private float seconds;
        public double power = 0;
        public ShakeObject(float startTime,float power,float waitTime, float endTime, float maxiPower = 0)
        {
            this.startTime = startTime;
            this.waitTime = waitTime;
            this.endTime = endTime;
            maxPower = power;
            this.maxiPower = maxiPower;
            // With zero or negative startTime there is no ramp: power starts at maxPower and the
            // first Update moves to the hold phase. For example, power 1 with startTime 0.5 gives
            // a birthSpeed of 2 per second.
            birthSpeed = startTime > 0 ? maxPower / startTime : 0;
            if (startTime <= 0) this.power = maxPower;
            dieSpeed = maxPower / endTime;
            birth = true;
            wait = die = false;
            dead = false;
           
        }
        /// <summary>
        /// Turns on the fade-out phase from any point, so power drops on each Update until dead.
        /// </summary>
        public void Die()
        {
            wait = false;
            die = true;
            wait = false;
        }
       
        public void Update(float miliseconds)
        {
            seconds = miliseconds / 1000;
            if (birth)
            {
                startTime -= seconds;
                power += birthSpeed * seconds;
                if (startTime < 0)
                {
                    birth = false;
                    wait = true;
                }
            }
            if (wait)
            {
                waitTime -= seconds;
                if (waitTime < 0)
                {
                    wait = false;
                    die = true;
                }
            }

            if (die)
            {
                endTime -= seconds;
                power -= dieSpeed * seconds;
                if (power < 0)
                {
                    dead = true;
                }
            }
        }


    }
   
}
