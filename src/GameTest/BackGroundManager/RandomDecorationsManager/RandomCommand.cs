/*
 * Holds one timed command for the random decoration system: a countdown, a command kind, a target
 * field index and up to two numeric parameters. Update turns the countdown into a ready flag.
 */
namespace GameTest.BackGroundManager.RandomDecorationsManager
{
    class RandomCommand
    {
        public enum RandomCommands { Stop, Start, None, Intensity,Movement };

        RandomCommands command;

        public float Timer;

        public float param;

        public int numberOfField;

        public bool ready;

        public float param2;
        
        public RandomCommand(float Timer, RandomCommands command, int numberOffield, float param, float param2=0)
        {
            this.command = command;
            this.numberOfField = numberOffield;
            this.Timer = Timer;
            this.param = param;
            this.ready = false;
            this.param2 = param2;
        }

        public void Update(float time)
        {
            // Time is subtracted only while the countdown is positive, and ready is set on a later
            // call once Timer is zero or below. With Timer 0.1 and steps of 0.1, the first call
            // brings Timer to 0 and the second sets ready. Nothing here clears ready again.
            if (Timer > 0) Timer -= time;
            else ready = true;

        }


        static RandomCommands StringToCommand(string a)
        {
            // Maps a command name to its enum value. Any text not matched, null included, falls
            // through to None.
            switch (a)
            { 
                case "Stop":
                    return RandomCommands.Stop;
                case "Start":
                    return RandomCommands.Start;
                case "Intencity":
                    return RandomCommands.Intensity;
                case "Movement":
                    return RandomCommands.Movement;
                default:
                    return RandomCommands.None;


            
            }
        }


    }
}
