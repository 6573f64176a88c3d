using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.Core;
using GameTest.PostEfectSystem.PostEffects;

namespace GameTest.BackGroundManager.Sun
{
    // Основа солнц: солнце рисуется в sunTarget вокруг center, на экране стоит в position,
    // лучи идут от position: это лучи менеджера пост-эффектов (ResetAll ставит новые)
    class BasicSun
    {
        public Vector2 position;
        protected Vector2 speed;
        protected Vector2 center;
        protected float scale;
        protected float alpha = 1f;
        protected float zSpeed;

        protected CrepuscularRays rays
        {
            get { return Game1.PostEffect.rays; }
        }
        protected List<SunDetail> details = new List<SunDetail>();

        public BasicSun(Vector2 position, Vector2 speed, int type, int subType, float scale)
        {
            this.position = position;
            this.speed = speed;
            this.scale = scale;
            center = new Vector2(Game1.Height / 2, Game1.Height / 2);
            rays.LightSource = position / new Vector2(Game1.Width, Game1.Height);
        }

        public virtual void Update(float miliseconds)
        {
            position.X += Level.additionalOffset * zSpeed;
            rays.LightSource = position / new Vector2(Game1.Width, Game1.Height);
            for (int i = 0; i < details.Count; ++i)
                details[i].Update(miliseconds, alpha);
        }

        public virtual void Draw()
        {
        }

        public virtual void DrawSunBack()
        {
        }
    }
}
