/*
 * Short-lived debris from a magnet saw, drawn as a grey glow layer under the main sprite. A
 * looping fader pulses the main sprite, and its alpha range shrinks over time. A second fader
 * darkens both layers from full brightness. The piece brakes after 0.14 seconds, drifts with the
 * ship velocity and the level speed, and calls Die after 0.75 seconds. Die plays an explosion
 * sound and stops effects only on its first call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.Core;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanMagnetDebris2 : RandomObject
    {
        float timerAddon;
        float timeChange;
        float smokeTime;
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        float explosionScaler = 1;
        Rectangle glow;
        Vector2 glowPos;
        Vector2 glowOrigin;

        Vector2 shipVel;

        Color c;
        Fader fader = new Fader();
        float smoketimer = 0;
        bool accelarate = false;

        Fader scaleFader = new Fader();
        Vector2 unc = new Vector2(55, 0) * Game1.Scaler1600;

        Vector2 tmpPos;

        public HumanMagnetDebris2(int debris,EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, int hp = 35)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {            
            generalType = GType.Debris;
            texture = Level.levelShips;
            scale *= 1;
            this.shipVel = shipVel;
            smokeTime = 0;

            scaleFader.Alpha = 1;
            // The scale fader starts at full alpha and fades out. Its alpha sets the grey level of
            // both layers in Draw.
            scaleFader.FadeOut(15000);

            Isdebris = true;

            // The bounds given here are overwritten every frame in UpdateAddon.
            fader.Start(.0075f, true,0,0,.45f, 1);
            fader.Alpha = 1;

            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.magnetSawDebrisBtm);
            glow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.magnetSawDebrisBtmGrey);
            // Read right after the grey lookup so the placement belongs to the grey layer.
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.magnetSawDebrisBtmGrey);
            glowOrigin = BasicLevelTexture.GetLastOrigin;
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.magnetSawDebrisBtm);
            // The main sprite is looked up again just above, so glowPos ends as the grey placement
            // minus the main sprite's origin, both scaled.
            glowPos -= BasicLevelTexture.GetLastOrigin * Game1.Scaler1600;
         
                timeChange = Helper.Rand(4.1f, 6);
                explosionScaler = 1;

                boundRectScaler = .65f;
                hardBoundRect = false;
                Health = hp;

                CalculateDebris();
                Isdebris = true;

                for (int i = 0; i < effPos.Count; i++) effPos[i] = effPos[i] - origin * Game1.Scaler1600;           
        }

        protected override void UpdateAddon(float dt)
        {
            // After 0.14 seconds a braking acceleration of -1.2 times the current speed is set
            // once. It is cleared when |X| + |Y| speed drops below a resolution-fixed 45.
            if (timerAddon > .14f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }

            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45f)) acceleration = Vector2.Zero;

            fader.Update(EnemyManager.elapsedMiliseconds);
            scaleFader.Update(EnemyManager.elapsedMiliseconds);
            // The pulse range shrinks linearly with time. At timerAddon 0.45 the maximum is 0.95
            // and the minimum 0.6175.
            fader.maxAlpha = MathHelper.Clamp(1 - (timerAddon / 9), 0, 1);
            fader.minAlpha = MathHelper.Clamp((1 - (timerAddon / 9)) * .65f, 0, 1);
            position += shipVel * dt;
            position += Level.levelSpeed * dt;

            timerAddon += dt;
            // Die is called again on every later frame, but its IsDying check makes those calls do
            // nothing.
            if (timerAddon > .75f) Die(false);

            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i],
                    -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The grey level follows the scale fader: an alpha of .5 gives 127 on each channel,
            // with alpha fixed at 255.
            c.R = c.G = c.B = (byte)(255 * scaleFader.Alpha);
            c.A = 255;

            // The glow offset is rotated with the sprite so the grey layer stays attached as the
            // piece spins.
            spriteBatch.Draw(texture,position + Helper.RotateVector(rotation, Vector2.Zero, glowPos),
                glow, c, rotation,glowOrigin, scale, spriteEffect, 0);

            // The main sprite uses the same grey tint, scaled by the pulsing fader's alpha.
            spriteBatch.Draw(texture, position, source, c* fader.Alpha, rotation, origin, scale, spriteEffect, 0);
        }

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
            if (!IsDying)
            {
                AudioManager.Play("sfx_explosion_generic_regular_1");

                if (byCrash) dieByCrash = true;

                for (int i = 0; i < effects.Count; i++)
                {
                    effects[i].StopActivity();
                    effects[i].Die(500);
                }

                IsDying = true;
           }
        }
    }
}
