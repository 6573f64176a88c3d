namespace ParticleSystem.ParticleSys
{
    /// <summary>
    /// Эффект-пуля: вид пули передаётся в CreateBullet вместо уровня эффекта
    /// </summary>
    public class BaseBulletEf : BaseEf
    {
        public enum Bullets
        {
            BigSpin1
        }
    }
}
