using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;
using GameTest.PostEfectSystem.Objects;
using GameTest.Utlities;

namespace GameTest.PostEfectSystem.PostEffects
{
    // Красная вспышка при попадании в игрока: удары складываются, как тряска у Shake
    public class Damage : MethodClass
    {
        List<ShakeObject> damages = new List<ShakeObject>();
        public float power = 0;

        public Damage(PostEffectManager postEffectManager)
        {
            this.postEffectManager = postEffectManager;
            Start();
        }

        public ShakeObject CreateDamage(float startTime, float power, float waitTime, float endTime, float max)
        {
            ShakeObject damage = new ShakeObject(startTime, power, waitTime, endTime, max);
            damages.Add(damage);
            return damage;
        }

        public void Reset()
        {
            damages.Clear();
            power = 0;
        }

        public void Update(float miliseconds)
        {
            power = 0;
            for (int i = 0; i < damages.Count; i++)
            {
                damages[i].Update(miliseconds);
                if (damages[i].dead)
                {
                    damages.RemoveAt(i--);
                    continue;
                }
                if (damages[i].maxiPower == 0 || damages[i].maxiPower > power) power += (float)damages[i].power;
            }
            power = MathHelper.Clamp(power, 0, 100);
        }

        // сила в долях (0..1) с учётом настройки индикации попаданий
        float Alpha
        {
            get { return power / 100 * Game1.HitIndication / 10; }
        }

        public void DrawDamage()
        {
            if (power > 0)
            {
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_damage", false);
                spriteBatch.Draw(Game1.redDamage, new Rectangle(0, 0, Game1.Width, Game1.Height), Color.White * Alpha);
            }
        }

        public void DrawDamageDistort()
        {
            if (power > 0)
                spriteBatch.Draw(Game1.distortTexture, new Rectangle(0, 0, Game1.Width, Game1.Height), Color.White * Alpha);
        }
    }
}
