using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    /// <summary>
    /// Гибель низа безумного робота
    /// </summary>
    public class RobotMadneesBtm : BasicChain
    {
        public RobotMadneesBtm(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            maxEffectNumber = 3;
        }

        protected override void EffectChooser()
        {
            posChangeble = false;
            velChangable = false;
            switch (effectNumber)
            {
                case 1:
                    inPosition.X = Game1.Scaler1600 * 57;
                    inPosition.Y = Game1.Scaler1600 * 60;
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 0.65f);
                    Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.25f, 0.65f, 4f);
                    timeToNext = 100;
                    break;
                case 2:
                    inPosition.X = Game1.Scaler1600 * 40;
                    inPosition.Y = Game1.Scaler1600 * 90;
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 0.65f);
                    timeToNext = 100;
                    break;
                case 3:
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, inPosition + position, new Vector2(25, 25), new Color(255, 200, 150, 190), 0.12f, 0.5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmokeLong, inPosition + position, speed * 0.75f, 45, new Color(105, 105, 105) * 0.65f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    break;
                default:
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
        }
    }
}
