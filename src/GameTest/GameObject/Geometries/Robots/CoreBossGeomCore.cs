/*
 * Defines the hittable core that CoreBossCore creates: a 50 by 150 destructible rectangle with a
 * very large starting hpLeft. For 3500 ms after creation, Update resets hpLeft to 999999 every
 * frame before the base update, so any hp lost in that window is restored.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    class CoreBossGeomCore : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float hitPause;
        public CoreBossGeomCore(Vector2 position)
            : base(position, Vector2.Zero, 0,0,0)
        {
            Scale = Game1.Scaler1600;
            MainRect.Width = 50;
            MainRect.Height = 150;
            MainRect.X = 0;
            MainRect.Y = 0;
            // BoundRectLeft is the 1600-scaled copy of MainRect.
            BoundRectLeft = Helper.FixRect1600(MainRect);

            hpLeft = 150000000;
            RectsAdd();
            hitPause = 3500;
        }
        public override void Update(float miliseconds)
        {
            hitPause -= miliseconds;
            if (hitPause >= 0)
                hpLeft = 999999;
            base.Update(miliseconds);
        }


        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
