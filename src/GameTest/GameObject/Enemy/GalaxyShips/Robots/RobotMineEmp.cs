/*
 * A proximity mine enemy, drawn as a bottom plate, four rotated side plates with glow overlays and
 * a top plate, all shifted together by MoveAll each frame. Update moves the mine forward through
 * flags: stable, then pre-active once the player comes within distance2, then active, then shut
 * down. In the stable state the glow pulses and a warning beep loops inside distance1. In the
 * pre-active state the side plates spread apart for 0.6 seconds. In the active state version 1
 * drives four rotated lasers from the side plates, while version 0 detonates at once into an EMP
 * blast and a ring of cluster mines. Once shut down, the mine is drawn as one spinning sprite, and
 * Die and DieByCrash choose a light or EMP explosion by state and release any lasers and the beep
 * loop.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// Health follows the state: 150 at spawn, 70 on entering the active state and 25 on a forced
    /// shutdown, so the same damage ends the mine at different times depending on its phase.
    /// </summary>
    class RobotMineEmp : Enemy
    {
        /// <summary>
        /// Each visible part has a source rectangle in the shared level texture, a screen-space
        /// position and a centre origin. MoveAll adds the same displacement to every position, so
        /// the parts keep their relative layout while the mine travels.
        /// </summary>
        private Rectangle sourceBottom;
        private Vector2 posBottom;
        private Vector2 originBottom;
        private Rectangle sourceBottomGlow;
        private Vector2 posBottomGlow;
        private Vector2 originBottomGlow;
        private Rectangle sourceSide;
        private Vector2 originSide;
        private Rectangle sourceSideGlow;
        private Vector2 originSideGlow;
        /// <summary>
        /// Side plates 2 to 4 are side plate 1 rotated about the bottom plate by -90, -180 and -270
        /// degrees. Their sprite rotations step by about a quarter turn in radians (1.57, 3.14,
        /// 4.71).
        /// </summary>
        private Vector2 posSide1;
        private float rotationSide1;
        private Vector2 posSide2;
        private float rotationSide2;
        private Vector2 posSide3;
        private float rotationSide3;
        private Vector2 posSide4;
        private float rotationSide4;
        private Vector2 posSideGlow1;
        private Vector2 posSideGlow2;
        private Vector2 posSideGlow3;
        private Vector2 posSideGlow4;
        private Rectangle sourceTop;
        private Vector2 posTop;
        private Vector2 originTop;

        /// <summary>
        /// This single sprite is used only after shutdown. posAll is copied from posBottom at that
        /// moment and then advanced by Update itself, not by MoveAll.
        /// </summary>
        private Rectangle sourceAll;
        private Vector2 posAll;
        private Vector2 originAll;
        private float rotationAll;

        private Color colorGlow;
        private FaderS faderGlow;

        /// <summary>
        /// distance holds the last measured distance to the player. distance1 is the beep radius
        /// and distance2 is the trigger radius. A version other than 0 or 1 leaves both at zero, so
        /// neither comparison against them can succeed.
        /// </summary>
        private double distance;
        private double distance1;
        private double distance2;

        /// <summary>
        /// Per-second drift applied to each side plate on both axes during the pre-active spread,
        /// scaled by the resolution factors.
        /// </summary>
        private Vector2 offset;

        /// <summary>
        /// Displacement for the current frame (speed times dts), shared by the hitbox and every
        /// part position in MoveAll.
        /// </summary>
        private Vector2 speedoffset;

        /// <summary>
        /// Only isStable starts true. The normal path sets one flag at a time, and isShutDown is
        /// final because nothing clears it.
        /// </summary>
        private bool isStable = true;
        private bool isPreActive;
        private bool isActive;
        private bool isShutDown;

        /// <summary>
        /// The spawn version selects behaviour: 1 creates and drives lasers, 0 detonates on its
        /// first active frame.
        /// </summary>
        private byte version;

        /// <summary>
        /// The lasers are created only for version 1 and stay null otherwise, which is why cleanup
        /// code tests laser1 before destroying all four.
        /// </summary>
        private FirstLaserRotated laser1;
        private FirstLaserRotated laser2;
        private FirstLaserRotated laser3;
        private FirstLaserRotated laser4;

        /// <summary>
        /// cue holds the looping beep. isSoundBeepReady is true while no loop has been started, so
        /// StopLoop is called only when it is false.
        /// </summary>
        private Cue cue;
        private bool isSoundBeepReady = true;

        /// <summary>
        /// Small resolution-fixed offset added to posAll when drawing and flashing the shut-down
        /// sprite.
        /// </summary>
        private Vector2 newOffset = new Vector2(Helper.TrueResolutionFix(1), Helper.TrueResolutionFix(1));

        /// <summary>
        /// Spawn speed already scaled to the screen. The level scroll speed is added to it again
        /// every frame.
        /// </summary>
        private Vector2 tmpSpeed;

        //Cluster blow
        static Vector2 clusterVel = new Vector2(Helper.TrueResolutionFix(450), 0);
        /// <summary>
        /// Static scratch values that Detonate overwrites before each use, so no mine reads another
        /// mine's leftovers; only clusterVel keeps a fixed value.
        /// </summary>
        static int clusterNumber;
        static Vector2 clusterTempVel;
        static int clusterGrad;
        static float timeBlow;
        static float randDegree;
        static float randDegree2;

        /// <summary>
        /// The spawn position is in design coordinates and is mapped to screen space as Game1.Left
        /// + (x + originBottom.X) * SCALE, which treats setposition as the top-left corner of the
        /// bottom plate. For example, x = 100, originBottom.X = 40, SCALE = 0.5 and Left = 0 give a
        /// centre X of 70.
        /// </summary>
        public RobotMineEmp(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed,
            int timeSpawn, bool delay, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            isGeomChecker = true;
            this.texture = Level.levelShips;
            this.sourceBottom = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.EmpMineBtm);
            this.sourceBottomGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.EmpMineBtmGlow);
            this.sourceSide = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.EmpMineSide);
            this.sourceSideGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.EmpMineSideGlow);
            this.sourceTop = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.EmpMineTop);
            this.sourceAll = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.EmpMineAll);
            this.originAll = new Vector2(sourceAll.Width / 2, sourceAll.Height / 2);

            // Scales the sprite with window width against a 1600-pixel reference; a 1280-wide
            // window gives 0.8 times the base scale.
            this.Scale = this.Scale * Game1.windowWidth / 1600f;

            this.originBottom = new Vector2(sourceBottom.Width / 2, sourceBottom.Height / 2);
            this.originBottomGlow = new Vector2(sourceBottomGlow.Width / 2, sourceBottomGlow.Height / 2);
            this.originTop = new Vector2(sourceTop.Width / 2, sourceTop.Height / 2);
            this.originSide = new Vector2(sourceSide.Width / 2, sourceSide.Height / 2);
            this.originSideGlow = new Vector2(sourceSideGlow.Width / 2, sourceSideGlow.Height / 2);

            // The top, bottom and bottom glow share one centre, so the side plates placed relative
            // to posTop can later be rotated about posBottom.
            this.posTop.X = this.posBottom.X = this.posBottomGlow.X =
                Game1.Left + (setposition.X + this.originBottom.X) * Game1.SCALE;

            this.posTop.Y = this.posBottom.Y = this.posBottomGlow.Y =
                Game1.Top + (setposition.Y + this.originBottom.Y) * Game1.SCALE;

            this.tmpSpeed = this.speed = setspeed * Game1.SCALE;

            // The hitbox is an 80 by 80 square in scaled units, centred on the bottom plate by
            // stepping back 40 scaled units on each axis.
            this.position.X = this.posBottom.X - 40f * this.Scale;
            this.position.Y = this.posBottom.Y - 40f * this.Scale;

            this.Width = (int)(80f * this.Scale);
            this.Height = (int)(80f * this.Scale);

            this.boundRect = new Rectangle((int)this.position.X, (int)this.position.Y, this.Width, this.Height);

            // Side plate 1 sits 17 scaled units left of and below the centre. Its glow sits
            // further out at 25, so the glow stays outside the plate along the same diagonal.
            this.posSide1.X = this.posTop.X - 17f * Scale;
            this.posSide1.Y = this.posTop.Y + 17f * Scale;

            this.posSideGlow1.X = this.posTop.X - 25f * Scale;
            this.posSideGlow1.Y = this.posTop.Y + 25f * Scale;

            this.rotationSide1 = 0f;

            // RotateVector turns the side plate 1 offsets about the centre to place the other
            // three plates and their glows.
            this.posSide2 = Helper.RotateVector(this.posBottom, this.posSide1, -90);
            this.posSideGlow2 = Helper.RotateVector(this.posBottom, this.posSideGlow1, -90);
            this.rotationSide2 = 1.57f;

            this.posSide3 = Helper.RotateVector(this.posBottom, this.posSide1, -180);
            this.posSideGlow3 = Helper.RotateVector(this.posBottom, this.posSideGlow1, -180);
            this.rotationSide3 = 3.14f;

            this.posSide4 = Helper.RotateVector(this.posBottom, this.posSide1, -270);
            this.posSideGlow4 = Helper.RotateVector(this.posBottom, this.posSideGlow1, -270);
            this.rotationSide4 = 4.71f;

            // At 10 units per second on each axis, the 0.6-second pre-active spread moves each
            // plate about 6 units per axis before resolution scaling.
            this.offset.X = 10f * Game1.FRX;
            this.offset.Y = 10f * Game1.FRY;

            // Version 1 uses larger radii than version 0 (285 and 165 against 220 and 145, scaled
            // by FRX), so its warning and trigger start farther from the player.
            switch (setversion)
            {
                case 0:
                    this.distance1 = 220f * Game1.FRX;
                    this.distance2 = 145f * Game1.FRX;
                    break;

                case 1:
                    this.distance1 = 285f * Game1.FRX;
                    this.distance2 = 165f * Game1.FRX;
                    break;
            }

            this.colorGlow = Color.White;
            this.faderGlow = new FaderS();

            this.version = setversion;

            this.Health = 150f;
            this.enemyScore = Game1.EnemyScore.s25;
            this.spellPower = 0.01f;
        }
        /// <summary>
        /// The state checks below run in sequence within one call, so a mine that changes state in
        /// an earlier block is handled by the later block in the same frame.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Speed is rebuilt every frame from the spawn speed plus the level scroll, so any
            // change made to speed later in this method lasts only for the rest of this frame.
            this.speed = this.tmpSpeed + Level.levelSpeed;

            // One-time setup on the first Update. For version 1 it creates four lasers at the side
            // plates, angled -135, 135, 45 and -45 in the shared blue. It starts the glow fader
            // and seeds distance at 1000 * SCALE so the radius checks stay false until a real
            // distance is measured on screen.
            if (this.startState)
            {
                if (this.version == 1)
                {
                    this.laser1 = new FirstLaserRotated(this.bulletManager, this.GetLaserPos1(), 1, Game1.Ownership.Enemy, -135f, new Color(5, 134, 255), false, 2.0f);
                    this.laser2 = new FirstLaserRotated(this.bulletManager, this.GetLaserPos2(), 1, Game1.Ownership.Enemy, 135f, new Color(5, 134, 255), false, 2.0f);
                    this.laser3 = new FirstLaserRotated(this.bulletManager, this.GetLaserPos3(), 1, Game1.Ownership.Enemy, 45, new Color(5, 134, 255), false, 2.0f);
                    this.laser4 = new FirstLaserRotated(this.bulletManager, this.GetLaserPos4(), 1, Game1.Ownership.Enemy, -45, new Color(5, 134, 255), false, 2.0f);
                }

                this.faderGlow.Start(1f, true, 0f, 0f);

                this.distance = 1000 * Game1.SCALE;

                this.startState = false;
            }
            // Distance is refreshed only while the mine is on screen. A mine that is off screen
            // with IsUsed set is flagged for turn-off, which the forced shutdown block handles
            // below.
            if (IsOnScreen)
                this.distance = Helper.Distance(this.Center, playerPosition);
            else
                if (this.IsUsed)
                {
                    this.isTurnOff = true;
                }

            if (this.isStable)
            {

                // Inside the beep radius the glow pulses at speed 5 instead of 1, and the beep
                // loop is started only once. Leaving the radius stops the loop and rearms it.
                if (this.distance < this.distance1)
                {
                    this.faderGlow.fadeSpeed = 5f;

                    if (this.isSoundBeepReady)
                    {
                        this.cue = AudioManager.PlayLoop("sfx_enemy_mine_warning_beep");
                        this.isSoundBeepReady = false;
                    }
                }
                else
                {
                    this.faderGlow.fadeSpeed = 1f;

                    if (!this.isSoundBeepReady)
                    {
                        AudioManager.StopLoop(this.cue);
                        this.isSoundBeepReady = true;
                    }
                }

                // Crossing the trigger radius leaves the stable state for good and stops the beep
                // loop. isSoundBeepReady stays false, so later cleanup still calls StopLoop on
                // this cue.
                if (this.distance < this.distance2)
                {
                    this.isStable = false;
                    this.isPreActive = true;
                    AudioManager.Play("sfx_enemy_mine_open");

                    if (!this.isSoundBeepReady)
                    {
                        AudioManager.StopLoop(this.cue);
                    }
                }
            }

            // The pre-active phase keeps the lasers placed at the moving side plates and spreads
            // the plates outward. It advances cb by dts until it passes 0.6, then enters the
            // active state with 70 health and resets cb.
            if (this.isPreActive)
            {
                this.cb += dts;

                if (this.version == 1)
                {
                    this.laser1.Update(dts, this.GetLaserPos1(), this.speed, playerPosition, true);
                    this.laser2.Update(dts, this.GetLaserPos2(), this.speed, playerPosition, true);
                    this.laser3.Update(dts, this.GetLaserPos3(), this.speed, playerPosition, true);
                    this.laser4.Update(dts, this.GetLaserPos4(), this.speed, playerPosition, true);
                }

                // Side plate 1 moves left and down, plate 2 left and up, plate 3 right and up, and
                // plate 4 right and down, each glow moving with its plate.
                this.posSide1.X -= this.offset.X * dts; this.posSide1.Y += this.offset.Y * dts;
                this.posSideGlow1.X -= this.offset.X * dts; this.posSideGlow1.Y += this.offset.Y * dts;

                this.posSide2.X -= this.offset.X * dts; this.posSide2.Y -= this.offset.Y * dts;
                this.posSideGlow2.X -= this.offset.X * dts; this.posSideGlow2.Y -= this.offset.Y * dts;

                this.posSide3.X += this.offset.X * dts; this.posSide3.Y -= this.offset.Y * dts;
                this.posSideGlow3.X += this.offset.X * dts; this.posSideGlow3.Y -= this.offset.Y * dts;

                this.posSide4.X += this.offset.X * dts; this.posSide4.Y += this.offset.Y * dts;
                this.posSideGlow4.X += this.offset.X * dts; this.posSideGlow4.Y += this.offset.Y * dts;

                if (this.cb > 0.6f)
                {
                    this.isPreActive = false;
                    this.isActive = true;
                    this.Health = 70f;
                    this.cb = 0f;
                }
            }

            // In the active state version 1 keeps updating the lasers with the flag set to true.
            // Version 0 calls Detonate on its first active frame, which clears IsAlive.
            if (this.isActive)
            {
                this.cb += dts;

                if (this.version == 1)
                {
                    this.laser1.Update(dts, this.GetLaserPos1(), this.speed, playerPosition, true);
                    this.laser2.Update(dts, this.GetLaserPos2(), this.speed, playerPosition, true);
                    this.laser3.Update(dts, this.GetLaserPos3(), this.speed, playerPosition, true);
                    this.laser4.Update(dts, this.GetLaserPos4(), this.speed, playerPosition, true);
                }
                else
                    if (this.version == 0)
                        this.Detonate();

                // After cb passes 3.25, the lasers receive one last update with the flag set to
                // false. The mine then enters shutdown, fades out its glow, copies the bottom
                // position into posAll and gets a random vertical speed.
                if (this.cb > 3.25f)
                {
                    this.laser1.Update(dts, this.GetLaserPos1(), this.speed, playerPosition, false);
                    this.laser2.Update(dts, this.GetLaserPos2(), this.speed, playerPosition, false);
                    this.laser3.Update(dts, this.GetLaserPos3(), this.speed, playerPosition, false);
                    this.laser4.Update(dts, this.GetLaserPos4(), this.speed, playerPosition, false);

                    this.isActive = false;
                    this.isShutDown = true;
                    this.faderGlow.StopOut();
                    this.cb = 0f;

                    this.posAll = this.posBottom;

                    this.speed.Y = Helper.Rand(-10f, 10f) * Game1.SCALE;
                }
            }

            // Forced shutdown from any live state when isTurnOff is set. It stops the beep, sets
            // health to 25, destroys any lasers and changes the speed for this frame.
            if (this.isTurnOff && !this.isShutDown)
            {
                if (!this.isSoundBeepReady)
                {
                    AudioManager.StopLoop(this.cue);
                }

                if (this.isStable || this.isPreActive || this.isActive)
                {
                    this.isStable = false;
                    this.isPreActive = false;
                    this.isActive = false;
                    this.isShutDown = true;
                    this.Health = 25f;
                    this.faderGlow.StopOut();
                    this.cb = 0f;

                    this.posAll = this.posBottom;

                    // A used mine that has left the screen has its speed multiplied by 100, so
                    // (-50, 0) becomes (-5000, 0) and the wreck leaves at once. Otherwise it gets
                    // a random nudge of up to 10 scaled units on each axis.
                    if (!this.IsOnScreen && this.IsUsed)
                    {
                        this.speed.X = 100f * this.speed.X;
                        this.speed.Y = 100f * this.speed.Y;
                    }
                    else
                    {
                        this.speed.Y += Helper.Rand(-10f, 10f) * Game1.SCALE;
                        this.speed.X += Helper.Rand(-10f, 10f) * Game1.SCALE;
                    }

                    if (this.laser1 != null)
                    {
                        this.laser1.WeaponDestroy();
                        this.laser2.WeaponDestroy();
                        this.laser3.WeaponDestroy();
                        this.laser4.WeaponDestroy();
                    }
                }
            }

            // The shut-down sprite spins at -0.1 radians per second and moves posAll by the
            // current speed. MoveAll does not move posAll, so it advances only here.
            if (this.isShutDown)
            {
                this.rotationAll -= 0.1f * dts;

                this.posAll += this.speed * dts;
            }

            // The fader, the part positions and the hitbox update every frame whatever the state,
            // so the hitbox keeps following position even after shutdown.
            this.faderGlow.Update(dts);
            this.MoveAll(dts);
            this.UpdateBoundRect();
        }
        /// <summary>
        /// Before shutdown it draws each plate, then its glow tinted by the fader alpha. The top
        /// plate and the four side plates go into flash slots 0 to 4, so DrawFlash(5, 0.7f) covers
        /// them, while the bottom plate is left out. After shutdown only the combined sprite is
        /// drawn and flashed through one slot.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!this.isShutDown)
            {
                this.colorGlow = Color.White * faderGlow.Alpha;

                spriteBatch.Draw(this.texture, this.posBottom, this.sourceBottom, this.color, 0.0f, this.originBottom, this.Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(this.texture, this.posBottomGlow, this.sourceBottomGlow, this.colorGlow, 0.0f, this.originBottomGlow, this.Scale, SpriteEffects.None, 0f);

                spriteBatch.Draw(this.texture, this.posSide1, this.sourceSide, this.color, this.rotationSide1, this.originSide, this.Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(this.texture, this.posSideGlow1, this.sourceSideGlow, this.colorGlow, this.rotationSide1, this.originSideGlow, this.Scale, SpriteEffects.None, 0f);

                spriteBatch.Draw(this.texture, this.posSide2, this.sourceSide, this.color, this.rotationSide2, this.originSide, this.Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(this.texture, this.posSideGlow2, this.sourceSideGlow, this.colorGlow, this.rotationSide2, this.originSideGlow, this.Scale, SpriteEffects.None, 0f);

                spriteBatch.Draw(this.texture, this.posSide3, this.sourceSide, this.color, this.rotationSide3, this.originSide, this.Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(this.texture, this.posSideGlow3, this.sourceSideGlow, this.colorGlow, this.rotationSide3, this.originSideGlow, this.Scale, SpriteEffects.None, 0f);

                spriteBatch.Draw(this.texture, this.posSide4, this.sourceSide, this.color, this.rotationSide4, this.originSide, this.Scale, SpriteEffects.None, 0f);
                spriteBatch.Draw(this.texture, this.posSideGlow4, this.sourceSideGlow, this.colorGlow, this.rotationSide4, this.originSideGlow, this.Scale, SpriteEffects.None, 0f);

                spriteBatch.Draw(this.texture, this.posTop, this.sourceTop, this.color, 0.0f, this.originTop, this.Scale, SpriteEffects.None, 0f);

                Enemy.listOfDrawFlash[0].Init(this.texture, this.posTop, this.sourceTop, 0, this.Scale, this.originTop, SpriteEffects.None);
                Enemy.listOfDrawFlash[1].Init(this.texture, this.posSide1, this.sourceSide, this.rotationSide1, this.Scale, this.originSide, SpriteEffects.None);
                Enemy.listOfDrawFlash[2].Init(this.texture, this.posSide2, this.sourceSide, this.rotationSide2, this.Scale, this.originSide, SpriteEffects.None);
                Enemy.listOfDrawFlash[3].Init(this.texture, this.posSide3, this.sourceSide, this.rotationSide3, this.Scale, this.originSide, SpriteEffects.None);
                Enemy.listOfDrawFlash[4].Init(this.texture, this.posSide4, this.sourceSide, this.rotationSide4, this.Scale, this.originSide, SpriteEffects.None);
                this.DrawFlash(5, 0.7f);
            }
            else
            {
                spriteBatch.Draw(this.texture, this.posAll + this.newOffset, this.sourceAll, this.color, this.rotationAll, this.originAll, this.Scale, SpriteEffects.None, 0f);
                Enemy.listOfDrawFlash[0].Init(this.texture, this.posAll + this.newOffset, this.sourceAll, this.rotationAll, this.Scale, this.originAll, SpriteEffects.None);
                this.DrawFlash(1, 0.7f);
            }
        }
        /// <summary>
        /// Applies the same frame displacement to the hitbox position and to every part except
        /// posAll, keeping the multi-part layout rigid while the spread offsets from Update are
        /// preserved.
        /// </summary>
        private void MoveAll(float dts)
        {
            this.speedoffset = this.speed * dts;
            position += speedoffset;
            this.posBottom += speedoffset;
            this.posBottomGlow += speedoffset;
            this.posSide1 += speedoffset;
            this.posSideGlow1 += speedoffset;
            this.posSide2 += speedoffset;
            this.posSideGlow2 += speedoffset;
            this.posSide3 += speedoffset;
            this.posSideGlow3 += speedoffset;
            this.posSide4 += speedoffset;
            this.posSideGlow4 += speedoffset;
            this.posTop += speedoffset;
        }
        /// <summary>
        /// Detonate kills the mine and spawns its blast. It creates an EMP explosion bullet, debris
        /// drawn on layer 3, two distortion effects and three EmptyEMPExplosion bullets with scaled
        /// values 210, 150 and 100. It then releases two rings of cluster mines and plays the big
        /// EMP sound.
        /// </summary>
        private void Detonate()
        {
            this.IsAlive = false;
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmpExplosion,
                this.Center, Game1.Ownership.Enemy, 50.0f * this.Scale, 0f, 1);
            Game1.effectManager.CreateDebrisNoResFix(40f, 0.9f, EffectManager.Effects.DebrisExplosion,
                this.Center, Vector2.Zero, Helper.FixX(16.5f) * 1f * (Helper.Rand(0.9f, 1.1f)), Color.White, 8);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, bVEC2, 85f,
                Color.White * 0.5f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, this.position, 0.85f,
                Color.White * 0.75f, new Vector2(40, 40) * 3.25f, 0f);

            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyEMPExplosion,
                this.Center, Game1.Ownership.Enemy, 210f * this.Scale, 150f, 1, 0.5f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyEMPExplosion,
                this.Center, Game1.Ownership.Enemy, 150f * this.Scale, 150f, 1, 0);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyEMPExplosion,
                this.Center, Game1.Ownership.Enemy, 100f * this.Scale, 150f, 1, 0);

            //Cluster blow
            clusterNumber = 9;
            // With nine mines per ring the angular step is 360 / 9 = 40 degrees. Each ring gets
            // its own random starting angle, so the two rings are not aligned.
            clusterGrad = 360 / clusterNumber;
            randDegree = Helper.Rand(-360f, 360f);
            randDegree2 = Helper.Rand(-360f, 360f);
            for (int a = 0; a < clusterNumber; a++)
            {
                // Each velocity is clusterVel (450 resolution-fixed units along X) rotated to the
                // ring angle and then scaled by a random factor between 0.5 and 1.5.
                clusterTempVel = (Helper.RotateVector(Vector2.Zero, clusterVel, (a * clusterGrad + randDegree)) * Helper.Rand(0.5f, 1.5f));
                // The blow time is divided by the velocity's |x| + |y| relative to clusterVel.X,
                // so faster mines blow sooner. A velocity of exactly (clusterVel.X, 0) gives a
                // divisor of 1 and a time of 0.5, while half that speed gives 1.0.
                timeBlow = (0.5f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X));
                this.bulletManager.RobotRandomMine(Center, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0f, 1, timeBlow, 3);

                // The second ring uses a base time of 0.35 computed from the full velocity, then
                // halves the velocity. At divisor 1 this mine therefore blows at 0.35 while moving
                // at half speed, staying closer to the centre.
                clusterTempVel = (Helper.RotateVector(Vector2.Zero, clusterVel, (a * clusterGrad + randDegree2)) * Helper.Rand(0.5f, 1.5f));
                timeBlow = (0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X));
                clusterTempVel *= 0.5f;
                this.bulletManager.RobotRandomMine(Center, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0f, 1, timeBlow, 3);
            }

            AudioManager.Play("sfx_explosion_emp_hit_big");
        }
        /// <summary>
        /// Awards the score point and kills the mine. A stable or shut-down mine gets the light
        /// profiled ship explosion, while a pre-active or active one gets an EMP blast with debris.
        /// Any lasers are destroyed, and the beep loop is stopped if one was started.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, this.Center);
            this.IsAlive = false;

            if (this.isShutDown || this.isStable)
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, this.Center, 50f,
                    new Color(185, 214, 255), EffectManager.EffectProfile.Robots);
            else
            {
                Game1.effectManager.CreateBullet(EffectManager.Effects.EmpExplosion,
                    this.Center, Game1.Ownership.Enemy, 35.0f * this.Scale, 150f, 1);
                Game1.effectManager.CreateDebrisNoResFix(40f, 0.9f, EffectManager.Effects.DebrisExplosion,
                    this.Center, Vector2.Zero, Helper.FixX(16.5f) * 1f * (Helper.Rand(0.9f, 1.1f)), Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            }

            AudioManager.Play("sfx_explosion_electrical_light_1");

            if (this.laser1 != null)
            {
                this.laser1.WeaponDestroy();
                this.laser2.WeaponDestroy();
                this.laser3.WeaponDestroy();
                this.laser4.WeaponDestroy();
            }

            if (!this.isSoundBeepReady)
                AudioManager.StopLoop(this.cue);
        }
        /// <summary>
        /// Same outcome as Die, but no score point is created.
        /// </summary>
        public override void DieByCrash()
        {
            this.IsAlive = false;

            if (this.isShutDown || this.isStable)
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, this.Center, 50f,
                    new Color(185, 214, 255), EffectManager.EffectProfile.Robots);
            else
            {
                Game1.effectManager.CreateBullet(EffectManager.Effects.EmpExplosion,
                    this.Center, Game1.Ownership.Enemy, 35.0f * this.Scale, 150f, 1);
                Game1.effectManager.CreateDebrisNoResFix(40f, 0.9f, EffectManager.Effects.DebrisExplosion,
                    this.Center, Vector2.Zero, Helper.FixX(16.5f) * 1f * (Helper.Rand(0.9f, 1.1f)), Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            }

            AudioManager.Play("sfx_explosion_electrical_light_1");

            if (this.laser1 != null)
            {
                this.laser1.WeaponDestroy();
                this.laser2.WeaponDestroy();
                this.laser3.WeaponDestroy();
                this.laser4.WeaponDestroy();
            }

            if (!this.isSoundBeepReady)
                AudioManager.StopLoop(this.cue);
        }
        /// <summary>
        /// Only clears IsAlive, with no explosion, laser cleanup or beep stop.
        /// </summary>
        public override void DieLeft()
        {
            this.IsAlive = false;
        }

        /// <summary>
        /// The lasers take their origins from the side plates, so they follow the plates as they
        /// spread and as the mine moves.
        /// </summary>
        private Vector2 GetLaserPos1()
        {
            return this.posSide1;
        }
        private Vector2 GetLaserPos2()
        {
            return this.posSide2;
        }
        private Vector2 GetLaserPos3()
        {
            return this.posSide3;
        }
        private Vector2 GetLaserPos4()
        {
            return this.posSide4;
        }
    }
}
