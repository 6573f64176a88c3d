/*
 * Draws a plasma shot from three profiles: a spinning sparkle core, a stream of fifteen jolt
 * sprites and a stretched trailing glow. SetRotationEffect, called from AddPArticleAddon, turns
 * the effect's rotation into two velocity vectors that point away from the facing direction.
 * Profiles 2 and 3 scale those vectors by a shared spawn counter, so later particles move faster.
 * bp holds the state that both IsActive and IsActiveManager report: InitConstants and
 * AddPArticleAddon set it, and Die and Destroy clear it after the base call. While firstTime is
 * set, InitConstants zeroes the particle count, so the first round of setup spawns nothing.
 */
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
        class PlasmaShoot2 : PlasmaHit
        {
            /// <summary>
            /// The velocity vectors from SetRotationEffect, with base lengths of 70 and 50 along
            /// negative X, rotated and resolution-fixed.
            /// </summary>
            private Vector2 mxs;
            private Vector2 mis;

            /// <summary>
            /// Spawn index shared by profiles 2 and 3; it scales each new particle's velocity and
            /// is reset by Respawn and by profile 3's InitConstants.
            /// </summary>
            int counter;


            /// <summary>
            /// Reads bp and drops any write, so only InitConstants, AddPArticleAddon, Die and
            /// Destroy change the value.
            /// </summary>
            public override bool IsActive
            {
                get
                {
                    return bp;
                }
                set
                {
                    //so this can say that is active even when is not
                }
            }

            public override bool IsActiveManager
            {
                get
                {
                    return bp;
                }
            }

            /// <summary>
            /// Counts the InitConstants calls made while firstTime is set; it is never reset, so
            /// the zero-particle round happens once per instance.
            /// </summary>
            int z = 0;

            public PlasmaShoot2() : base()
            {
                diferents = 3;
            }

            public override void InitConstants(int selector)
            {
                bp = true;
                switch (selector)
                {
                    case 1:
                        type = BaseEf.ParticleType.Fire;
                        start = 0.0f; maxLifeTime = 0.45f;
                        // Profile 1 is one still sparkle core at position, twice scale.Y with a
                        // random size down to 1/1.1 of that, in white at 75%.
                        minLifeTime = 0.3f; maxParticles = 1; minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        minPosition = maxPosition = position;
                        maxScale.Y = scale.Y * 2.0f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.1f;
                        maxRotation = (1 + rotation) * 360.0f;
                        minRotation = (1 - rotation - 180) * 360.0f;
                        maxRotationAcceleration = 0.0f;
                        minRotationAcceleration = 0.0f;
                        square = 1;
                        minRotationSpeed = 3.0f;
                        maxRotationSpeed = -3.0f;
                        rectTexture = EffectManager.sparkle;
                        color = Color.White * 0.75f;
                        maxSpeed = Vector2.Zero;
                        minSpeed = Vector2.Zero;
                        numberOfParticles = 1;
                        break;
                    case 2:
                        type = BaseEf.ParticleType.FastFadeNoScale;
                        start = 0.0f; maxLifeTime = 0.45f;
                        // Profile 2 is fifteen jolt sprites at position, each with a random angle
                        // and spin; RandomParticle sets their velocities from mis.
                        minLifeTime = 0.35f; maxParticles = 15; minParticles = 15;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        minPosition = maxPosition = position;
                        maxScale.Y = scale.Y * 0.75f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.1f;
                        maxRotation = (1 + rotation) * 360.0f;
                        minRotation = (1 - rotation - 180) * 360.0f;
                        maxRotationAcceleration = 0.0f;
                        minRotationAcceleration = 0.0f;
                        square = 1; ;
                        minRotationSpeed = 13.0f;
                        maxRotationSpeed = -13.0f;
                        rectTexture = EffectManager.manyJolt;
                        color = Color.White * 0.7f;
                        maxSpeed = mxs;
                        minSpeed = mis;
                        break;
                    case 3:
                        // Profile 3 is three trailing glow sprites, stretched to 1.25 times
                        // scale.X by 2.5 times scale.Y, aligned with the effect's rotation and not
                        // forced square.
                        type = BaseEf.ParticleType.BackFlame;
                        counter = 0;
                        start = 0.0f; maxLifeTime = 0.7f;
                        minLifeTime = 0.7f; maxParticles = 3; minParticles = 3;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        minPosition = maxPosition = position;
                        maxScale = minScale = scale * 2.5f;
                        minScale.X *= 0.5f;
                        maxScale.X *= 0.5f;
                        maxRotation = minRotation = rotation;
                        maxRotationAcceleration = 0.0f;
                        minRotationAcceleration = 0.0f;
                        square = 0;
                        minRotationSpeed = 0.0f;
                        maxRotationSpeed = 0.0f;
                        rectTexture = EffectManager.CircleLighting;
                        color = TempColor * 0.95f;
                        break;
                    default:
                        break;
                }
                // The first three calls here (diferents) get a particle count of zero, so the
                // first setup round emits nothing; once z reaches diferents, firstTime is cleared.
                if (firstTime)
                {
                    z++;
                    numberOfParticles = 0f;
                    if (z == diferents) firstTime = false;
                }
            }

            protected override void RandomParticle(int selector)
            {
                switch (selector)
                {
                    case 1:
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // The acceleration is half the velocity in the opposite direction and does
                        // not depend on the lifetime.
                        pAcceleration = -pVelocity * 0.5f;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    case 2:
                        counter++;
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        // Velocity grows with spawn order: if counter starts at 0, the 15
                        // particles get 0.1 to 1.5 times mis, so they string out along the shot
                        // line instead of scattering.
                        pVelocity = mis * counter/10;
                        pAcceleration = -pVelocity * 0.5f;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    case 3:
                        counter++;
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        // The same growth in quarter steps; from counter 0, the three glows get
                        // 0.25, 0.5 and 0.75 times mis.
                        pVelocity = mis * counter / 4;
                        pAcceleration = -pVelocity * 0.5f;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    default:
                        break;
                }
            }

            public override void AddPArticleAddon()
            {
                // Recomputes the velocity vectors from the current rotation and marks the effect
                // active.
                SetRotationEffect(rotation);
                bp = true;
            }

            public override void SetRotationEffect(float angleDegree)
            {
                // Rotates (-70,0) and (-50,0) about the origin by angleDegree and then applies the
                // resolution fix; with angleDegree 0, both vectors point along negative X.
                mxs = Helper.TRueResolutionFixVect(Helper.RotateVector(Vector2.Zero, new Vector2(-70, 0), angleDegree));
                mis = Helper.TRueResolutionFixVect(Helper.RotateVector(Vector2.Zero, new Vector2(-50, 0), angleDegree));
                rotation = angleDegree;
            }

            public override void Respawn()
            {
                // Restarts the spawn index so that a respawned effect repeats the same velocity
                // spread.
                counter = 0;
                base.Respawn();
            }

            public override void Destroy()
            {
                // The base call runs first and bp is cleared afterwards, so IsActive and
                // IsActiveManager read false once this returns.
                base.Destroy();
                bp = false;
            }
            public override void Die()
            {
                base.Die();
                bp = false;
            }
        }
}
