using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Вступительная история новой кампании. Пока она идёт, PostEffectManager рисует её вместо сцен,
    /// а карта галактики ждёт.
    /// </summary>
    public class StoryScene
    {
        public enum StoryType
        {
            /// <summary>
            /// Истории нет.
            /// </summary>
            None,
            /// <summary>
            /// Начало кампании.
            /// </summary>
            Start
        }

        public StoryType storyType = StoryType.None;

        /// <summary>
        /// Растр истории.
        /// </summary>
        public static Texture2D scenario1Texture;

        ContentManager content;

        Scenario1 scenario1;

        /// <summary>
        /// Сколько идёт история, мс.
        /// </summary>
        float storyTime = 12000f;
        float timer;

        public StoryScene(IServiceProvider serviceProvider)
        {
            content = new ContentManager(serviceProvider, "Content");
        }

        /// <summary>
        /// Начало истории новой кампании.
        /// </summary>
        public void BeginStart()
        {
            if (scenario1Texture == null)
                scenario1Texture = content.Load<Texture2D>("Sprites/interface/scenario1");

            scenario1 = new Scenario1(Vector2.Zero);
            scenario1.Go();
            timer = 0;
            storyType = StoryType.Start;
        }

        public void Update(float miliseconds)
        {
            if (storyType == StoryType.None)
                return;

            scenario1.Update(miliseconds);

            timer += miliseconds;
            if (timer > storyTime)
            {
                scenario1.Die();
                scenario1 = null;
                storyType = StoryType.None;
            }
        }

        public void Draw()
        {
            if (scenario1 != null)
                scenario1.Draw();
        }
    }
}
