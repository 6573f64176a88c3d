/*
 * Moves a robot enemy along a path chosen by its version. Versions 0 and 1 follow a cubic Bezier
 * and version 2 a quadratic one, each for about five seconds, after which the robot moves straight
 * at its speed. Version 3 moves straight from the start. Each robot drops one energy bullet along
 * the way. The engine effect and the optional shield are created on the first Update, so Update
 * must run before any death method touches them. A shielded robot has 1 health instead of 20, and
 * the bonus flag turns the engine yellow and raises the score value.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObject.Objects;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using Ef = ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class DroidG : Enemy
    {
        Rectangle source;
        Vector2 origin;

        private Ef.BaseEf engine1;
        private Vector2 engPosition;
        private float offset;

        float safeZone;
        byte version;

        bool isShielded = false;
        bool isBomb = true;

        Vector2 start;
        Vector2 nod1;
        Vector2 nod2;
        Vector2 finish;
        /// <summary>
        /// Path parameter: from 0 to 1 the robot follows the curve, and above 1 it moves straight.
        /// u and the squared and cubed fields are cached terms of the Bezier formulas.
        /// </summary>
        float t;
        float u;
        float uu;
        float uuu;
        float tt;
        float ttt;

        public DroidG(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, byte setversion, byte setshield, byte setbonus)
            :
            base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Core.Level.levelShips;

            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronF);
            origin = new Vector2(0, 0);

            Scale =  1.15f * Scale * Game1.windowWidth / 1600;


            // Spawn coordinates are design units, scaled by SCALE and offset by the play area's
            // corner. For example, (100, 200) with SCALE 0.5 and Left, Top at 0 gives (50, 100).
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);


            version = setversion;

            bw = setbonus;

            if (setshield == 1) isShielded = true;

            start = new Vector2(position.X, position.Y);
            // Version 0 bends the path through control points on the top edge and version 1
            // through points 50 scaled units above the bottom. Both end at x 0 on the starting
            // row.
            if ( version == 0)
            {
                nod1 = new Vector2(position.X * 0.1f, 0);
                nod2 = new Vector2(position.X * 1.5f, 0);
                finish = new Vector2(0, position.Y);
            }
            if (version == 1)
            {
                nod1 = new Vector2(position.X * 0.1f, Game1.Bottom - 50f * Game1.SCALE);
                nod2 = new Vector2(position.X * 1.5f, Game1.Bottom - 50f * Game1.SCALE);
                finish = new Vector2(0, position.Y);
            }
            // Version 2 uses one control point at x 500. It heads off the top if it starts in the
            // lower half, and otherwise toward the bottom.
            if (version == 2)
            {
                nod1 = new Vector2(500 * Game1.SCALE, position.Y);

                if (position.Y  > Game1.Bottom/2f)
                    finish = new Vector2(position.X / 1.5f, -50f * Game1.SCALE);
                else
                    finish = new Vector2(position.X / 1.5f, Game1.Height);
            }

            enemyScore = Game1.EnemyScore.s25;
            spellPower = 1f;

            if (isShielded) Health = 1f;
            else Health = 20f;
            // Because t starts above 1, version 3 skips the curve and moves straight from the
            // first frame.
            if (version == 3)
            {
                t = 2f;
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(Ef.EffectManager.Effects.RobotEngine, GetEnginePosition(), 46, Color.Yellow);
                    enemyScore = Game1.EnemyScore.s50;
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

            // Accumulated seconds; version 3 uses this to time its shot.
            cb += dts;

            if (t <= 1)
            {
                if (version == 0 || version == 1)
                {
                    // t grows by 0.2 per second, so the curve takes 5 s. At t 0.5 the four points
                    // weigh 0.125, 0.375, 0.375 and 0.125.
                    t += dts * 0.2f;
                    u = 1f - t;
                    tt = t * t;
                    uu = u * u;
                    uuu = uu * u;
                    ttt = tt * t;

                    position = uuu * start;
                    position += 3f * uu * t * nod1;
                    position += 3f * u * tt * nod2;
                    position += ttt * finish;
                }
                else if (version == 2)
                {
                    t += dts * 0.2f;
                    u = 1f - t;

                    // Quadratic Bezier through start, nod1 and finish, with weights u², 2tu and
                    // t².
                    position.X = u * u * start.X + 2f * t * u * nod1.X + t * t * finish.X;
                    position.Y = u * u * start.Y + 2f * t * u * nod1.Y + t * t * finish.Y;
                }
            }
            else
            {
                Position += Speed * dts;
            }

            // shield exists only when isShielded, because it is built in the first-frame block.
            if (isShielded) shield.Update(Center, dts);

            engine1.SetParticlesPosition(GetEnginePosition());

            UpdateBoundRect();

            if (IsOnScreen)
            {
                // isBomb limits each robot to one shot, fired only while on screen. Versions 0 and
                // 1 fire once t passes 0.1 (about 0.5 s into the curve), version 2 after t 0.5
                // (about 2.5 s), and version 3 after 2 s alive.
                if (version == 0 || version == 1)
                {
                    if (isBomb && t > 0.1f)
                    {
                        // The bullet spawns slightly below and right of the sprite's corner and
                        // moves left.
                        bulletManager.CircleEnergyBullet(position + new Vector2(5 * Game1.SCALE, 10 * Game1.SCALE), new Vector2(-400 * Game1.SCALE, 0), Vector2.Zero, 1f, Game1.Ownership.Enemy, 15, 1);
                        isBomb = false;
                    }
                }
                else if (version == 2)
                {
                    if (isBomb && t > 0.5f)
                    {
                        bulletManager.CircleEnergyBullet(position + new Vector2(5 * Game1.SCALE, 10 * Game1.SCALE), new Vector2(-400 * Game1.SCALE, 0), Vector2.Zero, 1f, Game1.Ownership.Enemy, 15, 1);
                        isBomb = false;
                    }
                }
                else if (version == 3)
                {
                    if (isBomb && cb > 2f)
                    {
                        bulletManager.CircleEnergyBullet(position + new Vector2(5 * Game1.SCALE, 10 * Game1.SCALE), new Vector2(-400 * Game1.SCALE, 0), Vector2.Zero, 1f, Game1.Ownership.Enemy, 15, 1);
                        isBomb = false;
                    }
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, SpriteEffects.None, 0.0f);
            // Fills the first shared flash slot with the same sprite parameters before DrawFlash,
            // so the hit flash overlays the drawn robot.
            Enemy.listOfDrawFlash[0].Init(texture, position, source, 0f, Scale, origin, SpriteEffects.None);
            base.DrawFlash(1, 3f);
        }

        #region Death
        public override void Die()
        {
            // Only this death awards score. DieByCrash plays the same explosion without points and
            // ends the engine with Die instead of Destroy.
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidG, Center, Vector2.Zero, 1f, Ef.EffectManager.EffectProfile.Robots, 0, true);

            engine1.Destroy();
            if (isShielded) shield.ShieldDestroy();

            IsAlive = false;
        }

        public override void DieByCrash()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidG, Center, Vector2.Zero, 1f, Ef.EffectManager.EffectProfile.Robots, 0, true);

            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
            IsAlive = false;
        }

        /// <summary>
        /// Unlike the other two deaths, this one leaves IsAlive unchanged.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
        }
        #endregion

        #region Get
        public Vector2 GetEnginePosition()
        {
            // The engine offset (50, 25) scales with the sprite. The shared field is reused and
            // returned by value.
            engPosition.X = position.X + 50f * Scale;
            engPosition.Y = position.Y + 25f * Scale;

            return engPosition;
        }
        #endregion
    }
}
