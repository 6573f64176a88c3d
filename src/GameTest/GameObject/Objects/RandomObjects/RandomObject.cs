/*
 * Implements the shared behaviour of free-floating objects and a big stone meteor that breaks
 * apart in two stages. RandomObject holds motion, bounds, health and a dying timer; Update
 * integrates motion each frame and, once the dying time has passed, clears IsAlive and calls
 * Divide if IsDividing is set. MeteorStoneBig and its two halves set IsDividing in Die, so their
 * death effects play at once and Divide later adds two smaller pieces to the manager's
 * randomObjects list. Each piece keeps the parent's speed magnitude and turns half a radian to
 * either side of the parent's heading. Subclass constructors call CalculateSize, after an optional
 * FixResolution, to set the texture region, scale and bounds.
 */
using System;
using GameTest.AudioPlayer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.GameObject.Objects.RandomObjects.Meteors;
using GameTest.GameObject.Player;
using GameTest.GameObject.Bullets;

namespace GameTest.GameObject.Objects.RandomObjects
{
    /// <summary>
    /// Base type for the objects Divide places in the manager's randomObjects list. Subclasses
    /// choose objectType and Health, override Die for effects and Divide for splitting, and can add
    /// per-frame logic through UpdateAddon.
    /// </summary>
    class RandomObject
    {

        /// <summary>
        /// Divide implementations add the new pieces to this manager's randomObjects list.
        /// </summary>
        protected EnemyManager manager;

        public bool IsEnemyCollisioned;
        public int damage;

        public bool DontCollideWithGeomDestruct;

        public bool Isdebris;

        public float levelspd = 1;

        public bool isInterfaceTransparent = true;

        public Texture2D texture;
        public Vector2 position;
        protected Vector2 speed;
        protected Vector2 acceleration;
        /// <summary>
        /// size multiplies the window-based factor in CalculateSize; scale is the final draw factor
        /// passed to SpriteBatch.
        /// </summary>
        protected float size;
        protected float scale;
        /// <summary>
        /// Rotation is in radians and advances by rotationSpeed per second in Update.
        /// </summary>
        protected float rotation, rotationSpeed;
        public Rectangle boundRect;
        /// <summary>
        /// On-screen size in pixels after scaling, used to keep boundRect centred on position.
        /// </summary>
        protected int Width;
        protected int Height;
        /// <summary>
        /// Seconds elapsed since dying began; compared against timeDying.
        /// </summary>
        protected float time;
        /// <summary>
        /// Reduced by Hit; reaching zero or below makes Hit return true.
        /// </summary>
        protected float Health;

        protected Rectangle destination;
        protected Rectangle source;
        protected Color ci;
        /// <summary>
        /// Pivot for rotation and scaling, in unscaled source-rectangle pixels at the centre of the
        /// texture region.
        /// </summary>
        protected Vector2 origin;
        protected TextureSource.ObjectType objectType;

        protected GType generalType;

        public bool IsOnScreen;

        /// <summary>
        /// Cleared when the dying timer runs out or when DieLeft is called.
        /// </summary>
        public bool IsAlive;

        /// <summary>
        /// When set together with IsDying, Update calls Divide once the dying time has passed.
        /// </summary>
        public bool IsDividing;

        public bool IsDying;

        /// <summary>
        /// Seconds between the start of dying and IsAlive being cleared; the final fragments
        /// shorten it to 0.05 s.
        /// </summary>
        public float timeDying = 0.15f;

        public bool isPointGive = false;

        public bool dieByCrash;

        /// <summary>
        /// Age of a debris object. It is counted only while updatablePos is true and stops growing
        /// once it reaches 3 s; Hit uses it to spare fresh debris.
        /// </summary>
        private float debrisTimer = 0;

        /// <summary>
        /// Turns off the level-specific pull that Update applies to debris.
        /// </summary>
        public bool dontGravi;

        public float forcestrikepower = 100;

        /// <summary>
        /// Multiplier on the velocities passed to death effects. It stays at (1,1) unless
        /// SpeedCorrectF randomizes it on a crash death.
        /// </summary>
        protected Vector2 speedCorrect = new Vector2(1, 1);

        public Game1.CrashDamagePower damageCrash = Game1.CrashDamagePower.Mini;

        /// <summary>
        /// When false, Update leaves speed, position, rotation, bounds and the debris clock
        /// unchanged, but the pull and the dying timer still run.
        /// </summary>
        public bool updatablePos = true;

        public SpriteEffects spriteEffect;

        /// <summary>
        /// Displacement that DrawShadow applies only for the duration of one draw.
        /// </summary>
        public Vector2 ShadowOffset;

        /// <summary>
        /// Constant pull of 150 units per second squared along +Y, multiplied by Game1.Scaler1600
        /// and shared by every instance.
        /// </summary>
        public static Vector2 ga = new Vector2(0, 150) * Game1.Scaler1600;
        /// <summary>
        /// Velocity built up from ga, kept apart from speed so that acceleration and the pull add
        /// independently.
        /// </summary>
        private Vector2 gaSpeed = Vector2.Zero;

        public float drawLevel = 0;
        /// <summary>
        /// Fraction of Width and Height used for the bounds when hardBoundRect is set.
        /// </summary>
        protected float boundRectScaler = 1;

        /// <summary>
        /// When set, UpdateBoundRect moves the bounds far away with zero size.
        /// </summary>
        protected bool dontCollide = false;

        protected bool hardBoundRect = false;

        /// <summary>
        /// Stores the raw motion values without resolution scaling or sizing. scale starts at 1 so
        /// CalculateSize multiplies from a known base, and every instance draws from the shared
        /// Game1.objectsTexture.
        /// </summary>
        public RandomObject(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize)
        {
            manager = enemyManager;
            position = setposition;
            speed = setspeed;
            rotation = setrotation;
            rotationSpeed = setrotationSpeed;
            size = setsize;
            acceleration = setacceleration;
            IsAlive = true;
            scale = 1;
            ci = Color.White;
            texture = Game1.objectsTexture;
        }

        /// <summary>
        /// Hook for subclass per-frame logic, run after the debris pull and before the standard
        /// motion step.
        /// </summary>
        protected virtual void UpdateAddon(float dts)
        {

        }

        public void Update(float dts)
        {
            // Debris on levels 15, 16, 17, 103, 1015, 1016 and 1017 also falls under ga unless
            // dontGravi is set. gaSpeed grows by ga*dts and moves position on top of the normal
            // speed, even when updatablePos is false.
            if (!dontGravi && (PlayerVariables.currentLvl == 15 || PlayerVariables.currentLvl == 16 || PlayerVariables.currentLvl == 17 || PlayerVariables.currentLvl == 103 ||
                        PlayerVariables.currentLvl == 1015 || PlayerVariables.currentLvl == 1016 || PlayerVariables.currentLvl == 1017) && Isdebris)
            {
                gaSpeed += ga * dts;
                position += gaSpeed * dts;
            }
           

            UpdateAddon(dts);

            if (updatablePos)
            {
                if (Isdebris)
                    if (debrisTimer < 3)
                        debrisTimer += dts;

                // Speed is updated before position, so each step already uses this frame's
                // acceleration. Example: speed (100,0), acceleration (0,50) and dts 0.1 give speed
                // (100,5) and a move of (10,0.5).
                speed += acceleration * dts;
                position += speed * dts;
                rotation += rotationSpeed * dts;

                // Only motion updated here moves the bounds, so the pull alone or updatablePos
                // false leaves boundRect where it was.
                UpdateBoundRect();
            }

            // The object stays alive and drawable for timeDying seconds after Die. Example: with
            // the 0.15 s default and 0.02 s frames, time reaches 0.16 on the eighth frame, which
            // is when IsAlive is cleared.
            if (IsDying)
            {
                time += dts;
                if (time > timeDying)
                {
                    IsAlive = false;
                    if (IsDividing)
                        Divide();
                }
            }
        }

        /// <summary>
        /// Draws the source region centred on position through origin, rotated and scaled, always
        /// with a white tint.
        /// </summary>
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, Color.White, rotation,
                origin, scale, spriteEffect, 0);
        }

        /// <summary>
        /// Draws exactly as Draw does; because it is a separate virtual method, subclasses can
        /// override it without changing Draw.
        /// </summary>
        public virtual void DrawBoss2(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, Color.White, rotation,
                origin, scale, spriteEffect, 0);
        }

        /// <summary>
        /// Shifts position by ShadowOffset, draws through the virtual Draw, then shifts it back.
        /// Without the restore, the object would drift by the offset every time a shadow is drawn;
        /// any overridden Draw sees the shifted position.
        /// </summary>
        public virtual void DrawShadow(SpriteBatch spriteBatch)
        {
            position += ShadowOffset;
            Draw(spriteBatch);
            position -= ShadowOffset;
        }

        /// <summary>
        /// Applies damage and reports whether this hit finishes the object; it does not call Die
        /// itself.
        /// </summary>
        public bool Hit(float damage)
        {
            // The else belongs to the inner if. Debris younger than 0.3 s ignores hits, and debris
            // aged 0.3 s to 0.5 s takes a quarter: for example, 8 damage at 0.4 s removes 2
            // health.
            if (Isdebris)
                if (debrisTimer < 0.3f)
                    return false;
                else
                    if (debrisTimer < 0.5f)
                        damage *= 0.25f;

            // Once IsDying is set, every further hit returns false and leaves Health unchanged.
            if (IsDying)
                return false;
            Health -= damage;
            if (Health <= 0)
                return true;
            return false;
        }

        /// <summary>
        /// Marks the object as dying so Update starts the timeDying countdown; overrides add
        /// effects and may set IsDividing.
        /// </summary>
        public virtual void Die(bool byCrash)
        {
            if (byCrash)
                dieByCrash = true;
            IsDying = true;
        }

        /// <summary>
        /// Randomizes speedCorrect for crash deaths. Each axis is drawn from 0 to 0.15; when
        /// Helper.TrueOrFalse returns true, both axes are instead drawn from 0.05 to 0.15 and
        /// negated, so effects move slowly along or slightly against the object's velocity.
        /// </summary>
        protected void SpeedCorrectF()
        {
            speedCorrect = new Vector2(Helper.Rand(0f, 0.15f), Helper.Rand(0f, 0.15f));
            if (Helper.TrueOrFalse())
                speedCorrect = -new Vector2(Helper.Rand(0.05f, 0.15f), Helper.Rand(0.05f, 0.15f));
        }

        /// <summary>
        /// Called by Update after the dying time has passed when IsDividing is set. It is empty
        /// here, so an object without an override simply disappears.
        /// </summary>
        public virtual void Divide()
        {
        }

        /// <summary>
        /// Removes the object at once, skipping the dying timer, the effects and Divide.
        /// </summary>
        public virtual void DieLeft()
        {
            IsAlive = false;
        }

        /// <summary>
        /// Alternative to CalculateSize for objects whose source rectangle is already set. It
        /// scales speed and acceleration, but not position, by Game1.FRX and Game1.FRY and applies
        /// the same window-width scaling. Its bounds are 75% of the scaled size, with position as
        /// the top-left corner rather than the centre.
        /// </summary>
        protected void CalculateDebris()
        {
            speed.X = speed.X * Game1.FRX;
            speed.Y = speed.Y * Game1.FRY;

            acceleration.X = acceleration.X * Game1.FRX;
            acceleration.Y = acceleration.Y * Game1.FRY;

            scale = scale * Game1.windowWidth * size / 1600;

            Width = source.Width;
            Height = source.Height;

            origin = new Vector2(Width / 2, Height / 2);

            Width = (int)(Width * scale);
            Height = (int)(Height * scale);

            boundRect = new Rectangle((int)(position.X), (int)(position.Y), (int)(Width * 0.75f), (int)(Height * 0.75f));
        }

        /// <summary>
        /// Scales against a 1600-pixel-wide window: windowWidth 800 and size 1.5 take scale from 1
        /// to 0.75. A 100 by 80 source then gives origin (50,40), Width 75, Height 60 and a
        /// boundRect starting 37 and 30 pixels up-left of position. Calling it twice compounds
        /// scale.
        /// </summary>
        protected void CalculateSize()
        {
            scale = scale * Game1.windowWidth * size / 1600;

            source = TextureSource.GetRectangle(objectType);

            Width = source.Width;
            Height = source.Height;

            // origin is taken before Width and Height are scaled because SpriteBatch reads the
            // origin in source pixels.
            origin = new Vector2(Width / 2, Height / 2);

            Width = (int)(Width * scale);
            Height = (int)(Height * scale);

            boundRect = new Rectangle((int)(position.X - Width / 2), (int)(position.Y - Height / 2), Width, Height);
        }

        /// <summary>
        /// Multiplies position, speed and acceleration per axis by Game1.FRX and Game1.FRY.
        /// Constructors call it before CalculateSize when fixres is true; pieces made by Divide
        /// pass false so their inherited values are not scaled twice.
        /// </summary>
        protected void FixResolution()
        {
            position.X = position.X * Game1.FRX;
            position.Y = position.Y * Game1.FRY;

            speed.X = speed.X * Game1.FRX;
            speed.Y = speed.Y * Game1.FRY;

            acceleration.X = acceleration.X * Game1.FRX;
            acceleration.Y = acceleration.Y * Game1.FRY;
        }

        /// <summary>
        /// Normally it only moves the rectangle's corner so it stays centred on position, keeping
        /// the size set by CalculateSize.
        /// </summary>
        protected void UpdateBoundRect()
        {
            if (!dontCollide)
            {
                boundRect.X = (int)(position.X - Width / 2);
                boundRect.Y = (int)(position.Y - Height / 2);
                // hardBoundRect replaces the box with one resized by boundRectScaler around
                // position, then passes it through Helper.defineRotatedRect with the current
                // rotation.
                if (hardBoundRect)
                {
                    boundRect = new Rectangle((int)(position.X - Width / 2 * boundRectScaler), (int)(position.Y - Height / 2 * boundRectScaler), (int)(Width * boundRectScaler), (int)(Height * boundRectScaler));
                    boundRect = Helper.defineRotatedRect(boundRect, rotation);
                }
            }
            else
            {
                // With collisions off, the box is moved to a far-off point and given zero size.
                boundRect.X = 9999999;
                boundRect.Y = 9999999;
                boundRect.Width = 0;
                boundRect.Height = 0;
            }
        }

    }

    /// <summary>
    /// Largest stone meteor, with 30 health. After the dying delay its death splits it into
    /// MeteorStoneBigHalf1 and MeteorStoneBigHalf2.
    /// </summary>
    class MeteorStoneBig : RandomObject
    {
        public MeteorStoneBig(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.StoneMeteor;

            objectType = TextureSource.ObjectType.MeteorStoneBig;

            Health = 30;

            if (fixres)
                FixResolution();

            CalculateSize();
        }

        public override void Divide()
        {
           

            AudioManager.Play("sfx_meteor_1");

            // Spawn points are offsets from the centre in the unrotated sprite, scaled like the
            // sprite. Helper.RotateVector then turns them about position by 360 minus the rotation
            // in degrees.
            Vector2 set1 = new Vector2((position.X - 20 * scale), position.Y - 25 * scale);
            Vector2 set2 = new Vector2((position.X), position.Y + 25 * scale);

            set1 = Helper.RotateVector(position, set1, 360 - Helper.RadiansToDegree(rotation));
            set2 = Helper.RotateVector(position, set2, 360 - Helper.RadiansToDegree(rotation));

            // Direction of travel, moved into 0 to 6.28 radians so it can be compared with windows
            // derived from rotation.
            float speedAngle = (float)Math.Atan2(speed.Y, speed.X);
            if (speedAngle < 0)
                speedAngle = 6.28f + speedAngle;

            float angle = 0;
            float angle2 = 0;

            float minl = 1.57f;
            float maxl = 4.71f;

            float pr = 0;

            float randomAngle = 0.5f;

            // pr is rotation brought into 0 to 6.28 radians; rotation itself keeps the sign of the
            // remainder and is passed on to the halves.
            rotation %= 6.28f;

            if (rotation < 0)
                pr = 6.28f + rotation;
            else
                pr = rotation;

            // The three branches apply one rule without wrap-around. If the heading lies in the
            // half-turn from pr+1.57 to pr+4.71 (mod 6.28), the first half gets +0.5 rad and the
            // second −0.5, otherwise the reverse. Example: pr 0 and speed (−100,0) give speedAngle
            // 3.14, inside 1.57 to 4.71, so angle is 3.64 and angle2 is 2.64.
            if ((pr >= 0) && (pr < 1.57f))
            {
                minl += pr;
                maxl += pr;

                if (speedAngle >= minl && speedAngle <= maxl)
                {
                    angle = speedAngle + randomAngle;
                    angle2 = speedAngle - randomAngle;
                }
                else
                {
                    angle = speedAngle - randomAngle;
                    angle2 = speedAngle + randomAngle;
                }
            }

            // Here the window would pass 6.28, so the code tests the complementary range pr−1.57
            // to pr+1.57 and swaps the signs.
            if ((pr >= 1.57f) && (pr < 4.71f))
            {
                minl += pr;
                maxl = pr - 1.57f;

                if (speedAngle >= maxl && speedAngle <= minl)
                {
                    angle = speedAngle - randomAngle;
                    angle2 = speedAngle + randomAngle;
                }
                else
                {
                    angle = speedAngle + randomAngle;
                    angle2 = speedAngle - randomAngle;
                }

            }

            // Here the window starts beyond 6.28, so it is shifted down by 6.28 to run from
            // pr−4.71 to pr−1.57.
            if ((pr >= 4.71f) && (pr < 6.28f))
            {
                minl = pr - 4.71f;
                maxl = 3.14f + minl;

                if (speedAngle >= minl && speedAngle <= maxl)
                {
                    angle = speedAngle + randomAngle;
                    angle2 = speedAngle - randomAngle;
                }
                else
                {
                    angle = speedAngle - randomAngle;
                    angle2 = speedAngle + randomAngle;
                }
            }

            // Both halves keep the parent's speed magnitude and only the direction changes; for
            // example, speed (60,80) gives speedPow 100 for each.
            float speedPow = (float)(Math.Sqrt(speed.X * speed.X + speed.Y * speed.Y));
            Vector2 speed1 = new Vector2((float)(speedPow * Math.Cos(angle)), (float)(speedPow * Math.Sin(angle)));
            Vector2 speed2 = new Vector2((float)(speedPow * Math.Cos(angle2)), (float)(speedPow * Math.Sin(angle2)));

            // Halves inherit the parent's size, rotation and acceleration, and pass fixres false
            // so the values already converted are not scaled again.
            manager.randomObjects.Add(new MeteorStoneBigHalf1(manager, set1, speed1, acceleration, rotation, rotationSpeed, size, false));
            manager.randomObjects.Add(new MeteorStoneBigHalf2(manager, set2, speed2, acceleration, rotation, rotationSpeed, size, false));

            // Each debris burst follows one half at 1/1.45 of its velocity, multiplied by
            // speedCorrect.
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow,
                                                position,
                                                speed1 / 1.45f * speedCorrect,
                                                10 * size, 0.3f, 0.3f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.MeteorStone, 0, 4);

            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow,
                                                position,
                                                speed2 / 1.45f * speedCorrect,
                                                10 * size, 0.3f, 0.3f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.MeteorStone, 0, 4);

        }

        /// <summary>
        /// Death effects run only on the first call, because IsDying is checked before it is set.
        /// IsDividing then makes Update call Divide after the default 0.15 s.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash)
            {
                dieByCrash = true;
                SpeedCorrectF();
            }

            if (!IsDying)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmokeBigMedium, position, speed / 2 * speedCorrect, 50 * size, new Color(91, 70, 56));
                // GetLastCreated returns the effect just made, so each SetLayerDepth call must
                // come directly after its CreateEffect.
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneDustExplosionSlow,
                                                 position, speed / 2 * speedCorrect, 35 * size, new Color(100, 100, 100));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosion,
                                                 position, new Vector2(Helper.FixX(75), Helper.FixX(75))*size, (float)Helper.RadiansToDegree(rotation) - 15, 
                                                 speed, Color.Brown, Vector2.Zero, rotationSpeed, 1.1f, 5f, 6f, 1f, Game1.Ownership.None, 0, false, 0, 0);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosionRotated,
                                                 position, new Vector2(Helper.FixX(75), Helper.FixX(75))*size, (float)Helper.RadiansToDegree(rotation) - 15,
                                                 speed *speedCorrect, Color.Brown, Vector2.Zero, rotationSpeed, 1.1f, 5f, 6f, 1f, Game1.Ownership.None, 0, false, 0, 0);
            }

            IsDividing = true;
            IsDying = true;
        }

    }

    /// <summary>
    /// First half of the big meteor, with 20 health; it splits into MeteorStoneBigHalf1Part1 and
    /// MeteorStoneBigHalf1Part2.
    /// </summary>
    class MeteorStoneBigHalf1 : RandomObject
    {
        public MeteorStoneBigHalf1(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.StoneMeteor;

            objectType = TextureSource.ObjectType.MeteorStoneBigHalf1;

            Health = 20;

            if (fixres)
                FixResolution();

            CalculateSize();
        }

        public override void Divide()
        {
            Vector2 set1 = new Vector2((position.X - 22 * scale), position.Y + 1 * scale);
            Vector2 set2 = new Vector2((position.X + 28 * scale), position.Y - 5 * scale);

            set1 = Helper.RotateVector(position, set1, 360 - Helper.RadiansToDegree(rotation));
            set2 = Helper.RotateVector(position, set2, 360 - Helper.RadiansToDegree(rotation));

            float speedAngle = (float)Math.Atan2(speed.Y, speed.X);
            if (speedAngle < 0)
                speedAngle = 6.28f + speedAngle;

            float angle = 0;
            float angle2 = 0;

            // Same turning rule as MeteorStoneBig.Divide, with a window from pr to pr+3.14 (mod
            // 6.28) in which the first part gets +0.5 rad. Example: pr 1 and speedAngle 2 lie
            // inside 1 to 4.14, giving angle 2.5 and angle2 1.5.
            float minl = 0;
            float maxl = 3.14f;

            float pr = 0;

            float randomAngle = 0.5f;

            rotation %= 6.28f;

            if (rotation < 0)
                pr = 6.28f + rotation;
            else
                pr = rotation;

            if ((pr >= 0) && (pr < 3.14f))
            {
                minl += pr;
                maxl += pr;

                if (speedAngle >= minl && speedAngle <= maxl)
                {
                    angle = speedAngle + randomAngle;
                    angle2 = speedAngle - randomAngle;
                }
                else
                {
                    angle = speedAngle - randomAngle;
                    angle2 = speedAngle + randomAngle;
                }
            }

            // The window passes 6.28 here, so the complement pr−3.14 to pr is tested with the
            // signs swapped.
            if ((pr >= 3.14f) && (pr < 6.28f))
            {
                minl += pr;
                maxl = pr - 3.14f;

                if (speedAngle >= maxl && speedAngle <= minl)
                {
                    angle = speedAngle - randomAngle;
                    angle2 = speedAngle + randomAngle;
                }
                else
                {
                    angle = speedAngle + randomAngle;
                    angle2 = speedAngle - randomAngle;
                }
            }

            float speedPow = (float)(Math.Sqrt(speed.X * speed.X + speed.Y * speed.Y));
            Vector2 speed1 = new Vector2((float)(speedPow * Math.Cos(angle)), (float)(speedPow * Math.Sin(angle)));
            Vector2 speed2 = new Vector2((float)(speedPow * Math.Cos(angle2)), (float)(speedPow * Math.Sin(angle2)));

            // Parts are created with size 1 whatever this half's size is.
            manager.randomObjects.Add(new Meteors.MeteorStoneBigHalf1Part1(manager, set1, speed1, acceleration, rotation, rotationSpeed, 1, false));
            manager.randomObjects.Add(new Meteors.MeteorStoneBigHalf1Part2(manager, set2, speed2, acceleration, rotation, rotationSpeed, 1, false));

            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow,
                                                position,
                                                speed1 / 1.45f * speedCorrect,
                                                5f * size, 0.2f, 0.26f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.MeteorStone, 0, 5);

            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow,
                                                position,
                                                speed2 / 1.45f * speedCorrect,
                                                5f * size, 0.2f, 0.26f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.MeteorStone, 0, 5);

        }

        /// <summary>
        /// Same pattern as MeteorStoneBig.Die, but with smaller effects, dust at layer depth 2 and
        /// a 90-degree offset on both stone explosions.
        /// </summary>
        public override void Die(bool byCrash)
        {

            if (byCrash)
            {
                dieByCrash = true;
                SpeedCorrectF();
            }

            if (!IsDying)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmokeBigMedium, position, speed / 2 * speedCorrect, 40 * size, new Color(91, 70, 56));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneDustExplosionSlow,
                                                 position, speed / 2 * speedCorrect, 23 * size, new Color(100, 100, 100));
                Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosion,
                                                 position, new Vector2(Helper.FixX(50), Helper.FixX(50))*size, (float)Helper.RadiansToDegree(rotation) - 90,
                                                 speed, Color.Brown, Vector2.Zero, rotationSpeed, 1.1f, 5f, 4f, 1f, Game1.Ownership.None, 0, false, 0, 0);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosionRotated,
                                                 position, new Vector2(Helper.FixX(50), Helper.FixX(50))*size, (float)Helper.RadiansToDegree(rotation) - 90,
                                                 speed * speedCorrect, Color.Brown, Vector2.Zero, rotationSpeed, 1.1f, 5f, 4f, 1f, Game1.Ownership.None, 0, false, 0, 0);
            }

            IsDividing = true;
            IsDying = true;
        }

    }

    /// <summary>
    /// Second half of the big meteor, with 20 health; it splits into MeteorStoneBigHalf2Part1 and
    /// MeteorStoneBigHalf2Part2.
    /// </summary>
    class MeteorStoneBigHalf2 : RandomObject
    {
        public MeteorStoneBigHalf2(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.StoneMeteor;

            objectType = TextureSource.ObjectType.MeteorStoneBigHalf2;

            Health = 20;

            if (fixres)
                FixResolution();

            CalculateSize();
        }

        /// <summary>
        /// Same split and turning logic as MeteorStoneBigHalf1.Divide, with different spawn
        /// offsets.
        /// </summary>
        public override void Divide()
        {
            Vector2 set1 = new Vector2((position.X - 15 * scale), position.Y + 5 * scale);
            Vector2 set2 = new Vector2((position.X + 30 * scale), position.Y + 5 * scale);

            set1 = Helper.RotateVector(position, set1, 360 - Helper.RadiansToDegree(rotation));
            set2 = Helper.RotateVector(position, set2, 360 - Helper.RadiansToDegree(rotation));

            float speedAngle = (float)Math.Atan2(speed.Y, speed.X);
            if (speedAngle < 0)
                speedAngle = 6.28f + speedAngle;

            float angle = 0;
            float angle2 = 0;

            float minl = 0;
            float maxl = 3.14f;

            float pr = 0;

            float randomAngle = 0.5f;

            rotation %= 6.28f;

            if (rotation < 0)
                pr = 6.28f + rotation;
            else
                pr = rotation;

            if ((pr >= 0) && (pr < 3.14f))
            {
                minl += pr;
                maxl += pr;

                if (speedAngle >= minl && speedAngle <= maxl)
                {
                    angle = speedAngle + randomAngle;
                    angle2 = speedAngle - randomAngle;
                }
                else
                {
                    angle = speedAngle - randomAngle;
                    angle2 = speedAngle + randomAngle;
                }
            }

            if ((pr >= 3.14f) && (pr < 6.28f))
            {
                minl += pr;
                maxl = pr - 3.14f;

                if (speedAngle >= maxl && speedAngle <= minl)
                {
                    angle = speedAngle - randomAngle;
                    angle2 = speedAngle + randomAngle;
                }
                else
                {
                    angle = speedAngle + randomAngle;
                    angle2 = speedAngle - randomAngle;
                }
            }

            float speedPow = (float)(Math.Sqrt(speed.X * speed.X + speed.Y * speed.Y));
            Vector2 speed1 = new Vector2((float)(speedPow * Math.Cos(angle)), (float)(speedPow * Math.Sin(angle)));
            Vector2 speed2 = new Vector2((float)(speedPow * Math.Cos(angle2)), (float)(speedPow * Math.Sin(angle2)));

            manager.randomObjects.Add(new Meteors.MeteorStoneBigHalf2Part1(manager, set1, speed1, acceleration, rotation, rotationSpeed, 1, false));
            manager.randomObjects.Add(new Meteors.MeteorStoneBigHalf2Part2(manager, set2, speed2, acceleration, rotation, rotationSpeed, 1, false));

            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow,
                                                position,
                                                speed1 / 1.45f * speedCorrect,
                                                5f * size, 0.2f, 0.26f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.MeteorStone, 0, 5);

            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow,
                                                position,
                                                speed2 / 1.45f * speedCorrect,
                                                5f * size, 0.2f, 0.26f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.MeteorStone, 0, 5);

        }

        public override void Die(bool byCrash)
        {

            if (byCrash)
            {
                dieByCrash = true;
                SpeedCorrectF();
            }

            if (!IsDying)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmokeBigMedium, position, speed / 2 * speedCorrect, 28 * size, new Color(91, 70, 56));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneDustExplosionSlow,
                                                 position, speed / 2 * speedCorrect, 40 * size, new Color(100, 100, 100));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                // Unlike the other meteors, this half plays the unrotated StoneExplosion only on a
                // crash death.
                if (byCrash)
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosion,
                                                     position, new Vector2(Helper.FixX(50), Helper.FixX(50))*size, (float)Helper.RadiansToDegree(rotation) - 90,
                                                     speed, Color.Brown, Vector2.Zero, rotationSpeed, 1.1f, 5f, 4f, 1f, Game1.Ownership.None, 0, false, 0, 0);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosionRotated,
                                                 position, new Vector2(Helper.FixX(50), Helper.FixX(50))*size, (float)Helper.RadiansToDegree(rotation) - 90,
                                                 speed * speedCorrect, Color.Brown, Vector2.Zero, rotationSpeed, 1.1f, 5f, 4f, 1f, Game1.Ownership.None, 0, false, 0, 0);

            }
            IsDividing = true;
            IsDying = true;
        }

    }

}
