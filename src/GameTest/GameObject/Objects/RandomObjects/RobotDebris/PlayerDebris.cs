/*
 * Spawns one of eight pieces of the player's wrecked ship as a drifting debris object and keeps
 * its particle effects attached to it. The constructor picks the sprite and builds a set of
 * effects for the chosen piece. It stores each attached effect's local offset and extra angle in
 * three parallel lists that share one index. UpdateAddon moves and brakes the piece, trails smoke
 * for a limited time, and re-places every attached effect around the rotated sprite. DieLeft and
 * Die shut those effects down, and Die also spawns the explosion, once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using ParticleSystem;
using ParticleSystem.ParticleSys;
using GameTest.Core;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class PlayerDebris : RandomObject
    {
        /// <summary>
        /// Trail smoke that UpdateAddon moves to the piece and respawns. It stays null for pieces 4
        /// and 5, and may be set to null at random at the end of the constructor.
        /// </summary>
        BaseEf smoke;
        BaseEf bigSmoke1, bigSmoke2;
        /// <summary>
        /// Seconds since spawn, added up in UpdateAddon; it decides when braking starts and how
        /// long smoke is respawned.
        /// </summary>
        float timerAddon;
        float timeChange;
        /// <summary>
        /// Seconds from spawn during which the trail smoke keeps being respawned.
        /// </summary>
        float smokeTime;
        Vector2 smokePos1, smokePos2, shipVel;
        /// <summary>
        /// effects, effPos and effRot are parallel lists: entry i of each describes the same
        /// attached effect, so every add must push to all three.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        /// <summary>
        /// Multiplies the size of the death explosion in Die; it is 0.7 for piece 0 and 1 for the
        /// other cases.
        /// </summary>
        float explosionScaler = 1;
        /// <summary>
        /// Seconds since the last smoke respawn.
        /// </summary>
        float smoketimer = 0;
        /// <summary>
        /// Set once braking has been applied, so the braking acceleration is computed only from the
        /// speed at that moment.
        /// </summary>
        bool accelarate = false;

        /// <summary>
        /// debris selects both the sprite and the effect layout. The base receives twice the given
        /// speed, while the firing effects below get the undoubled setspeed.
        /// </summary>
        public PlayerDebris(int debris, GameObjectManager.EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation,
            float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed * 2, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Game1.objectsTexture;
            // This 0.9 shrink is matched by the 0.9 applied to the effect offsets at the end of
            // the constructor.
            scale = 0.9f * scale;
            // Added to the position every frame in UpdateAddon, so the piece keeps moving with
            // this velocity.
            this.shipVel = shipVel;
            this.smokeTime = smokeTime;
            // Piece n uses Player texture entry 35 + n, so debris 0..7 maps to entries 35..42.
            source = Utlities.BasicLevelTexture.GetPlayer((Utlities.BasicLevelTexture.Player)(35 + debris));

            // Each case creates that piece's effects and records, for each attached one, an offset
            // in 1600-scale pixels and an extra angle in degrees. A value outside 0..7 creates no
            // effects and keeps the default explosion scale of 1.
            switch (debris)
            {
                case 0:
                    // The smoke is not added to effects: UpdateAddon moves it as a whole with
                    // SetEffectPosition instead of rotating it with the sprite.
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, position, 15, new Color(25, 25, 25));
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 16, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    // Only effects added to this list follow the piece's rotation and are stopped
                    // on death.
                    effects.Add(Game1.effectManager.GetLastCreated());
                    // The offset is in texture pixels scaled to the current resolution; it is made
                    // relative to the origin at the end of the constructor.
                    effPos.Add(new Vector2(15, 15) * Game1.Scaler1600);
                    effRot.Add(-20);
                    timeChange = Utlities.Helper.Rand(4.1f, 6);
                    explosionScaler = 0.7f;
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 1:
                    timeChange = Utlities.Helper.Rand(4.1f, 6);
                    explosionScaler = 1f;
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, position, 14, new Color(25, 25, 25)); 
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 27, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(15, 7) * Game1.Scaler1600);
                    effRot.Add(-90);
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 12, new Color(70, 70, 70));
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(14, 9) * Game1.Scaler1600);
                    effRot.Add(-90);
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 2:
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, position, 15, new Color(25, 25, 25));
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    timeChange = Utlities.Helper.Rand(4.1f, 6);
                    explosionScaler = 1f;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 13, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(39, 12) * Game1.Scaler1600);
                    effRot.Add(-70);
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 3:
                    timeChange = Utlities.Helper.Rand(4.1f, 6);
                    explosionScaler = 1f;
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, position, 11, new Color(25, 25, 25)); 
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 27, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(19, 17) * Game1.Scaler1600);
                    effRot.Add(180);
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 4:
                    timeChange = Utlities.Helper.Rand(4.1f, 6);
                    explosionScaler = 1f;
                    // Pieces 4 and 5 create no trail smoke, so smoke stays null for them.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 16, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(17, 21) * Game1.Scaler1600);
                    effRot.Add(0);
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 30, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(17, 12) * Game1.Scaler1600);
                    effRot.Add(-135);
                    boundRectScaler = 0.65f;
                    hardBoundRect = true;
                    break;
                case 5:
                    timeChange = Utlities.Helper.Rand(4.1f, 6);
                    explosionScaler = 1f;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 17, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(24, 19) * Game1.Scaler1600);
                    effRot.Add(110);
                    boundRectScaler = 0.55f;
                    hardBoundRect = true;
                    break;
                case 6:
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, position, 14, new Color(25, 25, 25));
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    timeChange = Utlities.Helper.Rand(4.1f, 6);
                    explosionScaler = 1f;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 14, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(29, 13) * Game1.Scaler1600);
                    effRot.Add(200);
                    boundRectScaler = 0.55f;
                    hardBoundRect = true;
                    break;
                case 7:
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, position, 14, new Color(25, 25, 25));
                    smoke = Game1.effectManager.GetLastCreated();
                    smoke.SetLayerDepth(1);
                    timeChange = Utlities.Helper.Rand(4.1f, 6);
                    explosionScaler = 1f;
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 28, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(36, 12) * Game1.Scaler1600);
                    effRot.Add(90);
                    boundRectScaler = 0.55f;
                    hardBoundRect = true;
                    break;
            }
            // Drops the smoke reference when the first two calls both return true, or when all
            // three of the next calls do. The created effect remains, but this object no longer
            // moves or respawns it.
            if (Utlities.Helper.TrueOrFalse() && Utlities.Helper.TrueOrFalse() 
                || Utlities.Helper.TrueOrFalse() && Utlities.Helper.TrueOrFalse() && Utlities.Helper.TrueOrFalse())
                smoke = null;
            Health = 120;
            // Runs before the offset loop, which reads origin as it is set at this point.
            CalculateDebris();
            // Turns each stored offset into one relative to the sprite origin and shrinks it by
            // 0.9 to match the sprite scale. For example, offset (15,15) with origin (20,20) and a
            // scale factor of 1 becomes (-4.5,-4.5).
            for (int i = 0; i < effPos.Count; i++)
            {
                effPos[i] -= origin * Game1.Scaler1600;
                effPos[i] *= 0.9f;
            }
        }

        protected override void UpdateAddon(float dt)
        {
            // Braking starts once, after 0.15 s. The acceleration is fixed at minus twice the
            // speed at that moment, which would bring that speed to zero in 0.5 s; for example,
            // speed (300,0) gets (-600,0).
            if (timerAddon > 0.15f && !accelarate)
            {
                acceleration = -speed * 2;
                accelarate = true;
            }
            // When the summed absolute speed components fall below the resolution-adjusted 50,
            // acceleration is cleared, so the fixed braking does not push the piece backwards.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Utlities.Helper.TrueResolutionFix(50))
                acceleration = Vector2.Zero;
            // Adds the ship's velocity and the level scroll to the position every frame.
            position += shipVel * dt;
            position += Level.levelSpeed * dt;
            // Incremented after the braking check, so that check sees the time up to the previous
            // frame.
            timerAddon += dt;
            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                // Respawns smoke at most once per 0.05 s, and only while the piece is younger than
                // smokeTime. After that the trail is still moved but not refreshed.
                if (smoketimer > 0.05f && timerAddon < smokeTime * 1)
                {
                    smoke.Respawn();
                    smoketimer = 0;
                }
            }
            // Rotates each offset around the piece's position by the negated rotation in degrees.
            // It turns the effect by that angle minus its extra angle, so the emitters stay on the
            // same spot of the sprite as it spins.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].SetParticlesPosition(Utlities.Helper.RotateVector(position, position + effPos[i], -Utlities.Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Utlities.Helper.RadiansToDegree(rotation) - effRot[i]);
            }
        }

        /// <summary>
        /// Stops and kills every attached effect after the base handling; no explosion is spawned
        /// on this path.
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
        /// Only a true byCrash is recorded; a later call with false does not clear it.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash)
                dieByCrash = byCrash;
            // The explosion, debris burst and smoke are spawned only on the first call, scaled by
            // explosionScaler. For piece 0, sizes 20, 25 and 55 become 14, 17.5 and 38.5.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.NewExplosion, position, 20 * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Utlities.Helper.FixX(10) * explosionScaler, Color.White, 22);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);
                timeDying = 0.2f;
            }
            // Attached effects are stopped on every call, even when the piece is already dying.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
            // Set last, so the check above sees the state from before this call.
            IsDying = true;
        }

    }
}
