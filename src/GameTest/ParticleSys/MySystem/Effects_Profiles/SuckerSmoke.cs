using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым всасывающего танка (MediumSmokeMedium с другими настройками)
    /// </summary>
    class SuckerSmoke : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.5f; maxSpeed *= 0.5f;
        }
    }
}
