/*
 * Drives a laser beam effect made of layered sprite particles: a main beam, a pulse overlay, a
 * glow, and square caps at the muzzle and at the hit point. InitConstants builds one profile per
 * selector from the shared range (beam length and thickness), position, hitPoint and rotation.
 * RandomParticle then rolls each particle inside that profile. SetStatEndPoints is called whenever
 * the beam's ends move; it recomputes length and angle, moves and stretches live particles, and
 * creates the two end effects once. UpdateAddon respawns those end effects periodically, SetPower
 * rescales thickness, and Die replaces the beam with a scroll effect at the hit point.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Bullet_Profiles
{
    class LaserTransportation : ParticleSystem.ParticleSys.BaseEf
    {
        /// <summary>
        /// Size factor applied to range.Y by the cap profiles (selectors 5 to 8), so caps are
        /// square and a multiple of the beam thickness.
        /// </summary>
        float multiplayer;
        #region private fields
        /// <summary>
        /// Scratch reference reused while iterating live particles in SetStatEndPoints and
        /// SetPower.
        /// </summary>
        Particle tmpParticle;
        /// <summary>
        /// X is the beam length in pixels and Y is its thickness; every beam-length and cap size is
        /// derived from these two values.
        /// </summary>
        Vector2 range = new Vector2(100, 35);
        /// <summary>
        /// Stays (0,0) until SetStatEndPoints supplies an end point; length and angle are only
        /// recomputed when both coordinates are positive.
        /// </summary>
        Vector2 hitPoint = new Vector2(0, 0);
        /// <summary>
        /// Hit point from the previous SetStatEndPoints call, passed to LaserEnd particles so they
        /// can move from the old anchor to the new one.
        /// </summary>
        Vector2 oldHitPoint = new Vector2(0, 0);
        /// <summary>
        /// Scale handed to the end effects: X is range.X / 100 and Y is half the thickness.
        /// </summary>
        Vector2 hitScale;

        int end = 400;

        /// <summary>
        /// Seconds accumulated while br is set; UpdateAddon resets it after each respawn of the end
        /// effects.
        /// </summary>
        float respawner = 0;

        List<ParticleSystem.ParticleSys.BaseEf> LaserHitStart = new List<ParticleSystem.ParticleSys.BaseEf>();
        List<ParticleSystem.ParticleSys.BaseEf> LaserHitEnd = new List<ParticleSystem.ParticleSys.BaseEf>();

        /// <summary>
        /// Endpoint effects created once by SetStatEndPoints; both stay null until then, and
        /// SetStatEndPoints moves them only when both exist.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf Start, End;
        #endregion
        public LaserTransportation()
        {
            // Eight distinct particle profiles, matching selector cases 1 to 8 in InitConstants.
            diferents = 8;
            texture = ParticleSystem.ParticleSys.EffectManager.Effects1Texture;
        }
        public override void InitConstants(int selector)
        {
            // Thickness is taken from the effect's scale.Y, so every profile below follows the
            // size the beam was created with.
            range.Y = scale.Y;
            boundrectScalerX = 1;
            boundrectScalerY = 1;
            if (hitPoint.X > 0 && hitPoint.Y > 0)
            {
                // Beam length is the straight-line distance to the hit point; for example,
                // position (100,200) and hitPoint (200,100) give sqrt(100² + 100²) ≈ 141.4.
                range.X = (float)Math.Sqrt(Math.Pow(hitPoint.X - position.X, 2) + Math.Pow(hitPoint.Y - position.Y, 2));

                // Angle in degrees from atan(dy / |dx|) with screen Y flipped. For the example
                // above, atan(100/100) = 45°. When the target lies to the left, the same magnitude
                // is negated and shifted by 180°; position (200,200) and hitPoint (100,100) give
                // -45 - 180 = -225.
                if (hitPoint.X > position.X)
                    rotation = (float)Helper.RadiansToDegree(Math.Atan((position.Y - hitPoint.Y) / Math.Abs(hitPoint.X - position.X)));
                else
                    rotation = -(float)Helper.RadiansToDegree(Math.Atan((position.Y - hitPoint.Y) / Math.Abs( - hitPoint.X + position.X))) - 180;
            }
            switch (selector)
            #region initProfile
            {
                case 1:
                {
                    #region MainBeam
                        // Main beam: a single full-length, full-thickness sprite lasting one
                        // second, with scale pinned to range.
                        type = ParticleType.Laser;
                        maxLifeTime = 1; minLifeTime = 1;
                        maxParticles = 1; minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                        maxPosition = position; minPosition = maxPosition;
                        // Both position bounds collapse to the muzzle point, rotated about itself
                        // by rotation.
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation); minPosition = Helper.RotateVector(position, minPosition, rotation);

                        minStartTime = 1; maxStartTime = 1;

                        maxScale.X = range.X; minScale.X = range.X; maxScale.Y = range.Y; minScale.Y = range.Y;
                        pMaxScale.Y = range.Y; pMaxScale.X = range.X; pMinScale.Y = range.Y; pMinScale.X = range.X;
                        
                        rectTexture = EffectManager.GreenLaserMain;
                        maxAlpha = 1f; minAlpha = 0.85f;
                        break;
                        #endregion MainBeam
                    }
                case 2:
                    {
                        #region healLaserBeam
                        // Heal beam overlay: three short-lived full-length sprites. The
                        // per-particle maximum thickness is half the beam, so this layer thins
                        // toward that size.
                        type = ParticleType.Laser;
                        maxLifeTime = 0.25f; minLifeTime = 0.25f;
                        maxParticles = 3; minParticles = 3;
                        minStartTime = 0; maxStartTime = 0.9f;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                        maxScale.X =  range.X; minScale.X =  range.X; maxScale.Y = range.Y; minScale.Y = range.Y;
                        pMaxScale.Y = 0.5f * range.Y; pMaxScale.X = range.X; pMinScale.Y = range.Y; pMinScale.X = range.X;

                        
                        maxAlpha = 0.75f; minAlpha = 0.4f;
                        break;
                        #endregion healLaserBeam
                    }
                case 3:
                    {
                        #region LaserPulsar
                        // Pulse overlay whose particle thickness grows toward twice the beam
                        // thickness.
                        type = ParticleType.LaserPulsar;
                        maxLifeTime = 0.2f; minLifeTime = 0.2f;
                        minStartTime = 0.9f; maxStartTime = 0f;
                        maxParticles = 1; minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                        maxScale.X =  range.X; minScale.X = range.X; maxScale.Y = range.Y; minScale.Y = range.Y;
                        pMaxScale.Y = range.Y * 2f; pMaxScale.X = range.X; pMinScale.Y = range.Y; pMinScale.X = range.X;
                       
                        maxAlpha = 0.85f; minAlpha = 0.5f;
                        rectTexture = EffectManager.LaserPulsar;
                        break;
                        #endregion LaserPulsar
                    }
                case 4:
                    {
                        #region LaserGlow
                        // Glow layer: two sprites one to two times the beam thickness, at lower
                        // alpha so it reads as a halo.
                        type = ParticleType.LaserGlow;
                        maxLifeTime = 0.25f; minLifeTime = 0.25f;
                        minStartTime = 0.9f; maxStartTime = 0f;
                        maxParticles = 2; minParticles = 2;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                        maxScale.X = range.X; minScale.X =  range.X; maxScale.Y = range.Y * 2; minScale.Y = range.Y * 1f;
                        pMaxScale.Y = range.Y * 2f; pMaxScale.X = range.X; pMinScale.Y = range.Y * 1f; pMinScale.X = range.X;
                       
                        maxAlpha = 0.55f; minAlpha = 0.35f;
                        rectTexture = EffectManager.GreenLaserGlow;
                        break;
                        #endregion LaserGlow
                    }
                case 5:
                    {
                        #region LaserStart
                        // Muzzle cap: a square sprite the size of the beam thickness (multiplayer
                        // 1).
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.12f; minLifeTime =0.1f;
                        minStartTime = 0; maxStartTime = 0.9f;
                        maxParticles = 2; minParticles = 2;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        multiplayer = 1;

                        maxScale.X = range.Y * multiplayer; minScale.X = range.Y * multiplayer; maxScale.Y = range.Y * multiplayer; minScale.Y = range.Y * multiplayer;
                        pMaxScale.Y = range.Y * multiplayer; pMaxScale.X = range.Y * multiplayer; pMinScale.Y = range.Y * multiplayer; pMinScale.X = range.Y * multiplayer;
                       
                        maxAlpha = 1f; minAlpha = 1f;
                        rectTexture = EffectManager.GreenLaserStart;
                        break;
                        #endregion LaserStart
                    }
                case 6:
                    {
                        #region LaserStartGlow
                        // Muzzle glow: the same square cap at 1.5 times the thickness, with alpha
                        // down to 0.5.
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.12f; minLifeTime = 0.12f;
                        minStartTime = 0; maxStartTime = 0.9f;
                        maxParticles = 2; minParticles = 2;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        multiplayer = 1.5f;

                        maxScale.X = range.Y * multiplayer; minScale.X = range.Y * multiplayer; maxScale.Y = range.Y * multiplayer; minScale.Y = range.Y * multiplayer;
                        pMaxScale.Y = range.Y * multiplayer; pMaxScale.X = range.Y * multiplayer; pMinScale.Y = range.Y * multiplayer; pMinScale.X = range.Y * multiplayer;

                        
                        maxAlpha = 1f; minAlpha = 0.5f;
                        rectTexture = EffectManager.GreenLaserStartGlow;
                        break;
                        #endregion LaserStartGlow
                    }
                case 7:
                    {
                        #region LaserEndGlow
                        // Hit-point glow: a 1.5× square cap anchored at hitPoint instead of
                        // position.
                        type = ParticleType.LaserEnd;

                        maxPosition = hitPoint; minPosition = maxPosition;

                        maxPosition = Helper.RotateVector(hitPoint, maxPosition, rotation); minPosition = Helper.RotateVector(hitPoint, minPosition, rotation);

                        maxLifeTime = 0.12f; minLifeTime = 0.12f;
                        minStartTime = 0; maxStartTime = 0.9f;
                        maxParticles = 2; minParticles = 2;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                         multiplayer = 1.5f;

                         maxScale.X = range.Y * multiplayer; minScale.X = range.Y * multiplayer; maxScale.Y = range.Y * multiplayer; minScale.Y = range.Y * multiplayer;
                         pMaxScale.Y = range.Y * multiplayer; pMaxScale.X = range.Y * multiplayer; pMinScale.Y = range.Y * multiplayer; pMinScale.X = range.Y * multiplayer;

                         
                         maxAlpha = 1f; minAlpha = 0.5f;
                         rectTexture = EffectManager.GreenLaserStartGlow;
                        break;
                        #endregion LaserEndGlow
                    }
                case 8:
                    {
                        #region LaserEnd
                        // Hit-point cap: a 1× square cap anchored at hitPoint, mirroring selector
                        // 5.
                        type = ParticleType.LaserEnd;

                        maxPosition = hitPoint; minPosition = maxPosition;

                        maxPosition = Helper.RotateVector(hitPoint, maxPosition, rotation); minPosition = Helper.RotateVector(hitPoint, minPosition, rotation);
                        minStartTime = 0; maxStartTime = 0.9f;
                        maxParticles = 2; minParticles = 2;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        multiplayer = 1;

                        maxScale.X = range.Y * multiplayer; minScale.X = range.Y * multiplayer; maxScale.Y = range.Y * multiplayer; minScale.Y = range.Y * multiplayer;
                        pMaxScale.Y = range.Y * multiplayer; pMaxScale.X = range.Y * multiplayer; pMinScale.Y = range.Y * multiplayer; pMinScale.X = range.Y * multiplayer;

                        maxAlpha = 1f; minAlpha = 1f;
                        rectTexture = EffectManager.GreenLaserStart;
                        break;
                        #endregion LaserEnd
                    }
            }
            #endregion initProfile
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                {
                    break;
                }
                case 2:
                {
                    break;
                }
                case 3:
                {
                    break;
                }
                case 4:
                {
                    break;
                }
                case 5:
                {
                    break;
                }
                case 6:
                {
                    break;
                }
            }

            // Start time is a fraction of the rolled lifetime; for example, a 0.25 s life with
            // bounds 0 and 0.9 starts somewhere in 0 to 0.225 s.
            pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
            pStartTime = Helper.Rand(pLifeTime * minStartTime, pLifeTime * maxStartTime);
            pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
            pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
            // Constant deceleration of -2v/life takes the velocity from v to -v by the end of the
            // particle's life.
            pAcceleration = -2 * pVelocity / pLifeTime;
            pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
            pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
            pParticles = Helper.Rand(minParticles, maxParticles);
            pRotation = Helper.Rand(minRotation, maxRotation); pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
            pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
        }
        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (br)
                {
                    collisonRect.X = (int)position.X;
                    // Box begins at the muzzle and runs range.X to the right without rotation. Its
                    // top is raised by half the main-beam texture height scaled by range.Y / 128.
                    // Height / 2 is integer division.
                    collisonRect.Y = (int)(position.Y - EffectManager.GreenLaserMain.Height / 2 * range.Y / 128f);
                    collisonRect.Width = (int)range.X;
                    collisonRect.Height = (int)range.Y;
                }

                else
                    collisonRect = Rectangle.Empty;
                return collisonRect;
            }
        }

        public override void Die()
        {
            // The bo flag makes Die run once; later calls do nothing.
            if (!bo)
            {
                bo = true;
                // Spawns a scroll effect at the hit point, angled from the last rolled particle
                // rotation.
                effectManager.CreateEffect(EffectManager.Effects.LaserScrollBirth, hitPoint, 15, -pRotation + 90, color);
                Destroy();
            }
        }
        public override void SetStatEndPoints(Vector2 startPoint, Vector2 endPoint)
        {
           
            // hitPoint is overwritten before the length and angle test, so that test and the cap
            // profiles both see the new end point.
            hitPoint = endPoint;

            if (hitPoint.X > 0 && hitPoint.Y > 0)
            {
                range.X = (float)Math.Sqrt(Math.Pow(hitPoint.X - position.X, 2) + Math.Pow(hitPoint.Y - position.Y, 2));

                if (hitPoint.X > position.X)
                    rotation = (float)Helper.RadiansToDegree(Math.Atan((startPoint.Y - hitPoint.Y) / Math.Abs(hitPoint.X - startPoint.X)));
                else
                    rotation = -(float)Helper.RadiansToDegree(Math.Atan((position.Y - hitPoint.Y) / Math.Abs(-hitPoint.X + position.X))) - 180;
            }
         
            // This loop runs before position and oldHitPoint are updated, because SetPosition
            // receives the previous anchor alongside the new one.
            for (int a = 0; a < ListOfBusy.Count; a++)
            {
                tmpParticle = particles[ListOfBusy[a]];

                // Particles take the negated angle in radians, while rotation itself is kept in
                // degrees.
                tmpParticle.setRotation((float)Helper.DegreeToRadians(-rotation));
               

                // LaserEnd particles follow the hit point; all other types follow the muzzle.
                if (tmpParticle.type != ParticleType.LaserEnd)
                    tmpParticle.SetPosition(startPoint, position);
                else
                {
                    tmpParticle.SetPosition(hitPoint, oldHitPoint);
                }
                // Only the layers that span the whole beam are stretched to the new length; the
                // square caps keep their size.
                if (tmpParticle.type == ParticleType.Laser || tmpParticle.type == ParticleType.LaserGlow || tmpParticle.type == ParticleType.LaserPulsar)
                {
                    tmpParticle.scale.X = range.X;
                    tmpParticle.maxScale.X = range.X;
                    tmpParticle.minScale.X = range.X;
                }
            }
            if (Start != null && End != null)
            {
                Start.SetParticlesPosition(position);
                End.SetParticlesPosition(hitPoint);
            }
            // Anchors are stored only after the particles and end effects have used the previous
            // values.
            position = startPoint;
            oldHitPoint = hitPoint;
            // For example, a 141.4 px beam 35 px thick gives a hitScale of (1.414, 17.5).
            hitScale.X = range.X / 100f; hitScale.Y = range.Y / 2f;
            {
                // End effects are created on the first call only, one at each end, and both are
                // oriented 90° off the beam angle.
                if (Start == null)
                {
                    effectManager.CreateEffect(EffectManager.Effects.LaserBirthTransport, position, - 90 + rotation, color, hitScale);
                    End = effectManager.GetLastCreated();
                    effectManager.CreateEffect(EffectManager.Effects.LaserBirthTransport, hitPoint, 90 + rotation, color, hitScale);
                    Start = effectManager.GetLastCreated();
                    // Restores the manager's last-created effect to this laser after the two
                    // helper effects were created.
                    effectManager.SetLastEffect = this;
                }
            }
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // Time only accumulates while br is set; at 16 ms per frame, the 0.25 s threshold is
            // crossed on the 16th frame (0.256 s).
            if (br)
                respawner += miliseconds/1000f;
            if (respawner > 0.25f)
            {
                // Refreshes both end effects at the current hitScale, which SetPower may have
                // changed.
                Start.Respawn(hitScale);
                End.Respawn(hitScale);
                respawner = 0;
            }
        }
        public override void SetPower(float power)
        {
            for (int a = 0; a < ListOfBusy.Count; a++)
            {
                tmpParticle = particles[ListOfBusy[a]];
                if (tmpParticle.type == ParticleType.LaserEnd || tmpParticle.type == ParticleType.LaserStart)
                {
                    // Keeps each cap's ratio to the beam thickness: a cap 1.5 × 35 = 52.5 px tall
                    // becomes 105 px when power is 70. The cap is then forced square and fixed at
                    // that size.
                    tmpParticle.maxScale.Y = power * (tmpParticle.maxScale.Y / range.Y);
                    tmpParticle.maxScale.X = tmpParticle.maxScale.Y;
                    tmpParticle.scale = tmpParticle.minScale = tmpParticle.maxScale;
                }
                else
                {
                    // Beam layers keep their thickness ratios for both bounds, while their length
                    // is left unchanged.
                    tmpParticle.maxScale.Y = power * (tmpParticle.maxScale.Y / range.Y);
                    tmpParticle.minScale.Y = power * (tmpParticle.minScale.Y / range.Y);
                }
            }
            // range.Y must change only after the loop, because the loop divides by the old
            // thickness.
            range.Y = power;hitScale.Y = power / 2f;
        }
    }
}
