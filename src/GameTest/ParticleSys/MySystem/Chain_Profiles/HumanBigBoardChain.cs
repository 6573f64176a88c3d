/*
 * Plays a staged series of explosions across a large board. The base chain supplies position,
 * speed and the current effectNumber, and each call to EffectChooser spawns one numbered burst at
 * a fixed offset from that position. Every burst builds an offset from Game1.Scaler1600, shrinks
 * it by 0.8 and adds it to position. It then asks Game1.effectManager for explosions, debris,
 * smoke, distortion and lights, adjusting each one through GetLastCreated right after it is made.
 * Each handled step also writes timeToNext, and any step outside 1 to 6 hands the manager an Empty
 * effect instead.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Effects = ParticleSystem.ParticleSys.EffectManager.Effects;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    /// <summary>
    /// Six-step chain; the step limit set in the constructor matches the highest case handled in
    /// EffectChooser.
    /// </summary>
    public class HumanBigBoardChain : BasicChain
    {
        /// <summary>
        /// Position and speed go unchanged to the base; only the step limit is set here.
        /// </summary>
        public HumanBigBoardChain(Vector2 position, Vector2 speed)
            :base(position, speed)
        {
            maxEffectNumber = 6;
        }

        /// <summary>
        /// Runs one step per call, picked by effectNumber; the switch writes inPosition, timeToNext
        /// and the two change flags, which are fields shared with the base class.
        /// </summary>
        protected override void EffectChooser()
        {
            switch(effectNumber)
            {
                case 1:
                    // For step 1 the offset (37, 33) * Scaler1600 ends at (29.6, 26.4) *
                    // Scaler1600 after the 0.8 shrink below.
                    inPosition.X = Game1.Scaler1600 * 37;
                    inPosition.Y = Game1.Scaler1600 * 33;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;
                    inPosition *= 0.8f;
                    // Every effect of this step is spawned at position + inPosition and carries
                    // the chain's speed or a fraction of it, so the burst drifts with the board.
                    Game1.effectManager.CreateEffect(Effects.BlueExplosion, position + inPosition, speed, 30, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    // GetLastCreated returns whatever the manager made most recently, so this
                    // depth applies to the result of the debris call just above; reordering these
                    // lines would retag a different effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4);
                    Game1.effectManager.CreateEffect(Effects.DistortionBlow4, position + inPosition, speed, 42, Color.White * 0.75f);

                    // The light is pushed by the chain's speed through GiveImpulse and set to
                    // depth 254, the largest depth used in this file.
                    Game1.effectManager.CreateLight(1f, Effects.HardLight, position + inPosition, new Vector2(20, 20), new Color(255, 255, 255, 190),
                    0.12f, 0.15f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    break;
                case 2:
                     // Step 2: offset (216, 30) * Scaler1600 becomes (172.8, 24) * Scaler1600.
                     // This step does not write posChangeble or velChangable.
                     inPosition.X = Game1.Scaler1600 * 72*3;
                    inPosition.Y = Game1.Scaler1600 * 10 * 3;
                    inPosition *= 0.8f;
                    Game1.effectManager.CreateEffect(Effects.BlueExplosion2, position + inPosition, speed, 31, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // Smoke moves at only 0.3 of the chain's speed, so it trails the rest of the
                    // burst.
                    Game1.effectManager.CreateEffect(Effects.MediumSmokeMedium, inPosition + position, speed * 0.3f, 32, new Color(70, 70, 70) * 0.95f);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4);
                    Game1.effectManager.CreateEffect(Effects.DistortionBlow4, position + inPosition, speed, 40, Color.White * 0.75f);
                    // timeToNext is 100 here, against 50 in steps 1, 4 and 5.
                    timeToNext = 100;
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4);
                    Game1.effectManager.CreateLight(1f, Effects.HardLight, position + inPosition, new Vector2(20, 20), new Color(255, 255, 255, 190),
                    0.12f, 0.15f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    break;
                case 3:
                    // Step 3 uses NewExplosion with 22 debris pieces instead of 12 and sets
                    // timeToNext to 150, the largest in the chain.
                    inPosition.X = Game1.Scaler1600 * 148;
                    inPosition.Y = Game1.Scaler1600 * 50;
                    posChangeble = false;
                    velChangable = false;
                    inPosition *= 0.8f;
                    timeToNext = 150;
                   Game1.effectManager.CreateEffect(Effects.NewExplosion, position + inPosition, speed, 45, Color.White);
                   Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, Effects.DebrisExplosion, position + inPosition, speed*0.8f, Helper.FixX(14.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4);
                    Game1.effectManager.CreateLight(1f, Effects.HardLight, position + inPosition, new Vector2(20, 20), new Color(255, 255, 255, 190),
                   0.12f, 0.15f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    break;
                case 4:
                     inPosition.X = Game1.Scaler1600 * 25;
                    inPosition.Y = Game1.Scaler1600 * 42 * 3;
                    inPosition *= 0.8f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;
                    // Steps 4 and 5 use profiled effects with the Robots profile and a light blue
                    // tint, and create neither shake nor light. The size 35 * Rand(0.9, 1.1) falls
                    // between 31.5 and 38.5.
                    Game1.effectManager.CreateProfiledEffect(Effects.ShipExplosionEmpty, position + inPosition, speed * 0.3f, 35 * Helper.Rand(0.9f, 1.1f) * 1, new Color(185, 214, 255),
                 EffectManager.EffectProfile.Robots, 0.00f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                case 5:
                    inPosition.X = Game1.Scaler1600 * 200;
                    inPosition.Y = Game1.Scaler1600 * 37 * 3;
                    inPosition *= 0.8f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;
                    // Size 25 * Rand(0.9, 1.1) gives 22.5 to 27.5; the distortion at the end is
                    // the only extra effect compared with step 4.
                    Game1.effectManager.CreateProfiledEffect(Effects.BlueExplosion2, position + inPosition, speed * 0.3f, 25 * Helper.Rand(0.9f, 1.1f) * 1, new Color(185, 214, 255),
              EffectManager.EffectProfile.Robots, 0.00f, Helper.Rand(1f, 2f));

                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(Effects.DistortionBlow4, position + inPosition, speed, 40, Color.White * 0.75f);
                    break;
                case 6:
                    inPosition.X = Game1.Scaler1600 * 42 * 3;
                    inPosition.Y = Game1.Scaler1600 *24 * 3;
                    inPosition *= 0.8f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    // num6_1 scales most effects in this final step: the main explosion size 85 *
                    // Rand(0.9, 1.1) * 1.1 spans 84.15 to 102.85, the light size 35 becomes 38.5
                    // and the distortion size 170 becomes 187.
                    float num6_1 = 1.1f;
                    // pos holds the world point once so every effect of this step shares it.
                    Vector2 pos = position + inPosition;
                    Game1.effectManager.CreateProfiledEffect(Effects.ShipExplosionEmpty, pos, speed * 0.3f, 85 * Helper.Rand(0.9f, 1.1f) * num6_1, new Color(243, 150, 53),
                EffectManager.EffectProfile.Robots, 0.00f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    // The wave and both debris effects are tagged depth 3, while the explosion,
                    // light and smoke sit at depth 1.
                    Game1.effectManager.CreateProfiledEffect(Effects.DebrisExplosionWave, pos, speed * 0.7f, 300, 0.16f, 0.16f
                        , EffectManager.EffectProfile.Robots, 1f, 35);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffectNoResFix(20 * Helper.Rand(0.5f, 1) * num6_1, 0.5f, 1.2f, Effects.DebrisExplosion, pos, speed, Helper.FixX(20) * num6_1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateLight(1f, Effects.HardLight, pos, speed * 0.96f, 35 * num6_1, new Color(100, 170, 255) * 0.6f, 0.1f, 1);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.PostEffect.shake.CreateShake(0.1f, 0.65f, 0.5f, 0.5f, 4);
                    Game1.effectManager.CreateEffect(Effects.SmokeLong, inPosition + position, speed * 0.6f, 62, new Color(70, 70, 70) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    // These two distortion calls take no speed vector, so their motion comes only
                    // from the GiveImpulse at 0.7 of the chain speed that follows each one.
                    Game1.effectManager.CreateEffect(Effects.DistoritonCannonExplosion, pos, 1.15f, Color.White, new Vector2(170, 170) * num6_1, 0);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed * 0.7f);
                    Game1.effectManager.CreateEffect(Effects.DistortionBlow2, pos, 1.2f, Color.White * 0.2f, new Vector2(65, 65) * num6_1, 0);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed * 0.7f);
                    break;
                default:
                    // For any effectNumber outside 1 to 6 no effect is spawned; the manager's
                    // SetLastEffect receives a new Empty instead.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            // Runs after every branch, so posChangeble always leaves this method true and any
            // false written inside a case is overwritten; velChangable keeps whatever the case
            // set.
            posChangeble = true;
        }
    }
}
