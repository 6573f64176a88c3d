/*
 * Runs a robot drone that flies at a fixed velocity carrying a disc and, once its timer passes
 * three seconds while on screen, launches that disc as a separate LightningDisk enemy. The
 * constructor maps level coordinates to screen space and sizes the sprite. The first Update call
 * creates the engine, shield and two electric jolt effects, and later calls move everything and
 * keep the effects attached. The death methods release those effects, and the launch nulls the
 * jolt effects so later releases skip them.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using GameTest.GameObject.Objects;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class DroidS : Enemy
    {
        /// <summary>
        /// Owning manager; the launched disc is added to its enemies list.
        /// </summary>
        private EnemyManager manager;
        /// <summary>
        /// True while the disc is still attached, so it is drawn and can still be launched.
        /// </summary>
        private bool isDisk = true;
        private Rectangle source;
        private Vector2 origin;
        private Rectangle disc;
        private Vector2 discpos;
        private BaseEf engine1;
        private Vector2 engPosition;
        private Byte version;
        private bool isShielded;

        /// <summary>
        /// Electric jolt effects and their unscaled offsets from the hull's top-left corner; both
        /// effects are set to null once the disc is launched.
        /// </summary>
        private BaseEf efL1;
        private BaseEf efL2;
        private Vector2 l1;
        private Vector2 l2;

        public DroidS(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, Byte setversion, Byte setshield, Byte setbonus)
            : base(null, setposition, setspeed, timeSpawn, delay)
        {
            manager = enemyManager;
            texture = Core.Level.levelShips;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronDiskMain);
            origin = new Vector2(0, 0);
            // Scale relative to a 1600-wide layout: a 1280-wide window gives 0.8, so a 100-pixel
            // source becomes 80 pixels.
            Scale = Game1.windowWidth / 1600f;
            // Level coordinates are scaled and then shifted by the play area's left and top edges.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            disc = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronDiskDisk);
            // The disc starts at the hull position plus a placement offset from the texture table,
            // scaled like the sprite.
            discpos = position + BasicLevelTexture.GetLastPlacement * Scale;
            version = setversion;
            bw = setbonus;
            if (setshield == 1) isShielded = true;
            // Shielded drones get 10 hull health; unshielded ones get 30.
            if (isShielded) Health = 10;
            else Health = 30;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 1f;

            l1 = new Vector2(4, 20);
            l2 = new Vector2(15, 20);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Effects are created on the first update rather than in the constructor, and each one
            // is captured with GetLastCreated right after its CreateEffect call, so those pairs
            // must stay together.
            if (startState)
            {
                // Bonus-carrying drones get a yellow engine; all others get a white one.
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition(), 30, Color.Yellow);
                    enemyScore = Game1.EnemyScore.s50;
                }
                else Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition(), 30, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                if (isShielded)
                {
                    shield = new ShieldAbsorbEnemy(75, 20, 0, 80000, 1, Center, Color.White);
                    shield.ShieldOn();
                }
                Game1.effectManager.CreateEffect(EffectManager.Effects.ElectroJolts, position + l1, 90, new Color(255, 255, 255), new Vector2(15, 15), 0);
                efL1 = Game1.effectManager.GetLastCreated();
                Game1.effectManager.CreateEffect(EffectManager.Effects.ElectroJolts, position + l2, 270, new Color(106, 243, 255), new Vector2(7, 7), 0);
                efL2 = Game1.effectManager.GetLastCreated();
                startState = false;
            }
            
            // cb counts seconds since the first update, including time off screen, and drives the
            // disc launch.
            cb += dts;
            Position += Speed * dts;
            // The disc is moved separately by the same velocity so it stays in place on the hull
            // while attached.
            discpos += speed * dts;
            if (isShielded) shield.Update(Center, dts);


            // The engine effect is repositioned every frame, whether or not the drone is on
            // screen.
            engine1.SetParticlesPosition(GetEnginePosition());
            UpdateBoundRect();

            if (IsOnScreen)
            {
                if (efL1 != null) efL1.SetParticlesPosition(position + l1);
                if (efL2 != null) efL2.SetParticlesPosition(position + l2);
                if (isDisk)
                {
                    // This check runs only while on screen, so a drone that passed three seconds
                    // off screen launches on its first visible frame.
                    if (cb > 3)
                    {
                        if (efL1 != null) efL1.Die();
                        if (efL2 != null) efL2.Die();
                        // Nulling the jolt effects makes the later death methods skip them.
                        efL1 = null;
                        efL2 = null;
                        // The disc spawns at its current position nudged 3 units right, with the
                        // drone's Speed and a vector of -350 horizontally plus the drone's
                        // vertical speed, scaled by Scaler1600. Setting isDisk to false stops this
                        // branch from repeating.
                        manager.enemies.Add(new LightningDisk(bulletManager, discpos + new Vector2(3, 0) * Game1.Scaler1600,
                            Speed, 1, new Vector2(-350f, Speed.Y) * Game1.Scaler1600));
                        isDisk = false;
                    }
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, SpriteEffects.None, 0f);
            if (isDisk) spriteBatch.Draw(texture, discpos, disc, color, 0f, origin, Scale, SpriteEffects.None, 0f);
            // Flash slot 0 is filled with the hull sprite before DrawFlash uses it.
            Enemy.listOfDrawFlash[0].Init(texture, position, source, 0f, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 3);
        }

        /// <summary>
        /// Death by damage awards score, plays the explosion and releases the engine, any remaining
        /// jolt effects and the shield.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioManager.Play("sfx_explosion_generic_regular_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidS, Center, Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);
            engine1.Die();
            if (efL1 != null) efL1.Die();
            if (efL2 != null) efL2.Die();
            if (isShielded) shield.ShieldDestroy();
            IsAlive = false;
        }

        /// <summary>
        /// A crash gives the same explosion and cleanup as Die but no score point.
        /// </summary>
        public override void DieByCrash()
        {
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidS, Center, Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);
            AudioManager.Play("sfx_explosion_generic_regular_1");
            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
            IsAlive = false;
            engine1.Die();
            if (efL1 != null) efL1.Die();
            if (efL2 != null) efL2.Die();
        }

        /// <summary>
        /// Leaving the play area releases the effects and shield without score, sound or explosion.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die();
            if (efL1 != null) efL1.Die();
            if (efL1 != null) efL2.Die();
            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
        }

        /// <summary>
        /// The engine point is a fixed offset of (69, 23.5) from the hull's top-left, scaled; at
        /// Scale 0.8 that is (55.2, 18.8). The shared field is returned as a copy because Vector2
        /// is a struct.
        /// </summary>
        public Vector2 GetEnginePosition()
        {
            engPosition.X = position.X + 69 * Scale;
            engPosition.Y = position.Y + 23.5f * Scale;
            return engPosition;
        }
    }
}
