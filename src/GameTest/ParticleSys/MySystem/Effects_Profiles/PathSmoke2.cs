using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// След дыма, короткий (MediumSmokeMedium с другими настройками)
    /// </summary>
    class PathSmoke2 : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.3f; maxSpeed *= 0.3f;
            minLifeTime *= 0.4f; maxLifeTime *= 0.4f;
        }
    }
}
