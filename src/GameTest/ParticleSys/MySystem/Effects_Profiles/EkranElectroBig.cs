using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Большие разряды на экране (ElectroJolts с другими настройками)
    /// </summary>
    class EkranElectroBig : ElectroJolts
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 1.6f; maxScale *= 1.6f;
        }
    }
}
