/*
 * Runs a laser beam that grows from its start point toward a hit point, charges up while it is
 * held, and fades out when hidden. Setting IsDrawble to true starts the beam and creates two
 * helper effects: a hidden end flare kept in SecondEf and a distortion strip kept in ThirdEf.
 * Setting IsDrawble to false switches the beam into its dying phase. UpdateAddon turns fadeTimer
 * into percent (brightness) and percent2Timer into percent2 (charge), and these two values drive
 * damage, screen shake, the spawned LaserCircle bullets and the helper colors. SetStatEndPoints
 * and SetEffectPosition move the beam and keep the particles, helpers and circles aligned with it.
 */
using System;
using System.Collections.Generic;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using GameTest.GameObject;
using ParticleSystem;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Player;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using GameTest.Core;
using static GameTest.Core.Level;
using GameTest.PostEfectSystem.Objects;
using GameTest.GameObject.Bullets;

namespace GameTest.ParticleSys.MySystem.Bullet_Profiles
{
    class LaserScroll: BaseEf
    {
        private int end = 400; // Это энды лазерного взрыва, хитом указывается точка попадания
        private Vector2 range = new Vector2(0,35); // x - длина, y - ширина

        private Vector2 hitPoint = new Vector2(0,0); // Точка попадания луча
        private Vector2 oldHitPoint = new Vector2(0, 0);
        /// <summary>
        /// This is the growth of currentRangeX per millisecond of the time step used in
        /// UpdateAddon.
        /// </summary>
        private float laserSpeed = 2;
        private float currentRangeX = 0; // Текущая длина луча
        float percent = 0f;     // Текущая яркость лазера, используется для генерации фейдов для эффектов
        float fadeTimer = 0f;   // Таймер затухания
        float deadOrBirth = 1; // -1 если в процессе смерти, 1 если в процессе увеличения
        float fadeLong = 3000f;  // Время затухания
        /// <summary>
        /// Multiplies how fast fadeTimer moves in both directions; AddPArticleAddon ends up setting
        /// it to 4 for every level.
        /// </summary>
        float fadeAcccelerator;
        bool bigKolca;
        /// <summary>
        /// LaserCircle bullets spawned by this beam. They take the beam's brightness as alpha,
        /// receive its effect speed, and are flagged to die or revive with it.
        /// </summary>
        List<LaserCircle> bullets = new List<LaserCircle>();
        private bool bigExplosions;
        float disAlpha;
        private BaseEf tmp;
        private Vector2 sverlitPos;
        private Vector2 circleSpeed = new Vector2(1250, 0) * Game1.Scaler1600;   // Скорость кружка
        /// <summary>
        /// bulletTimer spaces circle spawns by bulletDelay. percent2Timer counts toward percent2Max
        /// (3000) to produce the charge percent2. bulletCounter counts spawns made while the charge
        /// is above 0.8.
        /// </summary>
        float bulletTimer = 0;
        float percent2;
        float percent2Timer = 0;
        float percent2Max = 3000;
        int bulletCounter = 0;
        private float multiplayer;
        Particle tmpParticle;
        public override float GetDamage
        {
            // Damage is the base amount scaled by brightness, plus up to twice that from charge.
            // For example, damage 10 with percent 1 and percent2 0.5 returns 10 + 10 = 20.
            get { return base.damage * percent + damage * 2 * percent2; }
        }
        ShakeObject shake;
        bool shaked = false;
        /// <summary>
        /// Per-level factor applied to shake power and to the strength passed to each regular
        /// LaserCircle.
        /// </summary>
        float maxNakoplenie = 0f;
        float bulletDelay;
        public LaserScroll()
        {
            diferents = 6;
            base.texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Energy;
            bulletType = BulletType.Laser;
        }
        public override void AddPArticleAddon()
        {
            // Clearing bullets first detaches circles left from an earlier shot before the new
            // level settings apply.
            bullets.Clear();
            SverlitCreate();
            // Levels 1 to 7 share settings with their 11 to 17 counterparts. Higher levels raise
            // maxNakoplenie and lengthen fadeLong, and level 6 and above enable big explosions.
            // Any other level leaves these fields unchanged.
            switch (weaponLevel)
            {
                case 1:
                case 11:
                    maxNakoplenie = 0f;
                    bigKolca = false;
                    fadeLong = 1500f;
                    fadeAcccelerator = 3;
                    bigExplosions = false;
                    disAlpha = 0.5f;
                    break;
                case 2:
                case 12:
                    maxNakoplenie = 0.5f;
                    bigKolca = true;
                    fadeLong = 1750f;
                    fadeAcccelerator = 3;
                    bigExplosions = false;
                    disAlpha = 1f;
                    break;
                case 3:
                case 13:
                    maxNakoplenie = 0.7f;
                    fadeLong = 2000f;
                    bigKolca = true;
                    fadeAcccelerator = 1;
                    bigExplosions = false;
                    break;
                case 4:
                case 14:
                    maxNakoplenie = 0.8f;
                    fadeAcccelerator = 1;
                    bigKolca = true;
                    fadeLong = 2150f;
                    bigExplosions = false;
                    break;
                case 5:
                case 15:
                    fadeLong = 2300f;
                    maxNakoplenie = 1f;
                    fadeAcccelerator = 1;
                    bigKolca = true;
                    bigExplosions = false;
                    break;
                case 6:
                case 16:
                    maxNakoplenie = 1f;
                    fadeAcccelerator = 1;
                    bigKolca = true;
                    fadeLong = 2400f;
                    bigExplosions = true;
                    break;
                case 7:
                case 17:
                    fadeLong = 2500f;
                    maxNakoplenie = 1;
                    fadeAcccelerator = 1;
                    bigKolca = true;
                    bigExplosions = true;
                    break;
            }
            // These two are set after the switch, so every level ends with fadeAcccelerator 4 and
            // a 15 ms circle interval.
            fadeAcccelerator = 4;
            bulletDelay = 15f;
        }
        public override bool IsDrawble
        {
            get
            {
                return base.IsDrawble;
            }
            set
            {
                base.IsDrawble = value;
                if (value == false)
                {
                    // Hiding starts the dying phase: deadOrBirth -1 makes fadeTimer fall, and br
                    // stays true so UpdateAddon keeps running until fadeTimer drops below zero.
                    // Circles are flagged to die.
                    deadOrBirth = -1; br = true;
                    for (int a = 0; a < bullets.Count; a++) bullets[a].godie = true;
                }
                else
                {
                    // Showing restarts from zero brightness with a new shake and revives the
                    // circles. It also rebuilds both helper effects at the current position and
                    // hitPoint.
                    shake = Game1.PostEffect.shake.CreateShake(0.1f, 0, 9000, 0.1f);
                    for (int a = 0; a < bullets.Count; a++) bullets[a].godie = false;
                    deadOrBirth = 1; fadeTimer = 0;
                    DistortLaserCreate();
                    ThirdEf.SetStatEndPoints(base.position, hitPoint);
                    SverlitCreate();
                }

            }
        }
        private void SverlitCreate()
        {
            // The effect manager's last-created pointer is saved and restored around this
            // creation, so code that reads GetLastCreated afterwards still sees the earlier effect
            // rather than this flare.
            tmp = effectManager.GetLastCreated();
            // The flare sits 30 resolution-fixed units past the current beam tip, at the beam's Y.
            sverlitPos.X = currentRangeX+position.X + 30f.TrueResolutionFixInt();sverlitPos.Y = position.Y;
            effectManager.CreateEffectNoResFix(EffectManager.Effects.LaserScrollBirth , sverlitPos, range.Y * 1, 90, color);
            SecondEf = effectManager.GetLastCreated();
            // The flare stays hidden until UpdateAddon finds the beam at full length.
            SecondEf.IsDrawble = false;
            effectManager.SetLastEffect = tmp;
        }
        private void DistortLaserCreate()
        {
            tmp = effectManager.GetLastCreated();
            // The distortion strip is 3.5 times the beam width and gets the same end points as the
            // beam.
            Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.LaserScrollDistort, position, range.Y * 3.5f, Color.White );
            ThirdEf = effectManager.GetLastCreated();ThirdEf.SetStatEndPoints(position, hitPoint);
            effectManager.SetLastEffect = tmp;
        }
        public override void InitConstants(int selector)  //выбирается режим в зависимости от типа частцы
        {
            // Beam width is taken from scale.Y as it stands when this is called.
            range.Y = scale.Y; // вот и изменение
            boundrectScalerX = 1f;
            boundrectScalerY = 1f;
            // Length and angle are recomputed only when the hit point has positive coordinates;
            // otherwise the previous range.X and rotation stay. For example, position (100,100)
            // and hitPoint (400,500) give range.X = 500 and rotation = atan(-400/300), about -53.1
            // degrees. A hit point to the left is mirrored by negating the angle and subtracting
            // 180.
            if (hitPoint.X > 0 && hitPoint.Y > 0)
            {
                range.X = (float)Math.Sqrt(Math.Pow(hitPoint.X - position.X, 2) + Math.Pow(hitPoint.Y - position.Y, 2));
                if (hitPoint.X > position.X)
                    rotation = (float)Helper.RadiansToDegree(Math.Atan((position.Y - hitPoint.Y) / Math.Abs(hitPoint.X - position.X)));
                else rotation = -(float)Helper.RadiansToDegree(Math.Atan((position.Y - hitPoint.Y) / Math.Abs(-hitPoint.X + position.X))) - 180;
            }
            // Selector 1 is the beam body, 2 and 4 are glow layers, 3 is the pulsar layer, and 5
            // and 6 are start flares.
            switch (selector)
            {
                // base_effect
                #region base_distor
                case 1:
                    type = ParticleType.Laser;
                    maxLifeTime = 1f;
                    minLifeTime = 1f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = (int)(Helper.Rand(minParticles, maxParticles));
                    // Min and max position both start at the beam's start point, so the body
                    // particle spawns exactly there.
                    maxPosition = new Vector2(position.X, position.Y );
                    minPosition = maxPosition;

                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = Helper.RotateVector(position, minPosition, rotation);

                    minStartTime = 0f; maxStartTime = 0f;

                    // Один раз вычисляется растяжение
                    maxScale.X = range.X; minScale.X = range.X;
                    maxScale.Y = range.Y / 2; minScale.Y = range.Y / 2;
                    pMaxScale.Y = range.Y / 3; pMaxScale.X = range.X;
                    pMinScale.Y = range.Y / 3; pMinScale.X = range.X;
                    // Здесь учитывается вращение
                    maxRotation = -rotation; minRotation = -rotation;
                    maxRotationSpeed = minRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2; minRotationAcceleration = rotationAcceleration;
                    // With the origin at the texture's left edge and vertical center, an X scale
                    // of range.X stretches the texture from the start point along the beam's
                    // angle.
                    rectTexture = EffectManager.GreenLaserMain;origin.X = 0;origin.Y = rectTexture.Height / 2;
                    maxAlpha = 1f; minAlpha = 0.85f;
                    break;
                #endregion
                //glow_particle
                #region glow_particle_dist
                case 2:
                    //first_particle
                    type = ParticleType.Laser;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxParticles = 2;
                    minParticles = 2;
                    minStartTime = 0f; maxStartTime = 0.9f;
                    numberOfParticles = (int)(Helper.Rand(minParticles, maxParticles));
                    maxScale.X = range.X; minScale.X = range.X;
                    maxScale.Y = range.Y; minScale.Y = range.Y;
                    pMaxScale.Y = .5f * range.Y / 3; pMaxScale.X = range.X;
                    pMinScale.Y = range.Y / 3; pMinScale.X = range.X;

                    maxAlpha = 0.75f; minAlpha = 0.4f;
                    break;
                #endregion
                //Pulsar_effect
                #region distortion_pulsar
                case 3:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    minStartTime = 0.9f;
                    maxStartTime = 0f;
                    // With both bounds at 0, numberOfParticles comes out as 0 for this layer.
                    maxParticles = 0;
                    minParticles = 0;
                    numberOfParticles = (int)(Helper.Rand(minParticles, maxParticles));
                    maxScale.X = range.X; minScale.X = range.X;
                    maxScale.Y = range.Y * 15.5f; minScale.Y = range.Y * 15.5f;
                    pMaxScale.Y = range.Y * 15.5f; pMaxScale.X = range.X;
                    pMinScale.Y = range.Y * 15.5f; pMinScale.X = range.X;
                    maxAlpha = .85f; minAlpha = .7f;
                    rectTexture = EffectManager.LaserPulsar;origin.X = 0;origin.Y = rectTexture.Height / 2;
                    break;
                #endregion
                case 4:
                    type = ParticleType.Laser;
                    maxLifeTime = 0.25f;minLifeTime = 0.25f;
                    minStartTime = 0.9f;maxStartTime = 0f;
                    maxParticles = 2;minParticles = 2;
                    numberOfParticles = (int)(Helper.Rand(minParticles, maxParticles));
                    maxScale.X = range.X; minScale.X = range.X;
                    maxScale.Y = range.Y * 5.5f; minScale.Y = range.Y * 5.5f;
                    pMaxScale.Y = range.Y * 6.5f; pMaxScale.X = range.X;
                    pMinScale.Y = range.Y * 5f; pMinScale.X = range.X;
                    // Lowering color.A dims this glow layer; case 5 writes 255 back into the same
                    // field.
                    color.A = 155;
                    maxAlpha = .9f; minAlpha = .9f;
                    rectTexture = EffectManager.GreenLaserGlow;origin.X = 0;origin.Y = rectTexture.Height / 2;
                    break;

                #region start_01_1
                case 5:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.12f;
                    minLifeTime = 0.1f;

                    color.A = 255;

                    minStartTime = 0f;
                    maxStartTime = 0.9f;

                    maxParticles = 2;
                    minParticles = 2;

                    numberOfParticles = (int)(Helper.Rand(minParticles, maxParticles));

                    multiplayer = 1f;

                    // Start flares are square and sized from the beam width, not its length; case
                    // 6 uses 1.5 times the width.
                    maxScale.X = range.Y * multiplayer; minScale.X = range.Y * multiplayer;
                    maxScale.Y = range.Y * multiplayer; minScale.Y = range.Y * multiplayer;
                    
                    pMaxScale.Y = (range.Y * multiplayer) / 4; pMaxScale.X = (range.Y * multiplayer) / 4;
                    pMinScale.Y = ((range.Y * multiplayer) / 4); pMinScale.X = ((range.Y * multiplayer) / 4);
                    // The per-particle scale works out to three quarters of the flare size, since
                    // the width over 4 is multiplied by 3.
                    pMaxScale *= 3;
                    pMinScale *= 3;

                    origin.X = rectTexture.Width / 2; origin.Y = rectTexture.Height / 2;

                    rectTexture = EffectManager.GreenLaserStart;

                    maxAlpha = 1; minAlpha = 1;

                    break;
                #endregion
                #region start_01
                case 6:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.12f;
                    minLifeTime = 0.12f;
                    minStartTime = 0f;
                    maxStartTime = 0.9f;
                    maxParticles = 2;
                    minParticles = 2;
                    numberOfParticles = (int)(Helper.Rand(minParticles, maxParticles));
                    multiplayer = 1.5f;
                    maxScale.X = range.Y * multiplayer;
                    minScale.X = range.Y * multiplayer;
                    maxScale.Y = range.Y * multiplayer;
                    minScale.Y = range.Y * multiplayer;
                    
                    pMaxScale.Y = ((range.Y * multiplayer) / 4); pMaxScale.X = ((range.Y * multiplayer) / 4);
                    pMinScale.Y = ((range.Y * multiplayer) / 4); pMinScale.X = ((range.Y * multiplayer) / 4);
                    origin.X = rectTexture.Width / 2; origin.Y = rectTexture.Height / 2;

                    pMaxScale *= 3;
                    pMinScale *= 3;

                    maxAlpha = 1; minAlpha = .5f;
                    rectTexture = EffectManager.GreenLaserStartGlow;
                    break;
                #endregion
            }
        }
        protected override void RandomParticle(int selector) // Здесь происходит генерация параметров частиц 
        {
            switch (selector)
            {
                #region base_dis
                case 1:
                    break;
                #endregion
                #region glow_dist
                case 2:
                    break;
                #endregion
                #region distortion_p
                case 3:
                    break;
                #endregion
            }
            // Start time is a fraction of the lifetime. For a lifetime of 0.25 and bounds 0 to
            // 0.9, it falls between 0 and 0.225.
            pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
            pStartTime = Helper.Rand(pLifeTime * minStartTime, pLifeTime * maxStartTime);
            pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X); pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
            // An acceleration of -2v over the lifetime takes the velocity from v to -v by the end
            // of the lifetime. For v = 100 and lifetime 0.25 it is -800.
            pAcceleration = -2f * pVelocity / pLifeTime;
            pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
            pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
            pParticles = Helper.Rand(minParticles, maxParticles);
            pRotation = Helper.Rand(minRotation, maxRotation);
            pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
            pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
        }
        public override Rectangle CalculateBoundRect
        {
            get
            {
                // Only an active beam has a collision box. The box starts at position, is as long
                // as the beam has grown so far, and is 0.4 of the beam width tall, so hits
                // register only where the beam tip has already reached.
                if (br == true)
                {
                    collisonRect.X = (int)position.X;
                    collisonRect.Y = (int)(position.Y - (EffectManager.GreenLaserMain.Height / 2) * (range.Y / 128) + collisonRect.Height * 0.6f);
                    collisonRect.Width = (int)currentRangeX ;
                    collisonRect.Height = (int)(range.Y * 0.4f);
                }
                else collisonRect = Rectangle.Empty;
                return collisonRect;
            }
        }
        public override void Die()
        {
            // The bo flag makes this run once, so ThirdEf.Die and Destroy are each reached only
            // once.
            if (bo == false)
            {
                range.X = 0;
                bo = true;
                if (ThirdEf != null) ThirdEf.Die();
                Destroy();
            }
        }
        public override void SetStatEndPoints(Vector2 startPoint, Vector2 endPoint)
        {
            hitPoint = endPoint;

            // The same positive-coordinate rule as in InitConstants applies here, but only the
            // length is refreshed, not the angle.
            if (hitPoint.X > 0 && hitPoint.Y > 0)
            {
                range.X = (float)Math.Sqrt(Math.Pow(hitPoint.X - position.X, 2) + Math.Pow(hitPoint.Y - position.Y, 2));
            }

            for (int a = 0; a < base.ListOfBusy.Count; a++)
            {
                tmpParticle = base.particles[ListOfBusy[a]];
                // End particles move from the previous hit point to the new one, and every other
                // particle moves from the previous start to the new start. This is why position
                // and oldHitPoint are updated only after this loop.
                if (tmpParticle.type != ParticleType.LaserEnd) tmpParticle.SetPosition(startPoint, position);
                else
                {
                    tmpParticle.SetPosition(this.hitPoint, oldHitPoint);
                }
                if (particles[ListOfBusy[a]].textureRect == EffectManager.GreenLaserGlow)
                {
                    // Glow particles are hidden once the beam is longer than 300 resolution-fixed
                    // units. Below that they scale with length, so a length of 150 gives 0.9 * 150
                    // / 300 = 0.45.
                    if (currentRangeX > 300f.TrueResolutionFix()) particles[ListOfBusy[a]].setAlphas(0, 0);
                    else
                    {
                        float k = .9f * currentRangeX / 300f.TrueResolutionFix();
                        particles[ListOfBusy[a]].SetScalersPercent(k, k, k, k);
                    }
                }
            }
            for (int a = 0; a < bullets.Count; a++)
            {
                // Circles more than 20 scaled units beyond the beam tip are released. The a--
                // keeps the next element from being skipped after RemoveAt.
                if (bullets[a].BoundRect.X > startPoint.X + currentRangeX + 20 * Game1.Scaler1600)
                {
                    bullets[a].DieLeft();
                    bullets.RemoveAt(a);
                    a--;
                }
            }
            position = startPoint;
            oldHitPoint = hitPoint;
            if (ThirdEf != null) ThirdEf.SetStatEndPoints(startPoint, endPoint);
        }
        protected override void UpdateAddon(float miliseconds)
        {
                // The passed-in time is replaced with slowerKOEF * 8, and the body runs twice, so
                // each call advances the beam by two steps of that size.
                miliseconds = GameTest.GameObject.Player.Player.slowerKOEF * 8;
            for (int a = 0; a < 2; a++)
            {
                if (bigKolca)
                {
                    // With bigKolca, shake grows with brightness times charge times maxNakoplenie.
                    // Above 0.8 charge the maxNakoplenie factor is dropped, so percent 1 and
                    // percent2 0.9 give 1.35.
                    shake.power = 1.5f * percent2 * percent * maxNakoplenie;
                    if (percent2 > 0.8f) shake.power = 1.5f * percent2 * percent;
                }
                if (br == true)
                {
                    // Charge builds only while brightness is above 0.8 and the beam is still
                    // growing. percent2 reaches about 1 after 3000 ms of such time and holds its
                    // value while the beam dies.
                    if ((percent2Timer < percent2Max) && (percent > 0.8f) && (deadOrBirth > 0)) { percent2Timer += miliseconds; }
                    percent2 = percent2Timer / percent2Max;
                    bulletTimer += miliseconds;
                    // Every bulletDelay ms a circle spawns with strength percent2 * maxNakoplenie.
                    // Once charge passes 0.8, the 21st counted spawn also adds a big circle of
                    // double strength, which explodes big from level 6.
                    if ((bulletTimer > bulletDelay) && (bigKolca))
                    {
                        StaticBulletManager.LaserCircle(position, circleSpeed * 1, Vector2.Zero, 1 * percent2 * maxNakoplenie, Game1.Ownership.None, 0, weaponLevel, false);
                        bullets.Add(BulletManager.lastLaserCircle);
                        if ((percent2 > 0.8f) && (bigKolca)) bulletCounter++;
                        if (bulletCounter > 20)
                        {
                            StaticBulletManager.LaserCircle(position, circleSpeed , Vector2.Zero, 2.0f * percent2 * maxNakoplenie, Game1.Ownership.None, 0, weaponLevel, bigExplosions);
                            bulletCounter = 0;
                            bullets.Add(BulletManager.lastLaserCircle);
                            BulletManager.lastLaserCircle.MakeBig();
                        }
                        bulletTimer = 0f;
                    }
                    currentRangeX += miliseconds * laserSpeed;               // Увеличиваем длину лазера до максимального
                    // fadeTimer rises by ms times fadeAcccelerator while growing and falls three
                    // times as fast while dying, because of the extra term below. With 8 ms steps
                    // and an accelerator of 4, it rises 32 and falls 96 per step, clamped to the
                    // range -500 to fadeLong.
                    fadeTimer += miliseconds * deadOrBirth * fadeAcccelerator;               // Таймер для смерти лазера
                    if (deadOrBirth < 0) fadeTimer += miliseconds * deadOrBirth * 2 * fadeAcccelerator;
                    fadeTimer = MathHelper.Clamp(fadeTimer, -500, fadeLong);
                    // Below zero the beam is fully gone. It resets to length 1, gets a fresh
                    // hidden flare, drops the distortion strip, charge and circles, and clears br
                    // so later updates skip this whole block.
                    if (fadeTimer < 0)
                    { // Применяем значение, при котором исчезает луч
                        currentRangeX = 1;
                        SverlitCreate();
                        if (ThirdEf != null) ThirdEf.StopActivity();
                        ThirdEf = null; br = false;
                        percent2 = 0;percent2Timer = 0;
                        bullets.Clear(); return;
                    }
                    // Brightness is the fade progress; fadeTimer 750 with fadeLong 1500 gives
                    // percent 0.5.
                    percent = MathHelper.Clamp(fadeTimer / fadeLong, 0f, 1f);
                    if (ThirdEf != null)
                    {
                        for (int b = 0; b < ListOfBusy.Count; b++)
                        {
                            particles[ListOfBusy[b]].SetAlhpasPercent(percent, percent, percent, percent);
                            SecondEf.SetColor(color * 1 * percent);
                            // In charge mode the distortion fades as charge grows: percent 1 with
                            // percent2 0 gives 0.05, and full charge with maxNakoplenie 1 gives 0.
                            // Otherwise it follows brightness plus charge while growing and
                            // brightness alone while dying, scaled by disAlpha.
                            if (bigKolca) ThirdEf.SetColor(Color.White * (percent * 0.05f - percent2 * 0.05f / maxNakoplenie)); else
                            {
                                if (deadOrBirth > 0) ThirdEf.SetColor(Color.White * ((percent * 0.3f + percent2 * 0.3f) * disAlpha));
                                if (deadOrBirth < 0) ThirdEf.SetColor(Color.White * (percent * 0.6f * disAlpha));
                            }
                        }
                    }
                    for (int b = 0; b < bullets.Count; b++) bullets[b].alpha = percent;
                    ThirdEf.SetParametrs(currentRangeX);                       // Увеличиваем длину лазера до максимального
                    // At full length the beam is clamped and the end flare is shown at the hit
                    // point. Every 0.055 seconds a distortion blow spawns there and the flare
                    // respawns, both sized up with charge.
                    if (currentRangeX >= range.X)
                    {                    // Применяем значение, при котором персонаж может нанести урон, изменяем длину лазера.
                        currentRangeX = range.X;
                        SecondEf.IsDrawble = true;
                        // Взрыв на конце луча
                        sverlitPos.X = hitPoint.X + 30f.TrueResolutionFixInt(); SecondEf.SetParticlesPosition(sverlitPos);
                        if (SecondEf.IsDrawble)
                        {
                            bm -= miliseconds / 1000;
                            if (bm < 0f)
                            {
                                // The last-created pointer is saved and restored so this blow does
                                // not replace what other code reads from GetLastCreated.
                                TempEff = effectManager.GetLastCreated();
                                effectManager.CreateEffectNoResFix(EffectManager.Effects.DistortionBlow, hitPoint, range.Y / 1.5f + percent2 * range.Y / 1.5f / fadeAcccelerator, Color.White);
                                effectManager.GetLastCreated().SetColor(Color.White * percent * fadeAcccelerator);
                                effectManager.SetLastEffect = TempEff;
                                SecondEf.Respawn(new Vector2(range.Y, range.Y )  + new Vector2(range.Y, range.Y)  * percent2 /fadeAcccelerator );
                                bm = 0.055f;
                            }
                        }
                    }
                    for (int b = 0; b < ListOfBusy.Count; b++)
                    {
                        tmpParticle = this.particles[ListOfBusy[b]];
                        // Laser-type particles stretch to the current length, so the visible beam
                        // grows with currentRangeX rather than jumping straight to range.X.
                        if ((tmpParticle.type == ParticleType.Laser))
                        {
                            tmpParticle.minScale.X = tmpParticle.maxScale.X = tmpParticle.scale.X = currentRangeX;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Power has no effect on this beam.
        /// </summary>
        public override void SetPower(float power)
        {
        }
        public override void Hit(Vector2 HitPoint)
        {      
                        // The hit point is forced onto the start's Y so the beam stays horizontal,
                        // and the end flare is then moved to the current tip.
                        HitPoint.Y = this.position.Y ;
                        SetStatEndPoints(position, HitPoint);
                        sverlitPos.X = currentRangeX + position.X + 30f.TrueResolutionFixInt();
                        sverlitPos.Y = position.Y;
        }
        public override void SetEffectSpeed(Vector2 rSpeed)
        {
            // Negative horizontal speed is clamped to 0 before it reaches the circles, so they
            // never get a leftward effect speed.
            if (rSpeed.X < 0) rSpeed.X = 0;
            for (int a = 0; a < bullets.Count; a++ )
            {
            
                bullets[a].effSpeed = rSpeed;
            }
        }
        public override float GetFloat(int type)
        {
            // The type argument is ignored, and brightness percent is returned for any request.
            return percent;
        }
        public override void Destroy()
        {
            // The shake is stopped and its powers zeroed before the base teardown, so no screen
            // shake outlives the beam.
            if (shake != null)
            {
                shake.Die();
                shake.power = 0;
                shake.maxiPower = 0;
                shake.maxPower = 0;
            }
           
            base.Destroy();
        }
        public override void SetEffectPosition(Vector2 pos)
        {
            // hitPoint keeps its X and takes the new Y, so the beam stays horizontal as its start
            // moves.
            hitPoint.Y = pos.Y;
             SetStatEndPoints(pos, hitPoint);
             // Helpers are updated only when they exist and are not this object, so a self
             // reference cannot call back into this method.
             if (ThirdEf != null && ThirdEf != this)
             {
                 ThirdEf.SetEffectPosition(pos);
                 ThirdEf.SetParticlesPosition(pos);
                 ThirdEf.SetStatEndPoints(pos, hitPoint);
             }
             if (SecondEf != null && SecondEf != this)
             {
                 sverlitPos.X = currentRangeX + position.X + 30f.TrueResolutionFixInt();
                 sverlitPos.Y = position.Y;
             }
         }
    }
}
