/*
 * Drives a proximity mine enemy through four phases: stable with a pulsing glow, pre-active while
 * its top and bottom shells slide apart for half a second, active while firing or detonating for
 * up to 3.75 seconds, and shut down as one combined sprite that drifts and spins. Update measures
 * the player distance, advances the phase flags, then shifts every part with MoveAll. Draw chooses
 * between the split and combined sprites from isShutDown. The version byte picks the trigger
 * ranges and the payload: MineSpawner for 0, FirstLaser for 1, Detonate with cluster mines for 2.
 * The death overrides choose between a small blast and a full detonation.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;
using GameTest.Core;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotMineDmg : Enemy
    {
        /// <summary>
        /// Each part of the split mine has a source rectangle in the shared level texture, a screen
        /// position and a centre origin; glow parts are tinted by colorGlow while the others use
        /// color.
        /// </summary>
        private Rectangle sourceMid;
        private Vector2 posMid;
        private Vector2 originMid;

        private Rectangle sourceMidGlow;
        private Vector2 posMidGlow;
        private Vector2 originMidGlow;

        private Rectangle sourceTop;
        private Vector2 posTop;
        private Vector2 originTop;

        private Rectangle sourceTopGlow;
        private Vector2 posTopGlow;
        private Vector2 originTopGlow;

        private Rectangle sourceBottom;
        private Vector2 posBottom;
        private Vector2 originBottom;

        private Rectangle sourceBottomGlow;
        private Vector2 posBottomGlow;
        private Vector2 originBottomGlow;

        /// <summary>
        /// Combined sprite used only after shut down; posAll is copied from posMid at that moment
        /// and from then on is moved by speed in Update, separately from MoveAll, while rotationAll
        /// turns it.
        /// </summary>
        private Rectangle sourceAll;
        private Vector2 posAll;
        private Vector2 originAll;
        private float rotationAll;

        private Color colorGlow;

        /// <summary>
        /// Drives the glow pulse; its Alpha becomes colorGlow each frame, and its fadeSpeed is 5
        /// while the player is inside distance1 and 1 otherwise.
        /// </summary>
        private FaderS faderGlow;

        /// <summary>
        /// distance holds the current player distance; distance1 is the warning range (faster glow
        /// and looping beep) and distance2 the opening range, both set per version in the
        /// constructor.
        /// </summary>
        private double distance;
        private double distance1;
        private double distance2;

        /// <summary>
        /// offset is the shells' opening speed in units per second; wholeOffset carries the
        /// fractional part of the hit box growth from one frame to the next.
        /// </summary>
        private float offset;
        private double wholeOffset;

        /// <summary>
        /// Phase flags checked in order by Update; at most one of isStable, isPreActive and
        /// isActive is set at a time, and isShutDown ends the sequence.
        /// </summary>
        private bool isPreActive;
        private bool isActive;
        private bool isShutDown;

        private byte version; //0-1-2

        /// <summary>
        /// Drawing offset of one resolution-scaled pixel on each axis, applied to the combined
        /// sprite and its flash.
        /// </summary>
        private Vector2 newOffset = new Vector2(Helper.TrueResolutionFix(1f), Helper.TrueResolutionFix(1f));

        #region For MineBump

        /// <summary>
        /// Stays true until the player first comes inside distance2 or the mine is turned off; the
        /// proximity checks run only while it is set.
        /// </summary>
        bool isStable = true;

        /// <summary>
        /// False once the warning beep loop in cue has been started; it gates starting the loop
        /// once on entering distance1 and stopping it on leaving or on death.
        /// </summary>
        bool isSoundBeepReady = true;

        Cue cue;

        /// <summary>
        /// Base velocity in scaled units; Update rebuilds speed from it plus the level scroll every
        /// frame, so any later change to speed in the same Update affects only that frame's
        /// movement.
        /// </summary>
        Vector2 tmpSpeed;

        public RobotMineDmg(

            BulletManager bulletManager,
            Vector2 setposition,
            Vector2 setspeed,
            int timeSpawn,
            bool delay,
            byte setversion)


            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {

            #region Loading texture and set origin

            texture = Level.levelShips;
            isGeomChecker = true;

            sourceMid = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MineMid);
            sourceMidGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MineMidglow);
            sourceBottom = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MineBtm);
            sourceBottomGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MineBtmGlow);
            sourceTop = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MineTop);
            sourceTopGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MineTopGlow);
            sourceAll = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MineAll);

            // Origins are half the source size with integer division, e.g. a 41x60 rectangle gives
            // (20, 30), so each part is placed, scaled and rotated about its centre.
            originAll = new Vector2(sourceAll.Width / 2, sourceAll.Height / 2);

            // Scale is proportional to window width against a 1600 pixel reference, e.g. 0.8 of
            // the base at 1280 wide; all part offsets below are multiplied by it.
            Scale = Scale * GameTest.Game1.windowWidth / 1600f;

            originMid = new Vector2(sourceMid.Width / 2, sourceMid.Height / 2);
            originMidGlow = new Vector2(sourceMidGlow.Width / 2, sourceMidGlow.Height / 2);

            originBottom = new Vector2(sourceBottom.Width / 2, sourceBottom.Height / 2);
            originBottomGlow = new Vector2(sourceBottomGlow.Width / 2, sourceBottomGlow.Height / 2);

            originTop = new Vector2(sourceTop.Width / 2, sourceTop.Height / 2);
            originTopGlow = new Vector2(sourceTopGlow.Width / 2, sourceTopGlow.Height / 2);

            #endregion

            #region Position

            // Mid and mid glow share one centre: the spawn position plus the top part's origin,
            // nudged 5 left and 5 down, then mapped into the play area with Game1.Left, Game1.Top
            // and SCALE.
            posMid.X = posMidGlow.X = Game1.Left + (setposition.X + originTop.X - 5f) * Game1.SCALE;
            posMid.Y = posMidGlow.Y = Game1.Top + (setposition.Y + originTop.Y + 5f) * Game1.SCALE;

            tmpSpeed = speed = setspeed * GameTest.Game1.SCALE;

            posBottom.X = posMid.X;
            // When closed, the top and bottom shells sit 19 scaled pixels above and below the
            // middle; their glows carry extra fixed offsets.
            posBottom.Y = posMid.Y + 19f * Scale;

            posBottomGlow.X = posBottom.X + 1f * Scale;
            posBottomGlow.Y = posBottom.Y + 5f * Scale;

            posTop.X = posMid.X;
            posTop.Y = posMid.Y - 19f * Scale;

            posTopGlow.X = posTop.X + 1f * Scale;
            posTopGlow.Y = posTop.Y - 8f * Scale;

            // position is the top-left corner of the 80x85 scaled hit box, 40 left of and 25 above
            // the top shell's centre.
            position.X = posTop.X - 40f * Scale;
            position.Y = posTop.Y - 25f * Scale;

            Width = (int)(80f * Scale);
            Height = (int)(85f * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            
            #endregion

            #region Parameters

            // Shells separate at 20 FRY-scaled units per second, so each moves about 10 units
            // during the half second of opening.
            offset = 20f * Game1.FRY;

            // Version 1 triggers furthest and version 2 opens closest; any other value leaves both
            // ranges at zero.
            switch (setversion)
            {
                case 0:
                    distance1 = 300f * Game1.FRX;
                    distance2 = 195f * Game1.FRX;
                    break;
                case 1:
                    distance1 = 350f * Game1.FRX;
                    distance2 = 225f * Game1.FRX;
                    break;
                case 2:
                    distance1 = 300f * Game1.FRX;
                    distance2 = 170f * Game1.FRX;
                    break;
            }

            colorGlow = Color.White;

            faderGlow = new FaderS();

            version = setversion;

            Health = 150f;
            enemyScore = Game1.EnemyScore.s25;

            spellPower = 0.01f;

            #endregion

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            speed = tmpSpeed + Level.levelSpeed;


            #region Precalculation

            // First Update only: creates the version's weapon (none for version 2, which detonates
            // instead), starts the glow pulse and sets a far placeholder distance so an off-screen
            // mine cannot trigger before it is measured.
            if (startState)
            {
                if(version == 0) weapon = new MineSpawner(bulletManager, posMid, 1, Game1.Ownership.Enemy);
                else if (version == 1) weapon = new FirstLaser(bulletManager, posMid, 1, Game1.Ownership.Enemy);

                faderGlow.Start(1f, true, 0f, 0f);


                distance = 1000f * Game1.SCALE;
                startState = false;
            }

            // Distance is only measured on screen; a mine that is off screen and IsUsed is flagged
            // for turn-off, which is handled further down.
            if (IsOnScreen) distance = Utlities.Helper.Distance(Center, playerPosition);
            else if (IsUsed)
            {
                isTurnOff = true;
            }


           

            if (isStable)
            {
                if (distance < distance1)
                {

                    faderGlow.fadeSpeed = 5;
                    // Starts the warning beep once on entering distance1; the else branch stops it
                    // on leaving, so moving in and out restarts the loop each time.
                    if (isSoundBeepReady)
                    {
                        cue = AudioManager.PlayLoop("sfx_enemy_mine_warning_beep");
                        isSoundBeepReady = false;
                    }

                    
                }
                else
                {
                    faderGlow.fadeSpeed = 1f;
                    if (!isSoundBeepReady)
                    {
                        AudioManager.StopLoop(cue);
                        isSoundBeepReady = true;
                    }
                }

                // Opening is one-way: clearing isStable ends this whole block, the beep is stopped
                // and the pre-active phase begins.
                if (distance < distance2)
                {
                    isStable = false;
                    isPreActive = true;
                    AudioManager.Play("sfx_enemy_mine_open");
                    if (!isSoundBeepReady)
                    {
                        AudioManager.StopLoop(cue);
                    }
                }
            }


            #endregion

            #region Main Logic

            if (isPreActive)
            {
                cb += dts;

                // Only the laser version updates its weapon during opening, with the last argument
                // true.
                if (version == 1) weapon.Update(dts, posMid, playerPosition, true);

                // Grows the hit box by whole pixels while keeping the fraction, e.g. 20 units/s at
                // dts 0.016 adds 0.32 per frame; after four frames wholeOffset is 1.28, Height
                // gains 1 and 0.28 carries over.
                wholeOffset += offset * dts;

                boundRect.Height += (int)System.Math.Truncate(wholeOffset);

                wholeOffset -= System.Math.Truncate(wholeOffset);
                


                // Shells slide apart symmetrically: position and the top parts rise while the
                // bottom parts fall, each by offset * dts per frame.
                position.Y -= offset * dts;

                posTop.Y -= offset * dts;
                posTopGlow.Y -= offset * dts;

               

                posBottom.Y += offset * dts;
                posBottomGlow.Y += offset * dts;

                // After 0.5 s the box gains a final 6 scaled pixels, the timer resets and Health
                // is set to 80 for the active phase.
                if (cb > 0.5f)
                {
                    boundRect.Height += (int)(6 * Scale);

                    isPreActive = false;
                    isActive = true;
                    cb = 0f;
                    Health = 80f;
                }
            }

            if (isActive)
            {
                cb += dts;

                // Versions 0 and 1 update their weapon with the last argument true on every active
                // frame; version 2 detonates on its first active frame, which also ends the mine
                // through IsAlive.
                if (version == 0 ||version == 1)
                {
                    weapon.Update(dts, posMid, playerPosition, true);
                }
                else if (version == 2)
                {
                    Detonate();
                }
                // After 3.75 s the weapon gets one last update with false, the glow fades out and
                // the mine collapses into the combined sprite at posMid, with a random vertical
                // speed of up to 10 scaled units applied to this frame's move.
                if (cb > 3.75f)
                {
                    weapon.Update(dts, posMid, playerPosition, false);

                    isActive = false;
                    isShutDown = true;

                    faderGlow.StopOut();

                    cb = 0f;

                    posAll = posMid;
                    speed.Y = Utlities.Helper.Rand(-10f, 10f) * Game1.SCALE;
                }
            }


            // Turn-off path for a mine that left the screen after being used; it runs at most once
            // because it sets isShutDown, and it stops the beep, drops Health to 25, fades the
            // glow and destroys the weapon.
            if (isTurnOff && !isShutDown)
            {
                if (!isSoundBeepReady)
                {
                    AudioManager.StopLoop(cue);
                }

                if (isStable || isPreActive || isActive)
                {
                    isStable = false;
                    isPreActive = false;
                    isActive = false;
                    isShutDown = true;

                    Health = 25f;

                    faderGlow.StopOut();

                    cb = 0f;

                    posAll = posMid;

                    // Off screen, speed is multiplied by 100 for this frame's move; otherwise a
                    // random nudge of up to 10 scaled units is added on each axis.
                    if (!IsOnScreen && IsUsed)
                    {
                        speed.X *= 100f;
                        speed.Y *= 100f;
                    }
                    else
                    {
                        speed.Y += Utlities.Helper.Rand(-10f, 10f) * Game1.SCALE;
                        speed.X += Utlities.Helper.Rand(-10f, 10f) * Game1.SCALE;
                    }
                    if (weapon != null) weapon.WeaponDestroy();

                }
            }
                
           


            // rotationAll decreases by 0.1 radians per second while posAll follows speed.
            if (isShutDown)
            {
                rotationAll -= 0.1f * dts;
                posAll += speed * dts;
            }

            #endregion

            // The fader is updated in every phase, so the glow keeps pulsing and can still fade
            // out after StopOut.
            faderGlow.Update(dts);

            colorGlow = Color.White * faderGlow.Alpha;

            MoveAll(dts);
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

            // Until shut down, the mine draws as six sprites (body parts in color, glow parts in
            // colorGlow) followed by flashes over the top and bottom shells.
            if (!isShutDown)
            {
                #region Mine Draw

                #region Draw

                //middle
                spriteBatch.Draw(

                    texture,
                    posMid,
                    sourceMid,
                    color,

                    0f,

                    originMid,
                    Scale,
                    SpriteEffects.None,
                    0f);


                spriteBatch.Draw(

                    texture,
                    posMidGlow,
                    sourceMidGlow,
                    colorGlow,

                    0f,

                    originMidGlow,
                    Scale,
                    SpriteEffects.None,
                    0f);



                //bottom
                spriteBatch.Draw(

                    texture,
                    posBottom,
                    sourceBottom,
                    color,

                    0f,

                    originBottom,
                    Scale,
                    SpriteEffects.None,
                    0f);



                spriteBatch.Draw(

                    texture,
                    posBottomGlow,
                    sourceBottomGlow,
                    colorGlow,

                    0f,

                    originBottomGlow,
                    Scale,
                    SpriteEffects.None,
                    0f);






                //top
                spriteBatch.Draw(

                    texture,
                    posTop,
                    sourceTop,
                    color,

                    0f,

                    originTop,
                    Scale,
                    SpriteEffects.None,
                    0f);

                spriteBatch.Draw(

                    texture,
                    posTopGlow,
                    sourceTopGlow,
                    colorGlow,

                    0f,

                    originTopGlow,
                    Scale,
                    SpriteEffects.None,
                    0f);

                #endregion

                
                #region Flash

                #region Flash initialize

                // Flash slots 0 and 1 are re-initialised every frame with the shells' current
                // positions, because the shells move while opening.
                listOfDrawFlash[0].Init(texture, posTop, sourceTop, 0f, Scale, originTop, SpriteEffects.None);
                listOfDrawFlash[1].Init(texture, posBottom, sourceBottom, 0f, Scale, originTop, SpriteEffects.None);
                

                #endregion

                DrawFlash(2, 0.7f);

                #endregion

              
                #endregion
            }
            else
            {
                #region Mine All Draw

                #region Draw

                // Shut-down form: one rotated sprite at posAll shifted by newOffset, with a single
                // flash slot set up the same way.
                spriteBatch.Draw(

                    texture,
                    posAll + newOffset,
                    sourceAll,
                    color,

                    rotationAll,

                    originAll,
                    Scale,
                    SpriteEffects.None,
                    0f);

                #endregion

                #region Flash

                listOfDrawFlash[0].Init(texture, posAll + newOffset, sourceAll, rotationAll, Scale, originAll, SpriteEffects.None);
                
                DrawFlash(1, 0.7f);


                #endregion

                #endregion
            }


        }

        /// <summary>
        /// Moves the hit box and all six split parts by the same step so they stay aligned; posAll
        /// is moved separately in Update.
        /// </summary>
        private void MoveAll(float dts)
        {
            position += speed * dts;

            posMid += speed * dts;
            posMidGlow += speed * dts;

            posBottom += speed * dts;
            posBottomGlow += speed * dts;

            posTop += speed * dts;
            posTopGlow += speed * dts;

            
        }






        /// <summary>
        /// Full detonation: kills the mine, then layers bloom, shake, explosion and distortion
        /// visuals, three EmptyExplosion bullets sized 200, 150 and 100 scaled units, and two rings
        /// of nine cluster mines.
        /// </summary>
        private void Detonate()
        {
            Game1.PostEffect.bloom.BloomFadeInFadeOut(0.3f, 5f, 0f, 2f);

            IsAlive = false;
            Game1.effectManager.CreateBullet(
                   ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion,
                   Center,
                   Game1.Ownership.Enemy,
                   60f * Scale,
                   0f, 1);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);

            Game1.effectManager.CreateDebrisNoResFix(
                40f,
                1.5f,
                ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                Center,
                Vector2.Zero,
                Utlities.Helper.FixX(18.5f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f),
                Color.White, 8
                );
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            Game1.effectManager.CreateEffect(
                ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4,
                bVEC2,
                85f,
                Color.White * 0.5f);

            Game1.effectManager.CreateEffect(
                ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, 
                bVEC2,
                75f,
                Color.White * 0.5f,
                0.35f, 0f);

            Game1.effectManager.CreateEffect(
               ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4,
               bVEC2,
               75f,
               Color.White * 0.5f,
               0.75f, 0f);


            Game1.PostEffect.shake.CreateShake(0.01f, 5f, 0f, 0.7f, 7f);

            Game1.effectManager.CreateEffect(
                ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4,
                position,
                0.85f,
                Color.White * 0.75f,
                new Vector2(40f, 40f) * 3.25f,
                0f);

            Game1.effectManager.CreateBullet(
               ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion,
                Center,
                Game1.Ownership.Enemy,
                200f * Scale,
                10f,
                0, 0.15f);

            Game1.effectManager.CreateBullet(
               ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion,
                Center,
                Game1.Ownership.Enemy,
                150f * Scale,
                10f,
                0, 0.1f);

            Game1.effectManager.CreateBullet(
               ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion,
               Center,
               Game1.Ownership.Enemy,
               100f * Scale,
               20f,
               0,0.05f);

            // clusterGrad is 360 / 9 = 40, so each ring covers the full circle in 40 degree steps,
            // turned by its own random offset in randDegree or randDegree2.
            clusterNumber = 9;
            clusterGrad = 360 / clusterNumber;
            randDegree = Utlities.Helper.Rand(-360f, 360f);
            randDegree2 = Utlities.Helper.Rand(-360f, 360f);

            for (int i = 0; i < clusterNumber; i++)
            {
                clusterTempVel = Utlities.Helper.RotateVector(Vector2.Zero, clusterVel, i * clusterGrad +
                    randDegree) * Utlities.Helper.Rand(0.5f, 1.5f);

                // The fuse is inversely proportional to the velocity's |x|+|y| against
                // clusterVel.X, e.g. an axis-aligned velocity at the 0.5 factor gives 0.35 / 0.5 =
                // 0.7 s, and at 1.5 gives about 0.23 s.
                timeBlow = 0.35f / ((System.Math.Abs(clusterTempVel.X) + System.Math.Abs(clusterTempVel.Y)) / clusterVel.X);

                bulletManager.RobotRandomMine(Center, clusterTempVel, -clusterTempVel * 0.5f, 0.75f,
                    Game1.Ownership.Enemy, 0f, 1, timeBlow, 2);

                clusterTempVel = Utlities.Helper.RotateVector(Vector2.Zero, clusterVel, i * clusterGrad +
                   randDegree2) * Utlities.Helper.Rand(0.5f, 1.5f);

                timeBlow = 0.35f / ((System.Math.Abs(clusterTempVel.X) + System.Math.Abs(clusterTempVel.Y)) / clusterVel.X);

                // The inner ring's fuse is computed before the velocity is halved, so these mines
                // keep the full-speed fuse but cover half the distance before it runs out.
                clusterTempVel *= 0.5f;

                bulletManager.RobotRandomMine(Center, clusterTempVel, -clusterTempVel * 0.5f, 0.75f,
                    Game1.Ownership.Enemy, 0f, 1, timeBlow, 1);
            }
        }
        /// <summary>
        /// Killed by the player: awards the score; a mine that is shut down or still closed gets
        /// the small blast, otherwise ExplodeSmall(false) lets version 2 detonate fully.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);

            IsAlive = false;

            if (isShutDown || isStable) ExplodeSmall(true);
            else ExplodeSmall(false);

            AudioManager.Play("sfx_explosion_generic_regular_1");

            if (weapon != null) weapon.WeaponDestroy();

            if(!isSoundBeepReady) AudioManager.StopLoop(cue);
        }
        /// <summary>
        /// A crash death gives no score, and only a shut-down mine is spared detonation, so a
        /// version 2 mine that is crashed into while still closed detonates fully.
        /// </summary>
        public override void DieByCrash()
        {
            IsAlive = false;
            if (isShutDown) ExplodeSmall(true);
            else ExplodeSmall(false);

            AudioManager.Play("sfx_explosion_generic_regular_1");

            if (weapon != null) weapon.WeaponDestroy();

            if (!isSoundBeepReady) AudioManager.StopLoop(cue);
        }
        /// <summary>
        /// Small blast for versions 0 and 1, or whenever stopDetonate is set; otherwise a version 2
        /// mine runs Detonate.
        /// </summary>
        private void ExplodeSmall(bool stopDetonate = false)
        {
            if (version != 2 || stopDetonate)
            {
                Game1.effectManager.CreateBullet(
                    EffectManager.Effects.NewExplosion,
                    Center,
                    Game1.Ownership.Enemy,
                    50f * Scale,
                    30f,
                    1);
                Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                Game1.effectManager.CreateDebrisNoResFix(
                    20f,
                    1.15f,
                    ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                    Center,
                    Vector2.Zero,
                    Utlities.Helper.FixX(18.5f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f),
                    Color.White, 8
                    );
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);


            }
            else Detonate();

        }
        /// <summary>
        /// Leaving the screen removes the mine without effects or score; only the weapon is
        /// destroyed.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;

            if (weapon != null) weapon.WeaponDestroy();

        }
        /// <summary>
        /// Static scratch values for Detonate, shared by every RobotMineDmg; clusterVel is the base
        /// cluster velocity, 500 resolution-fixed units along X, and the other fields are
        /// overwritten on each call.
        /// </summary>
        static Vector2 clusterVel = new Vector2(Utlities.Helper.TrueResolutionFix(500f), 0f); 
        static int clusterNumber;
        static int clusterGrad;
        static Vector2 clusterTempVel;

        static float timeBlow;

        static float randDegree;
        static float randDegree2;
        #endregion
    }
}
