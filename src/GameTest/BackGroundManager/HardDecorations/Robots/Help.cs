using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Подсказка обучения: через time миллисекунд уровня появляется (Birth), Game1 ставит игру на паузу
    /// и показывает картинку Level.helpTexture, пока игрок не нажмёт клавишу
    /// </summary>
    public class Help
    {
        public int type;
        private float time;
        public bool Birth = false;
        public bool StartAnimation = false;
        public float StopClickTimer = 0;
        private Fader fader = new Fader();

        public Help(int type, int time)
        {
            this.type = type;
            this.time = time;
        }

        public void PlayIn(int waitMiliseconds)
        {
            StartAnimation = true;
            StopClickTimer = 1000 + waitMiliseconds;
            fader.Start(0.005f);
            fader.waitPause = waitMiliseconds;
        }

        public void PlayOut(int waitMiliseconds)
        {
            Birth = false;
            fader.FadeOut(250);
            fader.waitPause = waitMiliseconds;
        }

        public void Update(float miliseconds)
        {
            if (!StartAnimation)
            {
                time -= miliseconds;
                if (time <= 0) Birth = true;
            }
            else if (Birth)
                StopClickTimer -= miliseconds;
            fader.Update(miliseconds);
        }

        public void Draw()
        {
            if (fader.Alpha > 0 && Level.helpTexture != null)
                Game1.spriteBatch.Draw(Level.helpTexture, new Vector2(Game1.windowWidth, Game1.windowHeight) / 2f, null, Color.White * fader.Alpha, 0,
                    new Vector2(Level.helpTexture.Width, Level.helpTexture.Height) / 2f, Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
