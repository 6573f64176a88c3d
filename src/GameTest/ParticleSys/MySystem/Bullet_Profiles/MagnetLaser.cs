/*
 * Draws a green beam from position toward hitPoint that grows to full length over several updates,
 * and keeps a second LaserScrollBirth effect at the moving tip. InitConstants turns the hit point
 * into a length (range.X) and an angle, and builds up to six particle layers from them.
 * UpdateAddon lengthens currentRangeX each frame and stretches the Laser particles to match.
 * SetStatEndPoints, Hit and SetEffectPosition move the two ends and the tip effect. SetPower
 * rescales the beam's thickness. Die leaves a final LaserScrollBirth at the hit point.
 */
using System;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Bullet_Profiles
{
    class MagnetLaser : BaseEf
    {
        int end = 400;
        private BaseEf tmp;
        /// <summary>
        /// range.X is the full beam length and range.Y its thickness, 1000 and 35 until
        /// InitConstants or SetPower change them.
        /// </summary>
        private Vector2 range = new Vector2(1000, 35);
        /// <summary>
        /// A hit point whose X or Y is zero or negative counts as unset, so the length and angle
        /// code is skipped for the (0,0) default.
        /// </summary>
        private Vector2 hitPoint = new Vector2(0, 0);
        private Vector2 oldHitPoint = new Vector2(0, 0);
        private Vector2 sverlitPos;
        /// <summary>
        /// currentRangeX grows by this much per second, because UpdateAddon multiplies it by
        /// milliseconds/1000.
        /// </summary>
        private float laserSpeed = 4000;
        private float multiplayer;
        private Particle tmpParticle;
        private float currentRangeX = 0;
        private BaseEf sverlit;
        public MagnetLaser()
            : base()
        {
            diferents = 6;
            texture = EffectManager.Effects1Texture;
        }
        public override void AddPArticleAddon()
        {
            SverlitCreate();
        }
        public override bool IsDrawble
        {
            get
            {
                return base.IsDrawble;
            }
            set
            {
                // Hiding resets currentRangeX to 1, so the next time the laser is drawn it grows
                // again from almost zero. Both branches rebuild the tip effect at the new end.
                base.IsDrawble = value;
                if (!value)
                {
                    currentRangeX = 1;
                    SverlitCreate();
                }
                else
                {
                    SverlitCreate();
                }
            }
        }
        /// <summary>
        /// Saves the manager's last-created effect, creates the tip effect, keeps a reference to
        /// it, then restores the saved effect as last-created. Without that restore, code that
        /// reads GetLastCreated after making this laser would get the tip effect instead. The tip
        /// sits 25 units past the current beam end on X; with position.X = 100 and currentRangeX =
        /// 300 it lands at X = 425. It starts hidden until UpdateAddon shows it.
        /// </summary>
        void SverlitCreate()
        {
            sverlit = null;
            tmp = effectManager.GetLastCreated();

            sverlitPos.X = currentRangeX+position.X+25;
            sverlitPos.Y = position.Y;

            effectManager.CreateEffect(EffectManager.Effects.LaserScrollBirth, sverlitPos, range.Y, 90, color);
            sverlit = effectManager.GetLastCreated();
            sverlit.SetParticlesPosition(sverlitPos);
            sverlit.IsDrawble = false;
            effectManager.SetLastEffect = tmp;
        }
        public override void InitConstants(int selector)
        {
            range.Y = scale.Y;
            boundrectScalerX = 1f;
            boundrectScalerY = 1f;
            // Length is the straight distance to the hit point, and rotation is its angle in
            // degrees. Example: position (0,100) and hit (100,0) give range.X ≈ 141.4; the hit is
            // to the right, so rotation = atan(100/100) = 45. With position (200,100) and the same
            // hit to the left, the second branch gives -45 - 180 = -225.
            if (hitPoint.X > 0 && hitPoint.Y > 0)
            {
                range.X = (float)Math.Sqrt(Math.Pow(hitPoint.X - position.X, 2) + Math.Pow(hitPoint.Y - position.Y, 2));

                if (hitPoint.X > position.X)
                    rotation = (float)Helper.RadiansToDegree(Math.Atan((position.Y-hitPoint.Y) / Math.Abs(hitPoint.X - position.X)));
                else
                    rotation = -(float)Helper.RadiansToDegree(Math.Atan((position.Y - hitPoint.Y) / Math.Abs( - hitPoint.X+position.X))) - 180;
            }
            switch (selector)
            {
                // The main beam is one particle whose X scale is the full length and whose Y scale
                // is the thickness. Its rotation is the negated angle, and its position is the
                // rotated start point.
                case 1:
                    {
                        type = ParticleType.Laser;
                        maxLifeTime = 1;
                        minLifeTime = 1;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        maxPosition = new Vector2(position.X, position.Y);
                        minPosition = maxPosition;
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);
                        minStartTime = 0;
                        maxStartTime = 0;
                        maxScale.X = range.X;
                        minScale.X = range.X;
                        maxScale.Y = range.Y;
                        minScale.Y = range.Y;
                        pMaxScale.Y = range.Y;
                        pMaxScale.X = range.X;
                        pMinScale.Y = range.Y;
                        pMinScale.X = range.X;
                        maxRotation = -rotation;
                        minRotation = -rotation;
                        maxRotationSpeed = minRotationSpeed = 0;
                        maxRotationAcceleration = rotationAcceleration *2;
                        minRotationAcceleration = rotationAcceleration;
                        rectTexture = EffectManager.GreenLaserMain;
                        maxAlpha = 1;
                        minAlpha = 0.85f;
                    } break;
                // Two overlay passes with a 0.25 lifetime and a random start delay of up to 0.9 of
                // that lifetime. Their thickness can shrink to half.
                case 2:
                    {
                        type = ParticleType.Laser;
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.25f;
                        maxParticles = 2;
                        minParticles = 2;
                        minStartTime = 0;
                        maxStartTime = 0.9f;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        maxScale.X = range.X;
                        minScale.X = range.X;
                        maxScale.Y = range.Y;
                        minScale.Y = range.Y;
                        pMaxScale.Y = 0.5f * range.Y;
                        pMaxScale.X = range.X;
                        pMinScale.Y = range.Y;
                        pMinScale.X = range.X;
                        maxAlpha = 0.75f;
                        minAlpha = 0.4f;
                    } break;
                case 3:
                    {
                        type = ParticleType.LaserPulsar;
                        maxLifeTime = 0.4f;
                        minLifeTime = 0.4f;
                        minStartTime = 0.9f;
                        maxStartTime = 0f;
                        maxParticles = 0;
                        minParticles = 0;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        maxScale.X = range.X;
                        minScale.X = range.X;
                        maxScale.Y = range.Y * 15.5f;
                        minScale.Y = range.Y * 15.5f;
                        pMaxScale.Y = range.Y * 15.5f;
                        pMaxScale.X = range.X;
                        pMinScale.Y = range.Y * 15.5f;
                        pMinScale.X = range.X;
                        maxAlpha = 0.85f;
                        minAlpha = 0.7f;
                        rectTexture = EffectManager.LaserPulsar;
                    } break;
                // The glow layer is drawn 2.5 times as thick as the beam and can vary from 3 to
                // 6.5 times the thickness.
                case 4:
                    {
                        type = ParticleType.Laser;
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.25f;
                        minStartTime = 0.9f;
                        maxStartTime = 0f;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        maxScale.X = range.X;
                        minScale.X = range.X;
                        maxScale.Y = range.Y * 2.5f;
                        minScale.Y = range.Y * 2.5f;
                        pMaxScale.Y = range.Y * 6.5f;
                        pMaxScale.X = range.X;
                        pMinScale.Y = range.Y * 3;
                        pMinScale.X = range.X;
                        maxAlpha = 1;
                        minAlpha = 1;
                        rectTexture = EffectManager.GreenLaserGlow;
                    } break;
                // The start caps use the thickness on both axes, so they stay square however long
                // the beam is. Selector 6 makes them 1.5 times larger.
                case 5:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.12f;
                        minLifeTime = 0.1f;
                        minStartTime = 0f;
                        maxStartTime = 0.9f;
                        maxParticles = 2;
                        minParticles = 2;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        multiplayer = 1f;
                        maxScale.X = range.Y * multiplayer;
                        minScale.X = range.Y * multiplayer;
                        maxScale.Y = range.Y * multiplayer;
                        minScale.Y = range.Y * multiplayer;
                        pMaxScale.Y = range.Y * multiplayer;
                        pMaxScale.X = range.Y * multiplayer;
                        pMinScale.Y = range.Y * multiplayer;
                        pMinScale.X = range.Y * multiplayer;
                        maxAlpha = 1f;
                        minAlpha = 1f;
                        rectTexture = EffectManager.GreenLaserStart;
                    } break;
                case 6:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.12f;
                        minLifeTime = 0.12f;
                        minStartTime = 0f;
                        maxStartTime = 0.9f;
                        maxParticles = 2;
                        minParticles = 2;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        multiplayer = 1.5f;
                        maxScale.X = range.Y * multiplayer;
                        minScale.X = range.Y * multiplayer;
                        maxScale.Y = range.Y * multiplayer;
                        minScale.Y = range.Y * multiplayer;
                        pMaxScale.Y = range.Y * multiplayer;
                        pMaxScale.X = range.Y * multiplayer;
                        pMinScale.Y = range.Y * multiplayer;
                        pMinScale.X = range.Y * multiplayer;
                        maxAlpha = 1f;
                        minAlpha = 0.5f;
                        rectTexture = EffectManager.GreenLaserStartGlow;
                    } break;
            }
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                    {

                    } break;
                case 2:
                    {

                    } break;
                case 3:
                    {

                    } break;
            }
            // The start delay is a fraction of each particle's own lifetime; a 0.25 lifetime with
            // fractions 0 to 0.9 gives a delay between 0 and 0.225.
            pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
            pStartTime = Helper.Rand(pLifeTime * minStartTime, pLifeTime * maxStartTime);
            pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
            pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
            // Acceleration is set against velocity at twice its size per lifetime. A velocity of
            // 100 with a 0.5 lifetime gives an acceleration of -400.
            pAcceleration = -2f * pVelocity / pLifeTime;
            pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
            pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
            pScale.X = Helper.Rand(minScale.X, maxScale.X);
            pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
            pParticles = Helper.Rand(minParticles, maxParticles);
            pRotation = Helper.Rand(minRotation, maxRotation);
            pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
            pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
        }
        public override Rectangle CalculateBoundRect
        {
            get
            {
                // The hit box starts at the beam origin and is only as wide as the part grown so
                // far (currentRangeX), not the full range.X. Its height is 0.4 of the thickness.
                // Height is set after Y, so the Y offset uses the height stored by the previous
                // read.
                if (br)
                {
                    collisonRect.X = (int)position.X;
                    collisonRect.Y = (int)(position.Y-EffectManager.GreenLaserMain.Height/2 *range.Y/128+collisonRect.Height*0.6f);
                    collisonRect.Width = (int)currentRangeX;
                    collisonRect.Height = (int)(range.Y*0.4f);
                }
                else
                    collisonRect = Rectangle.Empty;
                return collisonRect;
            }
        }
        
        public override void Die()
        {
            // bo makes this run once per laser: the end-point LaserScrollBirth is created only on
            // the first call before Destroy.
            if (!bo)
            {
                bo = true;
                effectManager.CreateEffect(EffectManager.Effects.LaserScrollBirth, hitPoint, 15, -pRotation+90, color);
                Destroy();
            }
        }
        /// <summary>
        /// Moves both ends. LaserEnd particles move from the previous hit point to the new one, and
        /// every other busy particle moves from the current position to startPoint.
        /// </summary>
        public override void SetStatEndPoints(Vector2 startPoint, Vector2 endPoint)
        {
            hitPoint = endPoint;
            if (hitPoint.X > 0 && hitPoint.Y > 0)
            {
                range.X = (float)Math.Sqrt(Math.Pow(hitPoint.X - position.X, 2) + Math.Pow(hitPoint.Y - position.Y, 2));
            }
            for (int a = 0; a < ListOfBusy.Count; a++)
            {
                tmpParticle = particles[ListOfBusy[a]];
                if (!(tmpParticle.type == ParticleType.LaserEnd))
                    tmpParticle.SetPosition(startPoint, position);
                else
                {
                    tmpParticle.SetPosition(hitPoint, oldHitPoint);
                }
            }
            // position and oldHitPoint are overwritten only after the loop, because each
            // SetPosition call above needs the old values as its second argument.
            position = startPoint;
            oldHitPoint = hitPoint;
        }
        protected override void UpdateAddon(float miliseconds)
        {
            if (br)
            {
                // At 4000 units per second, a 16 ms frame adds 64, so a 1000-long beam reaches
                // full length in about 16 frames.
                currentRangeX += laserSpeed * miliseconds/1000;
                if (currentRangeX >= range.X)
                {
                    // Once the beam reaches full length it is clamped there and the tip effect is
                    // shown. The elapsed seconds are then subtracted from bm, and each time it
                    // drops below zero the tip effect is respawned and bm reset to 0.055 s. While
                    // still growing, the tip effect is rebuilt every frame at the new end.
                    currentRangeX = range.X;
                    sverlit.IsDrawble = true;
                    if (sverlit.IsDrawble)
                    {
                        bm -= miliseconds/1000;
                        if (bm < 0)
                        {
                            sverlit.Respawn(Vector2.Zero);
                            bm = 0.055f;
                        }
                    }
                }
                else
                    SverlitCreate();
                // Only Laser-type particles are stretched to currentRangeX; the start, end and
                // pulsar particles keep their size.
                for (int a = 0; a < ListOfBusy.Count; a++)
                {
                    tmpParticle = particles[ListOfBusy[a]];
                    if (tmpParticle.type == ParticleType.Laser)
                    {
                        tmpParticle.minScale.X = tmpParticle.maxScale.X = tmpParticle.scale.X = currentRangeX;
                    }
                }
            }
        }
        /// <summary>
        /// Each particle's thickness is rescaled by new power over old thickness. A particle 70
        /// thick with range.Y = 35 and power = 50 becomes 50 × 70/35 = 100. Start and end caps also
        /// copy that value to X and lock scale, minScale and maxScale together.
        /// </summary>
        public override void SetPower(float power)
        {
            for (int a = 0; a < ListOfBusy.Count; a++)
            {
                tmpParticle = particles[ListOfBusy[a]];
                if (tmpParticle.type == ParticleType.LaserEnd || tmpParticle.type == ParticleType.LaserStart)
                {
                    tmpParticle.maxScale.Y = power * (tmpParticle.maxScale.Y / range.Y);
                    tmpParticle.maxScale.X = tmpParticle.maxScale.Y;
                    tmpParticle.scale = tmpParticle.minScale = tmpParticle.maxScale;
                }
                else
                {
                    tmpParticle.maxScale.Y = power * (tmpParticle.maxScale.Y / range.Y);
                    tmpParticle.minScale.Y = power * (tmpParticle.minScale.Y / range.Y);
                }
            }
            // range.Y is updated last because every ratio above divides by the old thickness.
            range.Y = power;
        }
        /// <summary>
        /// Keeps the start point and moves the end to HitPoint, then moves the tip effect. This
        /// needs sverlit to exist, which AddPArticleAddon or setting IsDrawble arranges.
        /// </summary>
        public override void Hit(Vector2 HitPoint)
        {
            SetStatEndPoints(position, HitPoint);
            sverlitPos.X = currentRangeX + position.X + 25;
            sverlitPos.Y = position.Y;
            sverlit.SetParticlesPosition(sverlitPos);
        }
        /// <summary>
        /// Moves the start to pos and copies pos.Y into the hit point, so the end stays level with
        /// the new start. A hit point of (900,120) with pos (50,300) becomes (900,300) before the
        /// ends are updated.
        /// </summary>
        public override void SetEffectPosition(Vector2 pos)
        {
            hitPoint.Y = pos.Y;
            SetStatEndPoints(pos, hitPoint);
            if (sverlit != null)
            {
                sverlitPos.X = currentRangeX + position.X + 25;
                sverlitPos.Y = position.Y;
                sverlit.SetParticlesPosition(sverlitPos);
            }
        }
    }
}
