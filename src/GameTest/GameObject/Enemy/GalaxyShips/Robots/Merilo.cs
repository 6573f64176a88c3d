/*
 * Enemy that draws one 350×50 region of its texture and drifts at a constant velocity. The
 * constructor maps the spawn position and speed from design units to the screen through
 * Game1.Left, Game1.Top and Game1.SCALE, and sizes Width and Height from the scaled region. Each
 * Update moves the position by Speed·dts and then rebuilds the bounding rectangle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class Merilo : Enemy
    {
        private Rectangle source;
        private Vector2 origin;

        ParticleSystem.ParticleSys.BaseEf engine1;
        Vector2 engPosition;

        float offset;
        float safeZone;
        byte version;

        bool isShielded;

        public Merilo(BulletManager bulletManager,
                                Vector2 setposition,
                                Vector2 setspeed,
                                int timeSpawn, bool delay, byte setversion, byte setshield, byte setbonus) : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Level.meriloTexture;
            source = new Rectangle(0, 0, 350, 50);
            origin = new Vector2(0, 0);

            // Adds a 1.15 enlargement on top of the window-width factor. With a base Scale of 1, a
            // 1600-pixel window gives 1.15 and an 800-pixel window gives 0.575.
            Scale = 1.15f * Scale * Game1.windowWidth / 1600f;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;

            // Sizes are truncated to whole pixels: at Scale 1.15 the region gives 402 × 57.
            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);

            // The box starts empty and is filled by UpdateBoundRect on each Update.
            boundRect = Rectangle.Empty;
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            cb += dts;
            Position += Speed * dts;

            if (isShielded) shield.Update(Center, dts);
            UpdateBoundRect();
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.None, 0);
        }
        public override void Die()
        {
            IsAlive = false;
        }
        public override void DieByCrash()
        {
        }
        public override void DieLeft()
        {
        }
    }
}
