using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    /// <summary>
    /// Попадание по второй базе роботов
    /// </summary>
    public class RobotBase2Hit : BasicChain
    {
        public RobotBase2Hit(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            maxEffectNumber = 2;
        }

        protected override void EffectChooser()
        {
            posChangeble = false;
            velChangable = false;
            switch (effectNumber)
            {
                case 1:
                    inPosition.X = Game1.Scaler1600 * 50;
                    inPosition.Y = Game1.Scaler1600 * 50;
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 0.5f);
                    timeToNext = 100;
                    break;
                case 2:
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, inPosition + position, new Vector2(25, 25), new Color(255, 200, 150, 190), 0.12f, 0.5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmokeLong, inPosition + position, speed * 0.75f, 30, new Color(105, 105, 105) * 0.65f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    break;
                default:
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
        }
    }
}
