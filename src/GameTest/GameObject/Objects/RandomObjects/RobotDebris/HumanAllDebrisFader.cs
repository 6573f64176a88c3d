/*
 * A debris piece drawn from any given texture and rectangle: it fades via a Fader, drifts with the
 * ship velocity and level speed, brakes against its initial speed, and keeps attached effects
 * turning with it. When fadeStopSpeed is set, movement and effect tracking stop once the fade
 * Alpha is 0.9 or lower. On death it explodes once and stops its effects.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Player;
using GameTest.GameObject.Interface;
using GameTest.Core;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanAllDebrisFader : RandomObject
    {
        float timerAddon;
        float timeChange;
        float smokeTime;
        Vector2 shipVel;

        /// <summary>
        /// Attached effects; effPos and effRot hold each one's offset and angle at the same index.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>(); 

        float explosionScaler = 1f;

        Fader fader;
        bool fadeStopSpeed;

        float smoketimer = 0f;

        public float timerAddonMax;


        bool accelarate = false;

        public HumanAllDebrisFader(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
             float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, Rectangle rect, Texture2D text, float fadeSpeed, bool fadeStopSpeed, int hp = 35)
            : base (enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {

            generalType = GType.Debris;

            texture = Level.levelShips;

            scale = 1f * scale;
            this.shipVel = shipVel;
            smokeTime = 0f;

            Isdebris = true;

            texture = text;
            source = rect;

            fader = new Fader();
            this.fadeStopSpeed = fadeStopSpeed;

            // A positive fadeSpeed starts a fade; zero or less leaves the piece fully opaque.
            if (fadeSpeed > 0f) fader.Start(fadeSpeed); else fader.Alpha = 1f; 

            timeChange = Helper.Rand(4.1f, 6f);

            explosionScaler = 1f;
            boundRectScaler = 0.65f;
            hardBoundRect = false;

            Health = hp;

            CalculateDebris();

            Isdebris = true;
            // Whatever offsets effPos holds here are shifted by the scaled origin so they become
            // relative to position.
            for (int i = 0; i < effPos.Count; i++) effPos[i] -= origin * Game1.Scaler1600;
        }

        protected override void UpdateAddon(float dt)
        {
            fader.Update(EnemyManager.elapsedMiliseconds);

            // Motion runs while Alpha is above 0.9, or always when fadeStopSpeed is false.
            if (fader.Alpha > 0.9f || !fadeStopSpeed)
            {
                // Once timerAddon passes 0.14 the piece brakes, one time only: speed (40,-30) gets
                // acceleration (-48,36).
                if (timerAddon > 0.14f && !accelarate)
                {
                    acceleration = (-speed) * 1.2f;
                    accelarate = true;
                }

                // Braking stops once |speed.X| + |speed.Y| drops under the resolution-fixed 45.
                if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45f)) acceleration = Vector2.Zero;

                // Ship velocity and level speed move the piece on top of its own speed.
                position = position + shipVel * dt;

                position = position + Level.levelSpeed * dt;

                timerAddon += dt;

                for (int i = 0; i < effects.Count; i++)
                {
                    // Effect offsets are rotated about position by the piece's rotation, so they
                    // stay fixed to the sprite.
                    effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i], -Helper.RadiansToDegree(rotation)));
                    effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
                }
            }
            
        }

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
            spriteBatch.Draw(texture, position, source,
                Color.White * fader.Alpha, rotation, origin, scale, spriteEffect, 0.0f);
        }

        /// <summary>
        /// Can be called more than once; explosions only happen on the first call.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash)
                dieByCrash = true;

            // First call only: explosion, debris burst and smoke, then a 0.2 dying time.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);

                timeDying = 0.2f;
            }

            // Effects are stopped and given 500 to fade out on every call.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }

            IsDying = true;
        }

    }
}
