/*
 * Builds and runs a composite robot cruiser enemy. The constructor lays out five drawn gear
 * sprites and six ship modules as scaled offsets from one position, and each frame MoveAll shifts
 * all of them by the same amount so they stay aligned. The engine effects and the shield are
 * created on the first Update and then follow the current position. While on screen and right of
 * Lzone, the cruiser arms once cb passes 4 and fires rockets when the player is vertically close,
 * alternating between two launch points. When Health reaches zero, DamageCheck starts a short
 * chain-effect phase, after which Update spawns three CruiserDebris pieces and calls Die.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Objects.RandomObjects;
using ParticleSystem.ParticleSys;
using GameTest.GameObjectManager;
using GameTest.Core;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using GameTest.GameObject.Enemy.ComplexEnemies;


namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotCruiser : ComplexEnemy
    {
        private SpriteEffects spriteEffect = SpriteEffects.None;
        private EnemyManager manager;
        private List<ShipGears> gears;
        private Vector2 offset, minespawnPointRearOff, minespawnPointTopOff, minespawnPointBtmOff, rocketTopOff, rocketBottomOff;
        /// <summary>
        /// Rocket speed and acceleration both point toward negative X, so fired rockets head left
        /// and keep speeding up that way.
        /// </summary>
        private Vector2 bulletAccel = new Vector2(-250f, 0f) * Game1.Scaler1600;
        private Vector2 bulletspeed = new Vector2(-55f, 0f) * Game1.Scaler1600;
        private bool zombieMod = false;
        private float zombieTimer = 0f;
        private BaseEf engine1, engine2;
        private Vector2 engPosition1, engPosition2;
        private BasicChain chain;
        private Vector2 shieldOffset;
        private float timemine, timerocket;
        private bool weaponactive;
        /// <summary>
        /// Rzone is the largest vertical gap between the player and Center that still allows a
        /// rocket shot. Lzone is the X value that position must exceed before any weapon logic
        /// runs.
        /// </summary>
        private float Rzone, Lzone;
        /// <summary>
        /// Alternates between 0 and 1 to pick the bottom or the top rocket point.
        /// </summary>
        private int rocketslot;
        /// <summary>
        /// At or below this Health no rocket is launched.
        /// </summary>
        private float critHealth;
        private Vector2 minespeed;
        
       
        public RobotCruiser(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            this.manager = enemyManager;
            
           

            texture = Level.levelShips;
            // Scale grows with window width relative to 1600 px, so a 1920 px window multiplies it
            // by 1.2. Every atlas offset below is multiplied by this Scale.
            this.Scale *= Game1.windowWidth / 1600f;


            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            gears = new List<ShipGears>();
            ship = new List<ShipModule>();
            // n indexes the Robots enum: the gear loop reads entries n to n+4, then n is advanced
            // by 5 so the module loop reads the next six entries.
            int n = 263; 

            for (int i = 0; i < 5; i++)
            {
                gears.Add(new ShipGears());
                // GetRobots returns the source rectangle and records the placement, origin and
                // rotation that the GetLast* calls below read, so those calls must come after it.
                gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + n));
                gears[i].position = this.position + BasicLevelTexture.GetLastPlacement * this.Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            n += 5;

            for (int i = 0; i < 6; i++)
            {
                ship.Add(new ShipModule());
                ship[i].boundRect = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + n));
                // The atlas X and Y are local offsets. They are scaled, added to position and
                // truncated to int, and the result is stored in both position and boundRect.
                ship[i].position.X = ship[i].boundRect.X = (int)(this.position.X + ship[i].boundRect.X * this.Scale);
                ship[i].position.Y = ship[i].boundRect.Y = (int)(this.position.Y + ship[i].boundRect.Y * this.Scale);
                ship[i].boundRect.Width = (int)(ship[i].boundRect.Width * this.Scale);
                ship[i].boundRect.Height = (int)(ship[i].boundRect.Height * this.Scale);
            }

            // The overall size comes from gears[4], the same sprite that the flash and the death
            // chain later use.
            Width = (int)(gears[4].source.Width * this.Scale);
            Height = (int)(gears[4].source.Height * this.Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            // The return value is discarded; the call is made only so that GetLastPlacement below
            // gives this entry's placement.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerMinePos);

            // All three mine points start from the same scaled placement. Top is raised by
            // 15*Scale and its Y is copied to the others. Top and bottom also move 25*Scale left,
            // so rear keeps the original X.
            minespawnPointRearOff = minespawnPointBtmOff = minespawnPointTopOff = BasicLevelTexture.GetLastPlacement * this.Scale;
            minespawnPointTopOff.Y -= 15f * this.Scale;
            minespawnPointBtmOff.Y = minespawnPointTopOff.Y;
            minespawnPointRearOff.Y = minespawnPointTopOff.Y;
            minespawnPointBtmOff.X -= 25f * this.Scale;
            minespawnPointTopOff.X -= 25f * this.Scale;

            Rzone = 150f * Game1.SCALE;
            Lzone = 200f * Game1.SCALE;
            minespeed = new Vector2(-10f, 0f) * this.Scale;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerRocketPosBtm);
            // A rocket point is the placement plus (-28, -45), all scaled. RocketShoot adds it to
            // position.
            rocketBottomOff = BasicLevelTexture.GetLastPlacement * this.Scale + new Vector2(-28f, -45f) * this.Scale;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerRocketPosTop);
            rocketTopOff = BasicLevelTexture.GetLastPlacement * this.Scale + new Vector2(-28f, -45f) * this.Scale;

            shieldOffset = new Vector2(10f, 8f) * Game1.Scaler1600;





            drawLevel = 1;
            Health = 150f;

            critHealth = 30f;

            
            this.enemyScore = Game1.EnemyScore.s250;

            spellPower = 0.05f;
            
        }
        
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The effects and shield are built on the first frame only, so Die and DieLeft expect
            // Update to have run at least once.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition1(), 25f, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);

                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition2(), 23f, Color.White);
                engine2 = Game1.effectManager.GetLastCreated();
                engine2.SetLayerDepth(2);

                shield = new Objects.ShieldAbsorbEnemyBig(260f, 150f, 200f, 0f, 80000, 1f, Center, Color.Blue);
                shield.ShieldOn();

               startState = false;
            }
            
            // Gears 1 to 3 spin at fixed rates of 2, 5 and -5 radians per second, while gears 0
            // and 4 keep their atlas rotation.
            gears[1].rotation += 2f * dts;
            gears[2].rotation += 5f * dts;
            gears[3].rotation -= 5f * dts;

            // Movement comes first, so the hit rectangles, engine particles and shield all use
            // this frame's position.
            MoveAll(dts);
            UpdateBoundShip();
            engine1.SetParticlesPosition(GetEnginePosition1());
            engine2.SetParticlesPosition(GetEnginePosition2());


            

            shield.Update(Center + shieldOffset, dts);

            if (IsOnScreen)
            {
                // This check runs before the firing check, so at or below critHealth no rocket
                // launches, even though the arming branch may set weaponactive back to true.
                if(Health <= critHealth) weaponactive = false;

                cb += dts;
                timerocket += dts;

                #region weapon

                // Example with SCALE 1: weapons work only while position.X > 200, and a shot needs
                // timerocket > 3 and a player Y within 150 of Center.Y. timerocket resets only
                // when a shot is fired, so a player who was out of range is fired at on the first
                // frame they come into range.
                if (position.X > Lzone)
                {
                    if (weaponactive)
                    {
                        if (timerocket > 3f)
                        {
                            if (Math.Abs(playerPosition.Y - Center.Y) < Rzone)
                            {
                                RocketShoot(dts);
                                timerocket = 0f;
                            }
                        }
                    }
                    else
                    {
                        if (cb > 4f)
                        {
                            weaponactive = true;
                        }
                    }
                }

                #endregion weapon
            }

            // zombieMod is set by DamageCheck once Health reaches 0; meanwhile the chain effect is
            // kept on gears[4].
            if (zombieMod)
            {
                zombieTimer += dts;

                chain.SetChainPosition(gears[4].position);

                // zombieMod is cleared first, so the three debris pieces (kinds 1, 2 and 3) are
                // spawned only once, 0.72 s after death, and then the cruiser dies.
                if (zombieTimer > 0.72f)
                {

                    zombieMod = false;

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerDeb1);
                    // The offset is scaled by Scaler1600, not Scale. The pieces get X speeds of
                    // -220..-200, -10..10 and 200..220, and half the cruiser's speed as shipVel.
                    Vector2 off = 1f * BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    manager.debrisObjects.Add(new Objects.RandomObjects.RobotDebris.CruiserDebris(1, manager, off + gears[4].position, new Vector2(Helper.Rand(-200f, -220f), Helper.Rand(10f, -10f)), new Vector2(0f, 0f), 0f, Helper.Rand(-0.5f, 0.5f), 1f, speed * 0.5f));

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerDeb2);
                    off = 1f * BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    manager.debrisObjects.Add(new Objects.RandomObjects.RobotDebris.CruiserDebris(2, manager, off + gears[4].position, new Vector2(Helper.Rand(10f, -10f), Helper.Rand(10f, -10f)), new Vector2(0f, 0f), 0f, Helper.Rand(-0.5f, 0.5f), 1f, speed * 0.5f));

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerDeb3);
                    off = 1f * BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    manager.debrisObjects.Add(new Objects.RandomObjects.RobotDebris.CruiserDebris(3, manager, off + gears[4].position, new Vector2(Helper.Rand(200f, 220f), Helper.Rand(10f, -10f)), new Vector2(0f, 0f), 0f, Helper.Rand(-0.5f, 0.5f), 1f, speed * 0.5f));
                  

                    Die();
                }
            }



        }
        
        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < gears.Count; i++)
            {
                // Only gears with isDrawable set are drawn, all with the same Scale and
                // spriteEffect.
                if(gears[i].isDrawable) spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0f);

                // The flash overlay always uses gears[4]'s sprite and position, whatever i is.
                Enemy.listOfDrawFlash[0].Init(texture, gears[4].position, gears[4].source, 0f, Scale, gears[4].origin, SpriteEffects.None);
                this.DrawFlash(1, 0.9f);
            }
        }
        
        private void MoveAll(float dts)
        {
            // The same offset is applied to position and to every gear and module, so the relative
            // layout never drifts.
            offset = speed * dts;
            position += offset;

            for (int i = 0; i < gears.Count; i++)
            {
                gears[i].position += offset;
            }

            for (int i = 0; i < ship.Count; i++) ship[i].position += offset;
        }

        private void UpdateBoundShip()
        {
            // The rectangles take truncated copies, while the float positions keep the fractional
            // movement.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            for (int i = 0; i < ship.Count; i++)
            {
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
        }

        public override void Die()
        {
            // Destroys the shield, fades both engines over 150 and marks the cruiser dead.
            this.shield.ShieldDestroy();
            engine1.Die(150f);
            engine2.Die(150f);

            IsAlive = false;
        }
        /// <summary>
        /// Does the same cleanup as Die.
        /// </summary>
        public override void DieLeft()
        {
            this.shield.ShieldDestroy();
            engine1.Die(150f);
            engine2.Die(150f);

            IsAlive = false;
        }

        public override void DamageCheck(int i)
        {
            // Once Health is 0 or less, every ship module is deactivated and the chain phase
            // starts; Update finishes the death 0.72 s later.
            ComplexEnemyHitFader();
            if (Health <= 0f)
            {
                zombieMod = true;
                zombieTimer = 0f;
                chain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotCruiserChain, gears[4].position, speed);

                for (int j = 0; j < ship.Count; j++) ship[j].isActive = false;
            }
        }

        public Vector2 GetEnginePosition1()
        {
            // The engine points are fixed offsets of (253, 33) and (253, 95), scaled and added to
            // position. The fields are rewritten and returned on each call.
            engPosition1.X = this.position.X + 253f * this.Scale;
            engPosition1.Y = this.position.Y + 33f * this.Scale;
            return engPosition1;
        }

        public Vector2 GetEnginePosition2()
        {
            engPosition2.X = this.position.X + 253f * this.Scale;
            engPosition2.Y = this.position.Y + 95f * this.Scale;
            return engPosition2;
        }

        private void RocketShoot(float dts)
        {
            // Slot 0 fires from the bottom point and slot 1 from the top. The muzzle effect is
            // nudged by (7, 10) or (5, 10), scaled.
            if (this.rocketslot == 0)
            {
                this.bulletManager.RobotRocketLong(this.position + this.rocketBottomOff, this.bulletspeed, this.bulletAccel, 0.75f, Game1.Ownership.Enemy, 10f, 1, 2f, 1f, false);
                
                Game1.effectManager.CreateEffect(EffectManager.Effects.RocketShoot, this.position + this.rocketBottomOff + new Vector2(7f, 10f) * Scale, 17f, Color.White, 0.15f, 0f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            }
            else if (this.rocketslot == 1)
            {
                this.bulletManager.RobotRocketLong(this.position + this.rocketTopOff, this.bulletspeed, this.bulletAccel, 0.75f, Game1.Ownership.Enemy, 10f, 1, 2f, 1f, false);

                Game1.effectManager.CreateEffect(EffectManager.Effects.RocketShoot, this.position + this.rocketTopOff + new Vector2(5f, 10f) * Scale, 17f, Color.White, 0.15f, 0f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            }

            // Cycles 0 to 1 and back to 0, so consecutive shots alternate points.
            rocketslot++;
            rocketslot %= 2;
        }

    }


}
