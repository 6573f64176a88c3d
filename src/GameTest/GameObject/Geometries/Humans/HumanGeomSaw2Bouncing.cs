/*
 * Runs a spinning saw disk in the saw boss fight. It bounces off mirror geometry, boss shields and
 * energy-blow effects, and draws itself as a stack of gear sprites. The constructor builds the
 * gears, collision rectangle and three effects (two sparkle emitters and a light). Each Update
 * reverses the velocity on contact, usually with a 10% boost while the disk is slow, and uses
 * cooldown timers so one overlap causes one bounce. The static lastspeed field carries velocity
 * from a dying disk to the next one created. GoFucn lets other code force a bounce, and DieLeft
 * tells SawBossMain and the boss when the disk leaves near the left edge.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots;
using GameTest.GameObject.Bosses.SawBoss.Blocks;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest;
using GameTest.AudioPlayer;


namespace GameTest.GameObject.Geometries.Humans
{
    class HumanGeomSaw2Bouncing : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        BaseEf sparkles;
        BaseEf lightef;
        Vector2 sparklesPos1;
        BaseEf sparkles2;
        Vector2 sparklesPos2;
        float rotationSpeed1;
        float rotationSpeed2;
        float timerStop = 0;
        List<ShipGears> Gears;
        float addScale;
        Vector2 mainOriginScaled;
        float oldHp;
        float dx;
        float dy;
        float angle;
        Vector2 tempPos;
        float timerStop2;
        Rectangle actionRect;
        Fader fader = new Fader();
        Fader lightFader = new Fader();
        /// <summary>
        /// Static, so every instance shares it: DieLeft writes the old disk's speed here and the
        /// next constructor reads it and clears it.
        /// </summary>
        public static Vector2 lastspeed;
        /// <summary>
        /// Speed threshold on |X|+|Y|: below it, bounces multiply speed by 1.1 (addSpeeder), so a
        /// slow disk speeds up until it reaches this value.
        /// </summary>
        float maxSPP = 1.1f * Game1.Scaler1600;
        float addSpeeder = 0;
        SpriteEffects eff;
        bool msg;
        float hiTimer;
        float hi2Timer;
        float sparklesTimer;
        float sparklesTimer2;
        /// <summary>
        /// The speed tested below is the constructor parameter, not the field, so the new Y
        /// direction follows the caller while its size comes from lastspeed. X is always forced
        /// leftward.
        /// </summary>
        public HumanGeomSaw2Bouncing(Vector2 position, Vector2 speed, Vector2 defaultSpeedTop, Vector2 defaultSpeedBtm, float rotation, float rotationSpeed = 1f, float addScale = 1f)
            : base(position, speed, 0, 0, 0)
        {
            if (lastspeed != Vector2.Zero)
            {
                this.speed.X = -Math.Abs(lastspeed.X);
                
                if (speed.Y > 0)
                    this.speed.Y = Math.Abs(lastspeed.Y);
                else
                    this.speed.Y = -1 * Math.Abs(lastspeed.Y);
            }
            // Cleared so only the first disk built after a death inherits that speed.
            lastspeed = Vector2.Zero;

            SawBossMain.diskAllive = true;
            BlockLighting = true;

            texture = Core.Level.levelGeometryTexture;

            Scale = Game1.Scaler1600 * addScale;
            this.addScale = addScale;

            this.defaultSpeedTop = defaultSpeedTop;
            this.defaultSpeedBtm = defaultSpeedBtm;

            int s = 253;

            Gears = new List<ShipGears>();
            // GetHumans must run before the GetLast* reads, since placement, origin and rotation
            // come from that call. Entries use the enum values 253 to 259 in order.
            for (int i = 0; i < 7; i++)
            {
                Gears.Add(new ShipGears());

                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + s));
                Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            // Half of 29 px at the current scale, used as the disk's centre. At Scale 1 it is
            // (14.5, 14.5).
            mainOriginScaled.X = 29 * Scale / 2f;
            mainOriginScaled.Y = 29 * Scale / 2f;
            // Only gears 5 and 6 take the constructor rotation; they are turned about the disk
            // origin.
            Gears[5].position = Helper.RotateVector(rotation, Vector2.Zero, Gears[5].position);
            Gears[6].position = Helper.RotateVector(rotation, Vector2.Zero, Gears[6].position);

            Gears[0].source = new Rectangle(473, 416, 31, 31);
            Gears[0].position.X = 0;
            Gears[0].position.Y = 0;

            // Collision box built from gear 1's source size, centred on zero, scaled by Scale*0.7
            // through Helper.multiPlyRect, then shifted by 15*Scale on each axis. The same
            // rectangle is used as BoundRectLeft.
            MainRect = new Rectangle(-Gears[1].source.Width / 2, -Gears[1].source.Height / 2, Gears[1].source.Width, Gears[1].source.Height);
            MainRect = Helper.multiPlyRect(MainRect, Scale * 0.7f);
            MainRect.X += (int)(15 * Scale);
            MainRect.Y += (int)(15 * Scale);
            BoundRectLeft = MainRect;

            // sparklesPos1 is still zero at this point, so all three effects start at position.
            // Update moves them every frame.
            Game1.effectManager.CreateEffect(EffectManager.Effects.SawSparkles, position + sparklesPos1, 60, Color.White);
            sparkles = Game1.effectManager.GetLastCreated();
            sparkles.SetLayerDepth(0);

            Game1.effectManager.CreateEffect(EffectManager.Effects.SawSparkles, position + sparklesPos1, 60, Color.White);
            sparkles2 = Game1.effectManager.GetLastCreated();
            sparkles2.SetLayerDepth(0);

            Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLightRespawnable, position + sparklesPos1, 15, new Color(254,200,75) * 0.75f, 0.075f, 0.1f);
            lightef = Game1.effectManager.GetLastCreated();
            lightef.SetLayerDepth(254);

            // Offsets from the disk centre, later rotated by angle: sparklesPos1 places the steady
            // sparkles and light, sparklesPos2 places the burst shown on a bounce.
            sparklesPos1.X = -55;
            sparklesPos1.Y = 0;
            sparklesPos2.X = 80;
            sparklesPos2.Y = 0;
            sparklesPos1 *= Scale;
            sparklesPos2 *= Scale;
            
            fliped = true;
            midleRect = false;
            rightRect = false;
            // Reset to the same value every Update, so damage never brings the disk down. The
            // changes are still used to detect hits.
            hpLeft = 99999;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            eff = 0;

            // Radians per millisecond. For a 16 ms frame with rotationSpeed 1, gear 1 turns by
            // -0.128 and gear 3 by 0.0592.
            rotationSpeed1 = -0.008f * rotationSpeed;
            rotationSpeed2 = 0.0037f * rotationSpeed;
            lightFader.Start(0.0035f, true, 250, 250, 0.15f, 1f);

            RectsAdd();

            damageCrash = Game1.CrashDamagePower.Medium;

            this.position -= new Vector2(12, 0) * Game1.Scaler1600;

            saw = true;
        }
        public override void Update(float miliseconds)
        {
            // Runs once per disk, the first time it passes x < 0.
            if (!msg && position.X < 0)
            {
                msg = true;
                Core.Level.lastLevel.boss.Command(1, 0);
            }

            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < maxSPP)
                addSpeeder = 1.1f;
            else
                addSpeeder = 1;
            
            // oldHp holds 99999 from the last frame, so any damage taken since then shows here.
            // Only crash damage starts the fader.
            if (hpLeft != oldHp && !fader.IsActive() && lastDamage == Game1.DamageType.Crash)
            {
                fader.Start(0.01f, false, 0);
            }

            hi2Timer -= miliseconds;
            hiTimer -= miliseconds;

            hpLeft = 99999;
            lightFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            sparkles.SetEffectSpeed(speed * 1000 + Core.Level.additionalSpeedVect * 1000);
            lightef.SetEffectSpeed(speed * 1000 + Core.Level.additionalSpeedVect * 1000);

            // Vector from the disk to the centre of the last rectangle it bounced off. Adding
            // about pi to atan2 points the angle the other way.
            dx = lastRect.X + lastRect.Width / 2 - (position.X);
            dy = lastRect.Y + lastRect.Height / 2 - (position.Y);

            angle = 3.14f + (float)Math.Atan2(dy,dx);

            tempPos = position + mainOriginScaled + Helper.RotateVector(angle, Vector2.Zero, sparklesPos1);

            lightef.SetEffectPosition(tempPos);
            sparkles.SetEffectPosition(tempPos);

            sparkles.SetRotation(-(float)Helper.RadiansToDegree(angle));

            fader.Update(miliseconds);

            // Gears 1 and 5 share one rotation and gears 3, 4 and 6 share the other. Draw skips 5
            // and 6.
            Gears[5].rotation = Gears[1].rotation = Gears[1].rotation + rotationSpeed1 * miliseconds * 1;
            Gears[6].rotation = Gears[4].rotation = Gears[3].rotation = Gears[3].rotation + rotationSpeed2 * miliseconds * 1;

            base.Update(miliseconds);

            bool collide = false;

            // Only non-saw mirror geometries can bounce the disk. Cooldowns come from timerStop,
            // set to 250 ms after a van hit and 350 ms after any other mirror.
            for (int i = 0; i < Core.Level.StaticEnemyManager.geometries.Count; i++)
            {
                if (!Core.Level.StaticEnemyManager.geometries[i].saw)
                {
                    if (Core.Level.StaticEnemyManager.geometries[i].isMirror)
                    {
                        if (BoundRectLeft.Intersects(Core.Level.StaticEnemyManager.geometries[i].BoundRectLeft))
                        {
                            collide = true;
                            
                            if (Core.Level.StaticEnemyManager.geometries[i] is HumanMirrorVan)
                            {
                                if (timerStop <= 0)
                                {
                                    // The action rectangle is an 80*Scale square, centred
                                    // horizontally on the disk. Vertically it is centred on the
                                    // bottom edge when moving down, or the top edge when moving
                                    // up. It is computed before speed.Y is flipped.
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

                                    // Worked case at Scaler1600 1: speed (0.5, 0.4) sums to 0.9,
                                    // below 1.1, so Y becomes -0.44.
                                    speed.Y *= -1 * addSpeeder;
                                    AudioManager.Play("sfx_big_saw_hit");

                                    // Saved so the next Update's angle points the sparkles
                                    // relative to this van.
                                    lastRect = Core.Level.StaticEnemyManager.geometries[i].BoundRectLeft;
                                    Game1.PostEffect.shake.CreateShake(0.05f, 3, 0, 0.1f, 4f);
                                    timerStop = 250;
                                    tempPos = position + mainOriginScaled + Helper.RotateVector(angle, Vector2.Zero, sparklesPos2);
                                    // Also blocks GoFucn for 200 ms, since it needs both timers
                                    // below zero.
                                    hi2Timer = hiTimer = 200;
                                    Core.Level.StaticEnemyManager.geometries[i].GoAction(actionRect);

                                    sparkles2.SetEffectPosition(tempPos);

                                    // Sparkle direction follows the new vertical direction.
                                    if (speed.Y > 0)
                                        sparkles2.SetRotation(90);
                                    else
                                        sparkles2.SetRotation(270);

                                    for (int a = 0; a < 6; a++)
                                        sparkles2.Respawn();

                                    // Leaves the geometry loop, so the reset and bullet checks
                                    // below are skipped this frame.
                                    break;
                                }
                            }
                            else
                            {
                                if (timerStop <= 0)
                                {
                                    timerStop = 350;
                                    // A shield only reverses X when the disk moves right and the
                                    // shield's leftRect flag is set. Moving left into a shield
                                    // changes nothing but still starts the 350 ms cooldown.
                                    if (speed.X > 0)
                                    {
                                        if (Core.Level.StaticEnemyManager.geometries[i] is SawBossShield)
                                        {
                                            if (Core.Level.StaticEnemyManager.geometries[i].leftRect)
                                            {
                                                speed.X *= -1 * addSpeeder;
                                                AudioManager.Play("sfx_big_saw_hit_2");
                                            }
                                        }
                                    }

                                    // Other mirrors send the disk straight back on both axes.
                                    if (!(Core.Level.StaticEnemyManager.geometries[i] is SawBossShield))
                                    {
                                        speed *= -1 * addSpeeder;
                                    }
                                }
                            }
                        }
                    }
                }

                // Both checks below sit inside the geometry loop, so they run once per entry and
                // not at all when the list is empty. Once the disk is clear of the geometries
                // checked so far and under 150 ms remain, the cooldown is dropped early so the
                // next hit can register.
                if (!collide && timerStop < 150)
                    timerStop = 0;

                if (timerStop2 <= 0)
                {
                    // Any EnergyBlow effect touching the disk reverses X, then bullets are ignored
                    // for 400 ms.
                    for (int a = 0; a < Game1.effectManager.GetBulletList.Count; a++)
                    {
                        if (Game1.effectManager.GetBulletList[a].GetEffect == EffectManager.Effects.EnergyBlow)
                        {
                            if (Game1.effectManager.GetBulletList[a].BoundRect.Intersects(BoundRectLeft))
                            {
                                timerStop2 = 400;
                                speed.X *= -1 * addSpeeder;
                            }
                        }
                    }
                }
            }

            // Both cooldowns stop at zero. hiTimer and hi2Timer are not clamped and go negative,
            // which is what GoFucn checks for.
            timerStop -= miliseconds;
            if (timerStop <= 0)
                timerStop = 0;

            timerStop2 -= miliseconds;
            if (timerStop2 <= 0)
                timerStop2 = 0;

            // The sparkle timers only count down while the fader's alpha is non-zero.
            if (!(fader.Alpha == 0))
            {
                sparklesTimer2 -= miliseconds;
                sparklesTimer -= miliseconds;
            }

            // Steady sparkles respawn about every 16 ms. Every 36 ms the light and the sparkles
            // respawn together.
            if (sparklesTimer < 0)
            {
                sparklesTimer = 16;
                sparkles.Respawn();
            }


            if (sparklesTimer2 < 0)
            {
                lightef.Respawn();
                sparklesTimer2 = 36;
                sparkles.Respawn();
            }
            // Saves 99999 here, so the next frame's comparison catches only new damage.
            oldHp = hpLeft;
        }
        /// <summary>
        /// Empty override: no explosion is drawn for this disk from this method.
        /// </summary>
        protected override void ExplodeLeft()
        {
        }
        /// <summary>
        /// A disk leaving with x below 100 ends its run: the boss gets Command(0,0), SawBossMain
        /// starts a 1000 ms diskTimer and no speed is carried over. Otherwise, unless ragequit is
        /// set, the current speed passes to the next disk.
        /// </summary>
        public override void DieLeft()
        {
            if (position.X < 100)
            {
                SawBossMain.diskAllive = false;
                SawBossMain.diskTimer = 1000;
                Core.Level.lastLevel.boss.Command(0, 0);
                lastspeed = Vector2.Zero;
            }
            else if(!ragequit)
                lastspeed = speed;

            // Effects fade over 500 instead of stopping at once.
            lightef.Die(500);
            sparkles.Die(500);
            sparkles2.Die(500);

            base.DieLeft();
        }
        /// <summary>
        /// Gears are drawn from last to first, so gear 0 is drawn last. Gear 3 pulses with
        /// lightFader's alpha, gears 5 and 6 are not drawn, and nothing is drawn once damagedLeft
        /// is set.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                for (int i = Gears.Count - 1; i >= 0; i--)
                {
                    switch (i)
                    {
                        case (3):
                            Game1.spriteBatch.Draw(Core.Level.levelGeometryTexture, position + Gears[i].position, Gears[i].source, Gears[i].color * lightFader.Alpha, Gears[i].rotation, Gears[i].origin, Scale, 0, 0);
                            break;
                        case (5):
                            break;
                        case (6):
                            break;

                        default:
                            Game1.spriteBatch.Draw(Core.Level.levelGeometryTexture, position + Gears[i].position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Scale, 0, 0);
                            break;
                    }
                }
            }
            base.Draw(spriteBatch);
        }
        /// <summary>
        /// Forced bounce: p1 == 1 flips X and p2 == 1 flips Y; other values leave that axis as it
        /// is. It is ignored until both hi timers are below zero, so at most one forced bounce
        /// happens per 200 ms. It also blocks mirror and bullet bounces for 200 ms.
        /// </summary>
        public override void GoFucn(float p1, float p2)
        {
            if (hiTimer < 0 && hi2Timer < 0)
            {
                AudioManager.Play("sfx_big_saw_hit");

                hi2Timer = hiTimer = 200;
                timerStop = 200;
                timerStop2 = 200;

                if (p1 == 1)
                    speed.X *= -1;

                if (p2 == 1)
                    speed.Y *= -1;

                tempPos = position + mainOriginScaled + Helper.RotateVector(angle, Vector2.Zero, sparklesPos2);
                // Sound and speed changes still happen while goDie is set, but the shake and
                // sparkle burst do not.
                if (!goDie)
                {
                    Game1.PostEffect.shake.CreateShake(0.05f, 2, 0, 0.15f, 3f);

                    sparkles2.SetEffectPosition(tempPos);

                    if (speed.Y > 0)
                        sparkles2.SetRotation(90);
                    else
                        sparkles2.SetRotation(270);

                    for (int i = 0; i < 6; i++)
                        sparkles2.Respawn();
                }
            }
        }
    }
}
