namespace GameTest.AudioPlayer
{
    /// <summary>
    /// Отложенная смена музыкального трека (строка "Audio" в скрипте уровня)
    /// </summary>
    class AudioObjects
    {
        public float delay;
        public int track;
        public int fadetime;

        public AudioObjects(int delay, int track, int fadetime)
        {
            this.delay = delay;
            this.track = track;
            this.fadetime = fadetime;
        }

        public void Update(float miliseconds)
        {
            delay -= miliseconds;
        }
    }
}
