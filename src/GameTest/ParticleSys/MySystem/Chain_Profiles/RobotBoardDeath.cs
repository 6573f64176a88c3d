/*
 * Runs a six-step robot death sequence. Each call to EffectChooser handles the step named by
 * effectNumber: it places explosions, smoke and a fire burst at board offsets, scaled by
 * Game1.Scaler1600, from the chain's position, and sets timeToNext before the next step.
 * inPosition keeps its value between steps, so a step that does not set it reuses the last offset.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class RobotBoardDeath : BasicChain
    {
        public RobotBoardDeath(Vector2 position, Vector2 speed) : base(position, speed)
        {
            // Matches the six numbered steps handled in EffectChooser.
            maxEffectNumber = 6;
        }

        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    // Offsets are multiplied by Game1.Scaler1600, so step 1 lands at (40 ×
                    // Scaler1600, 65 × Scaler1600) from position.
                    inPosition.X = Game1.Scaler1600 * 40;
                    inPosition.Y = Game1.Scaler1600 * 65;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;
                    Game1.PostEffect.shake.CreateShake(0.2f, 5f, 0.5f, 0.75f, 6f);

                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 1);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, 55f, new Color(100, 100, 100) * 0.75f);
                    // GetLastCreated refers to the smoke effect just made, so this call must stay
                    // directly after CreateEffect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                    break;
                case 2:
                    // Step 2 spawns nothing; it only sets the wait and keeps the step-1 offset.
                    timeToNext = 100f;
                    break;
                case 3:

                    inPosition.X = Game1.Scaler1600 * 145;
                    inPosition.Y = Game1.Scaler1600 * 69;
                    posChangeble = false;
                    velChangable = false;


                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 1);
                    break;
                case 4:
                    posChangeble = false;
                    // No offset is set in this step, so this smoke starts at the step-3 offset of
                    // (145, 69) scaled.
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmokeLong, inPosition + position, 
                        speed * 0.75f, 55f, new Color(105, 105, 105) * 0.65f);
                    timeToNext = 100f;
                    break;
                case 5:
                    inPosition.X = Game1.Scaler1600 * 95;
                    inPosition.Y = Game1.Scaler1600 * 91;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100f;
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 1);
                    break;
                case 6:
                    inPosition.X = Game1.Scaler1600 * 25;
                    inPosition.Y = Game1.Scaler1600 * 121;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150f;

                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 1);

                    // The size factor spans 78 × 0.9 = 70.2 to 78 × 1.1 = 85.8.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionWithFire, inPosition+position, speed*0.75f, 
                        78f* Utlities.Helper.Rand(0.9f, 1.1f), new Color(185, 214, 255), ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, 5f);
                    break;
                default:
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            posChangeble = true;
        }
    }
}
