/*
 * A short-lived piece of magnet-saw debris that rides along with the ship and the level. It draws
 * a pulsing glow over its sprite and a long smoke effect that the caller supplies. After three
 * quarters of a second it blows itself up. The smoke stays hidden from normal drawing and is
 * rendered by this object's Draw only while it is alive; Die makes it drawable. Die spawns a
 * layered explosion of fire, debris, lights, smoke and waves, plus a screen shake, all once and
 * carried by the level's additional speed.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using GameTest.Core;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanMagnetDebris : RandomObject
    {
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        float timerAddon;
        float timeChange;
        float explosionScaler = 1f;
        Fader fader = new Fader();
        float smokeTime;
        float smoketimer = 0;
        Rectangle glow;
        Vector2 glowPos;
        Vector2 glowOrigin;
        bool accelarate = false;
        Vector2 shipVel;
        /// <summary>
        /// Smoke effect supplied by the caller; this object sets its layer and visibility and draws
        /// it directly.
        /// </summary>
        BaseEf bigsmoke;
        Vector2 tmpPos;
        Vector2 unc = new Vector2(55, 0) * Game1.Scaler1600;
        /// <summary>
        /// hp defaults to 35 and becomes Health.
        /// </summary>
        public HumanMagnetDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel,BaseEf smokeLong, int hp
            = 35)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;

            texture = Level.levelShips;

            scale = 1 * scale;
            bigsmoke = smokeLong;
            bigsmoke.SetLayerDepth(1);
            // Hidden from normal drawing; Draw renders it with DrawNoCheck while alive, and Die
            // sets IsDrawble back to true.
            bigsmoke.IsDrawble = false;

            this.shipVel = shipVel;

            smokeTime = 0;

            Isdebris = true;
            // Looping glow pulse that starts at full alpha; UpdateAddon narrows its range over
            // time.
            fader.Start(0.0075f, true, 0f, 0f, 0.55f, 1f);
            fader.Alpha = 1;

            glow = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawDebrisTopGlow);
            // glowPos ends up as the glow's placement minus the sprite's, both scaled, giving the
            // glow's offset from the sprite. Each placement is read right after its own GetHumans
            // call, so these lines depend on their order.
            glowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            source = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawDebrisTop);
            glowPos -= Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The glow is fetched again so that GetLastOrigin returns the glow's origin rather
            // than the sprite's.
            glow = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawDebrisTopGlow);
            glowOrigin = Utlities.BasicLevelTexture.GetLastOrigin;

            timeChange = Utlities.Helper.Rand(4.1f, 6f);
            explosionScaler = 1;
            boundRectScaler = 0.65f;
            hardBoundRect = false;

            Health = hp;

            CalculateDebris();

            Isdebris = true;

            for (int i = 0; i < effPos.Count; i++) effPos[i] -= origin * Game1.Scaler1600;
        }

        protected override void UpdateAddon(float dt)
        {
            fader.Update(EnemyManager.elapsedMiliseconds);
            // The pulse range narrows with age; at timerAddon 0.45 the max is 1 - 0.45/9 = 0.95
            // and the min is 0.95 × 0.65 = 0.6175.
            fader.maxAlpha = MathHelper.Clamp(1f - timerAddon / 9f, 0f, 1f);
            fader.minAlpha = MathHelper.Clamp((1f - timerAddon / 9f) * 0.65f, 0f, 1f);
            // After 0.75 seconds the debris destroys itself; Die checks IsDying, so the calls on
            // later frames do nothing more.
            if (timerAddon > 0.75f) Die(false);
                position += shipVel * dt;
            position += Level.levelSpeed * dt;
            timerAddon += dt;
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].SetParticlesPosition(Utlities.Helper.RotateVector(position, position + effPos[i], -Utlities.Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Utlities.Helper.RadiansToDegree(rotation) - effRot[i]);
            }
        }
       

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The smoke is drawn first so it sits beneath the glow and sprite, and it stops being
            // drawn here once dying.
            if(!IsDying) bigsmoke.DrawNoCheck(Game1.spriteBatch);
            // glowPos is passed through RotateVector with the sprite's rotation so the glow
            // follows the turning sprite; it is drawn before the sprite, so it lies underneath.
            spriteBatch.Draw(texture, position + Utlities.Helper.RotateVector(rotation, Vector2.Zero, glowPos), glow, Color.White * fader.Alpha, rotation, glowOrigin, scale, spriteEffect, 0);
            spriteBatch.Draw(texture, position, source, Color.White, rotation, origin, scale, spriteEffect, 0);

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

        public override void Die(bool byCrash)
        {

            if (!IsDying)
            {
                bigsmoke.IsDrawble = true;
                if (byCrash) dieByCrash = true;
                if (!IsDying)
                {
                    // The current speed is saved and swapped for the level's additional speed ×
                    // 1000, so every explosion effect below launches with the scene's motion; it
                    // is restored at the end.
                    tmpPos = speed;
                    speed = Core.Level.additionalSpeedVect * 1000;

                    // Explosion center is shifted 30 units left and 10 up from the debris, scaled
                    // to the window.
                    Vector2 pos = new Vector2();
                    pos.X = -Game1.Scaler1600 * 30f;
                    pos.Y = -Game1.Scaler1600 * 10f;

                    // This local scale hides the field and shrinks every effect size below; for
                    // example, 55 × 0.85 = 46.75.
                    float scale = 0.85f;

                    //Fire
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BombExplosion,
                           position + pos, speed, 55 * scale, new Color(150, 150, 150));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty,
                        position + pos, speed, 75 * scale, new Color(255, 190, 46));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion,
                        position + pos, speed * 0.5f,
                        Utlities.Helper.FixX(12.5f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f) * scale, Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // Both lights get the same impulse and the top layer depth of 255.
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + pos,
                         new Vector2(65f, 35f) * scale, new Color(255, 196, 46) * 0.65f, 0.15f, 0.8f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + pos,
                        new Vector2(25f, 25f) * scale, new Color(255, 196, 46) * 0.65f, 0.15f, 0.8f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, pos + position,
                        speed * 0.3f, 62 * scale, new Color(100, 100, 100) * 0.7f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere,
                           position + pos, speed * 0.3f, 80 * scale, 0.2f, 0.3f,
                           EffectManager.EffectProfile.Robots, 70f, 1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateCircle3D(position + pos, speed, 19 * scale, 0f, 1.5f, new Color(255, 190, 50));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + pos, speed * 0.5f,
                        250 * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 1f, 75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // A short camera shake goes with the blast.
                    Game1.PostEffect.shake.CreateShake(0.1f, 4f, 0f, 0.2f, 5f);

                }
                for (int i = 0; i < effects.Count; i++)
                {
                    effects[i].StopActivity();
                    effects[i].Die(500f);
                }

                // The restore sits inside the outer IsDying guard, so it runs only together with
                // the save above.
                speed = tmpPos;

                IsDying = true;
            }
        }
    }
}
