/*
 * A scrolling tank enemy built from six sprite parts and six hit-box modules read from
 * BasicLevelTexture, all moved together by speed each frame in MoveAll. Update runs the zombie
 * timer and creates the engine effect and both machine guns on its first call. Once 2 s have
 * passed and the tank is past 200 scaled units, it fires the main cannon every 1.25 s. It also
 * drives cannon recoil through turretFader and turns the two barrels toward the player.
 * DamageCheck starts zombie mode at zero health, and MapZombieEnd then adds three debris pieces
 * before the base runs.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest.GameObject.Weapons;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;

using PerformanceUtility.GameDebugTools;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
     class HumanArmyHeavyTankB : ComplexEnemy
    {
        /// <summary>
        /// Sprite parts: 0 and 1 are the aiming barrels, 2 sets Width and Height, and 3 and 4
        /// recoil after each main-cannon shot.
        /// </summary>
        List<ShipGears> gears;

        /// <summary>
        /// Displacement of the last MoveAll, speed times dts; it is also added to basePosCannon.
        /// </summary>
        Vector2 offset;

        SpriteEffects spriteEffect = SpriteEffects.None;

        /// <summary>
        /// Its Alpha scales the recoil of parts 3 and 4 in Update, and ShootMainCannon restarts it.
        /// </summary>
        Fader turretFader;

        Cannon cannon;
        RobotMachineGunWeapon machineguntop;
        RobotMachineGunWeapon machinegunbottom;

        /// <summary>
        /// Aiming scratch for barrel 0; the matching block below serves barrel 1.
        /// </summary>
        float dx1;
        float dy1;
        float angle1;
        float difference1;
        Vector2 rotateBack1;

        float dx2;
        float dy2;
        float angle2;
        float difference2;
        Vector2 rotateBack2;

        /// <summary>
        /// Scaled sprite widths, the distance from each barrel's pivot to its tip.
        /// </summary>
        float barrelLong1;
        float barrelLong2;

        /// <summary>
        /// Offsets of parts 3 and 4 from position; Update adds position back each frame.
        /// </summary>
        Vector2 canonDefaultPos1;
        Vector2 canonDefaultPos2;

        ParticleSystem.ParticleSys.BaseEf engine;

        /// <summary>
        /// Frame time in milliseconds, the unit passed to turretFader.Update.
        /// </summary>
        float miliseconds;

        /// <summary>
        /// Full recoil travel at Alpha 1; part 4 moves half of it.
        /// </summary>
        Vector2 distanceCannon;

        Vector2 enginesPos;

        /// <summary>
        /// shootTimer counts toward the next cannon shot; timer2 counts from the first Update and
        /// holds fire for the first 2 s.
        /// </summary>
        float shootTimer;
        float timer2;

        int shootCounter;

        Vector2 smokeSpeedDefault = new Vector2(80, 80) * Game1.Scaler1600;
        /// <summary>
        /// Only X is ever assigned, from smokeSpeedDefault, so the drift added to the smoke has Y
        /// 0.
        /// </summary>
        Vector2 smokeSpeed;

        Vector2 basePosCannon;

        Vector2 shootOffset;

        /// <summary>
        /// Counts main-cannon shots so every third one uses long smoke.
        /// </summary>
        int counterSmoke;

        Vector2 tempPos;

        public HumanArmyHeavyTankB(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Core.Level.levelShips;
            // Scale follows window width against a 1600-wide layout; an 800-wide window halves it.
            Scale *= Game1.windowWidth / 1600f;

            // Spawn coordinates are layout units, mapped to the screen through Game1.Left,
            // Game1.Top and Game1.SCALE.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;

            gears = new List<ShipGears>();
            ship = new List<ShipModule>();

            // Humans entries 140 to 145 are the sprite parts; after a += 6, entries 146 to 151 are
            // the hit boxes.
            int a = 140;

            for (int i = 0; i < 6; i++)
            {
                gears.Add(new ShipGears());
                // GetLastPlacement, GetLastOrigin and GetLastRotation describe the entry just
                // fetched, so they are read straight after GetHumans.
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + a));
                gears[i].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            a += 6;

            for (int i = 0; i < 6; i++)
            {
                ship.Add(new ShipModule());
                // Module rectangles arrive in layout units. X and Y are scaled, offset by position
                // and stored truncated in both position and boundRect, then Width and Height are
                // scaled.
                ship[i].boundRect = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + a));

                ship[i].position.X = ship[i].boundRect.X = (int)(position.X + ship[i].boundRect.X * Scale);
                ship[i].position.Y = ship[i].boundRect.Y = (int)(position.Y + ship[i].boundRect.Y * Scale);

                ship[i].boundRect.Width = (int)(ship[i].boundRect.Width * Scale);
                ship[i].boundRect.Height = (int)(ship[i].boundRect.Height * Scale);
            }

            // Overall bounds take their size from part 2.
            Width = (int)(gears[2].source.Width * Scale);
            Height = (int)(gears[2].source.Height * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            turretFader = new Fader();

            // Parts 3 and 4 become offsets from position, because Update rebuilds their positions
            // from these offsets every frame.
            gears[3].position -= position;
            gears[4].position -= position;

            // basePosCannon and canonDefaultPos1 start from the same offset, and the cannon is
            // created at that offset plus shootOffset.
            basePosCannon = canonDefaultPos1 = gears[3].position;
            canonDefaultPos2 = gears[4].position;

            // The origin sits at the right edge, mid-height, so barrel 0 pivots on its right end.
            // Position moves by that origin times Game1.Scaler1600 to offset the moved pivot.
            gears[0].origin = new Vector2(gears[0].source.Width, gears[0].source.Height / 2);
            gears[0].position += gears[0].origin * Game1.Scaler1600;
            barrelLong1 = gears[0].source.Width * Scale;

            // Same pivot setup for barrel 1.
            gears[1].origin = new Vector2(gears[1].source.Width, gears[1].source.Height / 2);
            gears[1].position += gears[1].origin * Game1.Scaler1600;
            barrelLong2 = gears[1].source.Width * Scale;

            shootOffset = new Vector2(0, 10) * Game1.Scaler1600;

            drawLevel = 1;

            Health = 200;
            enemyScore = Game1.EnemyScore.s250;

            spellPower = 0.05f;

            distanceCannon = new Vector2(55, 0) * Game1.Scaler1600;

            enginesPos = new Vector2(351, 95) * Game1.Scaler1600;

            cannon = new Cannon(bulletManager, basePosCannon + shootOffset, 1, Game1.Ownership.Enemy, new Color(0, 0, 0), 1.4f, 1.2f, 1f);

            mapZombieMaxTimer = 0.815f;

            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanTankChain;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            MapZombieUpdate(dts);

            // First Update only: the engine and both machine guns are created here. Die, DieLeft
            // and DamageCheck call engine, so they need at least one Update to have run.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineBig, enginesPos + position, 60, Color.White);
                engine = Game1.effectManager.GetLastCreated();
                engine.SetLayerDepth(1);

                machineguntop = new RobotMachineGunWeapon(bulletManager, GetWeaponPosition1(), 1, Game1.Ownership.Enemy);
                machinegunbottom = new RobotMachineGunWeapon(bulletManager, GetWeaponPosition1(), 1, Game1.Ownership.Enemy);

                startState = false;
            }

            if(engine!= null)
            engine.SetParticlesPosition(enginesPos + position);

            // The cannon's shoot effect follows the turret base, except during zombie mode.
            if (!inMapZombie)
                cannon.shoot.SetParticlesPosition(canonDefaultPos1 + position + shootOffset);

            // The inner if is the outer if's only body, so fire time builds up only while X is
            // past 200 scaled units and after 2 s. With dts 0.02, a shot fires about every 63
            // frames.
            timer2 += dts;
            if (position.X > 200 * Game1.Scaler1600)
            if (timer2 > 2)
            {
                shootTimer += dts;

                if (shootTimer > 1.25f)
                {
                    shootTimer = 0;
                    ShootMainCannon();

                    shootCounter++;
                }
            }

            // Recoil places each part at position plus its stored offset plus distanceCannon times
            // Alpha. At Alpha 0.4, part 3 moves 22 and part 4 moves 11 scaled units, and MoveAll
            // then adds this frame's offset.
            gears[3].position = canonDefaultPos1 + distanceCannon * turretFader.Alpha + position;
            gears[4].position = canonDefaultPos2 + distanceCannon * turretFader.Alpha * 0.5f + position;

            miliseconds = dts * 1000;
            turretFader.Update(miliseconds);
            

            MoveAll(dts);

            UpdateBoundShip();

            basePosCannon += offset;

            // Aiming and the machine guns run only while on screen, and cb only advances then.
            if (IsOnScreen)
            {
                cb += dts;

                dx1 = playerPosition.X - gears[0].position.X;
                dy1 = playerPosition.Y - gears[0].position.Y;
                // Adding 3.14 flips the angle because the barrels point left from their right-edge
                // pivot. Each step is clamped to 0.005 and scaled by 62.5 times dts, at most about
                // 0.31 rad per second.
                angle1 = 3.14f + (float)Math.Atan2(dy1, dx1);
                difference1 = Helper.CalcAngle(angle1 - gears[0].rotation);
                difference1 = MathHelper.Clamp(difference1, -0.005f, 0.005f); gears[0].rotation += difference1 * 62.5f * dts;
                // Barrel 0 stays within 0 to 0.7 rad and barrel 1 within -0.7 to 0, mirrored
                // ranges.
                gears[0].rotation = MathHelper.Clamp(gears[0].rotation, 0, 0.7f);

                dx2 = playerPosition.X - gears[1].position.X;
                dy2 = playerPosition.Y - gears[1].position.Y;
                angle2 = 3.14f + (float)Math.Atan2(dy2, dx2);
                difference2 = Helper.CalcAngle(angle2 - gears[1].rotation);
                difference2 = MathHelper.Clamp(difference2, -0.005f, 0.005f); gears[1].rotation += difference2 * 62.5f * dts;
                gears[1].rotation = MathHelper.Clamp(gears[1].rotation, -0.7f, 0f);

                // cb runs a 2.5 s cycle. Below 2 s the guns update with last argument false; from
                // 2 to 2.5 s they update with true, which also needs X past 200 scaled units. At
                // exactly 2, neither branch runs.
                if (cb < 2)
                {
                    machineguntop.Update(dts, GetWeaponPosition1(), gears[0].rotation, playerPosition, false);
                    machinegunbottom.Update(dts, GetWeaponPosition2(), gears[1].rotation, playerPosition, false);

                }

                if (position.X > 200 * Game1.Scaler1600)
                {
                    if (cb > 2)
                    {
                        machineguntop.Update(dts, GetWeaponPosition1(), gears[0].rotation, playerPosition, true);
                        machinegunbottom.Update(dts, GetWeaponPosition2(), gears[1].rotation, playerPosition, true);
                    }
                }

                if (cb > 2.5f)
                    cb = 0f;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Each drawable part uses the shared Scale and spriteEffect at depth 0.
            for (int i = 0; i < gears.Count; i++)
            {
                if(gears[i].isDrawable)
                spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
            }

            // Fills the first six flash slots with each part's position, source and origin at
            // rotation 0, matching the count 6 passed to DrawFlash.
            for (int i = 0; i < 6; i++)
            {
                Enemy.listOfDrawFlash[i].Init(texture, gears[i].position, gears[i].source,0f,Scale, gears[i].origin, SpriteEffects.None);
            }
            DrawFlash(6, 0.7f);
        }

        /// <summary>
        /// Moves position, every part and every module by speed times dts, and keeps that step in
        /// offset.
        /// </summary>
        private void MoveAll(float dts)
        {
            offset = speed * dts;
            position += offset;

            for (int i = 0; i < gears.Count; i++)
            {
                gears[i].position += offset;
            }

            for (int i = 0; i < ship.Count; i++)
                ship[i].position += offset;
        }

        /// <summary>
        /// Copies float positions into the integer rectangles, truncating; sizes stay unchanged.
        /// </summary>
        private void UpdateBoundShip()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            for (int i = 0; i < ship.Count; i++)
            {
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
        }

        #region Canons
        /// <summary>
        /// Fires one main-cannon round from part 3's current recoiled point plus shootOffset:
        /// screen shake, muzzle light, smoke, fader restart and the cannon shot.
        /// </summary>
        void ShootMainCannon()
        {
            Game1.PostEffect.shake.CreateShake(0.1f, 3, 0, 0.5f, 4);

            tempPos = gears[3].position + shootOffset;
            smokeSpeed.X = smokeSpeedDefault.X;

            Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, tempPos, new Vector2(20, 15), new Color(255, 196, 46) * 0.99f, 0.075f, 0.15f);

            // The light is given the tank's speed so it keeps pace with the tank.
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

            // Shots 1 and 2 each create two medium smokes; shot 3 swaps one for long smoke and
            // resets the count to 0.
            counterSmoke++;

            if (counterSmoke == 3)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, tempPos, speed + smokeSpeed, 30, new Color(120, 120, 120) * 0.5f);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium, tempPos, speed + smokeSpeed, 30, new Color(120, 120, 120) * 0.6f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                counterSmoke = 0;
            }
            else
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium, tempPos, speed + smokeSpeed, 30, new Color(120, 120, 120) * 0.5f);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium, tempPos, speed + smokeSpeed, 30, new Color(120, 120, 120) * 0.6f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            }

            // Restarts the fader whose Alpha drives recoil in Update.
            turretFader.Start(0.025f, false, 0, 0, 0, 1, 0.00135f);

            cannon.Shoot(gears[3].position + shootOffset, true, true);
        }
        #endregion

        #region MapZombie
        public override void MapZombieMod()
        {
            base.MapZombieMod();
        }

        /// <summary>
        /// Adds three debris pieces at the placements of TankLeshyDebris1 to 3, using GetHumans
        /// only for what it leaves in GetLastPlacement. Their random vectors lean negative Y,
        /// positive X and positive Y respectively, and each also gets speed times 0.5. The base
        /// call runs last.
        /// </summary>
        public override void MapZombieEnd()
        {
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TankLeshyDebris1);
            Vector2 placement = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanHeavyTankDebris(3, Core.Level.StaticEnemyManager, position + placement,
                new Vector2(Helper.Rand(-20, 20), Helper.Rand(-150, -170)),
            new Vector2(0, 0), 0f, Helper.Rand(0.5f, -0.5f), 1f,
            speed * 0.5f, 1.0f, 1.0f
                ));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TankLeshyDebris2);
            placement = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanHeavyTankDebris(4, Core.Level.StaticEnemyManager, position + placement,
                new Vector2(Helper.Rand(125, 175), Helper.Rand(-10, 10)),
            new Vector2( 0, 0 ), 0f, Helper.Rand(0.5f, -0.5f), 1f,
            speed * 0.5f, 1.0f, 1.0f
                ));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TankLeshyDebris3);
            placement = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanHeavyTankDebris(5, Core.Level.StaticEnemyManager, position + placement,
                new Vector2(Helper.Rand(-20, 20), Helper.Rand(150,170)),
           new Vector2(0, 0), 0f, Helper.Rand(0.5f, -0.5f), 1f,
           speed * 0.5f,1.0f,1.0f
                ));

            base.MapZombieEnd();
        }
        #endregion

        /// <summary>
        /// Fades the engine effect over 10 and marks the tank dead; DieLeft does the same.
        /// </summary>
        public override void Die()
        {
            engine.Die(10f);
            IsAlive = false;
        }

        public override void DieLeft()
        {
            engine.Die(10f);
            IsAlive = false;
        }

        /// <summary>
        /// Every hit starts the hit fader. At zero health or below, zombie mode starts, engine
        /// power goes to 0, and every module is set inactive.
        /// </summary>
        public override void DamageCheck(int i)
        {
            ComplexEnemyHitFader();
            if(Health <= 0)
            {
                MapZombieMod();
        
                engine.SetPower(0,400);

                for(int j = 0; j < ship.Count;j++)
                ship[j].isActive = false;
            }
        }

        #region RotateToPlayer
        /// <summary>
        /// Tip of barrel 0: a point barrelLong1 left of the pivot, turned with the barrel. A
        /// rotation of 0.7 rad is about 40.1 degrees and is passed as 319.9.
        /// </summary>
        Vector2 GetWeaponPosition1()
        {
            rotateBack1.X = gears[0].position.X - barrelLong1;
            rotateBack1.Y = gears[0].position.Y;

            return Helper.RotateVector(gears[0].position, rotateBack1, 360 - Helper.RadiansToDegree(gears[0].rotation));
        }
        /// <summary>
        /// Same as above for barrel 1, using barrelLong2.
        /// </summary>
        Vector2 GetWeaponPosition2()
        {
            rotateBack2.X = gears[1].position.X - barrelLong2;
            rotateBack2.Y = gears[1].position.Y;

            return Helper.RotateVector(gears[1].position, rotateBack2, 360 - Helper.RadiansToDegree(gears[1].rotation));
        }
        #endregion
    }
}
