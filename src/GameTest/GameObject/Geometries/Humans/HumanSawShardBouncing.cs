/*
 * A saw shard geometry that spins, throws sparks and bounces off mirror geometries. The
 * constructor assembles seven ShipGears sprites and a collision rectangle. It also creates two
 * SawSparkles effects and a light, keeping handles to move them each frame. Update pins hpLeft at
 * 99999 so damage never kills the shard, spins the gears, and aims the sparks away from the last
 * rectangle it struck. It then scans the level's geometries for overlapping mirrors, bouncing off
 * HumanMirrorVan and most other mirrors with cooldown timers. GoFucn is a second bounce path
 * driven from outside, gated by hiTimer and hi2Timer, and PlayerHit ends the shard through
 * DieLeft, which releases the effects.
 */
using System;
using System.Collections.Generic;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
 
namespace GameTest.GameObject.Geometries.Humans
{
    class HumanGeomSawShardBouncing : DestructableGeom
    {
        private Texture2D texture;
        private float Scale;
        private BaseEf sparkles;
        private Fader fader = new Fader();
        private BaseEf lightef;
        private Vector2 sparklesPos1;
        private BaseEf sparkles2;
        private Vector2 sparklesPos2;
        private float rotationSpeed1;
        private float rotationSpeed2;
        private List<ShipGears> Gears;
        private float addScale;
        private Rectangle glow = new Rectangle(1088, 731, 72, 72);
        private Rectangle lines = new Rectangle(997, 829, 150, 150);
        private Vector2 glowOrigin = new Vector2(35f, 35f);
        private Vector2 linesOrigin = new Vector2(72f, 72f);
        private Vector2 mainOriginScaled;
        private Fader lightFader = new Fader();
        private float oldHp;
        private float dx;
        private float dy;
        private float angle;
        private Vector2 tempPos;
        private float timerStop2;
        private Rectangle actionRect;
        private float sparklesTimer2;

        private float sparklesTimer;
        private float timerStop = 0;

        private SpriteEffects eff;
        private Vector2 offsett;
        private float rot1;
        private float gScale = Game1.Scaler1600;
        private float ttimer = 0;
        private BaseEf smoke;
        private Fader f0;
        private Fader f1;
        private Fader f2;

        private Fader f3;
        private Fader f4;

        private float hiTimer;
        private float hi2Timer;
        private Rectangle bigglow = new Rectangle(990, 731, 86, 86);
        private Vector2 bigglowOrigin = new Vector2(44f, 44f);

        public HumanGeomSawShardBouncing(Vector2 position, Vector2 speed, Vector2 defaultSpeedTop, Vector2 defaultSpeedBtm, float rotation, float rotationSpeed = 1, float addScale = 1f)
            : base(position, speed, 0, 0, 0)
        {

            // The scale is cut to 70% before anything uses it: addScale 1 with Scaler1600 0.8
            // gives Scale 0.56.
            addScale *= 0.7f;
            BlockLighting = true;
            texture = GameTest.Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600 * addScale;
            this.addScale = addScale;
            this.defaultSpeedTop = defaultSpeedTop;
            this.defaultSpeedBtm = defaultSpeedBtm;
            // Gear i takes the Humans enum value 253 + i, that is 253 to 259. Each gear's GetLast*
            // properties are read right after its own GetHumans call, and that order is kept per
            // gear.
            int go = 253;
            Gears = new List<ShipGears>();
            for (int i = 0; i < 7; i++)
            {

                Gears.Add(new ShipGears());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + go));
                Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }
            // This is half of a 29-unit square at the current scale; Update and GoFucn add it to
            // position to place the effects.
            mainOriginScaled.X = 29 * Scale / 2f; mainOriginScaled.Y = 29 * Scale / 2f;

            // Only gears 5 and 6 are turned about the origin by the rotation argument.
            Gears[5].position = Helper.RotateVector(rotation, Vector2.Zero, Gears[5].position);
            Gears[6].position =  Helper.RotateVector(rotation, Vector2.Zero, Gears[6].position);

            Gears[0].source = new Rectangle(473, 416, 31, 31);
            Gears[0].position.X = 0;
            Gears[0].position.Y = 0;
            // The rectangle is centred on zero from gear 1's size, scaled by Scale × 0.7, and
            // shifted by 15 × Scale. BoundRectLeft copies it and is the rectangle used in the
            // mirror overlap test.
            MainRect = new Rectangle(-Gears[1].source.Width / 2, -Gears[1].source.Height / 2, Gears[1].source.Width, Gears[1].source.Height);
            MainRect = Helper.multiPlyRect(MainRect, Scale * 0.7f);
            MainRect.X += (int)(15 * Scale);
            MainRect.Y += (int)(15 * Scale);
            BoundRectLeft = MainRect;
            // sparklesPos1 is still zero at this point, because it is set further down. The
            // effects therefore start at position itself, and Update moves them each frame.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SawSparkles, position + sparklesPos1, 60f, Color.White);
            // GetLastCreated must follow its CreateEffect or CreateLight call directly to catch
            // that effect's handle.
            sparkles = Game1.effectManager.GetLastCreated();
            sparkles.SetLayerDepth(0);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SawSparkles, position + sparklesPos1, 60f, Color.White);
            sparkles2 = Game1.effectManager.GetLastCreated();
            sparkles2.SetLayerDepth(0);
            Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLightRespawnable, position + sparklesPos1, 15f, new Color(254, 200, 75) * .75f, 0.075f, 0.1f);
            lightef = Game1.effectManager.GetLastCreated();
            lightef.SetLayerDepth(254);
            sparklesPos1.X = -55f;
            sparklesPos1.Y = 0;
            sparklesPos2.X = 80f;
            sparklesPos2.Y = 0;
            sparklesPos1 *= Scale;
            sparklesPos2 *= Scale;
            fliped = true;
            midleRect = false;
            rightRect = false;
            // Update resets this every frame, so damage never reaches zero; the shard ends only
            // through PlayerHit or DieLeft.
            hpLeft = 99999;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            eff = SpriteEffects.None;

            // These are rates per millisecond: gears 1 and 5 turn by -0.008 × rotationSpeed, and
            // gears 3, 4 and 6 turn by 0.0037 × rotationSpeed.
            rotationSpeed1 = -0.008f * rotationSpeed;
            rotationSpeed2 = 0.0037f * rotationSpeed;
            lightFader.Start(0.0035f, true, 250f, 250f, 0.15f, 1f);
            RectsAdd();
            damageCrash = GameTest.Game1.CrashDamagePower.Medium;
            // The 12-unit shift comes after the effects were placed, so they start slightly right
            // of the shard until the first Update.
            this.position -= new Vector2(12, 0) * Game1.Scaler1600;
            // The collision scan in Update skips geometries with saw set, so shards never bounce
            // off each other.
            saw = true;
        }

        /// <summary>
        /// Any contact with the player adds a distortion burst and a blue light, then destroys the
        /// shard.
        /// </summary>
        public override void PlayerHit()
        {
            base.PlayerHit();
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow, position, 55, Color.White);
            Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.SoftLight, position, 45f, new Color(100, 140, 255), 0.1f, 0.25f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
            DieLeft();
        }
        public override void Update(float miliseconds)
        {

            // oldHp holds the value after last frame's reset, so any hit this frame shows as a
            // change. Only crash damage starts fader, and only if it is not already running.
            if (hpLeft != oldHp && !fader.IsActive() && lastDamage == GameTest.Game1.DamageType.Crash)
            {
                fader.Start(0.01f, false, 0f);
            }

            // Both timers count below zero between bounces, and GoFucn acts only when both are
            // negative.
            hi2Timer -= miliseconds;
            hiTimer -= miliseconds;
            UpR(miliseconds);
            hpLeft = 99999;
            lightFader.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);
            sparkles.SetEffectSpeed(speed * 1000f + GameTest.Core.Level.additionalSpeedVect * 1000f);
            lightef.SetEffectSpeed(speed * 1000f + GameTest.Core.Level.additionalSpeedVect * 1000f);
            // Vector d points from the shard to the centre of lastRect, and adding 3.14 turns it
            // around. With a rectangle 100 units to the right, atan2 gives 0 and the angle is
            // 3.14, pointing left.
            dx = (lastRect.X + lastRect.Width / 2) - (position.X );
            dy = (lastRect.Y + lastRect.Height / 2) - (position.Y );
            angle = 3.14f + (float)(Math.Atan2(dy, dx));
            tempPos = position + mainOriginScaled + Helper.RotateVector(angle, Vector2.Zero, sparklesPos1);
            lightef.SetEffectPosition(tempPos);
            sparkles.SetEffectPosition(tempPos);
            // The effect takes degrees, so the radian angle is converted and negated.
            sparkles.SetRotation(-(float)Helper.RadiansToDegree(angle));
            fader.Update(miliseconds);



            // These chained assignments keep gears 1 and 5 at one angle, and gears 3, 4 and 6 at
            // another.
            Gears[1].rotation = Gears[5].rotation = Gears[1].rotation + rotationSpeed1 * miliseconds * 1.0f;
            Gears[6].rotation = Gears[3].rotation = Gears[4].rotation = Gears[3].rotation + rotationSpeed2 * miliseconds * 1.0f;
            base.Update(miliseconds);



            // stop2 records whether any mirror has overlapped so far in this scan.
            bool stop2 = false;
            for (int i = 0; i < GameTest.Core.Level.StaticEnemyManager.geometries.Count; i++)
            {
                if (GameTest.Core.Level.StaticEnemyManager.geometries[i].saw == false &&
                    GameTest.Core.Level.StaticEnemyManager.geometries[i].isMirror)
                {
                    {
                        {

                            if (this.BoundRectLeft.Intersects(GameTest.Core.Level.StaticEnemyManager.geometries[i].BoundRectLeft))
                            {
                                stop2 = true;
                                if (GameTest.Core.Level.StaticEnemyManager.geometries[i] is GameTest.GameObject.Geometries.Robots.HumanMirrorVan)
                                {
                                    // The 250 ms cooldown set below stops a shard still inside the
                                    // van from bouncing again on the next frames.
                                    if (timerStop <= 0)
                                    {
                                        // This is an 80-unit square: at Scale 0.56 it is 44 × 44
                                        // after truncating 44.8. It is centred horizontally on the
                                        // shard, and vertically on its bottom edge when moving
                                        // down or its top edge when moving up, and it is passed to
                                        // the van's GoAction.
                                        actionRect.Width = (int)(80 * Scale);
                                        actionRect.Height = (int)(80 * Scale);
                                        if (speed.Y > 0)
                                        {
                                            actionRect.X = BoundRectLeft.X + BoundRectLeft.Width / 2 - actionRect.Width / 2;
                                            actionRect.Y = BoundRectLeft.Y + BoundRectLeft.Height - actionRect.Height / 2;
                                        }
                                        else
                                        {
                                            actionRect.X = BoundRectLeft.X + BoundRectLeft.Width / 2 - actionRect.Width / 2;
                                            actionRect.Y = BoundRectLeft.Y - actionRect.Height / 2;
                                        }


                                        // This flips the vertical speed and adds 20%, so 0.5
                                        // becomes -0.6.
                                        speed.Y *= -1.2f;
                                        AudioManager.Play("sfx_metal_hit_1");
                                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow, position, 25, Color.White * 0.7f);
                                        Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.SoftLight, position, 55f, new Color(100, 140, 255) * 0.7f, 0.1f, 0.25f);
                                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);


                                        // Storing the van's rectangle makes the sparkle angle in
                                        // later frames point away from it.
                                        lastRect = GameTest.Core.Level.StaticEnemyManager.geometries[i].BoundRectLeft;

                                        Game1.PostEffect.shake.CreateShake(0.05f, 3f, 0f, 0.1f, 4f);
                                        timerStop = 250f;
                                        tempPos = position + mainOriginScaled + Helper.RotateVector(angle, Vector2.Zero, sparklesPos2);

                                        // This blocks GoFucn for the next 200 ms, so a van bounce
                                        // and an outside bounce don't both fire.
                                        hi2Timer = hiTimer = 200;


                                        GameTest.Core.Level.StaticEnemyManager.geometries[i].GoAction(actionRect);
                                        sparkles2.SetEffectPosition(tempPos);
                                        if (speed.Y > 0)
                                            sparkles2.SetRotation(90f);
                                        else
                                            sparkles2.SetRotation(270f);
                                        for (int q = 0; q < 6; q++)
                                            sparkles2.Respawn();
                                        // The break allows at most one van bounce per frame and
                                        // skips the cooldown reset below for this pass.
                                        break;
                                    }
                                }

                                else
                                    if (timerStop <= 0 &&
                                        !(GameTest.Core.Level.StaticEnemyManager.geometries[i] is GameTest.GameObject.Geometries.Robots.SawBossShield))
                                    {
                                        // This reverses both axes and adds 25%, so (2, -1) becomes
                                        // (-2.5, 1.25). SawBossShield overlaps still set stop2 but
                                        // leave the speed unchanged.
                                        speed *= -1.25f;
                                    }
                            }
                        }
                    }
                    
                    
                }
                // After the first 100 ms of a 250 ms cooldown, once under 150 remains and no
                // overlap has been found in this scan, the cooldown is cleared, so a shard that
                // has left the van can bounce again at once.
                if (stop2 == false && timerStop < 150)
                    timerStop = 0;
            }
            timerStop -= miliseconds;
            if (timerStop <= 0)
                timerStop = 0;
            timerStop2 -= miliseconds;
            if (timerStop2 <= 0)
                timerStop2 = 0;
            // The sparkle timers run only while fader's alpha is not 0, and only crash damage
            // starts fader. The sparks then respawn every 100 ms, and the light every 360 ms.
            if (fader.Alpha != 0)
            {
                sparklesTimer2 -= miliseconds;
                sparklesTimer -= miliseconds;
            }
            if (sparklesTimer < 0)
            {
                sparklesTimer = 100;
                sparkles.Respawn();
            }

            if (sparklesTimer2 < 0)
            {
                lightef.Respawn();
                sparklesTimer2 = 360;
                sparkles.Respawn();
            }
            // After the reset above this is always 99999, which is what the check at the top of
            // the next Update compares against.
            oldHp = hpLeft;
        }

        protected override void ExplodeLeft()
        {
        }

        public override void DieLeft()
        {
            if (position.X < 100)
            {

            }
            // Each effect gets 500 ms to die out before the base removal runs.
            lightef.Die(500f);
            sparkles.Die(500f);
            sparkles2.Die(500f);
            base.DieLeft();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (damagedLeft == false)
            {

            }
            base.Draw(spriteBatch);
        }

        /// <summary>
        /// UpR runs at the start of Update. On its first call it creates f0 to f3, which DrawAdd
        /// reads, so DrawAdd needs at least one Update first.
        /// </summary>
        private void UpR(float  miliseconds)
        {
            if (f1 == null)
            {
                f0 = new Fader();
                f0.Start(0.00025f, true, 0f, 0f);
                f1 = new Fader();
                f1.Start(0.001f, true, 0f, 0f);
                f2 = new Fader();
                f2.Start(0.0020f, true, 0f, 0f);
                f3 = new Fader();
                f3.Start(0.0030f, true, 0f, 0f);
            }
            ttimer += miliseconds;
            // rot1 grows by 0.001 radians per millisecond, so one second adds one radian.
            rot1 += (0.001f) * miliseconds;
            f0.Update(miliseconds); f1.Update(miliseconds); f2.Update(miliseconds); f3.Update(miliseconds);
        }

        public override void DrawAdd()
        {
            // The halo is drawn at about a fifth of the collision box from position; a
            // 55-unit-wide box gives an X offset of 10.
            offsett.X = BoundRectLeft.Width / 5.5f;
            offsett.Y = BoundRectLeft.Height / 5.5f;
            // Four ring layers turn at different speeds and directions. The first and last layers
            // fade against each other through f1, and the third layer grows and shrinks with f3.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, lines, Color.White * (0.25f * f1.Alpha), -rot1 * .5f, linesOrigin, gScale * 0.7f, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, lines, Color.White * (0.35f), (rot1) * .65f, linesOrigin, gScale * 0.7f, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, lines, Color.White * (0.45f), -(rot1) * .95f, linesOrigin, gScale * 0.7f * f3.Alpha, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, lines, Color.White * (0.55f * (1f - f1.Alpha)), (rot1) * .85f, linesOrigin, gScale * 0.7f, SpriteEffects.None, 0f);

            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, bigglow, Color.White * 0.25f, rot1 * .5f, bigglowOrigin, gScale, SpriteEffects.None, 0f);

            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, bigglow, Color.White * 0.25f, -rot1 * .5f, bigglowOrigin, gScale, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, bigglow, Color.White * (0.25f), (rot1) * 1f, bigglowOrigin, gScale, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, bigglow, Color.White * (0.25f), -(rot1) * 1, bigglowOrigin, gScale, SpriteEffects.None, 0f);
            // The centre glow scales from 0.5 to 1 times gScale as f1's alpha moves from 0 to 1.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsett, glow, Color.White, 0f, glowOrigin, gScale * (0.5f + 0.5f * f1.Alpha), SpriteEffects.None, 0f);
        }

        public override void DrawDistort()
        {
        }

        /// <summary>
        /// This is an outside bounce request: p1 == 1 flips X, and p2 == 1 flips Y. Both hi timers
        /// start at 0 and go negative only after an Update, so a call before the first Update does
        /// nothing.
        /// </summary>
        public override void GoFucn(float p1, float p2)
        {
            if (hiTimer < 0 && hi2Timer < 0)
            {
                hi2Timer = hiTimer = 200;
                // Setting timerStop to 200 also holds off a van bounce in Update for that time.
                timerStop = 200;
                timerStop2 = 200;
                if (p1 == 1)
                    speed.X *= -1f;
                if (p2 == 1)
                    speed.Y *= -1f;
                tempPos = position + mainOriginScaled + Helper.RotateVector(angle, Vector2.Zero, sparklesPos2);
                // The shake and sparks are skipped once goDie is set, but the speed flip still
                // applies.
                if (goDie == false)
                {
                    Game1.PostEffect.shake.CreateShake(0.05f, 2f, 0f, 0.15f, 3f);
                    sparkles2.SetEffectPosition(tempPos);
                    if (speed.Y > 0)
                        sparkles2.SetRotation(90f);
                    else
                        sparkles2.SetRotation(270f);
                    for (int q = 0; q < 6; q++)
                        sparkles2.Respawn();
                }
            }
        }
    }
}
