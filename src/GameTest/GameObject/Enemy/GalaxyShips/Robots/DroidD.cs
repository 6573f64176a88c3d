/*
 * An enemy robot that flies a scripted path picked by version, fires its long weapon only while on
 * screen in state1, and can carry a reflect shield and a timed score bonus. The constructor maps
 * design coordinates to screen space and precomputes the turn thresholds. The first Update,
 * flagged by startState, builds the engine effects, shield, weapon and bonus glow. Each later
 * Update runs the state machine, moves the droid and re-anchors its effects. The death methods
 * destroy the engine effects made in that first Update, so they rely on it having run.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class DroidD : Enemy
    {
        /// <summary>
        /// Alpha of the glow overlay drawn over the hull; restarted on every weapon shot.
        /// </summary>
        Interface.Fader glowFader;

        /// <summary>
        /// Seconds the s100 bonus lasts; also passed as the bonus glow's power.
        /// </summary>
        float TimeBonus = 10;

        Rectangle source;
        Vector2 origin;
        /// <summary>
        /// Turn thresholds in screen pixels, from design offsets times Game1.SCALE: leftPoint ends
        /// the version 0 approach, upPoint and bottomPoint end its vertical run, and leftPoint2
        /// bounds the version 1 hover zone.
        /// </summary>
        float leftPoint;
        float upPoint;
        float bottomPoint;
        float leftPoint2;
        float offsetSpeedY;
        float offsetSpeedX;
        /// <summary>
        /// True when spawned in the upper half, so version 0 heads down and turns at bottomPoint.
        /// </summary>
        bool isUp;
        ParticleSystem.ParticleSys.BaseEf engine1;
        Interface.Fader engineFader = new Interface.Fader();
        Vector2 engPosition1;
        ParticleSystem.ParticleSys.BaseEf engine2;
        Vector2 engPosition2;
        Vector2 cannonPos = new Vector2(8, 40) * Game1.Scaler1600;
        /// <summary>
        /// 0 or 1 picks the pattern; any other value keeps the spawn speed and never enters state1,
        /// so that droid never fires.
        /// </summary>
        byte version;
        ParticleSystem.ParticleSys.BaseEf bonusEf;
        float timerbonus;
        bool isBonus;
        bool isShielded;
        Vector2 glowPos;
        Rectangle glow;
        /// <summary>
        /// At most one is true after the first Update; state1 is the firing state and state2 is
        /// version 0's final leg with no way out.
        /// </summary>
        bool state0;
        bool state1;
        bool state2;
        public DroidD(GameTest.GameObjectManager.BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, byte setversion, byte setshield, byte setbonus)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            glowFader = new Interface.Fader();
            texture = Core.Level.levelShips;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronReflectMain);
            origin = new Vector2(0, 0);
            glow = new Rectangle(1607, 1541, 74, 94);
            glowPos = new Vector2(12, -13) * Game1.Scaler1600;

            // Scales the sprite by window width over 1600, e.g. 1.2 for a 1920-wide window.
            Scale = Scale * Game1.windowWidth / 1600;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            version = setversion;
            bw = setbonus;
            leftPoint = Game1.Left + 500 * Game1.SCALE;
            upPoint = Game1.Top + 50 * Game1.SCALE;
            bottomPoint = Game1.Top + 600 * Game1.SCALE;
            leftPoint2 = Game1.Left + 400 * Game1.SCALE;
            offsetSpeedX = speed.X;
            // With spawn speed (-200, 0), an upper-half droid gets offsetSpeedY -100, which
            // version 0 negates to +100 so it moves down toward bottomPoint.
            if (position.Y < Game1.Bottom / 2)
            {
                offsetSpeedY = speed.X / 2;
                isUp = true;
            }
            else
            {
                offsetSpeedY = -speed.X / 2;

                isUp = false;
            }
            if (version == 1)
            {

                offsetSpeedY =  speed.Y;
            }
            // Version 0 is always shielded because its states toggle the shield; version 1 is
            // shielded only when setshield is 1.
            if (setshield == 1 || version == 0) isShielded = true;
            Health = 50;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.1f;
            engineFader.Alpha = 1;
            engineFader.minAlpha = 0.45f; 
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            engineFader.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);
            glowFader.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);
            // First-Update setup creates the effects, shield, weapon and bonus glow, then clears
            // startState so it runs once.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition1(), 25, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition2(), 23, Color.White);
                engine2 = Game1.effectManager.GetLastCreated();
                engine2.SetLayerDepth(2);
                if (isShielded)
                {
                    shield = new Objects.ShieldReflectEnemy(120, 1, Center, Color.White);
                    shield.ShieldOn();
                }

                weapon = new Weapons.EnemyWeapons.RobotLong2Weapon(bulletManager, GetCannonPos(), 1, Game1.Ownership.Enemy);
                weapon.SetRateOfFire(8);
                startState = false;
                state0 = true;
                // bw holds setbonus; 1 makes the droid worth s100 until timerbonus passes
                // TimeBonus.
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.GlowLight, Center, 200, Color.Yellow);
                    bonusEf = Game1.effectManager.GetLastCreated();
                    bonusEf.SetLayerDepth(2);
                    bonusEf.SetPower(TimeBonus);
                    enemyScore=Game1.EnemyScore.s100;
                    isBonus = true;
                }
            }
            if (engine1 != null)
            {
                // Standing still fades the engines out from full; moving again restarts them only
                // once the fader sits at its 0.45 minimum, so neither call repeats while the fader
                // is in between.
                if (speed.X == 0 && speed.Y == 0)
                {
                    if (engineFader.Alpha == 1)
                       engineFader.FadeOut(350f);
                }
                else
                    if (engineFader.Alpha == 0.45f)
                        engineFader.Start(0.005f);
                    
                engine1.SetPower(engineFader.Alpha);
                engine2.SetPower(engineFader.Alpha);
            }
            cb += dts;
            if (version == 0)
            {
                if (state0)
                {
                    // Past leftPoint, X speed halves and reverses (-200 becomes +100), the
                    // vertical run starts, the shield drops and firing begins.
                    if (Position.X < leftPoint)
                    {
                        speed.Y = -offsetSpeedY;
                        speed.X = -speed.X / 2;
                        shield.ShieldOff();
                        state0 = false;
                        state1 = true;
                    }
                }
                if (state1)
                {
                    // At the far threshold vertical motion stops and X speed reverses and doubles,
                    // +100 back to -200, so it exits left at spawn speed, shielded again unless
                    // isTurnOff is set.
                    if ((isUp && Position.Y > bottomPoint) || (!isUp && Position.Y < upPoint))
                    {
                        speed.Y = 0;
                        speed.X = -speed.X * 2;
                        if (!isTurnOff)
                            shield.ShieldOn();
                        state1 = false;
                        state2 = true;
                    }
                }
            }
            if (version == 1)
            {
                // Inside the zone on screen: once cb, which gains dts each frame, passes 1 the
                // droid stops and fires; after 2 more seconds it resumes with the vertical speed
                // flipped, zigzagging.
                if (IsOnScreen && position.X > leftPoint2)
                {
                    if (state0)
                    {
                        if (cb > 1)
                        {
                            cb = 0;
                            speed.X = speed.Y = 0;
                            state0 = false;
                            state1 = true;
                        }
                    }
                    if (state1)
                    {
                        if (cb > 2)
                        {
                            cb = 0;
                            speed.X = offsetSpeedX;
                            offsetSpeedY = -offsetSpeedY;
                            speed.Y =  offsetSpeedY;
                            state1 = false;
                            state0 = true;
                        }
                    }
                }
                else
                {
                    // Outside the zone, including before entering the screen, it flies left at a
                    // raw 200 per second with cb held at zero.
                    speed.X = -200;
                    speed.Y = 0;
                    cb = 0;
                }
            }

            Position += Speed * dts;
            engine1.SetParticlesPosition(GetEnginePosition1());
            engine2.SetParticlesPosition(GetEnginePosition2());
            UpdateBoundRect();
            if (isBonus)
            {
                // The score reverts after TimeBonus seconds, but the glow effect stays until death
                // or exit.
                timerbonus += dts;
                bonusEf.SetParticlesPosition(Center);
                if (timerbonus > TimeBonus)
                {
                    enemyScore = Game1.EnemyScore.s50;
                    isBonus = false;
                }
            }
            // Updated every frame to track the cannon; the last argument lets it fire only on
            // screen in state1.
            if (IsOnScreen && state1)
                weapon.Update(dts, GetCannonPos(), speed, playerPosition, true);
            else
                weapon.Update(dts, GetCannonPos(), speed, playerPosition, false);

            if (weapon.Shooted)
            {
                // Clearing the flag means one shot starts one glow flash.
                weapon.Shooted = false;
                glowFader.Start(0.007f,false,0,0,0,0.9f);
            }

            if (!isTurnOff && isShielded)
            shield.Update(Center, dts);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Hull first, then the glow region at glowPos faded by glowFader.Alpha.
            spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position+glowPos, glow, color * glowFader.Alpha, 0, origin, Scale, SpriteEffects.None, 0);
            listOfDrawFlash[0].Init(texture, position, source, 0, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 3);
        }
        public override void Die()
        {
            GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidD, Center, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            weapon.WeaponDestroy();
            if (isShielded)
                shield.ShieldDestroy();
            engine1.Destroy();
            engine2.Destroy();
            if (isBonus)
                bonusEf.Die(200);
            IsAlive = false;
        }
        public override void DieByCrash()
        {
            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.DroidD, Center, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            engine1.Destroy();
            engine2.Destroy();
            if (isBonus)
                bonusEf.Die(200);
            base.DieByCrash();
        }
        /// <summary>
        /// Leaving the screen removes the engine and bonus effects without explosion or sound.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Destroy();
            engine2.Destroy();
            if (isBonus)
                bonusEf.Die(200);
            base.DieLeft();
        }
        /// <summary>
        /// cannonPos is scaled once by Scaler1600, so the muzzle offset ignores Scale.
        /// </summary>
        public Vector2 GetCannonPos()
        {
            return cannonPos + position;
        }
        public Vector2 GetEnginePosition1()
        {
            // Nozzle offsets (72, 28) and (64, 44) are sprite pixels scaled by Scale from the
            // top-left origin.
            engPosition1.X = position.X + 72 * Scale;
            engPosition1.Y = position.Y + 28 * Scale;
            return engPosition1;
        }
        public Vector2 GetEnginePosition2()
        {
            engPosition2.X = position.X + 64 * Scale;
            engPosition2.Y = position.Y + 44 * Scale;
            return engPosition2;
        }
    }
}
