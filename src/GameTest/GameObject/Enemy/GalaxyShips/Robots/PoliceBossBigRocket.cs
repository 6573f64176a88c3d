/*
 * A scripted rocket for the police boss fight. It stays idle until Start schedules a chain of
 * delayed faders; then it ignites, shakes, trails smoke and flies off to the left, first speeding
 * up along X and later along Y. Each frame Update reads those faders to set speed, heading,
 * invulnerability and engine effects. After 5150 ms of ignition, or when its health runs out, it
 * calls Die. Die detonates once, spawning blasts and two rings of cluster mines, and the rocket
 * then slows and darkens over 300 ms before IsAlive goes false. An owner draws it through DrawBoss
 * and DrawShadowBoss, because Draw is empty.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;

using GameTest.AudioPlayer;

using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class PoliceBossBigRocket : ComplexEnemy
    {
        Rectangle sourceMain;
        Rectangle sourceEngine;

        Vector2 enginePos;

        /// <summary>
        /// Pivots for rotation. An engineOrigin x of -72 draws the lights sprite 72 texels (times
        /// Scale) right of the pivot, which is behind a rocket facing left.
        /// </summary>
        Vector2 mainOrigin;
        Vector2 engineOrigin;

        float rotation;
        /// <summary>
        /// Picks the sprite variant. Only the main sprite region changes; both variants keep the
        /// law sprite's origin.
        /// </summary>
        bool law;

        BackGroundManager.HardDecorations.Robots.PoliceBossMissilePad pad;

        float miliseconds;
        ParticleSystem.ParticleSys.BaseEf smokeBTm;

        float SpeedX;
        float SpeedY;
        Fader speedXFader;
        Fader speedYFader;
        Fader shakeFader;
        Vector2 shake;

        Fader ignitionFader;
        Fader glowIgnitionFader;

        ParticleSystem.ParticleSys.BaseEf engine1;

        /// <summary>
        /// shakeTimer and timerBtm limit how often the shake offset and the smoke puffs update.
        /// goshake makes sure the camera shake fires only once.
        /// </summary>
        float shakeTimer = 0.0f;
        float timerBtm = 0.0f;
        bool goshake = false;

        public PoliceBossBigRocket(BulletManager bulletManager, Vector2 setposition, bool law, BackGroundManager.HardDecorations.Robots.PoliceBossMissilePad pad)
            : base(bulletManager, setposition, Vector2.Zero, 0, false)
        {
            this.texture = Core.Level.bossTexture;
            Scale = Game1.Scaler1600;
            position = setposition;
            this.pad = pad;
            
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceBoss_Rocket_Big);
            mainOrigin = BasicLevelTexture.GetLastOrigin;
            sourceEngine = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceBoss_Rocket_Big_Lighs);
            engineOrigin = new Vector2(-72, sourceEngine.Height / 2);
            enginePos = new Vector2(0f, 0f) * Game1.Scaler1600;

            // Non-law rockets take a different region of the boss texture. mainOrigin keeps the
            // value read from the law sprite.
            if (!law)
                sourceMain = new Rectangle(621, 957, 246, 42);
            
            this.law = law;

            // The hitbox is 80% of the scaled sprite and is centred on position, so it is smaller
            // than the visible rocket.
            Width = (int)(sourceMain.Width * Scale * 0.8f);
            Height = (int)(sourceMain.Height * Scale * 0.8f);
            boundRect = new Rectangle((int)(position.X - Width / 2), (int)(position.Y - Height / 2), Width, Height);

            // One module whose rectangle Update keeps aligned with boundRect.
            ship = new List<ShipModule>();
            ship.Add(new ShipModule());
            ship[0].boundRect = boundRect;

            // Health 50 only counts after ignition finishes. Until then Update pins it at 999999.
            Health = 50f;

            // The engine effect starts at power 0 and is hidden from the manager's own drawing.
            // Update raises its power with ignition, and DrawBoss draws it with additive blending.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition(), 55, Color.Gold);
            engine1 = Game1.effectManager.GetLastCreated();
            engine1.SetLayerDepth(2);
            engine1.SetPower(0);
            engine1.IsDrawble = false;
            
            ignitionFader = new Fader();
            glowIgnitionFader = new Fader();
            glowIgnitionFader.Start(0.015f, true, 0f, 0f, 0.65f, 1f);
            // Stores the glow fader's base speed so Update can scale it later with
            // SetAllSpeedPercent.
            glowIgnitionFader.SaveBaseSpeed();
                        
               speedXFader = new Fader();
               speedYFader = new Fader();
               // Target speed. The actual speed is this value times the matching fader's alpha, so
               // it stays 0 until Start's delays run out.
               SpeedX = -900;
               SpeedY = 0;
               
               if (!law)
                   SpeedY = 0;

               shakeFader = new Fader();
        }
                   
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            // One camera shake, the first frame ignition passes 0.3.
            if (ignitionFader.Alpha > 0.3f && !goshake)
            {
                goshake = true;
                Game1.PostEffect.shake.CreateShake(1.5f, 2.5f, 0.5f, 1.5f);
            }

            // Unlike the other faders, shakeFader advances on EnemyManager.elapsedMiliseconds
            // rather than on dts.
            shakeFader.Update(EnemyManager.elapsedMiliseconds);
            if (shakeFader.Alpha != 0)
            {
                // A new random offset is drawn at most every 0.016 s. On the frames in between,
                // the last offset is scaled down again by the fader's alpha.
                shakeTimer += dts;
                if (shakeTimer > 0.016f)
                {
                    shakeTimer -= 0.016f;
                    shake.X = Helper.Rand(-1f, 1f) * Game1.Scaler1600;
                    shake.Y = Helper.Rand(0f, 0f) * Game1.Scaler1600;
                }
                shake *= shakeFader.Alpha;
            }

            // The smoke trail is created once ignition passes 0.25. It is hidden from the manager
            // and drawn by DrawBoss.
            if (smokeBTm == null && ignitionFader.Alpha > 0.25f)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PathSmokeBigRocket, GetEnginePosition(), speed, Scale * 50, new Color(90, 90, 90, 175));
                smokeBTm = Game1.effectManager.GetLastCreated();
                smokeBTm.IsDrawble = false;
            }
            if (smokeBTm != null)
            {
                timerBtm += dts;
                // Puffs come every 32 ms, or every 15 ms once ignition is complete.
                float time = 0.032f;
                if (ignitionFader.Alpha == 1)
                    time = 0.015f;
                if (timerBtm > time)
                {
                    // Puff velocity is the level scroll times 1000, plus a rightward push of 70 ×
                    // (1 − smokeFader.Alpha). For example, an alpha of 0.5 adds 35, and the push
                    // reaches 0 when the smoke fader is full.
                    smokeBTm.Respawn(Core.Level.additionalSpeedVect * 1000 + new Vector2(70f * (1 - smokeFader.Alpha), 0), GetEnginePosition());
                    timerBtm = 0;
                }
            }
            

            // While ignition is under 1, health is reset to 999999 every frame, so no hit can
            // count. When ignition reaches 1, health becomes 50 once; later hits move it off
            // 999999, so it is never reset again.
            if (ignitionFader.Alpha != 1)
                Health = 999999f;
            else
                if (Health == 999999f)
                    Health = 50;

            // With the X fader's alpha at 0.5, speed.X is -900 × 0.5 = -450.
            speed.X = SpeedX * speedXFader.Alpha;

            speed.Y = SpeedY * speedYFader.Alpha;
            // goDieTimer is 300 while the rocket is alive, giving a factor of 1. After Die it
            // falls to 0 within 300 ms, which brakes the rocket.
            speed *= goDieTimer / 300f;
            // The heading follows velocity. A speed of (-900, 0) gives atan2 = π and rotation 0,
            // so the unrotated sprite faces left. A speed of (-900, 900) gives -π/4, which tilts
            // the nose down and to the left.
            rotation = -(float)( Math.PI - Math.Atan2(speed.Y, speed.X));

              engine1.SetPower(ignitionFader.Alpha);

            // The faders advance after speed is read, so this frame's speed uses the alphas from
            // the last frame.
            miliseconds = dts * 1000f;
            speedXFader.Update(miliseconds);
            speedYFader.Update(miliseconds);
            ignitionFader.Update(miliseconds);
            glowIgnitionFader.Update(miliseconds);

            smokeFader.Update(miliseconds);

            // The particle system takes the heading in degrees.
            engine1.SetParticleRotation((float)Helper.RadiansToDegree(rotation));

            // The glow pulses at 20% of its base speed at ignition 0 and rises to 100% at full
            // ignition.
            glowIgnitionFader.SetAllSpeedPercent(ignitionFader.Alpha * 0.8f + 0.2f);
            cb += dts;
            Position += Speed * dts;
            engine1.SetParticlesPosition(GetEnginePosition());

            // The hitbox and its module are re-centred on the moved position every frame.
            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);
            ship[0].boundRect.X = boundRect.X ;
            ship[0].boundRect.Y = boundRect.Y ;

            // Lifetime counts only once ignition has started, so the pause given to Start is not
            // included.
            if (ignitionFader.Alpha > 0)
                lifeTimer += miliseconds;

            // This condition stays true on every later frame, but Die's goDie guard makes the
            // repeat calls do nothing.
            if (lifeTimer > 5150)
            {
                Die();
            }

            if (goDie)
            {
                goDieTimer -= miliseconds;
                if (goDieTimer <= 0)
                    IsAlive = false;                
            }
        }

        float lifeTimer = 0;

        /// <summary>
        /// All delays are in ms after pause: ignition at pause, sound at +250, shake at +350, X
        /// speed and smoke at +1500, Y speed at +3000. Without this call the rocket never ignites
        /// or moves.
        /// </summary>
        public void Start(float pause)
        {
            ignitionFader.Start(0.0005f);
            ignitionFader.waitPause = pause;

            speedXFader.Start(0.0001f);
            speedXFader.waitPause = pause + 1500f;

            smokeFader.Start(0.0005f);
            smokeFader.waitPause = pause + 1500f;

            speedYFader.Start(0.00025f);
            speedYFader.waitPause = pause + 3000f;

            shakeFader.Start(0.001f, false, 500f);
            shakeFader.waitPause = pause + 350f;

            AudioPlayer.AudioManager.PlayDelaySound(pause + 250f, "sfx_enemy_big_rocket_launch");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

        }

        /// <summary>
        /// Needs Game1.spriteBatch already begun. It leaves the batch begun as Deferred AlphaBlend.
        /// The tint falls to 0 with goDieTimer, and the smoke is drawn even after IsAlive is false,
        /// so the trail outlasts the rocket.
        /// </summary>
        public void DrawBoss(Color dark, float addScalar)
        {
            dark *= goDieTimer / 300f;
            if (smokeBTm != null)
                smokeBTm.DrawNoCheck(Game1.spriteBatch);
            if (IsAlive)
            {
                // The batch is restarted so the engine particles blend additively, then switched
                // back for the sprites.
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

                engine1.DrawNoCheck(Game1.spriteBatch);

                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                    Game1.spriteBatch.Draw(Core.Level.bossTexture, position, sourceMain, dark, rotation, mainOrigin, Scale * addScalar, SpriteEffects.None, 0);

                // The lights ignore addScalar. Their alpha is glow times ignition, so they stay
                // invisible until the rocket ignites.
                Game1.spriteBatch.Draw(Core.Level.bossTexture, position + enginePos, sourceEngine, Color.White * (glowIgnitionFader.Alpha * ignitionFader.Alpha), rotation, engineOrigin, Scale, SpriteEffects.None, 0);
                
            }
        }

        /// <summary>
        /// Draws the same two sprites offset by addPos in plain white, with no smoke or engine
        /// particles and no change to the caller's batch.
        /// </summary>
        public void DrawShadowBoss(Vector2 addPos, float addScalar)
        {
            if (IsAlive)
            {
                Game1.spriteBatch.Draw(Core.Level.bossTexture, position + addPos, sourceMain, Color.White, rotation, mainOrigin, Scale * addScalar, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(Core.Level.bossTexture, position + enginePos + addPos, sourceEngine, Color.White * (glowIgnitionFader.Alpha * ignitionFader.Alpha), rotation, engineOrigin, Scale, SpriteEffects.None, 0);

            }
        }

        public override void Die()
        {
            // The guard makes death happen once, whether it comes from lifetime, damage or a
            // crash.
            if (!goDie)
            {
                AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                Detonate();
                engine1.Destroy();

                goDie = true;
            }
        }

        public override void DieByCrash()
        {
            Die();
        }

        /// <summary>
        /// Only ends the engine effect; it sets neither goDie nor IsAlive.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die();
        }


        Vector2 engPosition;

        /// <summary>
        /// Takes a point 100 × Scale right of centre and rotates it about the centre. At rotation 0
        /// this is the tail of a rocket facing left, so flames and smoke start there.
        /// </summary>
        public Vector2 GetEnginePosition()
        {
                engPosition.X = position.X + 100 * Scale;
                engPosition.Y = position.Y + 0 * Scale;
                engPosition = Helper.RotateVector(rotation, position, engPosition);
            return engPosition;
        }

        Fader smokeFader = new Fader();

        bool goDie = false;
        /// <summary>
        /// 300 ms of death fade. It also serves as the speed and tint factor in Update and
        /// DrawBoss.
        /// </summary>
        float goDieTimer = 300f;

        void Detonate()
            {
                Game1.PostEffect.bloom.BloomFadeInFadeOut(0.11f, 9, 0, 1.5f);
                // The blast centre is 100 px (times Scaler1600) left of centre and is not rotated
                // with the rocket.
                Vector2 boom = position + new Vector2(-100f, 0) * Game1.Scaler1600;

                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, boom, Game1.Ownership.Enemy, (50) * Scale, 0, 1);
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                Game1.effectManager.CreateDebrisNoResFix(15f, 1.5f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, boom, Vector2.Zero, Helper.FixX(18.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, boom, 125, Color.White * 0.7f);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MediumSmokeMedium, boom, 55, new Color(125, 125, 125) * 0.85f);

                Game1.PostEffect.shake.CreateShake(0.01f, 5f, 0f, 0.7f, 7);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, boom, 0.85f, Color.White * 0.75f, new Vector2(30, 30) * 3.75f, 0.75f);
                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion, boom, Game1.Ownership.Enemy, (220f) * Scale, 8, 0, 0.15f);
                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion, boom, Game1.Ownership.Enemy, (165f) * Scale, 8, 0, 0.1f);
                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion, boom, Game1.Ownership.Enemy, (150f) * Scale, 15, 0, 0.05f);

                // Two rings of 5 mines, each ring 72° apart (360 / 5) with its own random offset.
                // clusterGrad is an int, so a count of 7 would give 51 and leave a gap.
                clusterNumber = 5;
                clusterGrad = 360 / clusterNumber;
                randDegree = Helper.Rand(-360f, 360f);
                randDegree2 = Helper.Rand(-360f, 360f);
                for (int i = 0; i < clusterNumber; i++)
                {
                    // Each velocity is clusterVel turned to its ring angle and scaled by a random
                    // factor from 0.5 to 1.5.
                    clusterTempVel = (Helper.RotateVector(Vector2.Zero, clusterVel, i * clusterGrad + randDegree) * Helper.Rand(0.5f, 1.5f));
                    
                    // The fuse shrinks as |vx| + |vy| grows compared with clusterVel.X. At angle
                    // 0, a factor of 1 gives 0.35 and a factor of 1.5 gives about 0.233, so faster
                    // mines blow sooner.
                    timeBlow =0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);

                    bulletManager.RobotRandomMine(boom, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0, 1, timeBlow, 2);

                    clusterTempVel = (Helper.RotateVector(Vector2.Zero, clusterVel, i * clusterGrad + randDegree2) * Helper.Rand(0.5f, 1.5f));

                    timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);
                    // The second ring's speed is halved after its fuse is set, so those mines
                    // cover about half the distance.
                    clusterTempVel *= 0.5f;
                    bulletManager.RobotRandomMine(boom, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0, 1, timeBlow, 1);

                }
            }

        /// <summary>
        /// Dies only at zero health, which cannot happen while ignition pins health at 999999.
        /// </summary>
        public override void DamageCheck(int i)
        {
            if (Health <= 0)
            {
                Die();
            }
        }

        /// <summary>
        /// These statics are shared by every rocket and are used only as scratch inside one
        /// Detonate call. clusterVel.X must be nonzero because the fuse divides by it.
        /// </summary>
        private static Vector2 clusterVel = new Vector2(Helper.TrueResolutionFix(500), 0);

        static int clusterNumber;
        static Vector2 clusterTempVel;
        static int clusterGrad;
        static float timeBlow = 0;
        static float randDegree;
        static float randDegree2;
        
    }

}
