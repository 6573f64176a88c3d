/*
 * Holds state for a timed post-processing effect of one of two types. Its flags and timers cover
 * delay, in, wait and out stages, and it keeps two power values.
 */
namespace GameTest.BackGroundManager.LevelPost_Effects
{
    class PostEffObj
    {
        public enum PostType
        {
            Bloom,
            Bloor
        }

        PostType postType;

        bool delay = false, iN = false, wait = false, ouT = false;

        float delayTimer = 0, InTimer = 0, WaitTimer = 0, OutTimer = 0;

        float power1 = 0f, power2 = 0f;

        public PostEffObj()
        {

        }

        public void Add(string[] element)
        {

            
        }


        public void Update(float miliseconds)
        {
            // The delay timer counts down only while the delay flag is set; otherwise Update
            // changes nothing.
            if (!delay)
            {
                return;
            }

            delayTimer -= miliseconds;
        }
    }
}
