/*
 * Homing rocket enemy. It integrates speed from a constant acceleration and faces opposite its
 * velocity. On its first update it creates three particle effects that follow a tail point. About
 * every 16 ms-units it steers toward a predicted player position, then dies when its timer runs
 * out or when it leaves the screen. Die and DieByCrash detonate; DieLeft only stops the effects.
 * The empty Draw override means the sprite is drawn only through DrawBoss or DrawShadowBoss.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;

using copyFunct = GameTest.Utlities.Helper;
using LvlUpVars = GameTest.Core.Level;
namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class PoliceBossMiniRocket : Enemy
    {
        Rectangle sourceMain;
        Vector2 origin;
        ParticleSystem.ParticleSys.BaseEf smoke;
        ParticleSystem.ParticleSys.BaseEf engineFire;
        ParticleSystem.ParticleSys.BaseEf lights;
        Vector2 offset;
        Vector2 acceleration;
        /// <summary>
        /// Compared with dieTimer, which adds dts*1000 each update, e.g. with dts in seconds, 3000
        /// ends the rocket after three seconds.
        /// </summary>
        float dieTime;
        Vector2 rotateBack;

        private float timer2 = 0;
        private float timer = 0;
        private float rotation2 = 0;
        private float dieTimer = 0;

        /// <summary>
        /// Set in the constructor; the death methods stop lights and engineFire only while it is
        /// true.
        /// </summary>
        public bool ignition;



        private float lifeTimer;

        private float targetUpdateTimer;

        public float rotation;

        /// <summary>
        /// Scale is relative to a 1600-wide window, e.g. 1920 gives 1.2 times. Width and Height are
        /// the 64×13 source rectangle times that scale.
        /// </summary>
        public PoliceBossMiniRocket(BulletManager bulletManager, Vector2 speed, Vector2 acceleration, Vector2 postition, float rotation, float dieTime)
            : base(bulletManager, postition, speed, 0, false)
        {
            texture = LvlUpVars.bossTexture;
            this.acceleration = acceleration;
            this.dieTime = dieTime;
            position = position;
            Scale = Scale * Game1.windowWidth / 1600f;
            sourceMain = new Rectangle(658, 1013, 64, 13);
            // A center origin makes rotation pivot on the middle of the sprite.
            origin = new Vector2(sourceMain.Width / 2, sourceMain.Height / 2);
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            Health = 15f;
            enemyScore = Game1.EnemyScore.s0;
            drawLevel = 2;
            this.rotation = rotation;
            ignition = true;
        }

        /// <summary>
        /// Takes a point offset along x from position by half the width minus 5.5 reference units
        /// and rotates it about position to match the sprite; every engine effect is anchored here.
        /// </summary>
        Vector2 GetRocketBack() 
        {
            rotateBack.X = position.X + Width / 2 - 5.5f * Game1.Scaler1600;
            rotateBack.Y = position.Y;
            return copyFunct.RotateVector(position, rotateBack, 360 - copyFunct.RadiansToDegree(rotation));
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // One-time setup. Each effect is fetched with GetLastCreated right after its
            // CreateEffect call, so no other creation may come in between.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.EnginesSmallFire, GetRocketBack(), new Vector2(0, 0), 9, Color.White);
                engineFire = Game1.effectManager.GetLastCreated();
                engineFire.SetPower(copyFunct.ResolutionFixPosY(450));
                engineFire.GiveImpulse(speed);
                engineFire.SetRotationEffect(-90);
                engineFire.SetLayerDepth(1);
                engineFire.SetParametrs(false);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PathSmoke2, GetRocketBack(), speed / 2, 19, new Color(185, 185, 185, 255));
                smoke = Game1.effectManager.GetLastCreated();
                smoke.StopDrawCurrentParticles();
                smoke.SetLayerDepth(1);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FaderLight, GetRocketBack(),
                   0, new Color(255, 205, 30, 235), new Vector2(0.85f, 0.45f), 0);
                lights = Game1.effectManager.GetLastCreated();
                lights.faderLight.Start(0.01f, true, 0f, 0f, 0.65f, 0.75f);
                lights.Figure = ParticleSystem.ParticleSys.EffectManager.sparkle;
                lights.SetLayerDepth(255);
                startState = false;
            }

            speed += acceleration * dts;

            // Velocity angle plus π, e.g. speed (0,100) gives π/2 + π = 3π/2.
            rotation = (float)(Math.Atan2(speed.Y, speed.X) + copyFunct.DegreeToRadians(180));


            // Converts the sprite rotation to the flame angle, e.g. 180° gives 90.
            engineFire.SetRotationEffect(270 - (float)copyFunct.RadiansToDegree(rotation));
            lights.SetParticlesPosition(GetRocketBack());
            lights.SetRotationEffect((float)copyFunct.RadiansToDegree(rotation));


            timer += dts;
            timer2 += dts;
            dieTimer += dts * 1000;
            lifeTimer += dts * 1000;

            if (dieTimer > dieTime)
                Die();
            // Off-screen margins are in 1600-wide reference units; leaving goes through DieLeft,
            // so there is no explosion.
            if (position.X < -50 * Game1.Scaler1600 || position.X > 1650 * Game1.Scaler1600 || position.Y < -50 * Game1.Scaler1600 || position.Y > 950 * Game1.Scaler1600)
                DieLeft();


            if (timer > 1)
            {
                drawLevel = 2;
            }
            // Smoke puffs are laid down once timer2 passes 0.015 dts units.
            if (timer2 > 0.015f)
            {
                smoke.Respawn(speed / 4, GetRocketBack());
                timer2 = 0;
            }

            // Steering runs when the accumulator reaches 16, and the reset to zero drops the
            // remainder.
            targetUpdateTimer += dts * 1000;
            if (targetUpdateTimer >= 16)
            {
                targetUpdateTimer = 0;
                if (lifeTimer > 0)
                {
                    float dx = 0, dy = 0, angle = 0, cangle = 0, da = 0;
                    // The aim uses the level's playerCopy, while the distance below uses the
                    // playerPosition argument.
                    Vector2 rpos = LvlUpVars.playerCopy.position;
                    dx = rpos.X - position.X;
                    dy = rpos.Y - position.Y;

                    float distance = (float)copyFunct.Distance(playerPosition, position);
                    // Rough time to reach the target, e.g. distance 300 at speed (100,0) gives
                    // 300/200.5 ≈ 1.5; the +0.5 keeps the divisor above zero when the rocket is at
                    // rest.
                    float time = distance / ((Math.Abs(speed.X) + Math.Abs(speed.Y)) * 2f + 0.5f);

                    // 3.14 stands in for π, matching the 180° offset in rotation so both angles
                    // use the same frame.
                    angle = 3.14f + (float)Math.Atan2(dy, dx);
                    cangle = rotation;
                    da = copyFunct.CalcAngle(angle - cangle);
                    da = MathHelper.Clamp(da, -0.02f, 0.02f);


                    if (Math.Abs(da) < 0.15f)
                    {
                        // Second pass aims at the player's position plus their speed times the
                        // estimated time.
                        rpos = LvlUpVars.playerCopy.position + LvlUpVars.playerCopy.Speed * time;
                        dx = rpos.X - position.X;
                        dy = rpos.Y - position.Y;

                        angle = 3.14f + (float)Math.Atan2(dy, dx);
                        cangle = rotation;
                        da = copyFunct.CalcAngle(angle - cangle);

                        da = MathHelper.Clamp(da, -0.02f, 0.02f);
                        // rotation2 is a turn rate limited to ±0.1 that builds up slowly, e.g. da
                        // 0.02 at dts 0.016 adds 0.000256, and the velocity vector is turned by
                        // it.
                        rotation2 += da * 0.8f * dts;
                        if (rotation2 > 0.1f) rotation2 = 0.1f;
                        if (rotation2 < -0.1f) rotation2 = -0.1f;
                        speed = copyFunct.RotateVector(rotation2, Vector2.Zero, speed);
                    }

                }
            }
            cb += dts;
            offset = speed * dts;
            position += offset;

            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            // Repositioned after the move so the flame follows the new position.
            engineFire.SetParticlesPosition(GetRocketBack());
            engineFire.GiveImpulse(speed);
        }

        public void DrawBoss()
        {
            Game1.spriteBatch.Draw(texture, position, sourceMain, color, rotation, origin, Scale, SpriteEffects.None, 0);
        }
        public void DrawShadowBoss()
        {
            Game1.spriteBatch.Draw(texture, position, sourceMain, color, rotation, origin, Scale, SpriteEffects.None, 0);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        /// <summary>
        /// Smoke velocity is zeroed so the trail stays in place. The null checks cover a death
        /// before the first Update has created the effects.
        /// </summary>
        public override void Die()
        {
            Detonate();
            if (smoke != null)
                smoke.SetParticlesVel(Vector2.Zero);
            IsAlive = false;
            if (ignition)
            {
                if (lights != null)
                    lights.Die(50);
                if (engineFire != null)
                    engineFire.Die();
            }
        }
        public override void DieByCrash()
        {
            if (smoke != null)
                smoke.SetParticlesVel(Vector2.Zero);
            Detonate();
            if (ignition)
            {
                if (lights != null)
                    lights.Die(50);
                if (engineFire != null)
                    engineFire.Die();
            }
            IsAlive = false;

        }
        /// <summary>
        /// No explosion, and smoke is left as it is.
        /// </summary>
        public override void DieLeft()
        {
            if (ignition)
            {
                if (lights != null)
                    lights.Die(50);
                if (engineFire != null)
                    engineFire.Die();
            }
            IsAlive = false;
        }


        /// <summary>
        /// Plays the sound twice, creates an enemy-owned damaging area 160 reference units wide,
        /// shakes the screen and adds layered explosions, debris and distortion. It finishes with
        /// five small blasts 72° apart on a 30-unit ring, starting at a random angle and delayed by
        /// 0.015 per step.
        /// </summary>
        void Detonate()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.Play("sfx_explosion_generic_regular_1");
            Vector2 dpos = position;
            Game1.effectManager.CreateEmptyExplosion(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosionScaled, dpos - new Vector2(80, 80) * Game1.Scaler1600 / 2f,
                  new Vector2(160, 160) * Game1.Scaler1600, Game1.Ownership.Enemy, 15, 0.1f, Vector2.Zero);
            Game1.PostEffect.shake.CreateShake(0.15f, 3f, 0.2f, 0.65f, 5f);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, dpos, 45, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, dpos, 35, Color.White, 0.15f, 0);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            Game1.effectManager.CreateDebrisNoResFix(25, 0.7f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, dpos, Vector2.Zero, copyFunct.FixX(12) * 1f * copyFunct.Rand(0.9f, 1.1f), Color.White, 8, 0f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, dpos, 0.85f, Color.White * 0.75f, new Vector2(20, 20) * 2.5f, 0);


            Vector2 startVector = new Vector2(30, 0) * Game1.Scaler1600;
            float angle = 360 / 5;
            float offset = copyFunct.Rand(0, 360);

            for (int i = 0; i < 5; i++)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, dpos + copyFunct.RotateVector(Vector2.Zero, startVector, angle * i + offset), 20f, Color.White, 0.015f * i, 0);
                Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            }
        }
    }
}
