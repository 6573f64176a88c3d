using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Удар осколка (MetalHit с другими настройками)
    /// </summary>
    class ShardHit : MetalHit
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 0.7f; maxScale *= 0.7f;
        }
    }
}
