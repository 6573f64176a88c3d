/*
 * Drives one robot drone enemy that enters along a curved path, fires a single pair of energy
 * bolts and then flies straight. The constructor maps level coordinates to screen space and sets
 * up the curve. The first Update call creates the engine particle effect and, for shielded drones,
 * the shield. Die, DieByCrash and DieLeft all use engine1, so they rely on that first Update
 * having run. Each frame the engine effect is moved to GetEnginePosition so it stays attached to
 * the sprite.
 */
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class DroidE : Enemy
    {
        Rectangle source;
        Vector2 origin;
        ParticleSystem.ParticleSys.BaseEf engine1;
        Vector2 engPosition;

        float offset;
        float safeZone;
        byte version;
        bool isShielded;
        /// <summary>
        /// Three points of a quadratic Bezier curve: start, control point (nod) and end point
        /// (finish).
        /// </summary>
        Vector2 start, nod, finish;
        /// <summary>
        /// Curve parameter; the curve runs while it is at most 1, and a value above 1 means
        /// straight-line motion.
        /// </summary>
        float t;
        float u;
        /// <summary>
        /// Set to false once the drone has fired, so each drone fires one pair of bolts at most.
        /// </summary>
        bool isBomb = true;

        public DroidE(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, byte setversion, byte setshield, byte setbonus)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            
            texture = Level.levelShips;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronE);
            origin = new Vector2(0, 0);
            // Size follows the window width against a 1600-pixel baseline, so at 1600 wide the
            // scale is 1.15 times the inherited value.
            Scale = 1.15f * Scale * Game1.windowWidth / 1600;

            position.X = Game1.Left + (setposition.X * Game1.SCALE);
            position.Y = Game1.Top + (setposition.Y * Game1.SCALE);
            speed = setspeed * Game1.SCALE;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            version = setversion;
            bw = setbonus;
            if (setshield == 1)
                isShielded = true;

            start = new Vector2(position.X, position.Y);
            // The control point sits at x = 400 (scaled) on the start height, which pulls the
            // curve toward that column before it bends away.
            nod = new Vector2(400 * Game1.SCALE, position.Y);
            // Drones starting in the lower half of the screen leave above the top edge; the rest
            // leave past the bottom. Either way the exit x is half the start x.
            if (position.Y > Game1.Bottom / 2f)
                finish = new Vector2(position.X / 2, -20 * Game1.SCALE);
            else
                finish = new Vector2(position.X / 2, Game1.Height);

            enemyScore = Game1.EnemyScore.s25;
            spellPower = 1.0f;
            // A shielded drone dies to a single hit, because the shield created in Update takes
            // the damage instead.
            if (isShielded)
                Health = 1;
            else
                Health = 20;
            // Version 1 starts with t above 1, so it skips the curve and moves straight at its
            // speed from the start.
            if (version == 1)
            {
                t = 2.0f;
            }

        }
        
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // Bonus drones (bw == 1) get a yellow engine and a doubled score value.
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition(), 30, Color.Yellow);
                    enemyScore = Game1.EnemyScore.s50;
                }
                else
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition(), 30, Color.White);
                // GetLastCreated is read right after CreateEffect so that engine1 holds this
                // drone's engine effect.
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                if (isShielded)
                {
                    shield = new ShieldAbsorbEnemy(78, 14, 0, 80000, 1, Center, Color.White);
                    shield.ShieldOn();
                }
                startState = false;
            }
            cb += dts;

            // Here t rises by 0.2 per unit of dts, so the curve takes 5 units to finish. Example:
            // at t = 0.5, u = 0.5 and the position is 0.25·start + 0.5·nod + 0.25·finish.
            if (t <= 1)
            {
                t += (dts * 0.2f);
                u = 1.0f - t;
                position.X = u * u * start.X + 2 * t * u * nod.X + t * t * finish.X;
                position.Y = u * u * start.Y + 2 * t * u * nod.Y + t * t * finish.Y;
            }
            else
            {
                Position += Speed * dts;
            }

            if (isShielded)
                shield.Update(Center, dts);
            engine1.SetParticlesPosition(GetEnginePosition());
            UpdateBoundRect();

            if (IsOnScreen)
            {
                // Version 0 fires its pair once it is past the midpoint of the curve.
                if (version == 0)
                {
                    if (isBomb)
                        if (t > 0.5f)
                        {
                            bulletManager.LongEnergyBullet(Center - new Vector2(10 * Game1.SCALE, 0), new Vector2(-200, 100) * Game1.SCALE, Vector2.Zero, 1.0f, Game1.Ownership.Enemy, 15, 1);
                            bulletManager.LongEnergyBullet(Center - new Vector2(10 * Game1.SCALE, 0), new Vector2(-200 * Game1.SCALE, -100 * Game1.SCALE + speed.Y), Vector2.Zero, 1.0f, Game1.Ownership.Enemy, 15, 1);
                            isBomb = false;
                        }
                }

                // Version 1 never runs the curve, so it fires on elapsed time instead, once cb
                // passes 3.
                if (version == 1)
                {
                    if (isBomb)
                        if (cb > 3)
                        {
                            bulletManager.LongEnergyBullet(Center - new Vector2(10 * Game1.SCALE, 0), new Vector2(-200, 100) * Game1.SCALE, Vector2.Zero, 1.0f, Game1.Ownership.Enemy, 15, 1);
                            bulletManager.LongEnergyBullet(Center - new Vector2(10 * Game1.SCALE, 0), new Vector2(-200, -100) * Game1.SCALE, Vector2.Zero, 1.0f, Game1.Ownership.Enemy, 15, 1);
                            isBomb = false;
                        }
                }
            }


        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, 0, 0);
            listOfDrawFlash[0].Init(texture, position, source, 0, Scale, origin, 0);
            DrawFlash(1, 3);
        }

        /// <summary>
        /// Killed by the player: awards the score, then destroys the engine effect outright.
        /// DieByCrash calls engine1.Die instead and gives no score.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioManager.Play("sfx_explosion_electrical_light_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidE, Center, Vector2.Zero, 1.0f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            engine1.Destroy();
            if (isShielded)
                shield.ShieldDestroy();
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            AudioManager.Play("sfx_explosion_electrical_light_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidE, Center, Vector2.Zero, 1.0f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            engine1.Die();
            if (isShielded)
                shield.ShieldDestroy();
            IsAlive = false;
        }

        /// <summary>
        /// Leaving the screen only stops the engine and shield effects.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die();
            if (isShielded)
                shield.ShieldDestroy();
        }

        /// <summary>
        /// The offset (40, 21) is scaled and added to the top-left position, which works because
        /// the sprite origin is (0, 0). The same engPosition field is reused on every call.
        /// </summary>
        public Vector2 GetEnginePosition()
        {
            engPosition.X = position.X + (40 * Scale);
            engPosition.Y = position.Y + (21 * Scale);
            return engPosition;
        }
    }
}
