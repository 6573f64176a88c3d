/*
 * Drives a horizontally mirrored police enemy that enters moving left, brakes to a stop, drops
 * mines for five seconds and then speeds back off to the right. The constructor converts level
 * coordinates to screen space and mirrors the glow overlay offsets. The engine particle effect
 * does not exist until the first Update call, which creates it while startState is set. Each
 * frame, Update moves the body, the glow anchors and the bounds by one shared offset. Three state
 * flags form a one-way sequence that only advances while the enemy is on screen, and every death
 * path releases the engine effect before flagging the enemy dead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;

using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanPoliceSwatFlip : Enemy
    {
        /// <summary>
        /// Owning manager; mines dropped while the enemy is stopped are added to its Enemies list.
        /// </summary>
        private EnemyManager enemyManager;

        /// <summary>
        /// Glow source rectangles and their screen positions; the positions move by the same
        /// per-frame offset as the body.
        /// </summary>
        private Rectangle sourceGlowBlue;
        private Vector2 posGlowBlue;

        private Rectangle sourceGlowRed;
        private Vector2 posGlowRed;

        private Rectangle sourceGlowTop;
        private Vector2 posGlowTop;

        private Rectangle sourceMain;
        private Vector2 origin;

        private SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;
        private Vector2 offset;

        private byte version;

        /// <summary>
        /// One-way phase flags: state0 braking, state1 stopped and dropping mines, state2 speeding
        /// away; after the first Update at most one of them is true.
        /// </summary>
        private bool state0,
            state1,
            state2;
        /// <summary>
        /// Seconds since the last mine was dropped.
        /// </summary>
        private float minetime;
        private Vector2 mineSpeed;
        private Vector2 minePosOffset;

        private Fader fader1;

        /// <summary>
        /// Static, so all instances share it; every constructor writes the same scaled value.
        /// </summary>
        private static Vector2 enginesOffset;
        private BaseEf engines;
        private Color engineColor;

        public HumanPoliceSwatFlip(EnemyManager EnemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            texture = Level.levelShips;

            enemyManager = EnemyManager;

            drawLevel = 1;

            mapZombieMaxTimer = 0.475f;

            ChainType = EffectManager.Chain.HumanTruckGarbageChain;

            origin = new Vector2(0, 0);
            // Sprite scale follows the window width against a 1600-pixel reference, e.g. a
            // 1200-pixel window gives 0.75 of the base scale.
            Scale = Scale * Game1.windowWidth / 1600;
            // setposition is in level units, scaled by SCALE and measured from the play area's
            // left and top edges.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatMain);
            // Shifting left by the scaled sprite width makes setposition mark the right edge of
            // the flipped sprite.
            position.X = position.X - sourceMain.Width * Scale;


            sourceGlowBlue = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatGlowBlue);
            posGlowBlue.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            // Because the sprite is flipped horizontally, the glow's X offset is mirrored and
            // measured from the right edge: with a main sprite 100 wide, placement X 10 and a glow
            // 20 wide, the offset is 100 - 10 - 20 = 70 before scaling.
            posGlowBlue.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceGlowBlue.Width) * Scale;

            sourceGlowRed = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatGlowRed);
            posGlowRed.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posGlowRed.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceGlowRed.Width) * Scale;

            sourceGlowTop = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatGlowTop);
            posGlowTop.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posGlowTop.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceGlowTop.Width) * Scale;

            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            version = setversion;

            // Mines travel left at 100 level units per second and spawn 20 units below the body's
            // top edge.
            mineSpeed = new Vector2(-100 * Game1.SCALE, 0);
            minePosOffset.Y = 20 * Game1.SCALE;

            Health = 60;

            enemyScore = Game1.EnemyScore.s0;

            fader1 = new Fader();
            // The fader is driven in milliseconds, because Update passes dts * 1000.
            fader1.Start(4.5f / 1000f, true, 0, 0, 0, 1f);
            fader1.Alpha = 0;

            enginesOffset = new Vector2(10, 88) * Game1.Scaler1600;
            engineColor = Color.White;
        }


        /// <summary>
        /// Метод что вызывается когда жучила коснулся зловещего полозада карты
        /// /// </summary>
        public override void MapZombieMod()
        {
            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {
            Vector2 pos;
            Rectangle source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatDebris1);
            pos = new Vector2(143, 33) * Game1.Scaler1600;
            // Two debris pieces split off at fixed scaled offsets; the first flies right and the
            // second left, and both inherit half of the enemy's current speed.
            Level.StaticEnemyManager.debrisObjects.Add(new HumanSwatDebris(2, Level.StaticEnemyManager,position + pos, new Vector2(Helper.Rand(45, 75), Helper.Rand(-15, 15)), 
                new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));
            // The piece just added is the last list item, so its levelspd is set through Count - 1
            // immediately after Add.
            Level.StaticEnemyManager.debrisObjects[Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.1f;
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatDebris2);
            pos = new Vector2(55, 39) * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanSwatDebris(3, Level.StaticEnemyManager, position + pos, new Vector2(Helper.Rand(-100, -120), Helper.Rand(-15, -15)), 
                new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));
            Level.StaticEnemyManager.debrisObjects[Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.1f;
            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // First Update only: create the engine exhaust at the engine offset, turn its
            // particles 180 degrees and enter the braking phase.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginesOffset, 40f, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetParticleRotation(180f);
                engines.SetLayerDepth(1);
                startState = false;
                state0 = true;
            }
            // engines stays null until the first Update, which is why this method and every Die
            // method check it.
            if (engines != null)
                engines.SetParticlesPosition(position + enginesOffset);

            fader1.Update(dts * 1000);

            MapZombieUpdate(dts);
            // The offset is computed once and applied to the body and all three glow anchors, so
            // they stay aligned.
            offset = new Vector2(speed.X * dts, speed.Y * dts);
            position = position + offset;
            posGlowBlue += offset;
            posGlowRed += offset;
            posGlowTop += offset;
            
            if (IsOnScreen)
            {
                // cb counts seconds on screen and is reset when braking ends, so the mine phase
                // lasts five seconds from the stop.
                cb += dts;
                if (state0)
                {
                    // Braking raises X speed by 75 scaled units per second until it passes zero,
                    // then clamps it to exactly 0; an entry speed of -150 stops after two seconds.
                    speed.X += 75 * Game1.SCALE * dts;
                    if (speed.X > 0)
                    {
                        speed.X = 0;
                        state0 = false;
                        state1 = true;
                        cb = 0;
                    }
                }
                // The flags are checked in order, so the frame that ends braking also runs the
                // first mine-timer step.
                if (state1)
                {
                    minetime += dts;
                    // One mine every half second; over the five-second window that gives about
                    // nine or ten mines, depending on frame timing.
                    if (minetime > 0.5f)
                    {
                        enemyManager.Enemies.Add(new HumanPoliceMineHori(position + minePosOffset, mineSpeed, 0));
                        minetime = 0;
                    }
                    if (cb > 5)
                    {
                        state1 = false;
                        state2 = true;
                    }
                }
                if (state2)
                {
                    // Leaving: speed grows by 100 scaled units per second each second, with no
                    // upper limit while the enemy is on screen.
                    speed.X += 100 * Game1.SCALE * dts;
                }
            }
            // Bounds follow the truncated position; Width and Height stay as set in the
            // constructor.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }


        public override void Draw(SpriteBatch spriteBatch)
        {
            // Only the main sprite is drawn, mirrored horizontally around a top-left origin.
            spriteBatch.Draw(texture, position, sourceMain, color, 0.0f, origin, Scale, SpriteEffects.FlipHorizontally, 0);
        }

        public override void Die()
        {
            // Fades out the engine effect before the enemy is flagged dead.
            if (engines != null)
                engines.Die(100f);
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            if (engines != null)
                engines.Die(100f);
            IsAlive = false;
        }

        public override void DieLeft()
        {
            if (engines != null)
                engines.Die(100f);
            IsAlive = false;
        }
    }
}
