/*
 * Base class for destructible level pieces that carry up to three collision rectangles (left,
 * middle, right) and separate hit points for the left and right sides. A subclass fills
 * BoundRectLeft, BoundRectMid and BoundRectRight with coordinates relative to the object and calls
 * RectsAdd, which stores those as offsets. Update then moves position by speed, level scroll and
 * any scripted movement, and rebuilds every rectangle from position plus its offset. The
 * intersection methods subtract hit points, and when a side reaches zero, ExplodeLeft or
 * ExplodeRight starts a 300 ms countdown after which Update marks that side damaged. Decorations
 * receive the same per-frame offset, and DrawFlash replays a shared static list, so InitDrawList
 * must run before any DrawFlash call.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.Core;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Player;
using GameTest.GameObject.Interface;
using ParticleSystem;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Objects;

namespace GameTest.GameObject.Geometries
{
    class Geometry
    {
        #region Класс
        public bool dontHitByDebris;
        public bool gates;
        public Vector2 defaultSpeedTop = Vector2.Zero;
        public Vector2 defaultSpeedBtm = Vector2.Zero;

        public Vector2 effSpeed = Vector2.Zero;

        public bool isMirror = true;
        public bool isCollideRandomObjects = true;
        public bool leftRect = true;
        protected bool damagedLeft = false;
        protected bool safeLeft = true;
        protected bool safeRight = true;
        public bool isInterfaceTransparent = true;
        public bool ragequit = false;
        public Game1.DamageType DamageType = Game1.DamageType.Crash;
        public bool saw;
        public bool cold;
        public bool isUsed = false;
        public float zSpeed = 1.0f;
        public bool BlockLighting = true;
        public Color darkColor = Color.White;
        public float spellPower = 0;
        protected bool rightRect = true;
        public bool dontCheckBtm;

        public Game1.EnemyScore enemyScore;
        public Game1.BonusType bonustype = Game1.BonusType.None;
        protected float crashDamageKoef = 1f;
        protected float faderSpeed = 0.0005f, appearTimeVisual = 2000f; // скорость и пауза мигания огней геометрии

        /// <summary>
        /// Decorations owned by this object; each gets the frame offset in Update and is drawn by
        /// Draw, and DieLeft empties the list.
        /// </summary>
        protected List<BasicGeometryDecoration> decorationList = new List<BasicGeometryDecoration>();

        public enum DecorType { None, Generator, GeneratorsSmall, Slider, Lighter, SliderA1, SliderA2, SliderB1, SliderLong, SliderAB1 }
        #endregion

        #region Главное
        public Vector2 position;
        public Vector2 speed;
        /// <summary>
        /// Center scales MainRect by Game1.Scaler1600; MainRect is not assigned in this class, so
        /// unless a subclass sets it the result equals position.
        /// </summary>
        public Vector2 Center
        {
            get { return new Vector2(position.X + MainRect.Width * Game1.Scaler1600 / 2, position.Y + MainRect.Height * Game1.Scaler1600 / 2); }
        }
        /// <summary>
        /// Offsets of each collision rectangle from position, copied from the rectangles by
        /// RectsAdd and added back to position in every Update.
        /// </summary>
        public Vector2 rectLeftPos, rectMidPos, rectRightPos;
        public Rectangle BoundRectLeft, BoundRectMid, BoundRectRight;
        /// <summary>
        /// Hit points of the left and right sides, both 100 from the constructor; the middle
        /// rectangle has none.
        /// </summary>
        public float hpLeft, hpRight;
        protected bool midleRect;
        protected bool damagedRight;
        public Game1.CrashDamagePower damageCrash = Game1.CrashDamagePower.Mini;
        public int number;
        protected Vector2 DamageLeftPosition, DamageRightPosition, DamageMidPosition;
        protected Vector2 explosionLeftPos, explosionRightPos;
        protected Rectangle DamageLeft, DamageRight;

        public bool IsOnScreen;
        /// <summary>
        /// Countdown in milliseconds before start turns true; its default of zero makes start true
        /// on the first Update with a positive frame time.
        /// </summary>
        protected float timerBeforeStart;
        protected bool start;
        protected bool startFinish;
        protected bool zombieLeft = false, zombieRight = false;
        protected bool actioning = false;
        /// <summary>
        /// addMovement is the velocity of the scripted move set by ActionOn or ActionOff, and
        /// addDelta is the distance per axis still left to travel.
        /// </summary>
        protected Vector2 addMovement = Vector2.Zero, addDelta = Vector2.Zero;
        public Vector2 TowerSlotSideLeft;
        public Vector2 TowerSlotTopLeft;
        public Vector2 TowerSlotTopRight;
        public Vector2 TowerSlotSideRight;
        public Vector2 TowerSlotBtmRight;
        public Vector2 TowerSlotBtmLeft;
        public bool triger = false, TurnOnTriger = false;
        protected Rectangle MainRect;
        public bool IsGeomDestr = false;
        protected Vector2 GeneratorPosition = Vector2.Zero;
        protected int dec1, dec2;
        public int TotalWidth;
        public int allRectWidth;
        /// <summary>
        /// offset is the full displacement of the current frame; offsetNoLevelSpeed keeps only the
        /// part from speed, without level scroll or scripted movement.
        /// </summary>
        protected Vector2 offset, offsetNoLevelSpeed;
        public bool IsNonAdditionalOffset;
        protected float offsetSpeed;
        private Fader damageFader;
        /// <summary>
        /// Stores position, speed, identifier and the two type numbers kept in dec1 and dec2; the
        /// collision rectangles stay empty until a subclass sets them and calls RectsAdd.
        /// </summary>
        public Geometry(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
        {
            this.position = position;
            this.speed = speed;
            this.dec1 = typeNumber1;
            this.dec2 = typeNumber2;
            this.number = number;
            damagedLeft = false;
            damagedRight = false;
            midleRect = false;
            hpLeft = 100;
            hpRight = 100;
            startFinish = start = false;
            damageFader = new Fader();
        }
        /// <summary>
        /// Change of speed per millisecond; with finitableAcceleration set, the acceleration is
        /// cleared once accelerationTimer runs out and the speed reached by then is kept.
        /// </summary>
        public Vector2 acceleration = Vector2.Zero;
        public bool finitableAcceleration;
        public float accelerationTimer;
        #endregion
        #region Декорации
        /// <summary>
        /// Hook called at the end of RectsAdd, so an override already sees the stored rectangle
        /// offsets.
        /// </summary>
        protected virtual void ChooseDec()
        {

        }
        #endregion
        #region Загрузка
        public virtual void PlayerHit()
        {

        }
        #endregion
        #region Добавки
        /// <summary>
        /// Must run after a subclass fills the rectangles in object-relative coordinates: their X
        /// and Y become the offsets that Update adds to position. The damage positions take the
        /// same corners, and the explosion positions take the rectangle centres. Example:
        /// BoundRectLeft (10, 20, 40, 30) gives rectLeftPos (10, 20) and explosionLeftPos (30, 35).
        /// </summary>
        protected void RectsAdd()
        {
            rectRightPos.X = BoundRectRight.X;
            rectRightPos.Y = BoundRectRight.Y;
            rectLeftPos.X = BoundRectLeft.X;
            rectLeftPos.Y = BoundRectLeft.Y;
            rectMidPos.X = BoundRectMid.X;
            rectMidPos.Y = BoundRectMid.Y;
            DamageLeftPosition.X = BoundRectLeft.X;
            DamageLeftPosition.Y = BoundRectLeft.Y;
            DamageRightPosition.X = BoundRectRight.X;
            DamageRightPosition.Y = BoundRectRight.Y;
            explosionLeftPos.X = BoundRectLeft.X + BoundRectLeft.Width / 2;
            explosionLeftPos.Y = BoundRectLeft.Y + BoundRectLeft.Height / 2;
            explosionRightPos.X = BoundRectRight.X + BoundRectRight.Width / 2;
            explosionRightPos.Y = BoundRectRight.Y + BoundRectRight.Height / 2;
            DamageMidPosition.X = BoundRectMid.X;
            DamageMidPosition.Y = BoundRectMid.Y;
            // Empty rectangles count as zero width, so an object with only a left rectangle gets
            // just that width.
            allRectWidth = BoundRectLeft.Width + BoundRectMid.Width + BoundRectRight.Width;
            ChooseDec();
        }
        #endregion
        #region Работа
        /// <summary>
        /// Called on each frame in which a scripted move applies its movement.
        /// </summary>
        protected virtual void AdditionalAddDelata()
        {

        }
        /// <summary>
        /// Per-frame order: delayed death, start timer, acceleration, displacement, rectangle
        /// rebuild, pending explosions, then decorations and the damage fader.
        /// </summary>
        public virtual void Update(float miliseconds)
        {
            // Set by DieTimer; once dieTimer reaches zero it is clamped there and DieLeft runs.
            if (goDie)
            {
                dieTimer -= miliseconds;
                if (dieTimer <= 0)
                {
                    dieTimer = 0;
                    DieLeft();
                }
            }
            // timerBeforeStart counts down only until start is set, and nothing here clears start
            // again.
            if (!start)
                timerBeforeStart -= miliseconds;
            if (timerBeforeStart < 0 && !start)
            {
                start = true;
            }
            // Example: an acceleration of (0, 0.001) over a 16 ms frame adds (0, 0.016) to speed
            // before this frame's offset is computed.
            if (acceleration != Vector2.Zero)
            {
                speed += acceleration * miliseconds;
                if (finitableAcceleration)
                {
                    accelerationTimer -= miliseconds;
                    if (accelerationTimer <= 0)
                        acceleration = Vector2.Zero;
                }
            }
            // Vector2 is a value type, so both fields get the same value here and the additions
            // below change only offset.
            offsetNoLevelSpeed = offset = speed * miliseconds;
            if (!IsNonAdditionalOffset)
                offset.X += GameTest.Core.Level.additionalOffset * zSpeed;
            if (actioning)
            {
                // The remaining distance shrinks by the absolute movement of this frame. As soon
                // as either axis drops below zero the move ends, and that frame's movement is not
                // applied. Example: addMovement (0.2, 0) with addDelta (100, 5) stops after about
                // 500 ms.
                addDelta -= Helper.AbsVector2(addMovement) * miliseconds;
                if (addDelta.X < 0)
                    actioning = false;
                else if (addDelta.Y < 0)
                    actioning = false;
                else
                {
                    offset += addMovement * miliseconds;
                    AdditionalAddDelata();
                }
            }
            position += offset;

            // Rectangles are rebuilt from their offsets every frame and truncated to whole pixels,
            // so they follow position without adding up rounding errors.
            BoundRectLeft.X = (int)(rectLeftPos.X + position.X);
            BoundRectLeft.Y = (int)(rectLeftPos.Y + position.Y);
            BoundRectMid.X = (int)(rectMidPos.X + position.X);
            BoundRectMid.Y = (int)(rectMidPos.Y + position.Y);
            BoundRectRight.X = (int)(rectRightPos.X + position.X);
            BoundRectRight.Y = (int)(rectRightPos.Y + position.Y);

            // A left explosion started by ExplodeLeft is pending: after its countdown the side
            // becomes damaged and both hooks run. With deleteAfterDeath set, DieLeft then marks
            // the object for deletion.
            if (zombieLeft)
            {
                timerLeft -= miliseconds;
                if (timerLeft < 0)
                {
                    zombieLeft = false;
                    damagedLeft = true;
                    GoDamageLeft();
                    AdditionalDamageLeft();
                    if (deleteAfterDeath)
                    {
                        DieLeft();
                    }
                }
            }
            // This check also catches a left side marked damaged elsewhere, so a deleteAfterDeath
            // object calls DieLeft on every frame while it is damaged.
            if (damagedLeft && deleteAfterDeath)
            {
                DieLeft();
            }
            // The right side only switches to damaged; no hooks and no DieLeft run for it.
            if (zombieRight)
            {
                timerRight -= miliseconds;
                if (timerRight < 0)
                {
                    zombieRight = false;
                    damagedRight = true;
                }
            }

            // Decorations get the full offset, including level scroll and scripted movement, so
            // they stay attached to the object.
            for (int i = 0; i < decorationList.Count; i++)
                decorationList[i].Update(miliseconds, offset);
            damageFader.Update(miliseconds);
        }
        protected virtual void AdditionalDamageLeft()
        {

        }
        public virtual void GoDamageLeft()
        {

        }
        #endregion
        #region Рисование
        public virtual void DrawDistort()
        {

        }
        public virtual void DrawAdd()
        {

        }
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // Outlines of the three collision rectangles appear only in non-release builds with
            // Game1.DrawCollisionGeometry on; decorations are drawn in every case.
            if (!Program.RELEASE)
            {
                if (Game1.DrawCollisionGeometry)
                {
                    spriteBatch.Draw(Game1.Effects, BoundRectMid, ParticleSystem.ParticleSys.EffectManager.boundRectTexture, Color.White);
                    spriteBatch.Draw(Game1.Effects, BoundRectLeft, ParticleSystem.ParticleSys.EffectManager.boundRectTexture, Color.White);
                    spriteBatch.Draw(Game1.Effects, BoundRectRight, ParticleSystem.ParticleSys.EffectManager.boundRectTexture, Color.White);
                }
            }

            for (int i = 0; i < decorationList.Count; i++) decorationList[i].Draw(spriteBatch);
        }
        public virtual void DrawAfterRandomDecs(SpriteBatch spriteBatch)
        {

        }
        public virtual void DrawSub(SpriteBatch spriteBatch)
        {

        }
        public virtual void DrawBoss(SpriteBatch spriteBatch)
        {

        }
        #endregion
        #region Уничтожение
        /// <summary>
        /// With deleteAfterDeath, a damaged left side ends the object; delete is the flag that
        /// DieLeft raises.
        /// </summary>
        public bool deleteAfterDeath;
        public bool delete;
        /// <summary>
        /// Milliseconds left before a pending left or right explosion takes effect in Update.
        /// </summary>
        protected float timerLeft;
        protected float timerRight;
        /// <summary>
        /// Drops all decorations and raises delete; overrides can add their own handling of the
        /// object's end.
        /// </summary>
        public virtual void DieLeft()
        {
            decorationList.Clear();
            delete = true;
        }
        /// <summary>
        /// Starts the 300 ms delay that Update counts down before setting damagedLeft; a second
        /// call restarts the delay.
        /// </summary>
        protected virtual void ExplodeLeft()
        {
            zombieLeft = true;
            timerLeft = 300;
        }
        /// <summary>
        /// Starts the delayed left explosion only when none is pending and the left rectangle
        /// exists and is already damaged.
        /// </summary>
        public void PublicExplodeLeft()
        {
            if (!zombieLeft)
                if (leftRect && damagedLeft)
                    ExplodeLeft();
        }
        /// <summary>
        /// Starts the left explosion without any of those checks.
        /// </summary>
        public void PublicExplodeLeftNoCheck()
        {
            ExplodeLeft();
        }
        /// <summary>
        /// Same 300 ms delay, for the right side.
        /// </summary>
        protected virtual void ExplodeRight()
        {
            zombieRight = true;
            timerRight = 300;
        }
        #endregion
        #region Двигалка
        protected Vector2 onVel = Vector2.Zero, offVel = Vector2.Zero;
        protected Vector2 onDelta = Vector2.Zero, offDelta = Vector2.Zero;
        /// <summary>
        /// delta is a target point, not a distance: the velocity covers the way from the current
        /// position to it in time milliseconds and then passes through
        /// Helper.TRueResolutionFixVect. onDelta stores the absolute distance per axis. Example:
        /// position (100, 50), delta (400, 50) and time 1000 give (0.3, 0) before that call and
        /// onDelta (300, 0).
        /// </summary>
        public virtual void InitOnMovement(float time, Vector2 delta)
        {
            onVel = -new Vector2((position.X - delta.X) / time, (position.Y - delta.Y) / time);
            onVel = Helper.TRueResolutionFixVect(onVel);
            onDelta = Helper.AbsVector2(position - delta);
        }
        /// <summary>
        /// Same computation for the move started by ActionOff, measured from the position at the
        /// time of this call.
        /// </summary>
        public virtual void InitOffMovement(float time, Vector2 delta)
        {
            offVel = -new Vector2((position.X - delta.X) / time, (position.Y - delta.Y) / time);
            offVel = Helper.TRueResolutionFixVect(offVel);
            offDelta = Helper.AbsVector2(position - delta);
        }
        /// <summary>
        /// Each flag lets its action start only once; nothing in this class clears them.
        /// </summary>
        bool actOn = false, actOff = false;
        public virtual void ActionOn()
        {
            // The current addDelta is subtracted from the new distance; it is zero if no move has
            // run yet.
            if (!actOn)
            {
                actOn = true;
                addMovement = onVel;
                addDelta = onDelta - addDelta;
                actioning = true;
            }
        }
        public virtual void ActionOff()
        {
            if (!actOff)
            {
                actOff = true;
                addMovement = offVel;
                addDelta = offDelta - addDelta;
                actioning = true;
            }
        }
        #endregion
        #region Урон
        protected Rectangle lastRect;
        protected Vector2 bonusOffset = Vector2.Zero;
        /// <summary>
        /// Records the damage type and the hitting rectangle for subclasses, and starts the damage
        /// fader that DrawFlash reads.
        /// </summary>
        public virtual void AdditionalHit(Game1.DamageType damageType,Rectangle lastr)
        {
            lastDamage = damageType;
            lastRect = lastr;
            damageFader.Start(0.03f, false, 40);
        }
        #endregion
        #region Функции для отрисовки
        /// <summary>
        /// Shared by every instance: ten reusable entries that a subclass fills with Init before
        /// calling DrawFlash.
        /// </summary>
        protected static List<DrawObjectInfo> listOfDrawFlash;

        /// <summary>
        /// Must run once before any DrawFlash call, because the list is null until then;
        /// numberToDraw can be at most ten.
        /// </summary>
        public static void InitDrawList()
        {
            listOfDrawFlash = new List<DrawObjectInfo>(10);
            for (int i = 0; i < 10; i++)
            {
                listOfDrawFlash.Add(new DrawObjectInfo());
            }
        }
        protected Game1.DamageType lastDamage;
        /// <summary>
        /// Does nothing while the damage fader is fully transparent. Otherwise it ends the current
        /// batch, redraws the first numberToDraw entries additively, and restarts a Deferred
        /// AlphaBlend batch, so the caller must already be inside such a batch and loses any other
        /// batch settings. An intensity of one or more repeats the whole set once per whole step
        /// begun, so 6 gives six passes and 2.5 gives three; below one, it draws once with the
        /// alpha scaled, so 0.5 halves it.
        /// </summary>
        protected void DrawFlash(int numberToDraw, float intencity = 6)
        {
            if (damageFader.Alpha == 0)
                return;
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            if (intencity >= 1)
                for (int i = 0; i < intencity; i++)
                    for (int j = 0; j < numberToDraw; j++)
                    {
                        listOfDrawFlash[j].Draw(damageFader.Alpha);
                    }
            else
                for (int j = 0; j < numberToDraw; j++)
                {
                    listOfDrawFlash[j].Draw(damageFader.Alpha * intencity);
                }
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }
        #endregion
        #region Коллизии
        /// <summary>
        /// Tests the left, right and middle rectangles in that order and stops at the first
        /// overlap, returning that rectangle and the speed through the refs. Whichever rectangle is
        /// hit, 5 is taken from hpLeft, and the left explosion starts once when hpLeft reaches
        /// zero, so 100 hit points last 20 hits. Disabled rectangles are skipped, and a false
        /// result leaves the refs untouched.
        /// </summary>
        public bool ShipIntersect(Rectangle rect, ref Rectangle geomRect, ref Vector2 geomSpeed)
        {
            if (leftRect)
                if (rect.Intersects(BoundRectLeft))
                {
                    geomRect = BoundRectLeft;
                    geomSpeed = speed;
                    hpLeft -= 5;
                    if (hpLeft <= 0 && safeLeft)
                    {
                        safeLeft = false;
                        ExplodeLeft();
                    }
                    AdditionalHit(Game1.DamageType.Crash, rect);
                    return true;
                }
            if (rightRect)
                if (rect.Intersects(BoundRectRight))
                {
                    geomRect = BoundRectRight;
                    geomSpeed = speed;
                    hpLeft -= 5;
                    if (hpLeft <= 0 && safeLeft)
                    {
                        safeLeft = false;
                        ExplodeLeft();
                    }
                    AdditionalHit(Game1.DamageType.Crash, rect);
                    return true;
                }
            if (midleRect)
            {
                if (rect.Intersects(BoundRectMid))
                {
                    geomRect = BoundRectMid;
                    geomSpeed = speed;
                    hpLeft -= 5;
                    if (hpLeft <= 0 && safeLeft)
                    {
                        safeLeft = false;
                        ExplodeLeft();
                    }
                    AdditionalHit(Game1.DamageType.Crash, rect);
                    return true;
                }
            }
            return false;
        }
        protected virtual void AdditionalHitEffect(ParticleSystem.ParticleSys.EffectManager.Effects effect,Rectangle rect,BaseEf eff)
        {

        }
        /// <summary>
        /// Returns true on any overlap, but damage only lands while that side is still safe, and
        /// the middle rectangle blocks without taking damage. Only a left hit passes the effect to
        /// AdditionalHitEffect and records lastEffect.
        /// </summary>
        public bool GeometrySimpleIntersect(Rectangle rect, float damage, Game1.DamageType damageType, ParticleSystem.ParticleSys.EffectManager.Effects effectType = ParticleSystem.ParticleSys.EffectManager.Effects.none, ParticleSystem.ParticleSys.BaseEf eff = null)
        {
            if (leftRect)
                if (rect.Intersects(BoundRectLeft))
                {
                    if (safeLeft)
                    {
                        hpLeft -= damage;
                        if (hpLeft <= 0)
                        {
                            safeLeft = false;
                            ExplodeLeft();
                        }
                        AdditionalHit(damageType, rect);
                        AdditionalHitEffect(effectType, rect, eff);
                        lastEffect = effectType;
                    }
                    return true;
                }
            if (rightRect)
                if (rect.Intersects(BoundRectRight))
                {
                    if (safeRight)
                    {
                        hpRight -= damage;
                        if (hpRight <= 0)
                        {
                            safeRight = false;
                            ExplodeRight();
                        }
                        AdditionalHit(damageType, rect);
                    }
                    return true;
                }
            if (midleRect)
            {
                if (rect.Intersects(BoundRectMid))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Effect of the most recent damaging left-side hit from the simple or explosion tests.
        /// </summary>
        protected ParticleSystem.ParticleSys.EffectManager.Effects lastEffect;
        /// <summary>
        /// EMP damage is ignored. Unlike the simple test, both sides are checked, so an explosion
        /// overlapping both damages both, and true means that damage was applied, not merely that
        /// the rectangles overlap.
        /// </summary>
        public bool GeometryExplosionIntersect(Rectangle rect, float damage, Game1.DamageType damageType, ParticleSystem.ParticleSys.EffectManager.Effects effect)
        {
            bool touch = false;
            if (damageType == Game1.DamageType.EMP)
                return false;
            if (leftRect)
                if (rect.Intersects(BoundRectLeft))
                {
                    if (safeLeft)
                    {
                        hpLeft -= damage;
                        if (hpLeft <= 0)
                        {
                            safeLeft = false;
                            ExplodeLeft();
                        }
                        AdditionalHit(damageType, rect);
                        lastEffect = effect;
                        touch = true;
                    }
                }
            if (rightRect)
                if (rect.Intersects(BoundRectRight))
                {
                    if (safeRight)
                    {
                        hpRight -= damage;
                        if (hpRight <= 0)
                        {
                            safeRight = false;
                            ExplodeRight();
                        }
                        AdditionalHit(damageType, rect);
                        touch = true;
                    }
                }
            return touch;
        }
        /// <summary>
        /// Only the left rectangle counts here; Pos receives its left edge.
        /// </summary>
        public bool GeometryIntersectLaser(Rectangle rect, ref int Pos)
        {
            if (leftRect)
                if (rect.Intersects(BoundRectLeft))
                {
                    Pos = BoundRectLeft.Left;
                    return true;
                }
            return false;
        }
        #endregion
        #region Смерть
        public bool goDie = false;
        float dieTimer = 0;
        public virtual void GoAction(Rectangle rect)
        {

        }
        #endregion
        #region Лазер
        /// <summary>
        /// Applies damage to the left side without any overlap test, as energy damage with an empty
        /// rectangle; the result is false on every path.
        /// </summary>
        public bool GeometryLaserDamage(float damage)
        {
            if (leftRect)
                if (safeLeft)
                {
                    hpLeft -= damage;
                    if (hpLeft <= 0)
                    {
                        safeLeft = false;
                        ExplodeLeft();
                    }
                    AdditionalHit(Game1.DamageType.Energy, Rectangle.Empty);
                }
            return false;
        }
        #endregion
        #region Смерь
        /// <summary>
        /// Schedules DieLeft after timer milliseconds, through the countdown at the start of
        /// Update.
        /// </summary>
        public virtual void DieTimer(float timer)
        {
            goDie = true;
            dieTimer = timer;
        }
        #endregion
        #region Тень
        public Vector2 shadowAddDist;
        /// <summary>
        /// Draws the object shifted by shadowAddDist by moving position for the Draw call and
        /// moving it back afterwards; the collision rectangles are not rebuilt, so any debug
        /// outlines stay where they were.
        /// </summary>
        public virtual void DrawShadow()
        {
            position += shadowAddDist;
            Draw(Game1.spriteBatch);
            position -= shadowAddDist;
        }
        #endregion
        public virtual void GoFucn(float p1, float p2)
        {

        }
    }
}
