/*
 * Drives a police swat ship enemy whose byte version picks its behavior. Version 0 brakes its
 * horizontal speed to zero, fires two machine guns in alternating bursts for five seconds, then
 * accelerates left. Versions 1 and 2 add vertical or horizontal police mines to the enemy
 * manager's list about once per second. The constructor converts level coordinates to screen space
 * and caches sprite rectangles with their placement offsets. Update creates the weapons and the
 * engine effect on its first call, moves the hull and every attached sprite by one shared offset,
 * and advances the per-version logic. The three Die overrides release the engine effect before
 * clearing IsAlive.
 */
using GameTest.Core;
using GameTest.GameObject.Weapons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanPoliceSwat : Enemy
    {
        /// <summary>
        /// Receives the mines spawned by versions 1 and 2.
        /// </summary>
        EnemyManager enemyManager;

        /// <summary>
        /// Each source rectangle is paired with a screen position. Update shifts every one of these
        /// positions by the same offset as the hull, so the parts stay attached.
        /// </summary>
        Rectangle sourceGlowBlue;
        Vector2 posGlowBlue;
        Rectangle sourceGlowRed;
        Vector2 posGlowRed;
        Rectangle sourceGlowTop;
        Vector2 posGlowTop;
        Rectangle machineGun;
        Vector2 machineGunPos;
        Rectangle sourceMain;
        Vector2 origin;
        /// <summary>
        /// Per-frame displacement (speed times dts), reused for the hull and all attached sprite
        /// positions.
        /// </summary>
        Vector2 offset;
        /// <summary>
        /// 0 is the gunner, 1 lays vertical mines, 2 lays horizontal mines; any other value only
        /// moves.
        /// </summary>
        byte version;

        /// <summary>
        /// timegun cycles through a 2 s firing pattern. timemine counts toward 1 s between mine
        /// drops and keeps any overshoot.
        /// </summary>
        float timegun, timemine;
        Vector2 mineSpeed, minePosOffset;
        Weapon weapon1;

        /// <summary>
        /// Version 0 phases, entered in order: brake, fire, leave. state0 is set on the first
        /// Update.
        /// </summary>
        bool state0, state1, state2;
        /// <summary>
        /// Cross-fades the blue and red glow sprites in Draw.
        /// </summary>
        Interface.Fader fader1;

        /// <summary>
        /// Offset from the hull position to the engine particle emitter, scaled from the 1600-wide
        /// layout.
        /// </summary>
        static Vector2 enginesOffset;
        BaseEf engines;
        Color engineColor;
        /// <summary>
        /// setposition and setspeed are in level units: both are multiplied by Game1.SCALE, and the
        /// position is offset from Game1.Left/Top. Scale is also multiplied by windowWidth/1600.
        /// </summary>
        public HumanPoliceSwat(EnemyManager EnemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion) : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            this.texture = Level.levelShips;
            this.enemyManager = EnemyManager;
            this.drawLevel = 1;
            mapZombieMaxTimer = 0.475f;
            this.ChainType = EffectManager.Chain.HumanTruckGarbageChain;
            origin = new Vector2(0, 0);
            this.Scale *=  Game1.windowWidth / 1600f ;
            this.position.X = Game1.Left + setposition.X * Game1.SCALE;
            this.position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            this.speed = setspeed * Game1.SCALE;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatMain);
            sourceGlowBlue = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatGlowBlue);
            // GetLastPlacement is read right after each GetHumans call, pairing each scaled offset
            // with the rectangle just fetched.
            posGlowBlue = position + BasicLevelTexture.GetLastPlacement * Scale;
            sourceGlowRed = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatGlowRed);
            posGlowRed = position + BasicLevelTexture.GetLastPlacement * Scale;
            sourceGlowTop = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatGlowTop);
            posGlowTop = position + BasicLevelTexture.GetLastPlacement * Scale;
            machineGun = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatMainGun);
            machineGunPos = position + BasicLevelTexture.GetLastPlacement * Scale;

            // The size comes from the scaled main sprite; Update later moves only the X/Y of
            // boundRect.
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            version = setversion;


            // Mines move vertically toward the other half of the screen. For example, a ship above
            // half of Game1.Bottom gets +50*SCALE (moving down); otherwise it gets -50*SCALE.
            if (version == 1)
            {
                if (position.Y < Game1.Bottom / 2f)
                    mineSpeed = new Vector2(setspeed.X, 50f * Game1.SCALE);
                else
                    mineSpeed = new Vector2(setspeed.X, -50f * Game1.SCALE);
                minePosOffset.Y = 20f * Game1.SCALE;
                minePosOffset.X = 100f * Game1.SCALE;
            }
            // Horizontal mines drift at half the unscaled setspeed.X, with no vertical speed.
            if (version == 2)
            {
                minePosOffset.Y = 20f * Game1.SCALE;
                minePosOffset.X = 100f * Game1.SCALE;
                mineSpeed = new Vector2(setspeed.X / 2, 0f);
            }

            Health = 100f;
            this.enemyScore = Game1.EnemyScore.s250;
            // Alpha is forced to 0 after Start, so the blue glow starts hidden and the red glow
            // fully visible.
            fader1 = new Interface.Fader();
            fader1.Start(0.0045f, true, 0f, 0, 0, 1);
            fader1.Alpha = 0f;

            enginesOffset = new Vector2(170, 88) * Game1.Scaler1600;
            engineColor = Color.White;
        }

        /// <summary>
        /// Plays the explosion sound immediately and twice more with delays of 100 and 250, then
        /// runs the base behavior.
        /// </summary>
        public override void MapZombieMod()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.PlayDelaySound(250, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }
        /// <summary>
        /// Spawns two debris pieces, each at the hull position plus its sprite placement and
        /// inheriting half the ship's speed. Piece 0 is flung left (negative X from Rand(-40,
        /// -70)); piece 1 is flung right.
        /// </summary>
        public override void MapZombieEnd()
        {
            Rectangle source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatDebris1);
            Vector2 offest = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanSwatDebris(0,
                                                                                     Level.StaticEnemyManager,
                                                                                     position + offest,
                                                                                     new Vector2(Helper.Rand(-40, -70), Helper.Rand(-15, 15)),
                                                                                     new Vector2(0, 0),
                                                                                     0,
                                                                                     Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f));
            // The debris just added is the last list element, so its levelspd is set by indexing
            // Count - 1 right after Add.
            Level.StaticEnemyManager.debrisObjects[Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.1f;

            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatDebris2);
            offest = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanSwatDebris(1,
                                                                                     Level.StaticEnemyManager,
                                                                                     position + offest,
                                                                                     new Vector2(Helper.Rand(75, 125), Helper.Rand(-15, -15)),
                                                                                     new Vector2(0, 0),
                                                                                     0,
                                                                                     Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f));
            Level.StaticEnemyManager.debrisObjects[Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.1f;

            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Runs once. The weapons and engine are created here, and engines is taken with
            // GetLastCreated directly after CreateEffect so it refers to this effect.
            if (startState)
            {
                weapon = new RobotMachineGunWeapon(bulletManager,
                                               position, 1, Game1.Ownership.Enemy);
                weapon1 = new RobotMachineGunWeapon(bulletManager,
                                               position + new Vector2(0, 100), 1, Game1.Ownership.Enemy);
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginesOffset, 40f, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetParticleRotation(0);
                engines.SetLayerDepth(1);
                startState = false;
                state0 = true;
            }
            if (engines != null)
                engines.SetParticlesPosition(position + enginesOffset);

            // dts is in seconds and the fader is driven in milliseconds.
            fader1.Update(dts * 1000);
            MapZombieUpdate(dts);

            offset = speed * dts;
            this.position += offset;
            machineGunPos += offset;
            posGlowBlue += offset;
            posGlowRed += offset;
            posGlowTop += offset;

            // Behavior runs only on screen; cb counts on-screen seconds.
            if (IsOnScreen)
            {
                cb += dts;
                if (version == 0)
                {
                    if (state0)
                    {
                        // Brakes at 75*SCALE per second squared. For example, a speed of
                        // -150*SCALE reaches zero after 2 s, and then firing starts.
                        this.speed.X = this.speed.X + 75f * Game1.SCALE * dts;
                        if (this.speed.X > 0f)
                        {
                            this.speed.X = 0f;
                            state0 = false;
                            state1 = true;
                            // Resets cb so the five-second firing window is counted from the stop.
                            cb = 0;
                        }
                    }
                    if (state1)
                    {
                        // Pattern: from 0 to 0.5 s the upper gun fires, from 1 to 1.5 s the lower
                        // one fires, and the gaps are silent. Past 2 s the timer wraps; for
                        // example, 2.03 becomes 0.03.
                        timegun += dts;
                        if (timegun < 0.5f)
                            weapon.Update(dts, position + new Vector2(28, 10) * Game1.Scaler1600, 0f, new Vector2(0, position.Y), true);
                        else if (timegun > 1f && timegun < 1.5f)
                            weapon1.Update(dts, position + new Vector2(-28, 58) * Game1.Scaler1600, 0f, new Vector2(0, position.Y), true);
                        else if (timegun > 2f)
                            timegun -= 2f;

                        if (cb > 5f)
                        {
                            state1 = false;
                            state2 = true;
                        }
                    }
                    if (state2)
                    {
                        // Accelerates left by 100*SCALE per second squared until the ship leaves.
                        this.speed.X = this.speed.X - 100f * Game1.SCALE * dts;
                    }
                }
                if (version == 1)
                {
                    // Mine timing starts 0.5 s after the ship appears, so the first mine drops at
                    // about cb 1.5. Subtracting 1 instead of zeroing keeps the long-run rate at
                    // one mine per second.
                    if (cb > 0.5f)
                    {
                        timemine += dts;
                        if (timemine > 1f)
                        {
                            enemyManager.Enemies.Add(new HumanPoliceMineVert(
                                                position + minePosOffset, mineSpeed,0));
                            timemine--;
                        }
                    }
                }
                if (version == 2)
                {
                    // Counting starts immediately, so the first horizontal mine comes just after 1
                    // s on screen.
                    if (cb > 0f)
                    {
                        timemine += dts;
                        if (timemine > 1f)
                        {
                            enemyManager.Enemies.Add(new HumanPoliceMineHori(
                                                position + minePosOffset, mineSpeed, 0));
                            timemine--;
                        }
                    }
                }
            }
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }



        /// <summary>
        /// The glows cross-fade. For example, with fader1.Alpha 0.3, blue is drawn at 0.3 and red
        /// at 0.7 of color. The gun sprite is drawn only for version 0.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, SpriteEffects.None, 0);
            if (version == 0)
                 spriteBatch.Draw(texture, machineGunPos, machineGun, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posGlowBlue, sourceGlowBlue, color*fader1.Alpha, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posGlowRed, sourceGlowRed, color*(1-fader1.Alpha), 0, origin, Scale, SpriteEffects.None, 0); 
        }

        /// <summary>
        /// Each death override does the same thing: it lets the engine effect die out if it was
        /// created, then clears IsAlive. None of them calls the base.
        /// </summary>
        public override void Die()
        {
            if(engines!=null)
                engines.Die(100);
            this.IsAlive = false;
        }
        public override void DieByCrash()
        {
            if (engines != null)
                engines.Die(100);
            this.IsAlive = false;
        }
        public override void DieLeft()
        {
            if (engines != null)
                engines.Die(100);
            this.IsAlive = false;
        }
    }
}
