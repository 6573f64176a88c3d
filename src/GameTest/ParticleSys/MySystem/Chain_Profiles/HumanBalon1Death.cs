/*
 * Scripts a staged death explosion as a chain of seven steps. Each EffectChooser call handles the
 * step given by effectNumber. It spawns that step's effects at position plus a fixed offset in
 * 1600-scale pixels and sets timeToNext for the base chain. Steps 2 and 4 spawn nothing and only
 * set a delay. Step 6 is the main blast with screen shake, and step 7 leaves long smoke at the
 * same spot.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanBalon1Death : BasicChain
    {
        public HumanBalon1Death(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Steps 1 to 7 are handled below; any other number falls to the default branch.
            maxEffectNumber = 7;
        }
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                // First small explosion, with timeToNext 0.
                case 1:
                    inPosition.X = Game1.Scaler1600 * 24;
                    inPosition.Y = Game1.Scaler1600 * 20;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 0.75f);
                    break;
                case 2:
                    timeToNext = 100;
                    break;
                // Second explosion, 74 units lower on the body, with factor 0.5 instead of 0.75.
                case 3:
                    inPosition.X = Game1.Scaler1600 * 19;
                    inPosition.Y = Game1.Scaler1600 * 74;
                    posChangeble = false;
                    velChangable = false;
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 0.5f);
                    break;
                case 4:
                    posChangeble = false;
                    timeToNext = 100;
                    break;
                case 5:
                    inPosition.X = Game1.Scaler1600 * 60;
                    inPosition.Y = Game1.Scaler1600 * 50;
                    posChangeble = false;
                    velChangable = false;
                    // Size is 250 times a random 0.8..1.2, so 200..300; each of the last two
                    // arguments is a random value in 2..4.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion, position + inPosition, speed, Utlities.Helper.Rand(0.8f, 1.2f) * 250 * 1f, 1, 3, EffectManager.EffectProfile.Robots, Utlities.Helper.Rand(2f, 4f) * 1f, Utlities.Helper.Rand(2f, 4f) * 1f);
                    timeToNext = 100;
                    break;
                case 6:
                    inPosition.X = Game1.Scaler1600 * 36;
                    inPosition.Y = Game1.Scaler1600 * 52;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150;
                    // Main blast: shake, distortion, a wave at layer 3, a blue explosion at three
                    // quarters of the speed, and a light pushed with the object's speed and drawn
                    // at layer depth 254.
                    Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.25f, 0.65f, 4f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position + inPosition, 1, Color.White, new Vector2(70, 70) * 2);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 200f, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1, 75);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed * 0.75f, 35, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, inPosition + position, new Vector2(25, 25), new Color(255, 255, 255, 190), 0.12f, 0.15f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    break;
                case 7:
                    inPosition.X = Game1.Scaler1600 * 36;
                    inPosition.Y = Game1.Scaler1600 * 52;
                    // Long smoke at the same offset as step 6, gray (105,105,105) at 65% opacity,
                    // moving at three quarters of the speed.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmokeLong, inPosition + position, speed * 0.75f, 45, new Color(105, 105, 105) * 0.65f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    break;
                default:
                    // Past the last step, an Empty effect is stored as the last effect.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            posChangeble = true;
        }
    }
}
