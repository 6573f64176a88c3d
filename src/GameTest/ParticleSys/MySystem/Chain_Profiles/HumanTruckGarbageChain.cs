/*
 * Plays a six-step scripted demolition of the truck: two blue blasts, a fire burst, two wheel
 * blasts and a large final explosion, each at its own offset from position. EffectChooser handles
 * the step named by effectNumber. It writes inPosition, spawns effects, debris, distortions and
 * shakes through Game1.effectManager, and sets timeToNext. Layer depths and impulses are applied
 * to the effect returned by GetLastCreated() right after its Create call, so their order matters.
 * Every call ends by setting posChangeble back to true.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanTruckGarbageChain : BasicChain
    {
        public HumanTruckGarbageChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // This is assigned after the base constructor has run, so it replaces any step count
            // BasicChain sets.
            maxEffectNumber = 6;
        }


        /// <summary>
        /// Each case writes inPosition from Scaler1600-scaled constants, so steps never depend on
        /// the previous offset; only the default case leaves it unchanged.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    //#Start #Blow1
                    inPosition.X = Game1.Scaler1600 * 38f;
                    inPosition.Y = Game1.Scaler1600 * 48f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50f;
                    // This blast gets no layer depth call, so it keeps whatever depth the manager
                    // gives it; only the following debris is set to 3.
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 30f, Color.White);
                    // The trailing * 1f leaves the value unchanged, and Rand(0.9, 1.1) spreads the
                    // FixX(12.5) amount by about ±10%.
                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 5f);
                    // Multiplying by 0.75 scales every channel of white, alpha included.
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4 ,  position + inPosition, speed, 42f, Color.White * 0.75f);
                    //#End
                    break;
                case 2:
                    //#Start #Blow2
                    inPosition.X = Game1.Scaler1600 * 166f;
                    inPosition.Y = Game1.Scaler1600 * 48f;
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, position + inPosition, speed, 31f, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.75f);
                    // Step 2 sets the longest wait before the fire step so far: 100 against 50 in
                    // step 1.
                    timeToNext = 100f;
                    //#End
                    break;
                case 3:
                    //#Start #Fire
                    inPosition.X = Game1.Scaler1600 * 148f;
                    inPosition.Y = Game1.Scaler1600 * 50f;
                    posChangeble = false;
                    velChangable = false;
                    // The fire step sets timeToNext to 150, the largest value in this chain.
                    timeToNext = 150f;
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, position + inPosition, speed, 34f, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateDebrisNoResFix(11f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.8f, Helper.FixX(14.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 5f);
                    //#End
                    break;
                case 4:
                    //#Start #Wheel1
                    inPosition.X = Game1.Scaler1600 * 79f;
                    // The Y offset is written as 7 + 22, giving 29 units before scaling.
                    inPosition.Y = Game1.Scaler1600 * (7f + 22f);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50f;
                    // The blast moves at 0.3 of the chain speed and gets a size of 35 × Rand(0.9,
                    // 1.1), between 31.5 and 38.5. The Rand(1, 2) value is the last argument.
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed * 0.3f * 1f, 35f * Helper.Rand(0.9f, 1.1f) * 1f, new Color(185, 214, 255), ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateDebrisNoResFix(11f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    //#End
                    break;
                case 5:
                    //#Start #Wheel2
                    inPosition.X = Game1.Scaler1600 * 26f;
                    // As in step 4, the Y offset is 7 plus a per-wheel amount: here 72 units
                    // before scaling.
                    inPosition.Y = Game1.Scaler1600 * (7f + 65f);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100f;
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, position + inPosition, speed * 0.3f * 1f, 25f * Helper.Rand(0.9f, 1.1f) * 1f, new Color(185, 214, 255), ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateDebrisNoResFix(11f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.75f);
                    //#End
                    break;
                case 6:
                    //#Start #Final
                    inPosition.X = Game1.Scaler1600 * 114f;
                    inPosition.Y = Game1.Scaler1600 * 31f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100f;
                    // Every size in the final step is multiplied by this local, so changing it
                    // resizes the whole blast at once; speeds are not multiplied by it.
                    float scale = 1f;
                    // This is computed once and reused so all final effects share one origin.
                    Vector2 center = position + inPosition;
                    // The trail size is Rand(0.8, 1.2) × 230, which gives 184 to 276 at scale 1.
                    // The last two arguments are each a Rand(0, 1) draw times scale.
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.TrailExplosion,  center, speed * 0.2f, Helper.Rand(0.8f, 1.2f) * 230f * scale * 1f, 1f, 3f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, Helper.Rand(0f, 1f) * scale, Helper.Rand(0f, 1f) * scale);
                    // This step issues two shakes with different parameters, this one and the one
                    // created after the light.
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosionEmpty, center, speed * 0.3f, 85f * Helper.Rand(0.9f, 1.1f) * scale * 1f, new Color(243, 150, 53), ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionWave,  center, speed * 0.7f, 140f * 1f, 0.15f, 0.15f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 1f, 30f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // The first argument is 15 × Rand(0.5, 1), which gives 7.5 to 15. This
                    // overload takes two extra values, 0.5 and 1.2, that the other NoResFix calls
                    // in these chains do not pass.
                    Game1.effectManager.CreateEffectNoResFix(15f * Helper.Rand(0.5f, 1f) * scale, 0.5f, 1.2f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, center, speed, Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,  center, speed * 0.9f, 35f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.PostEffect.shake.CreateShake(0.1f, 0.65f, 0.5f, 0.5f, 5f);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium,  center, speed * 0.7f, 40f * scale, new Color(100, 100, 100) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow,  center, speed * 0.6f, 20f * scale, 0.2f, 0.2f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 5f, 2f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    // The distortion overloads take a size vector instead of a speed, so movement
                    // is added on the next line as 0.7 of the chain speed.
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistoritonCannonExplosion,  center, 1.15f, Color.White, new Vector2(170f, 170f) * scale, 0f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed * 0.7f);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow2,  center, 1.7f, Color.White * 0.1f, new Vector2(65f, 65f) * scale, 0f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed * 0.7f);
                    //#End
                    break;
                default:
                    // For an effectNumber outside 1 to 6, nothing is spawned and an Empty instance
                    // is stored through SetLastEffect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }
            // This runs after every case, so posChangeble always ends true regardless of the false
            // set inside a case. velChangable keeps whatever the case left.
            posChangeble = true;
        }
    }
}
