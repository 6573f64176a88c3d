/*
 * Models a piece of debris from a big human board that drifts with the ship and the level, brakes
 * itself shortly after spawning and may carry rotating fire effects. The constructor selects the
 * sprite region from the debris index and, for indexes 0 and 1, attaches a firing effect with a
 * 50% chance, storing its offset and angle. UpdateAddon moves the object and keeps every attached
 * effect pinned to its offset and rotation, and Die or DieLeft stop and release those effects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanBigBoardDebris : RandomObject
    {
        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;

        float timerAddon = 0f;
        float timeChange;
        float smokeTime = 0;

        Vector2 smokePos1;
        Vector2 smokePos2;

        Vector2 shipVel;

        /// <summary>
        /// Parallel lists: effects[i] is drawn at local offset effPos[i] and turned by effRot[i]
        /// degrees, so entries must be added to all three together.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();

        float explosionScaler = 1f;

        float smoketimer = 0;

        bool accelarate = false;

        /// <summary>
        /// The debris index picks the texture region Humans.BigBoardDebris1 + debris; only 0 and 1
        /// can receive a firing effect.
        /// </summary>
        public HumanBigBoardDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;

            this.texture = Level.levelShips;
            this.scale *= 0.82f;
            this.shipVel = shipVel;
            // The smokeTime argument is not used here; the field is always set to zero.
            this.smokeTime = 0;
            Isdebris = true;

            smoke = null;

            switch (debris)
            {
                case 0:

                    // Each of the two cases attaches its effect with a 50% chance, so some debris
                    // carries no fire at all.
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25f, Color.White);
                        // GetLastCreated returns the effect just made by CreateEffect, so the
                        // setup calls must follow it immediately.
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());

                        // Offset and angle are in sprite space: (29, 34) at 225° for piece 0 and
                        // (54, 31) at -45° for piece 1.
                        effPos.Add(new Vector2(29f, 34f) * Game1.Scaler1600);
                        effRot.Add(225f);
                    }

                    break;

                case 1:

                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25f, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());

                        effPos.Add(new Vector2(54f, 31f) * Game1.Scaler1600);
                        effRot.Add(-45f);
                    }

                    break;
            }

            source = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.BigBoardDebris1+debris);
            timeChange = Helper.Rand(4.1f, 6f);

            explosionScaler = 1f;

            boundRectScaler = 0.65f;
            hardBoundRect = true;

            Health = 35;

            CalculateDebris();

            Isdebris = true;

            // Makes each effect offset relative to the origin as it stands after CalculateDebris,
            // so it matches the point the sprite turns around.
            for(int a=0;a<this.effPos.Count;a++)
                this.effPos[a] -= this.origin * Game1.Scaler1600;
        }



        protected override void UpdateAddon(float dt)
        {
            // Braking begins once, 0.14 s after spawn: acceleration becomes -1.2 times the current
            // speed, so a speed of (100, -50) gives (-120, 60).
            if (timerAddon > 0.14f && !this.accelarate)
            {
                this.acceleration = -this.speed * 1.2f;
                accelarate = true;
            }


            // Braking stops when |vx| + |vy| falls under TrueResolutionFix(45), so the opposing
            // acceleration cannot reverse the piece.
            if (Math.Abs( this.speed.X)  + Math.Abs (this.speed.Y) <Helper.TrueResolutionFix(45f))
                this.acceleration = Vector2.Zero;

            // Ship velocity and level speed are added on top of the object's own motion, so debris
            // keeps drifting with the scene after it brakes.
            position += shipVel * dt;
            position += Core.Level.levelSpeed * dt;

            timerAddon += dt;

            if (smoke != null)
            {
                smoketimer += dt;

                smoke.SetEffectPosition(position);

                // Smoke respawns every 0.05 s until timerAddon reaches smokeTime.
                if (smoketimer > .05f && timerAddon<smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0;
                }
            }

            for (int a = 0; a < effects.Count; a++)
            {
                // Each effect's local offset is rotated around the current position by the
                // sprite's rotation in degrees, so the fire stays attached as the piece spins.
                effects[a].SetParticlesPosition(Helper.RotateVector(position, effPos[a] + position, -Helper.RadiansToDegree(this.rotation)));
                effects[a].SetRotationEffect(-(float)Helper.RadiansToDegree(this.rotation) - this.effRot[a]);
            }
        }


        public override void DieLeft()
        {
            base.DieLeft();

            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500);
            }
        }

        public override void Die(bool byCrash)
        {
            if(byCrash)
                this.dieByCrash = true;

            // Explosion effects and the 0.2 s dying time are set up only on the first call;
            // stopping the attached effects below runs on every call.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);

                // The DebrisExplosion layer depth is set right after creation, because
                // GetLastCreated refers to this effect only until another one is created.
                Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55f * explosionScaler, Color.White);

                timeDying = 0.2f;
            }

            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500);
            }

            this.IsDying = true;
        }
    }
}
