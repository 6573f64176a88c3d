/*
 * Draws a spinning saw blade that can't be worn down by hits, with a sparkle effect and a light
 * that follow it. The constructor takes the sprite rectangles and origins, builds the hit
 * rectangle and creates both effects. Each Update it puts hp back, places the effects on a point
 * rotated toward the centre of lastRect, spins the blade and respawns the effects on timers. The
 * timers count down only while the fader, started by a crash hit, has a non-zero Alpha.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots;
using GameTest.GameObject.Geometries.Robots;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;

namespace GameTest.GameObject.Geometries.Humans
{
    class HumanGeomSaw : DestructableGeom
    {
        Texture2D texture;

        /// <summary>
        /// Started when a crash hit is seen; its Alpha gates the sparkle and light respawn timers
        /// in Update.
        /// </summary>
        Fader fader = new Fader();

        float Scale;

        Rectangle light;

        Vector2 lightPos;
        Vector2 lightOrigin;

        Vector2 mainOrigin;

        BaseEf sparkles;
        BaseEf lightef;

        Vector2 sparklesPos1;

        float rotationSpeed;
        float rotation;

        /// <summary>
        /// hp at the end of the previous Update; a difference from hpLeft means damage landed this
        /// frame.
        /// </summary>
        float oldHp;

        public HumanGeomSaw(Vector2 position,
            Vector2 speed, float rotationSpeed = 1.0f)
            : base(position, speed, 0, 0, 0)
        {
            texture = Core.Level.levelGeometryTexture;

            Scale = Game1.Scaler1600;

            this.BlockLighting = true;

            // Each GetLastOrigin or GetLastPlacement read comes straight after the GetHumans call
            // it belongs to, so these lines keep their order.
            this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SawMain);
            this.mainOrigin = BasicLevelTexture.GetLastOrigin;

            this.light = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SawLight);
            this.lightPos = BasicLevelTexture.GetLastPlacement;
            this.lightOrigin = BasicLevelTexture.GetLastOrigin;

            // A 62 by 56 hit box whose top-left sits at texel (6, 10) of the sprite, shifted so it
            // is relative to the sprite origin.
            MainRect = new Rectangle(
                  (int)(6 - mainOrigin.X),
                  (int)(10 - mainOrigin.Y),
                  62,
                  56);

            BoundRectLeft = Helper.FixRect1600(MainRect);

            // sparklesPos1 is still zero at this point, so both effects are created at position;
            // Update moves them every frame.
            Game1.effectManager.CreateEffect(EffectManager.Effects.SawSparkles, position + sparklesPos1, 50, Color.White);
            sparkles = Game1.effectManager.GetLastCreated();
           
            sparkles.SetLayerDepth(4);

            Game1.effectManager.CreateLight(1f,EffectManager.Effects.HardLightRespawnable, position + sparklesPos1, 10,
                new Color(254, 200, 75) * 0.8f, 0.075f, 0.1f);

            lightef = Game1.effectManager.GetLastCreated();
            lightef.SetLayerDepth(254);
            
            sparklesPos1.X = -20;
            sparklesPos1.Y = 0;
            sparklesPos1 *= Game1.Scaler1600;
            
            fliped = true;

            midleRect = false;
            rightRect = false;

            // Update resets hp to this value every frame.
            hpLeft = 99999f;
            
            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.01f;

            // With the default argument of 1 the blade turns by -0.007 rad per millisecond, about
            // -0.112 rad over a 16 ms frame.
            this.rotationSpeed = -0.007f * rotationSpeed;

            // Shifts the stored position back by the scaled sprite origin before RectsAdd runs.
            this.position -= mainOrigin * Game1.Scaler1600;
            RectsAdd();

            damageCrash = Game1.CrashDamagePower.Medium;
        }

        float sparklesTimer2;
        float sparklesTimer;

        float dx, dy;
        float angle;

        Vector2 tempPos;

        public override void Update(float miliseconds)
        {
            // The fader starts only on a crash hit and only when it is not already running, so
            // repeated hits don't restart it.
            if (hpLeft != oldHp && !fader.IsActive() && lastDamage == Game1.DamageType.Crash)
            {
                fader.Start(0.01f, false, 0.0f);
            }

            // Puts hp back so the saw never runs out of it, while the change is still seen by the
            // check above.
            this.hpLeft = 99999f;

            sparkles.SetEffectSpeed(
                (speed * 1000) +
                 (Core.Level.additionalSpeedVect * 1000));

            lightef.SetEffectSpeed(
                (speed * 1000) +
                 (Core.Level.additionalSpeedVect * 1000));

            // dx and dy run from position to the centre of lastRect; adding about pi to their
            // Atan2 turns the angle halfway round. Example: a centre straight to the right gives
            // Atan2 = 0 and angle = 3.14.
            dx = lastRect.X + lastRect.Width / 2 - position.X;
            dy = lastRect.Y + lastRect.Height / 2 - position.Y;
            angle = (float)3.14f + (float)Math.Atan2(dy, dx);

            tempPos = position + Helper.RotateVector(angle, Vector2.Zero, sparklesPos1);

            lightef.SetEffectPosition(
                tempPos
                );

            sparkles.SetEffectPosition(
                tempPos
                );

            sparkles.SetRotation(-(float)Helper.RadiansToDegree(angle));

            fader.Update(miliseconds);
            
            // The second term is multiplied by 0.0f, so only rotationSpeed * miliseconds changes
            // the angle.
            rotation +=
                this.rotationSpeed * miliseconds * 1.0f - 0.0f * fader.Alpha * rotationSpeed * miliseconds;

            base.Update(miliseconds);

            // While the fader's Alpha is zero, both timers stay where they are and no respawns
            // happen.
            if (fader.Alpha != 0f)
            {
                sparklesTimer2 -= miliseconds;
                sparklesTimer -= miliseconds;
            }

            if (sparklesTimer < 0)
            {
                sparklesTimer = 16;
                sparkles.Respawn();
            }
            // Every 36 ms this respawns the light and sends an extra sparkle burst on top of the
            // 16 ms one.
            if (sparklesTimer2 < 0)
            {
                lightef.Respawn();
                sparklesTimer2 = 36;
                sparkles.Respawn();
            }

            // Stored after base.Update so the next frame can compare against it.
            oldHp = hpLeft;

        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position, Core.Level.additionalSpeedVect * 1000f,
                0.6f, true, true, false, false);

            // Sets the timer for the left part to 250 after the explosion.
            timerLeft = 250;


            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position + slider, new Vector2(25,25),
                           new Color(180, 180, 255, 200), 0.17f, 0.3f);

            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            // Pushes the flash along with the level scroll so it drifts with the scenery.
            Game1.effectManager.GetLastCreated().GiveImpulse(Core.Level.additionalSpeedVect * 1000.0f);
        }

        public override void DieLeft()
        {
            // Both effects are destroyed before base.DieLeft, so they don't outlive the saw.
            lightef.Destroy(); 
            sparkles.Destroy();
            base.DieLeft();
        }

        /// <summary>
        /// Draws object
        /// </summary>
        /// <param name="spriteBatch"></param>
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                // Only the blade is drawn with rotation, about mainOrigin; the light sprite after
                // it is always drawn unrotated.
                spriteBatch.Draw(texture, position, sourceMain, 
                    Color.White, rotation, mainOrigin, Scale, SpriteEffects.None, 0);

                spriteBatch.Draw(texture, position, light,
                    Color.White, 0, lightOrigin,
                    Scale, SpriteEffects.None, 0);
                   
            }

            base.Draw(spriteBatch);
        }
    }
}
