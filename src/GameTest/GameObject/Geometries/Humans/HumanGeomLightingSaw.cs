/*
 * Implements a spinning hazard geometry that moves with speed plus an optional acceleration, does
 * crash damage and carries its own sparkle, light and round overlay effects. The constructor sets
 * sprites, collision rectangle, difficulty-based damage and effects, and creates the overlay with
 * three of its five layers drawn. Each Update tracks the frame's displacement for a motion trail
 * and checks overlaps with other geometries; a train kills it. It keeps hpLeft refilled so hits
 * only act as a signal for sparks, and places the effects at an angle taken from lastRect. An
 * EnergyBlow triggers a one-time Electrolize that drives it sideways and powers up the overlay.
 */
using System;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Geometries.Humans.Decoration;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Geometries.Robots;

namespace GameTest.GameObject.Geometries.Humans
{
    class HumanGeomLightingSaw : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        Rectangle light;
        Vector2 lightPos;
        Vector2 lightOrigin;
        Vector2 mainOrigin;
        BaseEf sparkles;
        BaseEf lightef;
        Vector2 sparklesPos1;

        Vector2 hiterPos = new Vector2(-15, -15) * Game1.Scaler1600;
        float rotationSpeed = 0;

        public HumanRoundLighting lighting;

        BaseEf hiter;
        float rotation;

        Fader fader = new Fader();

        float oldHp;

        /// <summary>
        /// About π. It is added to the Atan2 result so the sparkle offset points away from
        /// lastRect's centre rather than toward it.
        /// </summary>
        const float
             rot1 = 3.14f;
        float dx, dy, angle;

        Vector2 tempPos;

        public float blur = 1f;

        Vector2 lastPos;
        private Fader deltaFader = new Fader();

        /// <summary>
        /// True from the first moving frame until deltaFader reaches alpha 0, so deltaFader.Start
        /// is not called again on every moving frame.
        /// </summary>
        bool motionBlur;

        /// <summary>
        /// Extra speed set from outside. While it is non-zero Draw adds the trail, and its X sign
        /// picks the direction of Electrolize.
        /// </summary>
        public Vector2 dopSpeed;

        float sparklesTimer2, sparklesTimer;

        float tmpRot;

        /// <summary>
        /// Displacement of position over the last Update. It sets the spacing of trail copies and
        /// the extra spin.
        /// </summary>
        Vector2 lastDelta;

        /// <summary>
        /// Extra trail copies: 0 until electrolized, then 7; nothing here resets it.
        /// </summary>
        int k;

        /// <summary>
        /// Added to speed each Update as acceleration * miliseconds; only Electrolize sets it.
        /// </summary>
        public Vector2 acceleration;
        public bool electrolized;

        public HumanGeomLightingSaw(Vector2 position, Vector2 speed, float rotationSpeed = 1f)
            : base(position, speed, 0, 0, 0)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            DamageType = Game1.DamageType.CrashSaw;
            BlockLighting = true;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.eleSaw);
            mainOrigin = BasicLevelTexture.GetLastOrigin;

            light = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.eleSawDark);
            lightPos = BasicLevelTexture.GetLastPlacement;
            lightOrigin = BasicLevelTexture.GetLastOrigin;
            // Collision rectangle of 62×56 starting at (6, 10) in the sprite, shifted by the
            // origin to line up with origin-based drawing, then converted by FixRect1600.
            MainRect = new Rectangle((int)(6 - mainOrigin.X), (int)(10 - mainOrigin.Y), 62, 56);
            BoundRectLeft = Helper.FixRect1600(MainRect);

            Game1.effectManager.CreateEffect(EffectManager.Effects.SawSparkles, position + sparklesPos1, 50, Color.White);
            sparkles = Game1.effectManager.GetLastCreated();
            sparkles.SetLayerDepth(4);

            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLightRespawnable, position + sparklesPos1, 7, new Color(254, 200, 75) * 0.8f, 0.075f, 0.1f);
            lightef = Game1.effectManager.GetLastCreated();
            lightef.SetLayerDepth(254);

            sparklesPos1.X = -25;
                sparklesPos1.Y = 0;

            sparklesPos1 *= Game1.Scaler1600;

            fliped = true;

            midleRect = false;
            rightRect = false;

            // Large hit points that Update refills every frame, so hits cannot wear the saw down;
            // it is removed through DieLeft, for example on touching a train.
            hpLeft = 99999;
            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.01f;

            // The constructor's rotationSpeed is a multiplier: the default 1 gives -0.005 rad per
            // ms.
            this.rotationSpeed = -0.005f * rotationSpeed;

            // The stored position is the given one moved back by the scaled origin.
            this.position -= mainOrigin * Game1.Scaler1600;

            RectsAdd();


            // Crash damage depends on difficulty: Medium on Easy and Normal, Gigant on Hard, and
            // Death on any other difficulty.
            damageCrash = Game1.CrashDamagePower.Death;
            if (Game1.Difficulty == Game1.GameDifficulty.Easy || Game1.Difficulty == Game1.GameDifficulty.Normal) damageCrash = Game1.CrashDamagePower.Medium;
            if (Game1.Difficulty == Game1.GameDifficulty.Hard) damageCrash = Game1.CrashDamagePower.Gigant;

            lighting = new HumanRoundLighting(position, 5);
            lighting.countLayers = 3;

            // Both take the constructor's unshifted position, so the first Update's lastDelta is
            // the origin shift above (-mainOrigin * Scale) rather than zero.
            lastPos = lastDelta = position;
        }



        public override void Update(float miliseconds)
        {
            if (hiter != null)
                hiter.SetParticlesPosition(position + hiterPos);

            lastDelta = position - lastPos;
            lastPos = position;

            // Standing still with no speed or dopSpeed fades the trail out over 50. The first
            // moving frame calls deltaFader.Start and sets motionBlur, so later moving frames
            // leave the fader alone.
            if (lastDelta == Vector2.Zero && speed == Vector2.Zero && dopSpeed == Vector2.Zero)
            {
                deltaFader.FadeOut(50);
            }
            else
                if (!motionBlur)
                {
                    motionBlur = true;
                    deltaFader.Start(0.1f);
                }

            // Once the fade completes, clearing motionBlur lets the next movement start the trail
            // again.
            if (deltaFader.Alpha == 0)
                motionBlur = false;

            // Collision checks run only while position.X is below 1600 scaled units.
            if (position.X < 1600 * Game1.Scaler1600)
            {
                for (int i = 0; i < Level.StaticEnemyManager.geometries.Count; i++)
                {
                    if (Level.StaticEnemyManager.geometries[i] != this)
                        if (Level.StaticEnemyManager.geometries[i].GeometrySimpleIntersect(BoundRectLeft, 20f, Game1.DamageType.Crash))
                        {
                            // Touching a train destroys the saw; overlap with any other geometry
                            // only counts as a crash hit.
                            if (Level.StaticEnemyManager.geometries[i] is HumanGeomTrain)
                            {
                                DieLeft();
                            }
                            lastDamage = Game1.DamageType.Crash;
                            hpLeft -= 1;
                        }
                }
            }

            deltaFader.Update(miliseconds);

            // A crash hit shows up as hpLeft differing from the oldHp saved at the end of the last
            // Update. Example: one overlap turns 99999 into 99998, which differs from oldHp 99999,
            // so fader starts unless it is already active.
            if (hpLeft != oldHp && !fader.IsActive() && lastDamage == Game1.DamageType.Crash)
            {
                fader.Start(0.01f);
            }

            // Refilled before base.Update, so hits never accumulate, and oldHp stores 99999 for
            // the next comparison.
            hpLeft = 99999;


            base.Update(miliseconds);

            // angle points from lastRect's centre toward position: Atan2 gives the direction
            // toward the centre, and rot1 turns it around. The scaled sparkle offset (-25, 0) is
            // rotated by this angle.
            dx = lastRect.X + lastRect.Width / 2 - position.X;
            dy = lastRect.Y + lastRect.Height / 2 - position.Y;
            angle = rot1 + (float)Math.Atan2(dy, dx);


            // Speed changes by acceleration per millisecond: over 16 ms an Electrolize value of
            // 0.001 * Scale adds 0.016 * Scale to speed.X.
            speed += acceleration * miliseconds;

            tempPos = position + Helper.RotateVector(angle, Vector2.Zero, sparklesPos1);
            lightef.SetParticlesPosition(tempPos);
            sparkles.SetEffectPosition(tempPos);
            // SetRotation takes degrees, so the radian angle is converted and negated.
            sparkles.SetRotation(-(float)Helper.RadiansToDegree(angle));

            if (speed != Vector2.Zero) sparkles.SetEffectSpeed(Vector2.Zero);
            else sparkles.SetEffectSpeed(Vector2.Zero);

            lightef.SetEffectSpeed(speed * 1000f);

            lighting.Update(miliseconds);
            lighting.position = position - mainOrigin * Game1.Scaler1600;
            lighting.rot = rotation;

            fader.Update(miliseconds);

            // Base spin plus extra spin from horizontal movement. With rotationSpeed -0.005 and 16
            // ms, standing still turns -0.08 rad; moving 10 * Scale per frame adds -0.005 * 0.05 *
            // 10 * 16 = -0.04 rad.
            rotation += rotationSpeed * miliseconds * 1 + rotationSpeed * 0.05f * (Math.Abs(lastDelta.X)) * miliseconds / Game1.Scaler1600;


            // An EnergyBlow electrolizes the saw toward the side opposite dopSpeed.X, rightward
            // when dopSpeed.X <= 0. Electrolize acts only once, but the shake is requested on
            // every Update while lastEffect stays EnergyBlow.
            if (lastEffect == EffectManager.Effects.EnergyBlow)
            {
                if (dopSpeed.X <= 0)
                    Electrolize(1, 1);
                else
                {
                    Electrolize(-1, -1);
                }
                Game1.PostEffect.shake.CreateShake(0.05f, 3f, 0, 0.35f, 4);
            }

            // The sparkle timers count down only while fader is visible, so sparks burst after a
            // crash hit. Sparkles respawn every 16 ms, and the light plus sparkles again every 36
            // ms.
            if (fader.Alpha != 0)
            {
                sparklesTimer2 -= miliseconds;
                sparklesTimer -= miliseconds;
            }

            if (sparklesTimer < 0)
            {
                sparklesTimer = 16f;
                sparkles.Respawn();
            }

            if (sparklesTimer2 < 0)
            {
                lightef.Respawn();
                sparklesTimer2 = 36f;
                sparkles.Respawn();
            }

            oldHp = hpLeft;
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            RandomDamage.RandomExplosion2Robots(position, Level.additionalSpeedVect * 1000, 0.6f, true, true, false, false);
            timerLeft = 250;
            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position + slider, new Vector2(200 * 0.125f, 200 * 0.125f), new Color(180, 180, 255, 200), 0.17f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
        }

        /// <summary>
        /// Ends the saw's own sparkle and light effects before the base DieLeft runs.
        /// </summary>
        public override void DieLeft()
        {
            lightef.Destroy();
            sparkles.Destroy();
            base.DieLeft();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                tmpRot = rotation;

                if (electrolized)
                    k = 7;

                // The trail draws (int)(7 * deltaFader.Alpha + k) copies stepping back along
                // lastDelta. Each copy is faded by 0.25 / i times deltaFader.Alpha and shrunk by
                // 1% of Scale per step; at alpha 1 the copy with i = 2 has alpha 0.125 at 98%
                // scale.
                if (dopSpeed != Vector2.Zero)
                {
                    for (int i = 0; i < (int)(7 * deltaFader.Alpha + k); i++)
                    {
                        spriteBatch.Draw(texture, position - lastDelta * i, sourceMain, Color.White * (1.0f / i * 0.25f * deltaFader.Alpha), tmpRot, mainOrigin, Scale - (Scale * 0.01f) * i, SpriteEffects.None, 0);
                        // The light sprite is drawn with rotation 0, so only the body spins.
                        spriteBatch.Draw(texture, position - lastDelta * i, light, Color.White * (1.0f / i * 0.25f * deltaFader.Alpha), 0, lightOrigin, Scale - (Scale * 0.01f) * i, SpriteEffects.None, 0);
                    }
                }

                spriteBatch.Draw(texture, position, sourceMain, Color.White, rotation, mainOrigin, Scale, SpriteEffects.None, 0);
                spriteBatch.Draw(texture, position, light, Color.White, 0, lightOrigin, Scale, SpriteEffects.None, 0);

                // The overlay is drawn last, over the saw.
                lighting.Draw();
            }
            base.Draw(spriteBatch);
        }


        /// <summary>
        /// Runs only on the first call, guarded by electrolized. It sets horizontal acceleration
        /// and speed in the directions given by ax and sx. It also raises the overlay to four
        /// layers with alphas falling from 0.85 to 0.35 and starts the powerFader that gates the
        /// overlay's Update and Draw.
        /// </summary>
        public void Electrolize(float ax, float sx = 0)
        {
            if (!electrolized)
            {
                acceleration.X = 0.001f * Game1.Scaler1600 * ax;
                speed.X = sx * Game1.Scaler1600;
                electrolized = true;

                lighting.countLayers = 4;
                lighting.layerAlphas[0] = 0.85f;
                lighting.layerAlphas[1] = 0.75f;
                lighting.layerAlphas[2] = 0.55f;
                lighting.layerAlphas[3] = 0.35f;
                lighting.powerFader.Start(0.01f);

                // Two lights, a disk burst and a distortion effect are sent along with the saw,
                // given its speed times 1000 and acceleration times 1000 * 1000 to match this
                // class's per-millisecond units.
                Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position, 10, new Color(235, 235, 255) * 0.9f, 0.05f, 0.25f);
                Game1.effectManager.GetLastCreated().GiveImpulse(speed * 1000);
                Game1.effectManager.GetLastCreated().SetPAcceleration(acceleration * 1000 * 1000);
                Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position, 15, new Color(185, 185, 255) * 0.75f, 0.05f, 0.25f);
                Game1.effectManager.GetLastCreated().GiveImpulse(speed * 1000);
                Game1.effectManager.GetLastCreated().SetPAcceleration(acceleration * 1000 * 1000);
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                Game1.effectManager.CreateEffect(EffectManager.Effects.LightingDiskExpl, position, 15, Color.White);
                Game1.effectManager.GetLastCreated().GiveImpulse(speed * 1000);
                Game1.effectManager.GetLastCreated().SetPAcceleration(acceleration * 1000 * 1000);

                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow3, position, 45, Color.White * 0.75f);
                Game1.effectManager.GetLastCreated().GiveImpulse(speed * 1000);
                Game1.effectManager.GetLastCreated().SetPAcceleration(acceleration * 1000 * 1000);
            }
        }
    }
}
