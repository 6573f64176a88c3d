/*
 * Holds one delayed command: a countdown, a command type, a field number, a numeric parameter and
 * the raw string elements. All of these are fixed at construction and read back through getters,
 * except elements, which is a public field. Update counts the timer down and sets Ready once the
 * timer is no longer positive.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;



namespace GameTest.BackGroundManager.RandomDecorationsManager
{
    class BasicCommand
    {
        private float Timer; //How long to wait befor execute command
        private RandomControler.Commands command; //What to do
        private float param;
        private int numberOfField;
        private bool ready;
        public string[] elements; //param to string[]

        public float Param
        {
            get { return param; }
        }

        internal RandomControler.Commands Command
        {
            get { return command; }
        }

        public int NumberOfField
        {
            get { return numberOfField; }
        }
        public bool Ready
        {
            get { return ready; }
        }

        /// <summary>
        /// Timer is the delay before the command counts as ready, in the same units as the time
        /// passed to Update.
        /// </summary>
        public BasicCommand(float Timer, RandomControler.Commands command, int numberOffield, float param, string[] elements)
        {
            this.command = command;
            this.numberOfField = numberOffield;
            this.Timer = Timer;
            this.param = param;
            this.elements = elements;
        }
        public void Update(float time)
        {
            // Ready is set on the call after Timer reaches zero or below, not on the same call.
            // For example, Timer 0.1 with time 0.1 leaves Timer at 0, and the next call sets
            // ready. Nothing ever clears ready once it is set.
            if (Timer > 0) Timer -= time; else ready = true;
        }
    }
}
