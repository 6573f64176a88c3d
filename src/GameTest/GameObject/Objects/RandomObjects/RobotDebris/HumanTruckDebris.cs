/*
 * One piece of a wrecked truck that brakes to a drift while being carried by the ship and level
 * velocities. Fire or spark effects may ride along with it. The debris index selects one of four
 * sprites; indices 4–7 are horizontally mirrored copies of 0–3. Attached effects are tracked in
 * three parallel lists, holding the effect, its local offset and its angle. UpdateAddon uses these
 * lists to re-place each effect around the rotating piece every frame. Die and DieLeft stop those
 * effects and let them expire.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanTruckDebris : RandomObject
    {
        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;
        /// <summary>
        /// Total dt accumulated in UpdateAddon, used to time the braking start.
        /// </summary>
        float timerAddon = 0;
        float timeChange;

        float smokeTime = 0;

        Vector2 smokePos1;
        Vector2 smokePos2;
        Vector2 shipVel;

        /// <summary>
        /// Multiplies the size of the explosion effects in Die; it stays 1 in this class.
        /// </summary>
        float explosionScaler = 1;

        /// <summary>
        /// effects, effPos and effRot are parallel: index i in each describes the same effect, so
        /// they must always be added together.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();

        float smoketimer = 0;


        public HumanTruckDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
            float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1,float smokeScale=1) :
            base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Level.levelShips;
            scale = 1 * scale;
            this.shipVel = shipVel;
            this.smokeTime = 0;
            Isdebris = true;
            // Only indices 0, 3, 4 and 7 can attach effects, and only when Helper.TrueOrFalse
            // returns true. Indices 1 and 2 never get any.
            switch (debris)
            {
                case 0:
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        // Offsets are in 1600-layout pixels from the sprite's top-left; the end of
                        // the constructor rebases them onto the origin.
                        effPos.Add(new Vector2(49, 39) * Game1.Scaler1600);
                        effRot.Add(-45);

                        Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 35, Color.White, 0, 0);

                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(22, 50) * Game1.Scaler1600);
                        effRot.Add(-35);
                    }
                    break;
                case 4:
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(49, 39) * Game1.Scaler1600);
                        effRot.Add(-45);

                        Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 35, Color.White, 0, 0);

                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(22, 50) * Game1.Scaler1600);
                        effRot.Add(-35);
                    }
                    break;
                case 3:
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 23, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());


                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(41, 36) * Game1.Scaler1600);
                        effRot.Add(0);
                    }
                    break;
                case 7:
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 23, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());


                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(20, 36) * Game1.Scaler1600);
                        effRot.Add(180);
                    }
                    break;
                case 1:
                    break;
                case 2:
                    break;
            }
            // Mirrored indices are flipped and reduced to their base sprite, with horizontal speed
            // negated. Example: debris 6 flips, becomes 2, and uses Humans entry 187.
            if (debris > 3)
            {
                spriteEffect = SpriteEffects.FlipHorizontally;
                debris -= 4;
                speed.X *= -1;
            }
            // debris is 0–3 here, so the sprite is one of Humans entries 185–188.
            source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(185 + debris));

            // Pieces 1–3, including mirrored 5–7 already reduced above, follow the ship at 60% of
            // its velocity. Pieces 0 and 4 keep the full velocity.
            if (debris == 1 || debris == 2 || debris == 3) this.shipVel *= 0.6f;

            if (debris == 5 || debris == 6 || debris == 7) this.shipVel *= 0.6f;

            timeChange = Helper.Rand(4.1f, 6); 

            explosionScaler = 1;


            boundRectScaler = 0.65f;
            hardBoundRect = true;
            Health = 35;

            CalculateDebris();
            Isdebris = true;
            // Shifts each effect offset from the sprite's top-left to be relative to its origin,
            // the point position refers to. UpdateAddon rotates the offsets about that point.
            for (int i = 0; i < effPos.Count; i++ )
                effPos[i] -= origin * Game1.Scaler1600;

        }

        /// <summary>
        /// Ensures the braking acceleration is set only once, from the speed at that moment.
        /// </summary>
        bool accelarate = false;
        protected override void UpdateAddon(float dt)
        {

            // After 0.1 of accumulated time, acceleration opposes the current speed at 1.2 times
            // its size. Example: speed (100, 0) gives acceleration (-120, 0).
            if (timerAddon > 0.1f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }

            // Once the summed speed components fall below the resolution-adjusted 20, braking
            // stops so the piece does not reverse direction.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(20)) acceleration = Vector2.Zero;
            // Ship and level velocities are added on top of the piece's own motion, so the debris
            // drifts with the scene.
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

            // Each effect is rotated about the debris position by its rotation in degrees. Its
            // emission angle is the negated rotation minus the stored effRot. Example: rotation 0
            // and effRot -45 give an angle of 45.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i],
                    (-Helper.RadiansToDegree(rotation))));
                effects[i].SetRotationEffect((float)-Helper.RadiansToDegree(rotation) - effRot[i]);
            }
        }


        /// <summary>
        /// Stops new particles and gives existing ones 500 to fade, so attached effects do not
        /// outlive the piece.
        /// </summary>
        public override void DieLeft()
        {
            base.DieLeft();
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
        }

        /// <summary>
        /// Only the first call spawns the explosion, debris and smoke effects, because of the
        /// IsDying guard. Every call stops the attached effects. A true byCrash is never cleared by
        /// a later false call.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash) dieByCrash = true;
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30 * explosionScaler,
                    Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion, position,
                   Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);


                // Sets a short dying period once the explosion has been spawned.
                timeDying = 0.2f;
            }
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }

            IsDying = true;
        }
    }
}
