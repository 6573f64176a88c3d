/*
 * Plays a robot's death as a timed sequence of four explosion stages, each placed at a fixed
 * offset from the chain's position and scaled by Game1.Scaler1600. EffectChooser runs one stage
 * per call according to effectNumber. Each stage spawns effects through Game1.effectManager, some
 * also shake the screen via Game1.PostEffect, and each sets timeToNext for the gap before the
 * following stage.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class RobotAntennaDeath : BasicChain
    {
        public RobotAntennaDeath(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Matches the four stages handled in EffectChooser; any other effectNumber falls to
            // the default branch.
            maxEffectNumber= 4;
        }

        /// <summary>
        /// The position and velocity flags are cleared before the switch, and posChangeble is set
        /// back to true after it whichever branch ran.
        /// </summary>
        protected override void EffectChooser()
        {
            posChangeble = false;
            velChangable = false;
            switch (effectNumber)
            {

                case 1:

                    // Offsets are multiplied by Scaler1600; with a scaler of 0.5, (15, 26) becomes
                    // (7.5, 13) from position.
                    inPosition.X = Game1.Scaler1600*15f;
                    inPosition.Y = Game1.Scaler1600*26f;
                    posChangeble = false;
                    velChangable = false;

                    // Both effects in this stage take 75% of the chain's speed and a random size
                    // within ±10% of their base value.
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, (position + inPosition), speed * 0.75f, 30f*Helper.Rand(0.9f,1.1f),
                                Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, 5f);

                    Game1.effectManager.CreateEffectNoResFix(10f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, (position + inPosition), speed * 0.75f, Helper.FixX(12) * Helper.Rand(0.9f, 1.1f),
                        Color.White, 8);

                    // Acts on whatever GetLastCreated returns right after the debris call, so it
                    // must stay directly after that call.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    timeToNext = 0f;
                   

                    Game1.PostEffect.shake.CreateShake(0.4f, 6f, 0.5f, 0.75f, 7f);

                    timeToNext = 100f;

                    break;
                case 2:

                    posChangeble = false;
                    velChangable = false;

                    inPosition.X = Game1.Scaler1600*94f;
                    inPosition.Y = Game1.Scaler1600*37f;
                    // Unlike stages 1 and 4, this stage adds no screen shake of its own.
                    RandomDamage.RandomExplosion2RobotsNoShake((position + inPosition), speed, 0.65f);
                    timeToNext = 100f;

                    break;
                case 3:
                    inPosition.X = Game1.Scaler1600*41f;
                    inPosition.Y = Game1.Scaler1600*57f;

                    // Longest gap of the chain: 200 before stage 4, against 100 after the other
                    // stages.
                    timeToNext = 200f;
               
                    // Multiplying a Color by 0.85 scales every channel including alpha, giving a
                    // dimmer, partly transparent grey.
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * 0.75f, 55f,
               new Color(100, 100, 100) * 0.85f);

                    break;

                case 4:

                    inPosition.X = Game1.Scaler1600*24f;
                    inPosition.Y = Game1.Scaler1600*56f;
                    posChangeble = false;
                    velChangable = false;

                    timeToNext = 100f;

                    Game1.PostEffect.shake.CreateShake(0.1f, 7f, 0.1f, 0.55f, 8f);

   


                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, (position + inPosition), speed, 55f * Helper.Rand(0.9f, 1.1f),
                           Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, 5f);

                    Game1.effectManager.CreateEffectNoResFix(30f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, (position + inPosition), speed, Helper.FixX(12) * 1.2f * Helper.Rand(0.9f, 1.1f),
            Color.White, 8);

                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // Flame details appear on only about half of deaths; the count (int)Rand(1,3)
                    // truncates, giving 1 or 2 unless Rand returns exactly 3.
                    if (Helper.TrueOrFalse())
                        Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FireDetails, inPosition + position, Vector2.Zero, 78f * Helper.Rand(0.9f, 1.1f), new Color(185, 214, 255),
                          ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, (int)Helper.Rand(1f,3f));

                    break;

                default:
                    // Reached once effectNumber passes 4; it hands the manager an Empty effect as
                    // its last effect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;

            }
            posChangeble = true;
        }
    }
}
