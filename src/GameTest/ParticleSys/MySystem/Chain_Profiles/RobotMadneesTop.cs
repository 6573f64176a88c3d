/*
 * Scripts a short series of smoke and robot-explosion bursts around position, one step per
 * EffectChooser call, selected by the base's effectNumber. Each case places inPosition at a
 * Game1.Scaler1600-scaled offset, spawns its effects at position + inPosition and stores
 * timeToNext. posChangeble is set to true after the switch whatever case ran.
 */
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class RobotMadneesTop : BasicChain
    {
        public RobotMadneesTop(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Step limit stored on the base chain; EffectChooser does not read it.
            this.maxEffectNumber = 3;
        }

        protected override void EffectChooser()
        {
            switch(this.effectNumber)
            {
                // Three offsets in one case: smoke at (60, 140), the RandomDamage burst at (57,
                // 41), then MediumSmokeMedium at (58, 58). Each call uses the offset set just
                // before it.
                case 1:     //start smoke
                    this.inPosition.X = Game1.Scaler1600 * 60;
                    this.inPosition.Y = Game1.Scaler1600 * 140;
                    
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, this.inPosition + this.position, this.speed, 45, new Color(90, 90, 90) * 0.7f);

                    this.inPosition.X = Game1.Scaler1600 * 57;
                    this.inPosition.Y = Game1.Scaler1600 * 41;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150;
                    RandomDamage.RandomExplosion2RobotsNoShake(this.position + this.inPosition, this.speed, 0.65f);

                    this.inPosition.X = Game1.Scaler1600 * 58;
                    this.inPosition.Y = Game1.Scaler1600 * 58;
                    // Velocity is speed times a Helper.Rand(0.8f, 1f) factor; the layer depth of 3
                    // below applies to this smoke through GetLastCreated.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, this.inPosition + this.position, this.speed * Helper.Rand(0.8f, 1f), 42, new Color(60, 60, 60) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    break;
                case 2:
                    inPosition.X = Game1.Scaler1600 * 60;
                    inPosition.Y = Game1.Scaler1600 * 100;
                    posChangeble = false;
                    velChangable = false;                    
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + inPosition, speed, 1.35f, (int)Helper.Rand(2, 2), false, 0, true);
                    
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 35, Color.White);
                    // The explosion gets layer depth 100 and the debris after it gets 4; each
                    // SetLayerDepth must follow its own Create call.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    Game1.effectManager.CreateDebrisNoResFix(25, 0.7f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(14) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    timeToNext = 50;
                    break;
                case 3:
                    inPosition.X = Game1.Scaler1600 * 60;
                    inPosition.Y = Game1.Scaler1600 * 100;
                    posChangeble = false;
                    velChangable = false;

                    // This DistortionBlow4 overload takes speed and a 1.5f value; Color.White *
                    // 0.3f gives about (76,76,76) with alpha 76.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 40, speed, 0, 1.5f, Color.White * 0.3f);
                    
                    timeToNext = 50;
                    break;
                // Only posChangeble is written, so velChangable keeps the false stored by the
                // earlier cases.
                case 4:
                    posChangeble = false;
                    inPosition.X = Game1.Scaler1600 * 61;
                    inPosition.Y = Game1.Scaler1600 * 36;
                    RandomDamage.RandomExplosion2Robots(position + inPosition, speed, 1, false, true, true, true);
                    timeToNext = 100;
                    break;
                case 5:
                    inPosition.X = Game1.Scaler1600 * 95;
                    inPosition.Y = Game1.Scaler1600 * 91;
                    posChangeble = false;
                    velChangable = false;

                    // Shake is created here explicitly, and the RandomDamage call below is the
                    // NoShake variant.
                    Game1.PostEffect.shake.CreateShake(0.2f, 5, 0.5f, 0.75f, 6);

                    timeToNext = 100;
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 1);
                    break;
                case 6:
                    inPosition.X = Game1.Scaler1600 * 25;
                    inPosition.Y = Game1.Scaler1600 * 121;
                    posChangeble = false;
                    velChangable = false;

                    timeToNext = 150;
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 1);
                    // Size is 78 times a Helper.Rand(0.9f, 1.1f) factor; a factor of 1.05, for
                    // example, gives 81.9.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionWithFire, inPosition + position, speed, 78 * Helper.Rand(0.9f, 1.1f),
                        new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, 5);

                    break;

                // Any effectNumber without a case gives effectManager.SetLastEffect a new Empty
                // and leaves inPosition and timeToNext unchanged.
                default:
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            // Runs after every case, overriding the false each numbered case wrote to
            // posChangeble.
            posChangeble = true;
        }
    }
}
