/*
 * Drives a two-module armored enemy that brakes into view, fires bursts of needle bullets, then
 * accelerates away to the left. The constructor lays out the main sprite, glow overlays and hit
 * modules from texture placements, and it holds back the vertical speed. The first Update builds
 * the shield and engine effect and starts the state0, state1, state2 sequence, which Update then
 * advances each frame. Movement is computed once per frame as offset and shared by the glows, the
 * modules and the bound rectangle through UpdateBoundShip. DamageCheck starts the map-zombie phase
 * when health runs out, and MapZombieEnd throws two debris pieces.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

using GameTest.Utlities;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObjectManager;
using GameTest.GameObject.Objects;
using GameTest.GameObject;

using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanArmyBTRB : ComplexEnemy
    {
        /// <summary>
        /// These are exclusive phases: state0 brakes after entry, state1 fires, and state2 leaves.
        /// Update only moves forward through them, never back.
        /// </summary>
        private bool state0, state1, state2;

        private Rectangle sourceMain;
        private Vector2 origin;
        SpriteEffects spriteEffect = SpriteEffects.None;

        private Rectangle sourceGlow1;
        private Vector2 posGlow1;
        private Rectangle sourceGlow2;
        private Vector2 posGlow2;
        private Vector2 offset;
        private Vector2 shieldOffset;

        /// <summary>
        /// iteraion counts volleys within a burst, alliteration counts finished bursts, and
        /// timeCool is the wait before the next volley, as used in the firing block of Update.
        /// </summary>
        private float iteraion, offsetY, timeCool;
        private int alliteration;

        Interface.Fader fader1, fader2;

        /// <summary>
        /// Static, so it is shared by every instance; each constructor and MapZombieEnd rewrite it
        /// with the same scaled value.
        /// </summary>
        private static Vector2 enginesOffset;
        private Vector2 machinegunPosOffset;
        private Vector2 bulletspeed;
        private BaseEf engines;

        private Color engineColor;
        public HumanArmyBTRB(BulletManager bulletmanager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay)
            : base(bulletmanager, setposition, setspeed, timeSpawn, delay)
        {
            
            drawLevel = 1;
            mapZombieMaxTimer = 0.475f;

            this.ChainType = EffectManager.Chain.HumanBtrChain;
            
            origin = new Vector2(0, 0);
            texture = Core.Level.levelShips;
            Scale *= Game1.windowWidth / 1600f;

            // setposition is in reference units: it is scaled by SCALE and placed from the play
            // area's Left/Top corner, and the speed gets the same scaling.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikBmain);

            sourceGlow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAGlow1);
            // GetLastPlacement belongs to the sprite fetched just before, so each glow position
            // must be read right after its own GetHumans call.
            posGlow1 = position + BasicLevelTexture.GetLastPlacement * Scale;

            sourceGlow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAGlow2);
            posGlow2 = position + BasicLevelTexture.GetLastPlacement * Scale;

            // Builds two hit modules from consecutive Humans entries starting at 115. Each entry's
            // rectangle holds a local offset and size, which are scaled and moved onto the ship,
            // so position and boundRect start equal.
            for (int a = 0; a < 2; a++)
            {
                ship.Add(new ShipModule());
                ship[a].boundRect = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(115 + a));
                ship[a].position.X = ship[a].boundRect.X = (int)(position.X + ship[a].boundRect.X * Scale);
                ship[a].position.Y = ship[a].boundRect.Y = (int)(position.Y + ship[a].boundRect.Y * Scale);
                ship[a].boundRect.Width = (int)(ship[a].boundRect.Width * Scale);
                ship[a].boundRect.Height = (int)(ship[a].boundRect.Height * Scale);
            }
            // The overall bound rectangle starts at the first module's corner but takes a fixed
            // 200 by 80 size, scaled.
            boundRect = ship[0].boundRect;
            boundRect.Width = Width = (int)(200 * Scale);
            boundRect.Height = Height = (int)(80 * Scale);

            Health = 50f;

            enemyScore = Game1.EnemyScore.s250;



            fader1 = new Interface.Fader();
            // The glow faders pulse in millisecond time, since Update passes dts * 1000; the
            // second runs faster and starts at half alpha.
            fader1.Start(0.0025f, true, 0f, 0f, 0.5f, 1f);
            fader1.Alpha = 1f;

            fader2 = new Interface.Fader();
            fader2.Start(0.0045f, true, 0f, 0f, 0.15f, 1f);
            fader2.Alpha = 0.5f;

            enginesOffset = new Vector2(190f, 75f) * Game1.Scaler1600;
            shieldOffset = new Vector2(10f, 12f) * Game1.Scaler1600;
            timeCool = 0.75f;
            machinegunPosOffset = new Vector2(52f, 8f) * Game1.Scaler1600;

            // Enter move
            offsetY = speed.Y;
            // The entry vertical speed is parked in offsetY and zeroed, so the ship moves only
            // horizontally until state0 ends and restores it.
            speed.Y = 0f;

            engineColor = Color.White;
            // Bullets leave to the left at 500 reference units per second; Update only rewrites
            // the Y part to make the spread.
            bulletspeed = new Vector2(-500f * Game1.SCALE, 0f);
        }

        public override void MapZombieMod()
        {
            // Three explosion sounds play, the second and third delayed by 50 and 100, before the
            // base class starts the zombie phase.
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.PlayDelaySound(50f, "sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.PlayDelaySound(100f, "sfx_explosion_generic_regular_1");

            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {
            Rectangle fragmentSource1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAdebris1);
            // The placement is read right after fetching the debris sprite and gives the
            // fragment's offset inside the ship.
            Vector2 fragmentPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // Debris index 2 picks the sprite and effect set in HumanBtrDebris. The piece is
            // thrown left with a small random vertical speed and spin, and it carries half of this
            // ship's velocity.
            Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanBtrDebris(2,
                Core.Level.StaticEnemyManager, position + fragmentPos1,
                new Vector2(Helper.Rand(-120, -120f), Helper.Rand(10f, -10f)), new Vector2(0f, 0f),
                0f, Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f));

            // Add appends, so the last entry is the piece just created.
            Core.Level.StaticEnemyManager.debrisObjects[Core.Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.1f;

            Rectangle fragmentSource2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BronevikAdebris2);
            Vector2 fragmentPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // Piece 3 is thrown to the right instead, with the same vertical spread and spin.
            Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanBtrDebris(3,
                Core.Level.StaticEnemyManager, position + fragmentPos2,
                new Vector2(Helper.Rand(170, 170f), Helper.Rand(10f, -10f)), new Vector2(0f, 0f),
                0f, Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f));

            Core.Level.StaticEnemyManager.debrisObjects[Core.Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.1f;

            // Restores the faders, the engine offset and the engine color to their constructor
            // values before the base class ends the zombie phase.
            fader1 = new Interface.Fader();
            fader1.Start(0.0025f, true, 0f, 0f, 0.5f, 1f);
            fader1.Alpha = 1f;

            fader2 = new Interface.Fader();
            fader2.Start(0.0045f, true, 0f, 0f, 0.15f, 1f);
            fader2.Alpha = 0.5f;

            enginesOffset = new Vector2(190f, 75f) * Game1.Scaler1600;

            engineColor = Color.White;

            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Zombie timing runs first each frame, before movement and firing.
            MapZombieUpdate(dts);
            // startState is true on the first update, so the shield and the engine effect exist
            // from then on, and shield.Update below depends on that.
            if (startState)
            {
                shield = new Objects.ShieldAbsorbEnemyBig(200f, 120f, 100f, 0f, 80000, 1f, Center , Color.Blue);
                shield.ShieldOn();

                
                // The engine effect is kept in engines so it can follow the ship and have its
                // power changed as the state changes.
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngineBig, position + enginesOffset, 45f, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(0);
                engines.SetParticleRotation(0f);

                startState = false;
                state0 = true;
            }
            if(engines != null)
                engines.SetParticlesPosition(position + enginesOffset);

            // The shield follows the center with a small offset; the faders advance in
            // milliseconds.
            shield.Update(Center + shieldOffset, dts);
            fader1.Update(dts * 1000f);
            fader2.Update(dts * 1000f);

            // offset is kept in a field because UpdateBoundShip shifts the modules by the same
            // amount.
            offset = speed * dts; 
            position += offset;
            posGlow1 += offset;
            posGlow2 += offset;
            UpdateBoundShip();


            if (state0)
            {
                // Braking: speed.X rises by 200 reference units per second until it passes zero.
                // For example, with SCALE 1 and an entry speed.X of -300, this takes 1.5 s. The
                // ship then holds its X, gets offsetY back as vertical speed, and the engines drop
                // to 0.6 power.
                speed.X += 200f * Game1.SCALE * dts;
                if (speed.X > 0)
                {

                    speed.X = 0f;
                    state0 = false;
                    state1 = true;
                    speed.Y = offsetY;
                    engines.SetPower(0.6f, 500f);
                }
            }
            if (state2)
            {
                // Leaving: speed.X falls by 100 reference units per second with the engines at
                // full power.
                speed.X -= 100f * Game1.SCALE * dts;
                engines.SetPower(1f, 500f);
            }

            // Firing and its timer advance only while the ship is on screen, so time spent off
            // screen does not count toward the cooldown.
            if (IsOnScreen)
            {
                if (state1)
                {
                    cb += dts;

                    // The first volley waits 0.75 s and each later volley waits 0.12 s. After
                    // every third volley the wait becomes 1 s and one burst is counted.
                    if (cb > timeCool)
                    {
                        // A muzzle-flash light at the gun is pushed along with the ship's speed
                        // and given layer depth 255.
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight,
                            position + machinegunPosOffset, new Vector2(15f, 10f), new Color(60, 90, 255) * 0.95f, 0.075f, 0.2f);

                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                        // Five needles fan out from one X speed with Y speeds of 0, +10, -10, +20
                        // and -20 reference units; negating bulletspeed.Y reuses the previous
                        // value for each mirrored shot.
                        bulletspeed.Y = 0;
                        bulletManager.NeedleBullet(position + machinegunPosOffset, bulletspeed, Vector2.Zero, 1f, Game1.Ownership.Enemy, 5f, 1);
                        bulletspeed.Y = 10f * Game1.SCALE;
                        bulletManager.NeedleBullet(position + machinegunPosOffset, bulletspeed, Vector2.Zero, 1f, Game1.Ownership.Enemy, 5f, 1);
                        bulletspeed.Y *= -1;
                        bulletManager.NeedleBullet(position + machinegunPosOffset, bulletspeed, Vector2.Zero, 1f, Game1.Ownership.Enemy, 5f, 1);
                        bulletspeed.Y = 20f * Game1.SCALE;
                        bulletManager.NeedleBullet(position + machinegunPosOffset, bulletspeed, Vector2.Zero, 1f, Game1.Ownership.Enemy, 5f, 1);
                        bulletspeed.Y *= -1;
                        bulletManager.NeedleBullet(position + machinegunPosOffset, bulletspeed, Vector2.Zero, 1f, Game1.Ownership.Enemy, 5f, 1);

                        cb = 0;
                        iteraion++;
                        timeCool = 0.12f;
                        // Three volleys end a burst. After the sixth burst, when alliteration
                        // reaches 6, the ship stops moving vertically and switches to leaving, so
                        // it fires 18 volleys or 90 needles in all.
                        if (iteraion > 2)
                        {  
                            iteraion = 0; 
                            timeCool = 1f;
                            alliteration++;

                            if (alliteration > 5)
                            {
                                state1 = false;
                                state2 = true;
                                speed.Y = 0f;
                            }
                        }
                    }
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The origin is zero, so position and the glow positions are top-left corners; each
            // glow is tinted by its fader's alpha.
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffect, 0);
            spriteBatch.Draw(texture, posGlow1, sourceGlow1, color * fader1.Alpha, 0, origin, Scale, spriteEffect, 0);
            spriteBatch.Draw(texture, posGlow2, sourceGlow2, color * fader2.Alpha, 0, origin, Scale, spriteEffect, 0);
        }

        /// <summary>
        /// Keeps the bound rectangle on the ship's position and shifts each module by this frame's
        /// offset. The modules keep float positions, so their int rectangles don't build up
        /// rounding drift.
        /// </summary>
        private void UpdateBoundShip()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
            for (int a = 0; a < ship.Count; a++)
            {
                ship[a].position += offset;
                ship[a].boundRect.X = (int)ship[a].position.X;
                ship[a].boundRect.Y = (int)ship[a].position.Y;
            }
        }
        /// <summary>
        /// Every removal path marks the ship dead, destroys its shield and fades the engine effect
        /// over 100.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
            shield.ShieldDestroy();
            if (engines != null) engines.Die(100f);
        }
        public override void DieLeft()
        {
            IsAlive = false;
            shield.ShieldDestroy();
            if (engines != null) engines.Die(100f);
        }
        public override void DieByCrash()
        {
            IsAlive = false;
            shield.ShieldDestroy();
            if (engines != null) engines.Die(100f);   
        }
        public override void DamageCheck(int i)
        {
            // Once health is zero or below, this starts the zombie phase and disables every hit
            // module.
            if (Health <= 0)
            {
                MapZombieMod();
                for (int a = 0; a < ship.Count; a++)
                    ship[a].isActive = false;
            }
        }
    }
}
