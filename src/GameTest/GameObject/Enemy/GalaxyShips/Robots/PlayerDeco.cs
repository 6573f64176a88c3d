using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    // Корабль игрока как декорация уровня 201 (как PlayerDeco2 уровня 202): летит с двигателем,
    // рисуется фоном через DrawDec
    class PlayerDeco : Enemy
    {
        Rectangle source;
        BaseEf engine1;
        Vector2 engPosition;

        public PlayerDeco(Vector2 setposition, Vector2 setspeed)
            : base(Level.StaticBulletManager, setposition, setspeed, 0, false)
        {
            texture = Game1.objectsTexture;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.GoldMain);
            Scale = 0.5f * Scale * Game1.windowWidth / 1600f;
            speed = setspeed;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            Health = 10f;
            enemyScore = Game1.EnemyScore.s10;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition(), 40f * Scale / Game1.windowWidth * 1600f, Color.Gold);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                engine1.RotateEffect(180f);
                engine1.SetParticleRotation(180f);
                engine1.IsDrawble = false;
                engine1.dontpowerUpdate = true;
                startState = false;
            }

            Position += Speed * (dts);
            engine1.SetParticlesPosition(GetEnginePosition());
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        public void DrawDec(SpriteBatch spriteBatch)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            engine1.IsDrawble = false;
            engine1.DrawNoCheck(spriteBatch);
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            spriteBatch.Draw(texture, position, source, Color.White, 0, Vector2.Zero, Scale, SpriteEffects.None, 0f);
        }

        #region Methods for dying
        public override void Die()
        {
        }

        public override void DieByCrash()
        {
        }

        public override void DieLeft()
        {
        }
        #endregion

        public Vector2 GetEnginePosition()
        {
            engPosition.X = position.X;
            engPosition.Y = position.Y + source.Height / 2 * Scale;
            return engPosition;
        }
    }
}
