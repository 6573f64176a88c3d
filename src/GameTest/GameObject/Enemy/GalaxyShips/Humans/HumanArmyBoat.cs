/*
 * A scrolling enemy boat that moves at a constant scaled velocity, carries an engine particle
 * effect pinned to its hull, and fires a pair of plasma bullets every 1.5 seconds while on screen.
 * The constructor converts level coordinates to screen space and precomputes every offset and
 * velocity, so Update only adds them to the current position. The engine effect is created on the
 * first Update rather than in the constructor. MapZombieEnd throws two debris pieces in opposite
 * directions before the base handling runs. Every death path marks the boat dead and fades out the
 * engine effect.
 */
using GameTest;
using GameTest.GameObject;
using GameTest.GameObject.Weapons;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanArmyBoat : Enemy
    {
        #region Variables

        private Rectangle sourceMain;

        private Vector2 origin,offset;

        /// <summary>
        /// Engine particle effect, kept so its position can follow the hull; it stays null until
        /// the first Update creates it, which is why every use checks for null.
        /// </summary>
        private BaseEf engine;
        private Vector2 engineOffset;
        
        private Vector2 upBulletPos, downBulletPos, upBulletSpeed, downBulletSpeed, accelBullet;

        #endregion

        public HumanArmyBoat(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            texture = Core.Level.levelShips;
            origin = new Vector2(0, 0);
            // Scale is relative to a 1600-pixel-wide reference window, e.g. an 800-pixel window
            // halves it.
            Scale = Scale * Game1.windowWidth / 1600f;
            // setposition is in level units measured from the playfield's left/top edge, scaled by
            // SCALE into screen pixels.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            sourceMain = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.BoatMain);

            // Size is the source sprite size times Scale, truncated to whole pixels; the origin is
            // zero, so the bounding rectangle starts exactly at position.
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            mapZombieMaxTimer = 0.5f;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanBoatChain;

            // Engine mount point in 1600-reference pixels, added to position every frame.
            engineOffset = new Vector2(223,52)* Game1.Scaler1600;

            Health = 150;
            enemyScore = Game1.EnemyScore.s100;
            drawLevel = 1;

            // Bullet spawn points are offsets from position; the two shots leave with mirrored
            // vertical speeds (-100 and +100) and share the same forward X speed and X
            // acceleration.
            upBulletPos = new Vector2(160, 10) * Game1.SCALE;
            downBulletPos = new Vector2(160, 60) * Game1.SCALE;
            upBulletSpeed = new Vector2(70, -100) * Game1.SCALE;
            downBulletSpeed = new Vector2(70, 100) * Game1.SCALE;
            accelBullet = new Vector2(-80, 0) * Game1.SCALE;
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.MapZombieUpdate(dts);
            // GetLastCreated is read immediately after CreateEffect so that it returns this engine
            // effect and not one made elsewhere.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, engineOffset + position, 40, Color.White);engine = Game1.effectManager.GetLastCreated();
                engine.SetLayerDepth(1);
                startState = false;
            }
            // Re-pin the engine effect each frame so it moves with the boat.
            if (engine!=null)engine.SetParticlesPosition(engineOffset + position);
            offset = speed * dts;
            position += offset;
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
            // The fire timer only advances while the boat is on screen. Subtracting 1.5 instead of
            // zeroing keeps the overshoot, e.g. cb 1.52 becomes 0.02, so volleys stay one per 1.5
            // seconds on average.
            if (IsOnScreen)
            {
                cb += dts;
                if (cb > 1.5f)
                {
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + upBulletPos, upBulletSpeed, accelBullet, Game1.Ownership.Enemy, 50f, 10f, 1, Color.CornflowerBlue, 0);
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + downBulletPos, downBulletSpeed, accelBullet, Game1.Ownership.Enemy, 50f, 10f, 1, Color.CornflowerBlue, 0);
                    cb -= 1.5f;
                }
            }
        }
        public override void MapZombieMod()
        {
            base.MapZombieMod();
        }
        public override void MapZombieEnd()
        {
            Rectangle temp;
            Vector2 debrisPos;

            // GetHumans must come first, because GetLastPlacement reports the placement of the
            // most recently requested sprite.
            temp = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.BoatDebris1);
            debrisPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Piece 0 is thrown left (X speed -80 to -110) and piece 1 right (80 to 110), each
            // with a random spin and half the boat's velocity as inherited drift.
            Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanBoatDebris(0,
                Core.Level.StaticEnemyManager,
                position + debrisPos, new Vector2(Utlities.Helper.Rand(-80, -110), Utlities.Helper.Rand(-15, 15)),
                new Vector2(0, 0), 0f, Utlities.Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f));

            temp = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.BoatDebris2);
            debrisPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanBoatDebris(1,
               Core.Level.StaticEnemyManager,
               position + debrisPos, new Vector2(Utlities.Helper.Rand(80, 110), Utlities.Helper.Rand(-15, 15)),
               new Vector2(0, 0), 0f, Utlities.Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f));
            base.MapZombieEnd();
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, SpriteEffects.None, 0);
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 0.8f);
        }
        /// <summary>
        /// Die, DieByCrash and DieLeft all mark the boat dead and let the engine effect fade over
        /// 200.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
            if (engine != null) engine.Die(200f);
        }
        public override void DieByCrash()
        {
            if (engine != null) engine.Die(200f);
            IsAlive = false;
        }
        public override void DieLeft()
        {
            if (engine != null) engine.Die(200f);
            IsAlive = false;
        }
    }
}
