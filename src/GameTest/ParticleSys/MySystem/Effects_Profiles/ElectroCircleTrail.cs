using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Электрический след по кругу (ElectroJolts с другими настройками)
    /// </summary>
    class ElectroCircleTrail : ElectroJolts
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.5f; maxLifeTime *= 0.5f;
        }
    }
}
