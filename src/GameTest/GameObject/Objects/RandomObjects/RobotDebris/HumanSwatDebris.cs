/*
 * Runs one piece of debris thrown off a destroyed ship. The constructor picks one of two debris
 * sprites, where values 2 and 3 give the same sprites mirrored, and attaches particle effects,
 * each with a local offset and angle. UpdateAddon brakes the piece, drifts it with the ship and
 * level speed, and keeps every attached effect pinned to its spot on the rotating sprite. Die and
 * DieLeft stop those effects and let them fade, and only the first Die call spawns the explosion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanSwatDebris : RandomObject
    {
        BaseEf smoke, bigSmoke1, bigSmoke2;
        /// <summary>
        /// effects, effPos and effRot are parallel lists: index i in each describes the same
        /// effect, so they are always added to together.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
           
        float explosionScaler = 1.0f;
        float timerAddon, timeChange, smoketimer = 0.0f, smokeTime;
        bool accelarate = false;

        Vector2 smokePos1, smokePos2, shipVel;
        public HumanSwatDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1.0f, float smokeScale = 1.0f) :
            base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Level.levelShips;
            scale = 1.0f * scale;
            this.shipVel = shipVel;
            this.smokeTime = 0;
            
            
            // Values above 1 select the mirrored version: 3 becomes sprite 1 drawn with a
            // horizontal flip.
            if (debris > 1)
            { spriteEffect = SpriteEffects.FlipHorizontally; debris -= 2; }
            
            Isdebris = true;
            switch (debris)
            {
                case 0:
                    // A coin flip decides whether the extra rotating firing effect is attached, so
                    // a piece carries one or two effects.
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        // Offsets are given in pixels of the 1600-wide base art and scaled to the
                        // current resolution.
                        effPos.Add(new Vector2(61, 47) * Game1.Scaler1600);
                        effRot.Add(200);
                    }
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 35, Color.White, 0, 0);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(46, 58) * Game1.Scaler1600);
                    effRot.Add(-35);

                    break;
                case 1:
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 23, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(37, 43) * Game1.Scaler1600);
                        effRot.Add(20);
                    }
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 30, Color.White, 0, 0);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(23, 31) * Game1.Scaler1600);
                    effRot.Add(-90);
                    break;

            }
            // Enum arithmetic: debris 0 picks SwatDebris1 and 1 picks the entry that follows it.
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SwatDebris1 + debris);

            timeChange = Helper.Rand(4.1f, 6.0f);
            explosionScaler = 1.0f;
            boundRectScaler = 0.65f;
            hardBoundRect = true;
            Health = 35;
            CalculateDebris();
            Isdebris = true;

            // Runs after CalculateDebris and shifts each offset by the scaled origin, so the
            // offsets are measured from the point the sprite is drawn around.
            for (int i = 0; i < effPos.Count; i++)
            {
                effPos[i] = effPos[i] - origin * Game1.Scaler1600;
            }
        }
        protected override void UpdateAddon(float dt)
        {
            // Once the piece is 0.14 s old, a one-time acceleration opposite to its velocity is
            // set, at 1.2 times its size, to brake it.
            if (timerAddon > 0.14f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }
            // Braking stops once the combined speed falls below about 20 resolution-scaled units;
            // a fixed opposite acceleration would otherwise reverse the piece.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(20))
            {
                acceleration = Vector2.Zero;
            }
            // On top of its own motion, the piece drifts with the destroyed ship's velocity and
            // the level scroll.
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

            for (int i = 0; i < effects.Count; i++)
            {
                // Each offset is rotated around the piece's position by its current rotation, so
                // the effect stays on the same spot of the sprite. Its emit angle is the rotation
                // minus the stored angle: at rotation 0, an angle of 200 gives -200.
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i], -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
            }
        }

        /// <summary>
        /// When the piece leaves the screen, attached effects stop emitting and fade over 500
        /// rather than vanishing.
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

        public override void Die(bool byCrash)
        {
            // A crash flag, once set, is never cleared here.
            if (byCrash)
                dieByCrash = true;
            // The IsDying guard spawns the explosion, debris and smoke only once, even though Die
            // may be called again; effects are still stopped on every call.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30 * explosionScaler,
                                      Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25.0f * explosionScaler, EffectManager.Effects.DebrisExplosion, position,
                                       Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);
                
                // A short 0.2 dying time is set before the piece is removed.
                timeDying = 0.2f;
            }
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
            IsDying = true;
        }

        /// <summary>
        /// Drawing is left entirely to the base class; attached effects are owned and drawn by the
        /// effect manager.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
