/*
 * A debris piece from the garbage part of the truck. It shares the structure of the other truck
 * debris: an index picks the sprite and mirroring, and one grey rotating smoke effect may be
 * attached with a stored offset and base angle. UpdateAddon brakes the piece after a short delay
 * while it drifts with the truck and the level scroll, and it turns the smoke with the piece. Die
 * fires a larger one-time explosion and retires the attached smoke on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Weapons;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Core;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanTruckGarbageDebris : RandomObject
    {
        #region Variables

        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;

        float timerAddon = 0;
        float timeChange;
        float smokeTime;
        float explosionScaler = 1;
        float smoketimer = 0;

        Vector2 smokePos1;
        Vector2 smokePos2;

        /// <summary>
        /// Parallel lists: index i of effects, effPos and effRot describe the same attached effect.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();

        Vector2 shipVel;

        bool accelarate = false;

        #endregion Variables

        #region Methods

        public HumanTruckGarbageDebris(int debris, GameTest.GameObjectManager.EnemyManager enemyManager,
            Vector2 setposition, Vector2 setspeed,
            Vector2 setacceleration,
            float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;

            texture = Level.levelShips;
            scale *= 1;

            this.shipVel = shipVel;

            this.smokeTime = 0;

            Isdebris = true;

            // Every index from 0 to 3 may attach the same grey smoke effect, each only on a coin
            // flip. The offset is (50, 29) for 0 and 2 and (56, 45) for 1 and 3, and each index
            // has its own base angle. Any other index attaches nothing.
            switch (debris)
            {
                case 0:
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 25, new Color(70,70,70), 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(50, 29) * Game1.Scaler1600);
                        effRot.Add(155);
                    }
                    break;
                case 1: // Mysor garbage debris
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 25, new Color(70, 70, 70), 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(56, 45) * Game1.Scaler1600);
                        effRot.Add(-115);
                    }
                    break;
                case 2: // Mysor garbage debris
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 25, new Color(70, 70, 70), 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(50, 29) * Game1.Scaler1600);
                        effRot.Add(335);
                    }
                    break;
                case 3: // Mysor garbage debris
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 25, new Color(70, 70, 70), 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(56, 45) * Game1.Scaler1600);
                        effRot.Add(65);
                    }
                    break;
            }

            // Indices 2 and 3 are mirrored copies of 0 and 1: the sprite flips, the index drops by
            // 2 and horizontal speed reverses.
            if (debris > 1)
            {
                spriteEffect = SpriteEffects.FlipHorizontally;
                debris -= 2;
                speed.X *= -1;
            }

            // After the flip step the index is 0 or 1, giving Humans 197 or 198; for example,
            // debris 3 becomes 1 and selects 198.
            source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(182 + 15 + debris));
            timeChange = Helper.Rand(4.1f, 6.0f);

            explosionScaler = 1;
            
            boundRectScaler = 0.65f;
            hardBoundRect = true;
            // Health is 35, above the 15 of the other truck debris, so this piece takes more hits
            // before Die runs.
            Health = 35;
            CalculateDebris();

            Isdebris = true;
            // The offsets are moved to be relative to origin, the point UpdateAddon rotates them
            // around.
            for (int a = 0; a < effPos.Count; a++)
                effPos[a] -= origin * Game1.Scaler1600;
        }

        protected override void UpdateAddon(float dt)
        {
            // The braking acceleration is set only once, from the speed at 0.14, and cleared when
            // |x| + |y| falls below the resolution-fixed 45, so the piece comes to rest rather
            // than reversing.
            if (timerAddon > 0.14f && !accelarate)
            {
                this.acceleration = -speed * 1.2f;
                accelarate = true;
            }
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45f))
                acceleration = Vector2.Zero;

            // Truck velocity and level scroll are applied directly to position, apart from the
            // braking acceleration.
            position += shipVel * dt;
            position += Level.levelSpeed * dt;
            timerAddon += dt;

            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                if (smoketimer > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0;
                }

            }

            // The smoke's position and angle follow the piece's rotation, so the plume stays on
            // the same spot of the sprite as it spins.
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].SetParticlesPosition(Helper.RotateVector(position, position + effPos[a], -Helper.RadiansToDegree(rotation)));
                effects[a].SetRotationEffect(
                    -(float)Helper.RadiansToDegree(rotation) - effRot[a]);
            }
        }

        /// <summary>
        /// Each effect is stopped first, so it spawns no new particles during its 500 fade.
        /// </summary>
        public override void DieLeft()
        {
            base.DieLeft();
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500);
            }
        }

        /// <summary>
        /// Sizes here are about twice those of the other truck debris (30, 25 and 55 against 15, 10
        /// and 25). IsDying ensures they are created only once.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash)
                dieByCrash = true;
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion,
                    position, 30 * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion,
                    position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);
                timeDying = 0.2f;
            }

            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500);
            }
            IsDying = true;
        }

        #endregion Methods
    }
}
