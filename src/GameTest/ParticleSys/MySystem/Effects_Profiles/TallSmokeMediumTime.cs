using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Высокий столб дыма (MediumSmokeMedium с другими настройками)
    /// </summary>
    class TallSmokeMediumTime : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed.Y *= 2f; maxSpeed.Y *= 2f;
            minSpeed.Y = -System.Math.Abs(minSpeed.Y); maxSpeed.Y = -System.Math.Abs(maxSpeed.Y);
        }
    }
}
