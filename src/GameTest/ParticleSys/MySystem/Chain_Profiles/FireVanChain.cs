/*
 * Plays a scripted chain of dust, debris, blue blasts, lights and screen shakes at fixed points
 * relative to the chain's position. EffectChooser runs one step per call, picked by effectNumber.
 * Each step writes inPosition as an offset, spawns effects at position + inPosition through
 * Game1.effectManager, and sets timeToNext. After most Create calls, the new effect is adjusted
 * through GetLastCreated(), so each SetLayerDepth or GiveImpulse depends on the Create call made
 * just before it.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanFireVanChain : BasicChain
    {
        public HumanFireVanChain(Vector2 position, Vector2 speed): 
            base(position, speed)
        {
            // The constructor body runs after the base constructor, so this value replaces any
            // step count BasicChain assigns.
            maxEffectNumber = 3;
        }

        /// <summary>
        /// Each handled case writes both inPosition components before spawning, so one step's
        /// offset never leaks into the next step's placement; only the default case leaves
        /// inPosition as it was.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    //#Dust #Start
                    inPosition.X = 66f * Game1.Scaler1600;
                    inPosition.Y = 14f * Game1.Scaler1600;
                    // The smoke moves at 65% of the chain speed, so speed (100, 0) gives (65, 0).
                    // Multiplying the color by 0.85 scales alpha along with the RGB channels.
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium,
                        inPosition + position, speed * 0.65f, 40f, new Color(120, 120, 120) * 0.85f);
                    //#End
                    //#Start
                    inPosition.X = 21f * Game1.Scaler1600;
                    inPosition.Y = 17f * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50f;
                    Game1.PostEffect.shake.CreateShake(0.1f, 4f, 0.5f, 0.6f, 8f);
                    Game1.effectManager.CreateEffectNoResFix(25f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(5), Color.White, 8);
                    // GetLastCreated() is read right after the debris call, so inserting another
                    // Create call between the two lines would move this layer depth onto a
                    // different effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // This overload gets the vector (15, 14) where the step 3 call passes a speed,
                    // and the chain speed is handed over afterward with GiveImpulse.
                    Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, inPosition + position, new Vector2(15f, 14f), new Color(150, 150, 255, 170), 0.32f, 0.85f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, inPosition + position, speed, 8f, Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                    //#End

                    break;
                case 2:
                    //#Debris #Start
                    inPosition.X = 110f * Game1.Scaler1600;
                    inPosition.Y = 66f * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    // This 0 is overwritten by the 50 assigned before the break, so the step ends
                    // with timeToNext = 50.
                    timeToNext = 0f;
                    Game1.effectManager.CreateEffectNoResFix(25f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(5), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, inPosition + position, speed, 9f, Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                    //#End
                    timeToNext = 50f;
                    break;
                case 3:
                    //#Debris #Start
                    inPosition.X = 86f * Game1.Scaler1600;
                    inPosition.Y = 44f * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    // The factor is 0.7 × 1 = 0.7, so speed (100, 0) gives the wave (70, 0). The
                    // wave is the first effect layered to depth 3 in this step.
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionWave, inPosition + position, speed * 0.7f * 1f, 170f, 0.15f, 0.15f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 1f, 50f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, inPosition + position, speed * 0.96f, 35f, new Color(100, 170, 255) * 0.6f, 0.1f, 1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    // As in step 2, the later assignment of 50 is the value the step leaves in
                    // timeToNext.
                    timeToNext = 0f;
                    Game1.effectManager.CreateEffectNoResFix(25f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(8), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 25f, Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                    //#End
                    timeToNext = 50f;
                    break;
                case 4:
                    //#FakeExplosionStart
                    inPosition.X = 94f * Game1.Scaler1600;
                    inPosition.Y = 23f * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    // The point is computed once so every effect in this step shares it; position
                    // + inPosition in the debris call yields the same vector.
                    Vector2 centerPos = inPosition + position;
                    // The size is randomized by ±10% around 35, so it falls between 31.5 and 38.5
                    // when Rand stays within its bounds.
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, centerPos, speed, 35f * Helper.Rand(0.9f, 1.1f), Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    Game1.PostEffect.shake.CreateShake(0.05f, 3f, 0f, 1.05f, 9f); 
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosionNoOrange, centerPos, speed, 25f, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosionEmpty, centerPos, speed, 30f, new Color(255, 190, 46));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, centerPos, new Vector2(35f, 35f), new Color(255, 255, 255, 200), 0.12f, 0.15f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, centerPos, new Vector2(30f, 30f), new Color(255, 100, 40, 220), 0.2f, 0.4f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    Game1.effectManager.CreateDebrisNoResFix(25f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(20) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                    //#End
                    break;
                default:
                    // Any effectNumber without a case spawns nothing and stores an Empty instance
                    // through SetLastEffect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }
            // These run after every case, including default, so this chain always ends a step with
            // both flags false.
            posChangeble = false;
            velChangable = false;
        }
    }
}
