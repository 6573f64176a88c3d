/*
 * Defines a small robot enemy that flies at a constant horizontal speed while bobbing up and down
 * on a cosine or sine curve. The constructor turns level coordinates into screen space and picks
 * the movement and bonus settings. On its first Update it creates the engine particle effect and,
 * if shielded, the shield. Every Update then moves the sprite, keeps the engine effect and shield
 * attached to it, and may fire one aimed shot at the player. The Die, DieByCrash and DieLeft
 * methods clean up the engine effect and the shield, so they rely on that first Update having run.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Objects;
using GameTest.Utlities;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// A droid that drifts sideways and oscillates vertically, optionally shielded, carrying a
    /// bonus or firing one aimed bullet.
    /// </summary>
    class DroidB : GameTest.GameObject.Enemy.Enemy
    {
        private Rectangle source;
        private Vector2 origin;
        /// <summary>
        /// Phase angle fed to Math.Cos or Math.Sin in Update; it starts at 0 and only grows.
        /// </summary>
        private float d;
        /// <summary>
        /// Amplitude of the vertical speed swing, taken from the Y part of the spawn speed.
        /// </summary>
        private float offset;
        private ParticleSystem.ParticleSys.BaseEf engine1;
        private Vector2 engPosition;

        /// <summary>
        /// Selects the wave in Update: 0 is cosine, 1 is sine, 2 is cosine at ten times the rate;
        /// any other value keeps speed.Y at 0, so the droid flies straight.
        /// </summary>
        private byte version;
        /// <summary>
        /// Allows a single shot; Update clears it after firing, and the constructor may clear it
        /// depending on difficulty.
        /// </summary>
        private Boolean isBomb = true;
        private Boolean isShielded;
        /// <summary>
        /// Speed of the aimed bullet; it stays 0 unless the difficulty block in the constructor
        /// sets it.
        /// </summary>
        private float maxspeed;
        public DroidB(GameTest.GameObjectManager.BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, byte setversion, byte setshield, byte setbonus)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            
            this.texture = GameTest.Core.Level.levelShips;
            this.source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronSmall2);
            this.origin = new Vector2(0, 0);

            // Scales against a 1600-pixel-wide reference, so at a window width of 800 the factor
            // is 1.15 × 0.5 = 0.575 times the base scale.
            this.Scale = 1.15f * this.Scale * Game1.windowWidth / 1600f;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;


            this.Width = (int)(this.source.Width * this.Scale);
            this.Height = (int)(this.source.Height * this.Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, this.Width, this.Height);
            
            version = setversion;
            bw = setbonus;

            if (setshield == 1)
                isShielded = true;

            // The spawn Y speed becomes the wave amplitude and real vertical speed starts at 0, so
            // vertical motion comes only from the wave in Update.
            offset = speed.Y;
            speed.Y = 0;
            // Droids spawned in the lower half of the screen get a mirrored wave, so their first
            // vertical movement goes the opposite way.
            if (position.Y > Game1.Bottom / 2f)
            offset = -offset;

            Health = 20;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;
            if (isShielded)
            {
                Health = 1;
            }

            // bw 2 or 3 marks a shooter. Easy never fires. Normal fires at 300 only when bw is 2.
            // Hard and Very_Hard force bw to 2, so bw 3 fires there too.
            if (bw == 2 || bw == 3)
            {
                if (Game1.Difficulty == Game1.GameDifficulty.Easy)
                    isBomb = false;

                if (Game1.Difficulty == Game1.GameDifficulty.Normal)
                {
                    maxspeed = 300 * Game1.SCALE;
                    if (bw == 3)
                        isBomb = false;
                }

                if (Game1.Difficulty == Game1.GameDifficulty.Hard)
                {
                    maxspeed = 325 * Game1.SCALE;
                    bw = 2;
                }

                if (Game1.Difficulty == Game1.GameDifficulty.Very_Hard)
                {
                    maxspeed = 350 * Game1.SCALE;
                    bw = 2;
                }
            }

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {          
            // One-time setup on the first Update. GetLastCreated must come right after
            // CreateEffect so that engine1 holds this droid's engine.
            if (startState)
            {
                // A bonus droid (bw 1) gets a yellow engine and the higher s50 score.
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition(), 43f, Color.Yellow);
                    enemyScore = Game1.EnemyScore.s50;
                }
                else
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition(), 43f, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                if (isShielded)
                {
                    shield = new Objects.ShieldAbsorbEnemy(75f, 14f, 0f, 10000, 1f, Center, Color.White);
                    shield.ShieldOn();
                }
                this.startState = false;
            }

            switch (version)
            {
                case 0:
                    // Example: with offset 100 in version 0, speed.Y = 100·cos(d), and d grows by
                    // 5/16 per unit of dts, so one full swing takes 2π ÷ 0.3125 ≈ 20.1 units;
                    // version 2 takes about 2.01.
                    d += 5f / 16f * dts;
                    speed.Y = (float)(offset * Math.Cos(d));
                    break;
                case 1:
                    d += 5f / 16f * dts;
                    speed.Y = (float)(offset * Math.Sin(d));
                    break;
                case 2:
                    d += 50f / 16f * dts;
                    speed.Y = (float)(offset * Math.Cos(d));
                    break;
            }

            Position += Speed * dts;
           
            if (isShielded)
                shield.Update(Center, dts);

            engine1.SetParticlesPosition(GetEnginePosition());
            UpdateBoundRect();


            if (this.IsOnScreen)
            {
                // The firing timer runs only while the droid is on screen.
                cb += dts;
                if (bw == 2)
                {
                    if (isBomb)
                     if (cb > 2f)
                     {
                         // (a, b) points from the player to the droid, and the negated cosine and
                         // sine reverse it. With the player straight to the left, a > 0 and b = 0,
                         // so the angle is 0 and the bullet gets X = -maxspeed, moving toward the
                         // player.
                         float a = Center.X - playerPosition.X;
                         float b = Center.Y - playerPosition.Y;
                         float dirAngle = (float)Math.Atan2(b, a);
                         Vector2 speed = new Vector2
                         {
                             X = -maxspeed * (float)Math.Cos(dirAngle),
                             Y = -maxspeed * (float)Math.Sin(dirAngle)
                         };

                         bulletManager.CircleEnergyBullet(Center, speed, Vector2.Zero, 1f, Game1.Ownership.Enemy, 15, 1);
                         isBomb = false;
                     }
                }
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0, origin, this.Scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
            
            // Prepares the flash overlay with the same texture, source and scale as the sprite
            // just drawn, so any flash lines up with it.
            listOfDrawFlash[0].Init(texture, position, this.source, 0, this.Scale, this.origin, SpriteEffects.None);
            DrawFlash(1, 1);              
        }

        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center); 
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidB, Center, Vector2.Zero, 1.15f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);

            // A normal death lets the engine effect end through Die, whereas DieByCrash and
            // DieLeft call Destroy on it.
            engine1.Die();
            if (isShielded)
                shield.ShieldDestroy();

            IsAlive = false;
        }
        public override void DieByCrash() 
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidB, Center, Vector2.Zero, 1.15f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);

            engine1.Destroy();
            if (isShielded)
                shield.ShieldDestroy();

            base.DieByCrash();
        }

        /// <summary>
        /// Removes only the engine effect and shield; IsAlive and scoring are left unchanged here.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Destroy();
            if (isShielded)
                shield.ShieldDestroy();
        }

        /// <summary>
        /// The engine offset (30, 17) is in unscaled sprite pixels, so it is multiplied by Scale to
        /// stay at the same spot on the sprite; the engPosition field is reused instead of building
        /// a new vector.
        /// </summary>
        public Vector2 GetEnginePosition()
        {
            engPosition.X = position.X + 30 * Scale;
            engPosition.Y = position.Y + 17 * Scale;
            return engPosition;
        }
    }
}
