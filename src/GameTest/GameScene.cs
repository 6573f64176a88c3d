using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameTest
{
    /// <summary>
    /// Основа всех сцен. Показанная сцена обновляется и рисуется, спрятанная спит.
    /// </summary>
    public class GameScene : DrawableGameComponent
    {
        /// <summary>
        /// Составные части сцены.
        /// </summary>
        private readonly List<GameComponent> components = new List<GameComponent>();

        public List<GameComponent> Components
        {
            get { return components; }
        }

        public GameScene(Game game)
            : base(game)
        {
            Visible = false;
            Enabled = false;
        }

        /// <summary>
        /// Показ: сцена обновляется и рисуется.
        /// </summary>
        public virtual void Show()
        {
            Visible = true;
            Enabled = true;
        }

        /// <summary>
        /// Сокрытие: ни обновления, ни рисования.
        /// </summary>
        public virtual void Hide()
        {
            Visible = false;
            Enabled = false;
        }

        /// <summary>
        /// Пауза: сцена остаётся видна под паузой, но не обновляется.
        /// </summary>
        public virtual void Pause()
        {
            Enabled = false;
        }

        public override void Update(GameTime gameTime)
        {
            for (int i = 0; i < components.Count; i++)
                if (components[i].Enabled)
                    components[i].Update(gameTime);

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            for (int i = 0; i < components.Count; i++)
            {
                DrawableGameComponent component = components[i] as DrawableGameComponent;
                if (component != null && component.Visible)
                    component.Draw(gameTime);
            }

            base.Draw(gameTime);
        }
    }
}
