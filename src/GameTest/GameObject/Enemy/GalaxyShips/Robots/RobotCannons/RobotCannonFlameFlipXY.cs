/*
 * Runs a flipped wall cannon that lights up on a repeating cycle, sweeps a flame effect between
 * two angles, then fades out, and is drawn as a single debris sprite once destroyed. The
 * constructor builds five gun parts and five spark frames from the sprite sheet and sets the sweep
 * range and speed. Update creates the flame effect on its first pass, drives a set of faders that
 * decide shooting, the warning blink and the barrel angle, and moves the parts. Draw uses the same
 * fader values to tint parts and to place sparks around the turning barrel. ZombieMod starts a
 * delayed switch to debris, which Update completes.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Enemy.ComplexEnemies;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    /// <summary>
    /// Орудие + огнестрельное оружие + перевёрнуто - Enemy frontside
    /// </summary>
    class RobotCannonFlameFlipXY : RobotBaseCannon
    {
        /// <summary>
        /// Five gun parts. Index 0 is rotated by the sweep, 1 gives the hit box and becomes the
        /// debris sprite, 2 and 4 are tinted by faders, and 3 is where the death explosions are
        /// placed.
        /// </summary>
        private List<ShipGears> gears;
        private Vector2 posRect;
        /// <summary>
        /// Five faders: 0 drives the on/off work cycle, 1 and 2 the warning blink, 3 the barrel
        /// sweep, and 4 a looping tint on part 2.
        /// </summary>
        private List<Interface.Fader> faders;
        private BaseEf fireGun;
        private Vector2 fireGunPos;
        /// <summary>
        /// Five spark frames whose positions stay offsets from part 0. Draw turns them into screen
        /// positions through GetLightingPossition, so Update never moves them.
        /// </summary>
        private List<ShipGears> Shok;

        private float damage;
        private float gunRotationMin;
        private float gunRotationMax;
        private float rotationSpeed;

        /// <summary>
        /// Collects time for re-rolling the spark frame index z.
        /// </summary>
        private float zTimer;

        private float zombietimer;

        private bool DrawZombie;

        int b = 0;

        /// <summary>
        /// Scratch vector shared by GetWeaponPosition and GetLightingPossition. Each call
        /// overwrites it before use.
        /// </summary>
        private Vector2 rotateBack;

        /// <summary>
        /// ef1: commzone
        /// </summary>
        SpriteEffects spriteEffect = SpriteEffects.None;
        /// <summary>
        /// commspace
        /// </summary>
        SpriteEffects spriteEffect2 = SpriteEffects.None;

        float animationSpeed = 0.002f;

        bool shooting;

        bool alarm;

        bool fireShoot;

        /// <summary>
        /// Spark frame index rolled at random in Update. Draw shows that frame only when z is at
        /// most 4.
        /// </summary>
        int z = 0;

        Vector2 slider = new Vector2();

        private bool TurnIntoZombie;

        public RobotCannonFlameFlipXY(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition, byte type, int WaitBeforeStartMiliseconds=1000, int WorkMiliseconds=6000, int WaitBeforeNextMiliseconds=6000,
            int startAngle=-1, int endAngle=-1, int speedMultiPlayer=1)
            : base(bulletManager, setposition, setspeed, 0, false) //base(string pathToBullet, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool isBull)
        {
            texture = Level.levelShips; //Здесь все текстуры для каждого поезда

            // Scales sprites to the window width against a 1600-pixel base, so a 1920-wide window
            // multiplies Scale by 1.2.
            Scale = Scale * Game1.windowWidth / 1600;

            //source и origin это пока отвечают только за background - зона первой части будет записана в bound
            gears = new List<ShipGears>();
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonFlameGunOffset);
            drawLevel = 3;

            // With fixposition, the position is shifted back by the placement read for
            // CannonFlameGunOffset just above. The draw level drops to 2 and geom is cleared, so
            // Update adds no level scroll.
            if (fixposition)
            {
                position.X = position.X - BasicLevelTexture.GetLastPlacement.X * Scale;
                position.Y = position.Y - BasicLevelTexture.GetLastPlacement.Y * Scale;
                drawLevel = 2;
                geom = false;
            }

            // The gun parts are the five consecutive Robots entries starting at 245, cast from the
            // loop index.
            int sortByGears = 245;

            for (int a = 0; a < 5; a++)
            {
                gears.Add(new ShipGears());
                gears[a].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(a + sortByGears));

                // Every part except index 1 sets the flip flags between its GetRobots call and the
                // placement read, so its placement and origin are taken flipped. Part 1 keeps
                // unflipped values.
                if(a != 1)
                {
                BasicLevelTexture.FlipX = true;
                BasicLevelTexture.newSystem = true;
                BasicLevelTexture.FlipXOrigin = true;
                BasicLevelTexture.FlipYOrigin = true;
                BasicLevelTexture.FlipY = true;
                }

                // The scaled placement is added to the cannon position, so each part holds an
                // absolute screen position.
                gears[a].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                if (a != 1)
                {
                    BasicLevelTexture.FlipXOrigin = true;
                    BasicLevelTexture.FlipYOrigin = true;

                }
                gears[a].origin = BasicLevelTexture.GetLastOrigin;
                gears[a].rotation = BasicLevelTexture.GetLastRotation;
            }

            // The barrel pivots on its left edge and is pushed left by twice its width, which
            // places it on the flipped side of the body.
            gears[0].origin.X = 0;

            spriteEffect = SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically;
            gears[0].position.X -= gears[0].source.Width * 2 * Game1.Scaler1600;

            // The hit box takes part 1's sprite size, scaled, and follows part 1's position
            // through posRect.
            boundRect = gears[1].source;

            posRect.X = gears[1].position.X;
            posRect.Y = gears[1].position.Y;

            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)(boundRect.Height * Scale);

            //Шокер
            sortByGears = 240;

            Shok = new List<ShipGears>();

            for (int a = 0; a < 5; a++)
            {
                Shok.Add(new ShipGears());
                Shok[a].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(a + sortByGears));

                BasicLevelTexture.FlipX = true;
                BasicLevelTexture.newSystem = true;
                BasicLevelTexture.FlipXOrigin = true;
                BasicLevelTexture.FlipYOrigin = true;
                BasicLevelTexture.FlipY = true;

                // Unlike the gun parts, the spark placement is not added to position, so it stays
                // an offset for GetLightingPossition.
                Shok[a].position = BasicLevelTexture.GetLastPlacement*Scale;

                BasicLevelTexture.FlipXOrigin = true;
                BasicLevelTexture.FlipYOrigin = true;

                Shok[a].origin = BasicLevelTexture.GetLastOrigin;
                Shok[a].rotation = BasicLevelTexture.GetLastRotation;
            }

            // Shifts every spark frame up by 13 units at the 1600 base.
            for (int a = 0; a < 5; a++)
            {
                Shok[a].position += new Vector2(0, -13) * Game1.Scaler1600;
            }

            isTurnZombie = true;

            isGeometryCollisioned = false;

            Health = 100;
            damage = 0.025f;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;

            faders = new List<Interface.Fader>();

            for (int a = 0; a < 5; a++)
            {
                faders.Add(new Interface.Fader());
            }

            // A work time of zero is turned into 999999 ms, so a zero argument gives a very long
            // work phase.
            if (WorkMiliseconds == 0) WorkMiliseconds = 999999;

            // faders[0] is started looping with the work and pause times, and its waitPause takes
            // the start delay. Update fires only while its Alpha equals 1.
            faders[0].Start(animationSpeed, true, WorkMiliseconds, WaitBeforeNextMiliseconds);
            faders[0].waitPause = WaitBeforeStartMiliseconds;
            faders[4].Start(0.005f, true, 0, 0, 0.5f, 1f);

            // Muzzle offset, 20 units left of the barrel pivot at the 1600 base. GetWeaponPosition
            // rotates it with the barrel.
            fireGunPos = new Vector2(-20, 0) * Game1.Scaler1600;

            // type picks the sweep. 0 sweeps 0 to 90 degrees at 0.0001, 1 stays near 45 degrees
            // (45 to 46), and any other value sweeps 0 to 90 at twice the speed, 0.0002.
            switch (type)
            {
                case 0:
                    gunRotationMin = 0;
                    gunRotationMax = 90;
                    rotationSpeed = 0.0001f;

                    break;
                case 1:
                    gunRotationMin = 45;
                    gunRotationMax = 46;
                    rotationSpeed = 0.0001f;

                    break;
                default:
                    gunRotationMin = 0;
                    gunRotationMax = 90;
                    rotationSpeed = 0.0002f;
                    break;
            }

            // A startAngle other than -1 replaces both sweep limits, and the maximum is taken from
            // endAngle.
            if (startAngle != -1)
            {
                gunRotationMin = startAngle;
                gunRotationMax = endAngle;
            }

            // The limits are converted to radians because gears[0].rotation is interpolated
            // between them directly.
            gunRotationMax = (float)Helper.DegreeToRadians(gunRotationMax);
            gunRotationMin = (float)Helper.DegreeToRadians(gunRotationMin);

            // A multiplier other than 1 replaces the type's speed with 0.00005 times the
            // multiplier. So 3 gives 0.00015, and 2 gives 0.0001, the same as type 0.
            if (speedMultiPlayer != 1)
            {
                rotationSpeed = 0.00005f * speedMultiPlayer;
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            //RobotToDebris
            if (TurnIntoZombie)
            {
                // The debris swap waits 0.2 s after ZombieMod. The debris placement is read with
                // the flip flags set, and it becomes both part 1's position and the cannon's
                // position.
                zombietimer += dts;
                if (zombietimer > 0.2f)
                {
                    gears[1].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonFlameGunDebris);
                    BasicLevelTexture.FlipX = true;
                    BasicLevelTexture.FlipY = true;
                    BasicLevelTexture.newSystem = true;

                    gears[1].position = BasicLevelTexture.GetLastPlacement * Scale + position;
                    position = gears[1].position;

                    TurnIntoZombie = false;
                    DrawZombie = true;

                    // Adds a (25, 35) scaled offset to efOffset before CreateEf(false) is called.
                    efOffset.Add(new Vector2(25, 35) * Scale);
                    CreateEf(false);
                }
            }

            if (!DrawZombie)
            {
                // fireGun is created only on the first pass, stopped and at rotation 0. StopShoot,
                // DieLeft and ZombieMod all call into it, so they rely on this pass having run.
                if (startState)
                {

                    Game1.effectManager.CreateBullet(EffectManager.Effects.FireGun, fireGunPos + position, Game1.Ownership.Enemy, 90 * Game1.Scaler1600, damage, 1);
                    fireGun = Game1.effectManager.GetLastCreated();

                    fireGun.SetLayerDepth(1);

                    fireGun.StopActivity();
                    fireGun.SetRotation(0);

                    startState = false;
                }

                // A fixed cannon passes its own speed to the flame effect. One that moves with the
                // level geometry passes the level speed vector scaled by 1000.
                if (!geom)
                fireGun.SetEffectSpeed(speed);
                else fireGun.SetEffectSpeed(Level.additionalSpeedVect*1000);

                for (int a = 0; a < faders.Count; a++)
                    faders[a].Update(EnemyManager.elapsedMiliseconds);

                // Shooting runs only while faders[0] is fully up and the base allows it. On every
                // other frame StopShoot is called, and it does nothing unless shooting was on.
                if (faders[0].Alpha == 1 && IsShootAllowed)
                    StartShoot();
                else
                    StopShoot();

                // The first frame faders[0] rises above 0 raises the alarm, once per cycle. This
                // starts faders[1] and a looping faders[2] with 0.3 and 1 as extra arguments.
                if (faders[0].Alpha > 0 && !alarm)
                {
                    alarm = true;
                    faders[1].Start(animationSpeed);
                    faders[2].Start(animationSpeed, true, 0, 0, 0.3f, 1);
                }

                // Before full power, the blink speed follows faders[1]. At Alpha 0 it is 0.005, at
                // 0.5 it is 0.0225 and at 1 it is 0.04, so the warning blinks faster as it builds.
                if (alarm && faders[0].Alpha != 1)
                    faders[2].fadeSpeed = faders[2].dieFadeSpeed = 0.005f + 0.035f * faders[1].Alpha;

                // Clearing the alarm once faders[0] is back at 0 lets the next cycle raise it
                // again.
                if (faders[0].Alpha == 0)
                {
                    alarm = false;
                }

                // Adds 8 plus the frame time. At 16 ms per frame the timer gains 24, so z is
                // re-rolled about every 1.25 frames, and subtracting 30 keeps the remainder.
                zTimer += 8 + EnemyManager.elapsedMiliseconds;
                if (zTimer > 30)
                {
                    zTimer -= 30;
                    // At full power the upper bound is 6; at zero power it is 28. The z ≤ 4 check
                    // in Draw therefore shows sparks more often as power rises.
                    z = (int)Helper.Rand(1, 6 + 22 * (1 - faders[0].Alpha));
                }

                // Linear sweep: faders[3].Alpha 0 gives gunRotationMin, 1 gives gunRotationMax,
                // and 0.5 gives the midpoint, for example 45 degrees for type 0.
                gears[0].rotation = faders[3].Alpha * (gunRotationMax - gunRotationMin) + gunRotationMin;

                // The flame angle is the negated barrel angle in degrees minus 90. The second
                // value scales with sweep speed: 2.5 at 0.0002 and 1.25 at 0.0001.
                fireGun.SetRotationEffect((float)Helper.RadiansToDegree(-gears[0].rotation) - 90, 2.5f * rotationSpeed / 0.0002f);

                fireGun.SetEffectPosition(GetWeaponPosition());
            }

            // The frame offset is speed times elapsed time plus offset2. When geom is set, the
            // level scroll is added to both offset and position.
            offset = speed * dts;
            offset += offset2;

            if (geom)
            {
                offset.X += Level.additionalOffset;
                position.X += Level.additionalOffset;
            }

            // Only the gun parts and the hit box move here. The spark frames stay relative to part
            // 0.
            for (int a = 0; a < gears.Count; a++)
                gears[a].position += offset;

            posRect += offset;

            // The bounds are truncated from the float posRect each frame, so fractional movement
            // builds up instead of being lost.
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // While intact, every drawable part is drawn with the shared flip. Once it is debris,
            // only part 1 is drawn.
            if (!DrawZombie)
            {
                for (int a = 0; a < gears.Count; a++)
                {
                    if (gears[a].isDrawable)
                        switch (a)
                        {
                            case 0:
                                spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color, gears[a].rotation, gears[a].origin, Scale, this.spriteEffect, 0);
                                break;

                            case 2:
                                // Part 2 fades with both the work cycle and the looping faders[4].
                                spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color * (faders[0].Alpha * faders[4].Alpha), gears[a].rotation, gears[a].origin, Scale, this.spriteEffect, 0);
                                break;

                            case 4:
                                // Part 4 follows the warning blink in faders[2].
                                spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color * faders[2].Alpha, gears[a].rotation, gears[a].origin, Scale, this.spriteEffect, 0);
                                break;

                            default:
                                spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color, gears[a].rotation, gears[a].origin, Scale, this.spriteEffect, 0);
                                break;
                        }
                }

                // The flash overlay is set up from the first three parts and drawn with 0.7 as its
                // second argument.
                for (int a = 0; a < 3; a++)
                {
                    listOfDrawFlash[a].Init(texture, gears[a].position, gears[a].source, gears[a].rotation, Scale, gears[a].origin, spriteEffect);
                }

                DrawFlash(3, 0.7f);

                // Spark frame 0 is always drawn, at twice the work alpha, and placed and rotated
                // with the barrel.
                spriteBatch.Draw(texture, GetLightingPossition(-Shok[0].position), Shok[0].source, Shok[0].color * faders[0].Alpha * 2, gears[0].rotation, Shok[0].origin, Scale, spriteEffect, 0);

                // A random spark frame is added only above 0.4 power and when z is at most 4,
                // which makes it flicker.
                if (faders[0].Alpha > 0.4f)
                {
                    if (!(z>4))
                    spriteBatch.Draw(texture, GetLightingPossition(-Shok[z].position), Shok[z].source, Shok[z].color, gears[0].rotation, Shok[z].origin, Scale, spriteEffect, 0);
                }
            }
            else spriteBatch.Draw(texture, gears[1].position, gears[1].source, gears[1].color, gears[1].rotation, gears[1].origin, Scale, spriteEffect, 0);
        }

        public override void DieLeft()
        {
            IsAlive = false;

            // Stops and removes the flame effect before base handling. This requires that the
            // first Update has already created fireGun.
            fireGun.StopActivity();
            fireGun.Die(1);

            base.DieLeft();
        }

        /// <summary>
        /// Вращает точку около вектора на заданный угол.
        /// </summary>
        private Vector2 GetWeaponPosition()
        {
            // rotateBack is the pivot minus the muzzle offset. Rotating it around the pivot by 360
            // minus the barrel angle keeps the flame at the muzzle as the barrel turns.
            rotateBack.X = gears[0].position.X - fireGunPos.X;
            rotateBack.Y = gears[0].position.Y - fireGunPos.Y;

            return (Helper.RotateVector(gears[0].position, rotateBack, 360d - Helper.RadiansToDegree(gears[0].rotation)));
        }

        /// <summary>
        /// It is called with the negated spark offset, so rotateBack becomes the pivot plus the
        /// spark offset, moved by (-33, -16) at the 1600 base. It is then rotated around the pivot
        /// by the same angle as the muzzle.
        /// </summary>
        private Vector2 GetLightingPossition(Vector2 pos)
        {
            rotateBack.X = gears[0].position.X - pos.X;
            rotateBack.Y = gears[0].position.Y - pos.Y;

            rotateBack -= new Vector2(33, 16) * Game1.Scaler1600;

            return (Helper.RotateVector(gears[0].position, rotateBack, 360d - Helper.RadiansToDegree(gears[0].rotation)));
        }

        private void StartShoot()
        {
            // The setup runs once per burst. The blink stops fading and is pinned at full, and
            // faders[3] starts the barrel sweep at rotationSpeed after a 1750 ms wait.
            if (!shooting)
            {
                faders[1].StopOut();
                faders[2].StopOut();
                faders[2].Alpha = 1;
                faders[3].Start(rotationSpeed, true, 150, 0);
                faders[3].waitPause = 1750;
                shooting = true;
            }

            // The flame effect is switched on only while the cannon is on screen.
            if (!fireShoot)
            {
                if (IsOnScreen)
                    fireGun.StartActivity();
            }
        }

        private void StopShoot()
        {
            // Fading faders[3] over 1250 ms swings the barrel back toward gunRotationMin through
            // the interpolation in Update.
            if (shooting)
            {
                faders[2].FadeOut(1250);
                faders[3].FadeOut(1250);
                fireShoot = false;
                shooting = false;

                fireGun.StopActivity();
            }


        }

        public override void ZombieMod()
        {
            // Collision is switched off at once, but the debris sprite appears only after Update's
            // 0.2 s delay.
            isCollisioned = false;

            TurnIntoZombie = true;

            Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.1f, 1.5f, 5f);
            // Fading faders[0] over 180 ms keeps its Alpha below 1, so Update stops shooting
            // during the delay.
            faders[0].FadeOut(180);
            fireGun.StopActivity();
            StopShoot();

            // slider is half of part 3's scaled size, which puts the explosions at its centre.
            slider.X = gears[3].source.Width / 2 * Scale;
            slider.Y = gears[3].source.Height / 2 * Scale;

            GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(gears[3].position + slider, actualSpeed, 1.1f, (int)Helper.Rand(1, 2), false, 0, false);

            Vector2 tempSpeed;

            // A fixed cannon's explosion speed is its own speed minus the level speed vector
            // scaled by 1000. One that moves with the geometry gets zero.
            if (geom)
                tempSpeed = Vector2.Zero;
            else tempSpeed = speed - Level.additionalSpeedVect * 1000;

            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.RedOrangeGeomBack,
            gears[3].position + slider, tempSpeed, 1.2f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);

            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
        }
    }
}
