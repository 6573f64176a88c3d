/*
 * Spawns one piece of tower debris that drifts with the level and the ship, brakes to a crawl,
 * fades out and removes itself. The constructor picks the sprite from the debris index and shifts
 * the effect offsets left by CalculateDebris. UpdateAddon runs a single clock, timerAddon, that
 * drives braking, smoke, fading and death. Draw reads the fading state that UpdateAddon sets. Die
 * and DieLeft both stop and release the attached effects so they outlive the debris only briefly.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class TowerDebris : RandomObject
    {
        /// <summary>
        /// Shared per-object clock in seconds; every timed step in UpdateAddon compares against it.
        /// </summary>
        BaseEf smoke, bigSmoke1, bigSmoke2;
        private float timerAddon;
        private float timeChange;
        private float smokeTime;
        private float smoketimer = 0f;
        /// <summary>
        /// Set once braking has started, so the braking acceleration is computed from the speed at
        /// that moment and not recomputed every frame.
        /// </summary>
        private bool accelarate = false;
        /// <summary>
        /// These three lists are read by matching index, so an entry at index i in one belongs with
        /// index i in the other two.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();

        float explosionScaler = 1.0f;
        private Vector2 smokePos1, smokePos2;

        private Vector2 shipVel;
        /// <summary>
        /// Alpha multiplier used by Draw once fading is true; it starts at 1 and falls at 0.75 per
        /// second.
        /// </summary>
        private float fader;
        private bool fading;
        


        public TowerDebris(int debris, EnemyManager enemyManager,
                               Vector2 setposition, Vector2 setspeed,
                               Vector2 setacceleration, float setrotation,
                               float setrotationSpeed,
                               float setsize,Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f)
            :base(enemyManager, setposition, setspeed, setacceleration, setrotation,
                                  setrotationSpeed,setsize)
        {

            generalType = GType.Debris;
            texture = Core.Level.levelShips;
            scale *= 1.0f;

            this.shipVel = shipVel;
            this.smokeTime = smokeTime;

            forcestrikepower = 0f;
            // Indices 0 to 3 each pick a different sprite but share the same timing, explosion
            // scale and collision settings.
            switch (debris)
            {
                case 0:
                    source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.eggDebrisTop);
                    timeChange = Utlities.Helper.Rand(4.1f, 6f);
                    explosionScaler = 1.0f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 1:
                    source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.eggDebrisMid);
                    timeChange = Utlities.Helper.Rand(4.1f, 6f);
                    explosionScaler = 1.0f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 2:
                    source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.eggDebrisBtm);
                    timeChange = Utlities.Helper.Rand(4.1f, 6f);
                    explosionScaler = 1.0f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 3:
                    source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.TowerGoldD4);
                    timeChange = Utlities.Helper.Rand(4.1f, 6f);
                    explosionScaler = 1.0f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                

            }

            // A near-zero health value means almost any hit finishes the debris, while
            // CrashDamagePower.None keeps it from hurting what it hits.
            Health = 0.001f;
            damageCrash = Game1.CrashDamagePower.None;

            CalculateDebris();

            // This runs after CalculateDebris, so it shifts whatever offsets that call stored,
            // moving them from the sprite's top-left into origin-centred space.
            for (int i = 0; i < effPos.Count; i++)
                effPos[i] -= origin * Game1.Scaler1600;

        }


        protected override void UpdateAddon(float dt)
        {
        
            // Braking starts after 0.14 s: acceleration is set opposite to the current speed at
            // 1.2 times its size, so speed (100, 0) gets acceleration (-120, 0).
            if (timerAddon > 0.14f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }

            // Braking stops once |X|+|Y| drops below the resolution-adjusted 55, so the debris
            // keeps a slow drift and never reverses.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Utlities.Helper.TrueResolutionFix(55f)) acceleration = Vector2.Zero;

            position += Core.Level.levelSpeed * dt;
            position += shipVel * dt;

            

            // timerAddon is increased only further down, so these checks see last frame's time.
            // Fading starts at 2 s and reaches zero alpha near 2 + 1/0.75 ≈ 3.33 s, before the 5.8
            // s death.
            if (timerAddon > 5.8f)
              Die(false);

            if (timerAddon > 2f && !fading)
            {
                fading = true;
                fader = 1.0f;
            }

            if (fading)
            {
                fader -= 0.75f * dt;
            }

            timerAddon += dt;
            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                // Smoke is re-emitted every 0.05 s only while the clock is under smokeTime, which
                // defaults to 1 s.
                if (smoketimer > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0f;
                }
            }


            // Each effect is placed at position plus its offset, rotated about position by the
            // sprite rotation in degrees. Its own angle is the negated sprite angle minus its
            // stored extra rotation.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].SetParticlesPosition(Utlities.Helper.RotateVector(position,
                    position + effPos[i], -Utlities.Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Utlities.Helper.RadiansToDegree(rotation) - effRot[i]);
            }

        }

        /// <summary>
        /// On leaving the screen the effects stop emitting and get 500 to let live particles
        /// finish.
        /// </summary>
        public override void DieLeft()
        {
            base.DieLeft();
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!fading)
                spriteBatch.Draw(Game1.objectsTexture, position,
                                source, Color.White, rotation, origin, scale, SpriteEffects.None, 0f);
            else
                spriteBatch.Draw(Game1.objectsTexture, position,
                                source, Color.White  * fader, rotation, origin, scale, SpriteEffects.None, 0f);
            
        }

        /// <summary>
        /// timeDying is set only on the first call. Later calls still stop the effects and keep
        /// IsDying set, so calling Die twice does not reset the dying timer.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash) dieByCrash = true;
            if (!IsDying)
            {
                timeDying = 0.2f;
            }
         
                for (int i = 0; i < effects.Count; i++)
                {
                    effects[i].StopActivity();
                    effects[i].Die(500f);
                }
                IsDying = true;
        }

    }
}
