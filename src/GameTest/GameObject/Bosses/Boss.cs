/*
 * Base type for bosses in which every member is an empty virtual hook. A subclass overrides only
 * the update, draw-pass, death or command hooks it needs, and the rest do nothing. The drawing is
 * split into separate passes: numbered layers, distortion, light masks, lights, shadow, sun mask
 * and shadow map. The caller decides when each pass runs.
 */
namespace GameTest.GameObject.Bosses
{
    class Boss
    {
        public Boss()
        {
        }

        public virtual void Update(float dts)
        {
        }

        public virtual void Draw0()
        {
        }
        public virtual void Draw1()
        {
        }
        public virtual void DrawDistortion()
        {
        }
        public virtual void DrawLightMask254()
        {
        }
        public virtual void DrawLightMask255()
        {
        }
        public virtual void Draw2()
        {
        }
        public virtual void Draw3()
        {
        }
        public virtual void DrawDistortionMask()
        {
        }
        public virtual void Draw4()
        {
        }
        public virtual void Draw5()
        {
        }
        public virtual void Draw6()
        {
        }
        public virtual void Draw7()
        {
        }
        public virtual void DrawShadow()
        {
        }
        public virtual void DrawSunMask()
        {
        }
        public virtual void DrawShadowMap()
        {
        }

        public virtual void DrawLights255()
        {
        }
        public virtual void DrawLights254()
        {
        }
        public virtual void Die()
        {
        }

        public virtual void Test(int t)
        {
        }


        /// <summary>
        /// Takes a numeric command code and one float argument. The base ignores both, so a boss
        /// that does not override this does nothing.
        /// </summary>
        public virtual void Command(int c, float param)
        {
        }
    }
}
