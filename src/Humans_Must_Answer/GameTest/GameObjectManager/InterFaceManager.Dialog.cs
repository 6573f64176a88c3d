namespace GameTest.GameObjectManager
{
    /// <summary>
    /// Окно реплик уровня (DialogManager): выезд окна, картинка говорящего, печать текста по буквам, уход
    /// </summary>
    public partial class InterFaceManager
    {
        private float letterTime = 30f;

        public void ShowAll(int pict, string[] phrase)
        {
            hidingAll = false;
            showAll = true;
            SetPicture(pict);
            ShowDialogRect();
            ShowPict();
            ShowText(phrase);
        }

        private void DialogUpdater(float miliseconds)
        {
            pictFader.Update(miliseconds);

            // выезд и уход окна
            if (dialogBirth)
            {
                dialog.Y -= (int)(dialogSpeedFader * miliseconds * Game1.Scaler1600) + 1;
                if (dialog.Y <= dialogStandart.Y)
                {
                    dialog.Y = dialogStandart.Y;
                    dialogBirth = false;
                    dialogActive = true;
                }
            }
            if (dialogOut)
            {
                dialog.Y += (int)(dialogSpeedFader * miliseconds * Game1.Scaler1600) + 1;
                if (dialog.Y >= dialogStandart.Y + dialogStandart.Height * 1.1f)
                {
                    dialogOut = false;
                    dialogActive = false;
                    isDialogDrawble = false;
                    allHided = true;
                    showAll = false;
                }
            }
            pict.Y = pictStandart.Y + dialog.Y - dialogStandart.Y;
            for (int i = 0; i < textDialog.Length; i++)
                textDialog[i].Y = dialog.Y + Utlities.Helper.TrueResolutionFixInt(12) + Utlities.Helper.TrueResolutionFixInt(18) * i;

            // печать по буквам, строка за строкой
            if (typingText)
            {
                letterTimer += miliseconds;
                while (typingText && letterTimer > letterTime)
                {
                    letterTimer -= letterTime;
                    if (rawCounter >= textTextDialogSource.Length || textTextDialogSource[rawCounter] == null)
                    {
                        typingText = false;
                        waitingText = true;
                    }
                    else if (lettCounter < textTextDialogSource[rawCounter].Length)
                    {
                        lettCounter++;
                        textTextDialog[rawCounter] = textTextDialogSource[rawCounter].Substring(0, lettCounter);
                    }
                    else
                    {
                        rawCounter++;
                        lettCounter = 0;
                    }
                }
            }
            if (hidingText)
            {
                textAlphaDialog -= fadeDialogSpeed * miliseconds * 4;
                if (textAlphaDialog <= 0)
                {
                    textAlphaDialog = 0;
                    hidingText = false;
                    waitingText = false;
                }
            }

            // всё спрятать: текст и картинка гаснут, потом окно уезжает
            if (hidingAll)
            {
                alltimer += miliseconds;
                if (!hidingText && pictFader.Alpha <= 0.01f)
                {
                    hidingAll = false;
                    HideDialogRect();
                }
            }
        }
    }
}
