/*
 * Timed background fog: the subtype argument sets how long the decoration stays active, and while
 * it is active a repeating timer asks the global effect manager for pairs of fog smoke effects.
 * The class itself draws nothing.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.GameObject.Enemy;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CityFogAllTime : HardDecoration
    {
        private Rectangle main;

        List<Fader> faders;

        float life;
        private float[] timerSpawn;
        private float[] maxTimeSpawn;

        Color smokeColor = new Color(90, 160, 215);

        public CityFogAllTime(Vector2 pos, int subType)
            : base(pos, Vector2.Zero, subType)
        {
            zSpeed = 0;
            faders = new List<Fader>();
            timerSpawn = new float[10];
            maxTimeSpawn = new float[10];
            // The subtype is used directly as the lifetime and is reduced by the same millisecond
            // value Update receives, so a subtype of 30000 keeps the decoration active for about
            // 30 seconds of updates.
            life = subType;                          
            maxTimeSpawn[0] = 3500;
            maxTimeSpawn[1] = 2500;
            maxTimeSpawn[2] = 3500;                        
        }

        public override void Update(float miliseconds)
        {
            life -= miliseconds;
            if (life <= 0) isActive = false;

            for (int i = 0; i < timerSpawn.Length; i++)
            {
                timerSpawn[i] += miliseconds;
            }

            if (timerSpawn[0] > maxTimeSpawn[0])
            {
                timerSpawn[0] = 0;
            }

            if (timerSpawn[1] > maxTimeSpawn[1])
            {
                timerSpawn[1] = 0;
            }

            // Timer 2 fires once it passes 3500 ms and is then reset to 0, dropping any overshoot,
            // so two fog puffs appear roughly every 3.5 seconds.
            if (timerSpawn[2] > maxTimeSpawn[2])
            {
                timerSpawn[2] = 0;
                for (int i = 0; i < 2; i++)
                {
                    // The spawn point is x 2200 and a random y between 850 and 950, before
                    // multiplying by Game1.Scaler1600. GetLastCreated on the next two lines tunes
                    // the effect just made, so nothing may be created between them.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke, new Vector2(2200, Helper.Rand(850, 950)) * Game1.Scaler1600, Helper.Rand(75, 95), new Color(160, 95, 140) * 0.6f);
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Helper.Rand(0.55f, 0.85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                }

            }

            base.Update(miliseconds);

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
        }
          
        /// <summary>
        /// Draws nothing; the visible fog comes from the effects handed to the effect manager.
        /// </summary>
        public override void DrawBtm()
        {
        }
    }
}
