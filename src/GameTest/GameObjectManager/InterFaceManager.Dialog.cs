namespace GameTest.GameObjectManager
{
    /// <summary>
    /// Окно реплик уровня (DialogManager): выезд окна, картинка говорящего, печать текста по буквам, уход
    /// </summary>
    public partial class InterFaceManager
    {
        public void ShowAll(int pict, string[] phrase)
        {
            hidingAll = false;
            showAll = true;
            SetPicture(pict);
            ShowDialogRect();
            ShowPict();
            ShowText(phrase);
        }
    }
}
