/*
 * Animates the blue sphere at the core's centre. Four direction faders push it around a fixed
 * point, and a scale fader makes the main sprite pulse. mainColorFader fades both the sprite and
 * five shield particle effects from EffectManager, which are moved to the sphere in each Update. A
 * jittered timer now and then changes the speed of one direction fader and, half the time, the
 * scale fader.
 */
using System.Collections.Generic;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy.ComplexEnemies;
using ParticleSystem.ParticleSys;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CoreBossSphere
    {
        Rectangle main;
        Rectangle glow;

        Vector2 glowOrigin ;
        Vector2 mainOrigin;
        List<Fader> faders;
        float Scale;
        List<BaseEf> effectsMid;
        Vector2 defaultPos;
        Fader scaleFader;
        Vector2[] d;

        Fader[] faderD;
        Fader mainColorFader;
        Color glowColor = new Color(0, 34, 153);
        float timerChangeD;
        public Vector2 position;
        Fader glowFader;

        public CoreBossSphere(Vector2 pos)
        {

            Scale = Game1.Scaler1600;
            faders = new List<Fader>();

            glowFader = new Fader();
            glowFader.Start(0.001f, true, 0, 0, 0.5f, 1f);
            faders.Add(glowFader);

            main = new Rectangle(196, 177, 113, 110);
            glow = new Rectangle(419,14,142,143);

            mainOrigin.X = main.Width / 2;
            mainOrigin.Y = main.Height / 2;

            glowOrigin.X = glow.Width / 2;
            glowOrigin.Y = glow.Height / 2;

            defaultPos = pos;

            effectsMid = new List<BaseEf>();
            // position is still the zero vector here, so the effects start at the origin until the
            // first Update moves them; Draw likewise needs one Update first.
            Game1.effectManager.CreateEffect(
               EffectManager.Effects.ShieldAbsorb,
               position, 110, new Color(0, 30, 135)*0.5f);
            effectsMid.Add(Game1.effectManager.GetLastCreated());
            Game1.effectManager.CreateEffect(
                EffectManager.Effects.ShieldDistortAbsorb,
                position, 110, Color.White * 0.75f);
            effectsMid.Add(Game1.effectManager.GetLastCreated());
            Game1.effectManager.CreateEffect(
                EffectManager.Effects.ShieldDistortAbsorb,
                position, 110, Color.White * 0.75f);
            effectsMid.Add(Game1.effectManager.GetLastCreated());
            Game1.effectManager.CreateEffect(
                EffectManager.Effects.ShieldDistortAbsorb,
                position, 110, Color.White * 0.75f);
            effectsMid.Add(Game1.effectManager.GetLastCreated());
            Game1.effectManager.CreateEffect(
                EffectManager.Effects.ShieldDistortAbsorb,
                position, 120, Color.White * 0.75f);
            effectsMid.Add(Game1.effectManager.GetLastCreated());


            // d holds ±p along each axis; the pairs cancel in Update, so the sphere moves at most
            // 7 scaled units from defaultPos on each axis.
            float p = 7;
            d = new Vector2[4];
            d[0]= new Vector2(p,0)*Game1.Scaler1600;
            d[1] = new Vector2(0, p) * Game1.Scaler1600;
            d[2] = new Vector2(0, -p) * Game1.Scaler1600;
            d[3] = new Vector2(-p, 0) * Game1.Scaler1600;

            faderD = new Fader[4];
            for (int i = 0; i < 4; i++)
            {
                faderD[i] = new Fader();
                faderD[i].Start(0.0005f, true,0);
                faderD[i].SaveBaseSpeed();
                faderD[i].slowSoft = true;
                faders.Add(faderD[i]);
                // Random start alphas keep the four direction faders out of phase.
                faderD[i].Alpha = Helper.Rand(0,1);
                
            }
            scaleFader = new Fader();

            scaleFader.slowSoft = true;
            scaleFader.Start(0.00075f, true, 0, 0, 0.925f,1f);
            scaleFader.DefaultMinimalSlowSoft = 0.00075f;
            scaleFader.Alpha = 1;
            scaleFader.SaveBaseSpeed();

            faders.Add(scaleFader);

            mainColorFader = new Fader();
            mainColorFader.slowSoft = true;
            mainColorFader.Start(0.0001f,true,500,500,0.85f,1f);
            faders.Add(mainColorFader);
        }

        public void Update(float miliseconds)
        {
            // Rebuilt from defaultPos each frame, so offsets never build up. Example: faderD
            // alphas 0.8, 0.5, 0.5, 0.2 give x = 7 * (0.8 - 0.2) = 4.2 and y = 7 * (0.5 - 0.5) =
            // 0, then scaled.
            position = defaultPos;
            for (int i = 0; i < 4; i++)
                position += d[i]*faderD[i].Alpha;

            // After passing 1500 it resets to a random value in [-500, 500] and grows at 0.5 to 1
            // times real time, so the next change comes after 1000 to 4000 ms.
            timerChangeD+= miliseconds*Helper.Rand(0.5f,1f);

            if (timerChangeD > 1500)
            {
                timerChangeD = Helper.Rand(-500, 500);
                // Rescales one random direction fader by a random percent; scaleFader follows on a
                // coin flip.
                faderD[(int)Helper.Rand(0, 4)].SetAllSpeedPercent(Helper.Rand(0, 1));
                if (Helper.TrueOrFalse())
                    scaleFader.SetAllSpeedPercent(Helper.Rand(0, 1));
            }

            for (int i =0;i<faders.Count;i++)
            {
                faders[i].Update(miliseconds);
            }

            for (int i = 0; i < effectsMid.Count; i++)
            {
                effectsMid[i].SetParticlesPosition(position);
                // The particles share mainColorFader with the main sprite, so they fade together.
                effectsMid[i].SetAlphasPercent(mainColorFader.Alpha);
            }
            
        }

        public void Draw()
        {
            // The glow is drawn first so the main sprite covers it; glowFader only dims the fixed
            // blue tint.
            Game1.spriteBatch.Draw(Level.bossTexture,
                position,
                    glow,glowColor*glowFader.Alpha, 0,
                    glowOrigin,
                    Scale,
                    SpriteEffects.None, 0);

            // scaleFader.Alpha shrinks the main sprite below Scale as it falls.
            Game1.spriteBatch.Draw(Level.bossTexture,
                    position,
                        main, Color.White*mainColorFader.Alpha, 0,
                        mainOrigin,
                        Scale*scaleFader.Alpha,
                        SpriteEffects.None, 0);
        }
    }
}
