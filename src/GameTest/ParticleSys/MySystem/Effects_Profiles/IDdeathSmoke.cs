using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым гибели индустриального босса (DarkSmokeMadnees с другими настройками)
    /// </summary>
    class IDdeathSmoke : DarkSmokeMadnees
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 1.5f; maxScale *= 1.5f;
        }
    }
}
