/*
 * Holds a dialogue phrase: its numeric fields and a three-slot text array.
 */
namespace GameTest.GameObjectManager
{
    public class Phrase
    {
       

        public int dialogN, PictureN, numberOfPhrase, timeOnScreen;
        public string[] phrase = new string[3];
        public Phrase(int dialogN)
        {
            this.dialogN = dialogN;
        }
    }

}
