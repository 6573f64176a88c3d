/*
 * A rocket enemy that holds its course until Ignite is called, then climbs under constant
 * acceleration while it carries an engine flame, two smoke trails, a light and a launch sound
 * loop. Update advances a timeline since ignition that adds effects in stages and moves the
 * rocket. The three death paths (Die, DieByCrash, DieLeft) release whichever effects are still
 * held. AdditionalMapZombieMod starts a fade that slows and hides the sprite, then calls Detonate.
 * Detonate spawns the blast, the damage areas and two rings of mines, using static scratch fields
 * that every instance shares.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.Bonuses;
using GameTest.GameObject.Objects.Deco;
using GameTest.Core;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class HumanBigRocket : Enemy
    {
        Rectangle source;
        Vector2 origin;

        BaseEf engine1;
        Vector2 engPosition1;
        Vector2 engPosition2;

        /// <summary>
        /// Reference mine speed in Detonate: its X is the yardstick that converts each mine's speed
        /// into a fuse time.
        /// </summary>
        static Vector2 clusterVel = new Vector2(Helper.TrueResolutionFix(500f), 0f);
        /// <summary>
        /// Set once by Ignite so later calls do nothing; ignition is set alongside it and turns on
        /// the timed effects in Update.
        /// </summary>
        bool starting = false;

        Vector2 shake;

        Microsoft.Xna.Framework.Audio.Cue cue;

        BaseEf smokeBTm;
        BaseEf smokeTop;

        BaseEf lights;

        float timer;

        bool ignition;

        /// <summary>
        /// Fixed downward flame speed; Update pushes the engine flame by the gap between this and
        /// the rocket's current speed.
        /// </summary>
        Vector2 defSpeed = new Vector2(0, 550f) * Game1.Scaler1600;
        /// <summary>
        /// Stays zero until Ignite, so before launch the rocket keeps its spawn speed unchanged.
        /// </summary>
        Vector2 rocketAcceleration;

        /// <summary>
        /// Position accumulator: Update moves this and copies it into Position each frame.
        /// </summary>
        public Vector2 mPos;

        Fader deathFader = new Fader();

        /// <summary>
        /// Seconds since ignition; drives the staged effects at 0.4, 0.6, 0.7 and 1.5 seconds.
        /// </summary>
        float igniteTimer;
        float smokeTimer2;

        bool bigsmoke;

        Fader shakeFader = new Fader();
        float shakeTimer;

        float alliveSeconds;

        public HumanBigRocket(Vector2 setposition, Vector2 setspeed, byte setversion)
            : base(Level.StaticBulletManager, setposition, setspeed, 0, false)
        {
            isGeomChecker = true;
            texture = Level.levelShips;
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.HumanRocket);
            origin = new Vector2(source.Width / 2, source.Height / 2);
            // Scale grows with window width: at 1600 pixels the factor is 1.1, and at 1920 it is
            // 1.32.
            Scale *= 1.1f * (Game1.windowWidth / 1600f);
            // setposition is shifted by the scaled half-size of the source rectangle. This makes
            // both mPos and position refer to the sprite's centre, which Draw and UpdateBoundRect
            // both assume.
            mPos = position = setposition + origin * Game1.Scaler1600;

            speed = setspeed;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);

            boundRect = new Rectangle((int)position.X - (Width / 2),
                (int)position.Y - (Height / 2), Width, Height);

            isGeometryCollisioned = false;

            drawLevel = 3;

            mapZombieMaxTimer = 0.25f;

            enemyScore = Game1.EnemyScore.s50;

            spellPower = 1;
            // This high value, paired with the drop in Update, keeps the rocket very hard to kill
            // until 0.6 seconds after ignition.
            Health = 50000;
        }

        public override void MapZombieEnd()
        {
            base.MapZombieEnd();
        }

        /// <summary>
        /// The rectangle is centred on position because the constructor made position the sprite
        /// centre.
        /// </summary>
        public override void UpdateBoundRect()
        {
            boundRect = new Rectangle((int)position.X - (Width / 2),
                (int)position.Y - (Height / 2), Width, Height);
        }

        //
        // SPAWN SECTION
        //

        public void Ignite()
        {
            // The guard lets any number of calls start the launch only once, so the sound loop and
            // emitters are never duplicated.
            if (!starting)
            {
                AudioManager.Play("sfx_enemy_big_rocket_launch");
                // The loop cue is kept so StopPlay can end it on any death path.
                cue = AudioManager.PlayLoop("sfx_enemy_big_rocket_loop");
                starting = true;
                ignition = true;
                engPosition1 = new Vector2(0, 35) * Game1.Scaler1600;
                engPosition2 = new Vector2(0, 30) * Game1.Scaler1600;
                rocketAcceleration = new Vector2(0, -100) * Game1.Scaler1600;



                Game1.effectManager.CreateEffect(EffectManager.Effects.EnginesSmallFire,
                    position + engPosition1, 15, Color.White);
                // GetLastCreated must follow CreateEffect at once to pick up the effect just made.
                // The same pairing recurs below.
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(0);
                engine1.SetRotationEffect(180);
                engine1.SetPower(Helper.ResolutionFixPosY(150f));
                engine1.GiveImpulse(speed);

                Game1.effectManager.CreateEffect(EffectManager.Effects.PathSmokeBigRocket,
                    engPosition1 + position, speed, Scale * 40, new Color(90, 90, 90, 175));
                smokeBTm = Game1.effectManager.GetLastCreated();
                smokeBTm.SetLayerDepth(0);

                // Starts the fader that scales the sprite shake in Update; Draw applies that shake
                // only to the main sprite.
                shakeFader.Start(0.003f, false, 600f, 0, 0, 1f, 0.001f);
                shakeFader.waitPause = 100f;
                Game1.PostEffect.shake.CreateShake(1.5f, 3f, 1.0f, 1.5f, 3.0f);

            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Zombie bookkeeping and the death fade advance even when the rocket is in a zombie
            // state. The effect logic below runs only while it is not.
            MapZombieUpdate(dts);
            deathFader.Update(EnemyManager.elapsedMiliseconds);

            if (startState)
            {

            }
            if (!isTurnZombie && !inMapZombie)
            {
                shakeFader.Update(EnemyManager.elapsedMiliseconds);
                if (shakeFader.Alpha != 0)
                {
                    shakeTimer += dts;
                    // A new horizontal jitter is picked about every 16 ms. Only X gets a spread;
                    // the Y range has zero width.
                    if (shakeTimer > 0.016f)
                    {
                        shakeTimer -= 0.016f;
                        shake.X = Helper.Rand(-1f, 1f) * Game1.Scaler1600;
                        shake.Y = Helper.Rand(0f, 0f) * Game1.Scaler1600;
                    }
                    // This runs every frame, so between refreshes the offset shrinks by Alpha each
                    // frame whenever Alpha is below 1.
                    shake *= shakeFader.Alpha;
                }



                if (igniteTimer > 0.6f)
                {
                    // After 0.6 seconds of burn, Health drops to 40 if it is still above 200, so
                    // the rocket becomes destroyable.
                    if (Health > 200f) Health = 40f;
                }

                if (engine1 != null)
                {
                    // Attached effects are re-pinned to the rocket's engine point each frame,
                    // because they do not follow it on their own.
                    engine1.SetParticlesPosition(position + engPosition1);
                }

                if (lights != null)
                    lights.SetParticlesPosition(position + engPosition1);

                if (ignition)
                {

                    timer += dts;
                    // Bottom smoke is re-emitted every 25 ms. The timer resets to zero, so any
                    // time past the threshold is dropped.
                    if (timer > 0.025f)
                    {
                        smokeBTm.Respawn(speed / 5 + Level.additionalSpeedVect * 1000, engPosition1 + position);
                        timer = 0;
                    }

                    igniteTimer += dts;
                    if (igniteTimer > 0.7f)
                    {
                        // The null check makes the light a one-time creation at 0.7 seconds.
                        if (lights == null)
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight,
                                engPosition1 + position, 0f, new Color(246, 255, 147, 205), new Vector2(4, 1), 0f);
                            lights = Game1.effectManager.GetLastCreated();
                            lights.faderLight.Start(0.005f, true, 0, 0, 0.75f, 0.8f);
                            lights.faderLight.Alpha = 0.3f;
                            // The light's origin sits at its left edge and vertical middle, so
                            // after the 90 degree rotation it extends from the engine point.
                            lights.origin.X = 0;
                            lights.origin.Y = EffectManager.flameRocketLight.Height / 2;
                            lights.Figure = EffectManager.flameRocketLight;
                            lights.SetLayerDepth(255);
                            lights.SetRotation((float)Helper.DegreeToRadians(90));

                            lights.faderX.Start(0.0005f);
                            lights.faderX.Alpha = 0;
                            lights.faderX.waitPause = 500;
                        }

                    }

                    // bigsmoke makes the long smoke burst happen exactly once, at 0.4 seconds.
                    if (igniteTimer > 0.4f && !bigsmoke)
                    {
                        bigsmoke = true;
                        Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong,
                            position + engPosition1, Level.additionalSpeedVect * 1000f, 55, new Color(120, 120, 120) * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    }

                    // After 1.5 seconds the upper trail is created once. From then on it is
                    // re-emitted every 50 ms with a push that is a tenth of the rocket's speed.
                    if (igniteTimer > 1.5f)
                    {
                        if (smokeTop == null)
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.PathSmoke2,
                                engPosition2 + position, speed + Level.additionalSpeedVect * 1000, Scale * 30, new Color(60, 60, 60, 145));
                            smokeTop = Game1.effectManager.GetLastCreated();
                            smokeTop.SetLayerDepth(4);
                        }

                        smokeTimer2 += dts;
                        if (smokeTimer2 > 0.05f)
                        {
                            smokeTimer2 = 0;
                            smokeTop.Respawn(speed / 2 + Level.additionalSpeedVect * 1000,
                                engPosition2 + position);
                            smokeTop.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
                        }
                    }
                }
            }
            // Acceleration adds up over time. At dts 0.016 the Y speed falls by 1.6 times
            // Scaler1600 each frame, or 100 times Scaler1600 per second, so the rocket climbs ever
            // faster.
            Speed += rocketAcceleration * dts;
            if (engine1 != null)
                engine1.GiveImpulse(defSpeed - speed);
            alliveSeconds += dts;

            cb += dts;

            // The same factor that fades the sprite in Draw also scales movement. When
            // deathFader's Alpha reaches 1, the rocket neither moves nor shows.
            mPos += Speed * dts * (1 - deathFader.Alpha);
            Position = mPos;
            UpdateBoundRect();

            if (IsOnScreen == true)
            {


            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Only this draw is offset by shake; the flash overlay below uses the unshaken
            // position.
            spriteBatch.Draw(texture, position + shake, source, color * (1f - deathFader.Alpha), 0, origin, Scale, SpriteEffects.None, 0);

            listOfDrawFlash[0].Init(texture, position, source, 0, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 0.75f);
        }

        //
        // DEATH SECTION
        //

        public override void Die()
        {
            // Each held effect is stopped or faded, pushed along with the level's scroll speed,
            // and then released so it finishes on its own.
            if (lights != null)
            {
                lights.Die(250f);
                lights.faderLight.FadeOut(0.008f, 0f);
                lights.GiveImpulse(Level.additionalSpeedVect * 1000f);
                lights = null;
            }

            if (smokeBTm != null)
            {
                smokeBTm.StopActivity();
                smokeBTm.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
                smokeBTm = null;
            }

            if (engine1 != null)
            {
                engine1.StopActivity();
                engine1.Die(250f);
                engine1 = null;
            }
            if (smokeTop != null)
            {
                smokeTop.StopActivity();
                smokeTop.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
                smokeTop = null;
            }

            // Among the death paths, only Die awards score, at the rocket's centre.
            Game1.scoreManager.CreatePoint(enemyScore, this.Center);
            IsAlive = false;
        }

        /// <summary>
        /// Ends the launch loop and clears the cue, so a second call stops nothing.
        /// </summary>
        void StopPlay()
        {
            if (cue != null)
            {
                AudioManager.StopLoop(cue);
                cue = null;
            }
        }
        /// <summary>
        /// Same teardown as Die, but it also ends the sound loop and creates no score point.
        /// </summary>
        public override void DieByCrash()
        {
            StopPlay();

            if (lights != null)
            {
                lights.Die(250f);
                lights.faderLight.FadeOut(0.008f, 0f);
                lights.GiveImpulse(Level.additionalSpeedVect * 1000f);
                lights = null;
            }

            if (smokeBTm != null)
            {
                smokeBTm.StopActivity();
                smokeBTm.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
                smokeBTm = null;
            }

            if (smokeTop != null)
            {
                smokeTop.StopActivity();
                smokeTop.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
                smokeTop = null;
            }

            if (engine1 != null)
            {
                engine1.StopActivity();
                engine1.Die(250f);
                engine1 = null;
            }

            IsAlive = false;
        }

        public override void DieLeft()
        {
            StopPlay();

            // A RocketTarget decoration is added at the top edge, but only when the rocket is
            // above Y 250 and X is greater than -100.
            if (position.Y < 250f && position.X > -100)
                DecoManager.decoList.Add(new RocketTarget(new Vector2(position.X, -50 * Game1.Scaler1600)));

            if (lights != null)
            {
                lights.Die(250f);
                lights.faderLight.FadeOut(0.008f, 0f);
                lights.GiveImpulse(Level.additionalSpeedVect * 1000f);
                lights = null;
            }

            // Unlike the light and the upper smoke, the bottom smoke and the engine flame are
            // stopped here but their references are kept.
            if (smokeBTm != null)
            {
                smokeBTm.StopActivity();
                smokeBTm.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
            }

            if (engine1 != null)
            {
                engine1.StopActivity();
                engine1.Die(250f);
            }
            if (smokeTop != null)
            {
                smokeTop.StopActivity();
                smokeTop.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
                smokeTop = null;
            }
            IsAlive = false;
        }

        protected override void AdditionalMapZombieMod()
        {
            // The death fade starts before Detonate; Update then uses it to slow the rocket to a
            // halt while Draw fades it out.
            deathFader.Start(0.005f);
            Detonate();
            // The smoke emitters are stopped and pushed but stay referenced.
            if (smokeTop != null)
            {
                smokeTop.StopActivity();
                smokeTop.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
            }
            if (smokeBTm != null)
            {
                smokeBTm.StopActivity();
                smokeBTm.GiveImpulse(speed * 0.1f + Level.additionalSpeedVect * 1000f);
            }
        }

        void Detonate()
        {
            StopPlay();

            // Ten explosion sounds are staggered at delays of 0, 75 and so on up to 675.
            for (int i = 0; i < 10; i++)
                AudioManager.PlayDelaySound(75 * i, "sfx_explosion_generic_regular_1");

            Game1.PostEffect.bloom.BloomFadeInFadeOut(0.3f, 8, 0f, 2f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosionNoOrange, position,
                Game1.Ownership.Enemy, 60f * Scale, 0f, 1);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            Game1.effectManager.CreateDebrisNoResFix(20f, 1.5f, EffectManager.Effects.DebrisExplosion,
                position, Vector2.Zero, (Helper.FixX(18.5f) * 1f) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 85f, Color.White * 0.5f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 75f, Color.White * 0.5f, 0.35f, 0f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 75f, Color.White * 0.5f, 0.75f, 0f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position,
                0.5f, Color.White * 0.75f, new Vector2(75, 75), 0f);
            Game1.PostEffect.shake.CreateShake(0.01f, 5f, 0f, 0.7f, 6f);
            // Three concentric EmptyExplosion areas with Neutral ownership, then three with Player
            // ownership. Their radii shrink from 200 to 100 times Scale.
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Neutral, 200f * Scale, 10f, 0, 0.15f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Neutral, 150f * Scale, 10f, 0, 0.1f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Neutral, 100f * Scale, 20f, 0, 0.05f);

            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Player, 200f * Scale, 150f, 0, 0.075f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Player, 150f * Scale, 150f, 0, 0.05f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Player, 100f * Scale, 150f, 0, 0.025f);

            Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position, 235f, new Color(255, 255, 200) * 0.8f, 0.2f, 0.2f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

            // Static scratch values: every instance overwrites them here and reads them back
            // within this same call.
            clusterNumber = 5;
            // Integer division gives 72 degrees between mines. Each ring gets its own random
            // starting angle.
            clusterGrad = 360 / clusterNumber;
            randDegree = Helper.Rand(-360f, 360f);
            randDegree2 = Helper.Rand(-360f, 360f);

            for (int i = 0; i < clusterNumber; i++)
            {
                clusterTempVel = Helper.RotateVector(Vector2.Zero, clusterVel, i * clusterGrad + randDegree) * Helper.Rand(0.5f, 1.5f);
                // The fuse time is inversely proportional to the sum of the absolute velocity
                // components. With clusterVel.X as the reference, a sum of twice that value gives
                // 0.175 seconds, and half of it gives 0.7 seconds.
                timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);
                // The third argument is half the reversed velocity; the final argument is 2 for
                // the outer ring and 1 for the inner ring.
                bulletManager.RobotRandomMine(position, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0f, 1, timeBlow, 2);

                clusterTempVel = Helper.RotateVector(Vector2.Zero, clusterVel, i * clusterGrad + randDegree2) * Helper.Rand(0.5f, 1.5f);
                timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);
                // The halving comes after timeBlow was computed. Mines in the second ring
                // therefore move at half speed but keep the shorter fuse of the full speed.
                clusterTempVel *= 0.5f;
                bulletManager.RobotRandomMine(position, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0f, 1, timeBlow, 1);
            }
        }
        /// <summary>
        /// Shared by all instances and used only as temporaries inside Detonate.
        /// </summary>
        static int clusterNumber;
        static Vector2 clusterTempVel;
        static int clusterGrad;
        static float timeBlow;
        static float randDegree;
        static float randDegree2;
    }
}
