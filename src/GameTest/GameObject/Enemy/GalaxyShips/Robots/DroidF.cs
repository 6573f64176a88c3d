using System;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Objects;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using Ef = ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// Плазменный дрон: корпус DronPlasma1Main с вращающимся DronPlasma2Rotator.
    /// version 0 - пролетает, стреляя плазмой в игрока; version 1 - останавливается, стреляет и уходит
    /// </summary>
    class DroidF : Enemy
    {
        Rectangle source, rotator;
        Vector2 origin, rotatorPos, rotatorOrigin;
        float rotation;

        private Ef.BaseEf engine1;
        private Vector2 engPosition;

        byte version;
        bool isShielded;
        float stopX;
        Vector2 startSpeed;
        int shoots;

        public DroidF(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, byte setversion, byte setshield, byte setbonus)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Core.Level.levelShips;

            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronPlasma1Main);
            origin = Vector2.Zero;
            rotator = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronPlasma2Rotator);
            rotatorOrigin = new Vector2(rotator.Width / 2, rotator.Height / 2);

            Scale = 1.15f * Scale * Game1.windowWidth / 1600;
            rotatorPos = BasicLevelTexture.GetLastPlacement * Scale + rotatorOrigin * Scale;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            startSpeed = speed;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            version = setversion;
            bw = setbonus;
            if (setshield == 1) isShielded = true;
            stopX = Game1.Left + 1100 * Game1.SCALE;

            enemyScore = Game1.EnemyScore.s50;
            spellPower = 1f;

            if (isShielded) Health = 1f;
            else Health = 30f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(Ef.EffectManager.Effects.RobotEngine, GetEnginePosition(), 46, Color.Yellow);
                    enemyScore = Game1.EnemyScore.s100;
                }
                else Game1.effectManager.CreateEffect(Ef.EffectManager.Effects.RobotEngine, GetEnginePosition(), 46, Color.White);

                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);

                if (isShielded)
                {
                    shield = new ShieldAbsorbEnemy(90f, 14f, 0f, 80000, 1f, Center, Color.White);
                    shield.ShieldOn();
                }

                startState = false;
            }

            cb += dts;
            rotation += (2f + 6f * Math.Min(cb, 1f)) * dts;

            if (version == 1)
            {
                if (shoots < 3 && position.X < stopX) speed = Vector2.Zero;
                else if (shoots >= 3) speed = startSpeed;
            }

            Position += Speed * dts;

            if (IsOnScreen && cb > 1.5f && !isTurnOff)
            {
                cb = 0;
                shoots++;
                Vector2 dir = playerPosition - Center;
                if (dir != Vector2.Zero) dir.Normalize();
                Game1.effectManager.CreateBullet(Ef.EffectManager.Effects.PlasmaGunBullet, Center, dir * 300f * Game1.SCALE, Vector2.Zero,
                    Game1.Ownership.Enemy, 40f, 15f, 1);
            }

            if (isShielded) shield.Update(Center, dts);

            engine1.SetParticlesPosition(GetEnginePosition());

            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, SpriteEffects.None, 0.0f);
            spriteBatch.Draw(texture, position + rotatorPos, rotator, color, rotation, rotatorOrigin, Scale, SpriteEffects.None, 0.0f);
            Enemy.listOfDrawFlash[0].Init(texture, position, source, 0f, Scale, origin, SpriteEffects.None);
            base.DrawFlash(1, 3f);
        }

        #region Death
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidF, Center, Vector2.Zero, 1f, Ef.EffectManager.EffectProfile.Robots, 0, true);

            engine1.Destroy();
            if (isShielded) shield.ShieldDestroy();

            IsAlive = false;
        }

        public override void DieByCrash()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidF, Center, Vector2.Zero, 1f, Ef.EffectManager.EffectProfile.Robots, 0, true);

            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
            IsAlive = false;
        }

        public override void DieLeft()
        {
            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
        }
        #endregion

        public Vector2 GetEnginePosition()
        {
            engPosition.X = position.X + 50f * Scale;
            engPosition.Y = position.Y + 25f * Scale;

            return engPosition;
        }
    }
}
