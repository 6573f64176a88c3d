/*
 * Plays a five-step chain of explosions across a human boat, each step spawning explosion, debris,
 * light, smoke and distortion effects at a fixed offset from the chain's moving position. The
 * BasicChain base supplies position, speed and the step counter effectNumber, and EffectChooser
 * runs whichever step that counter selects; this class sets maxEffectNumber to 5 and defines what
 * each step creates. Offsets are multiplied by Game1.Scaler1600, and many effects are adjusted
 * right after creation through Game1.effectManager.GetLastCreated, so the order of calls matters.
 * The fifth step is the largest blast.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.AudioPlayer;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanBoatChain : BasicChain
    {
        public HumanBoatChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Steps 1 to 5 have cases below; any other effectNumber falls to the default case.
            maxEffectNumber = 5;
        }

        /// <summary>
        /// Picks the step by effectNumber, sets inPosition and timeToNext for it, and spawns its
        /// effects at position + inPosition moving with speed.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    // Offsets are multiplied by Game1.Scaler1600, so they grow or shrink with that
                    // factor.
                    inPosition.X = Game1.Scaler1600 * 43f;
                    inPosition.Y = Game1.Scaler1600 * 42f;
                    posChangeble = false;
                    velChangable = false;
                    // Step 1 has the smallest timeToNext of the five steps: 50, where the others
                    // use 100 or 150.
                    timeToNext = 50;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 27, Color.White);
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25f, 20f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    // GetLastCreated returns the light just made, so the impulse and layer depth
                    // apply to it; putting another Create call in between would move these
                    // settings to a different effect.
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    // Debris gets 70% of the chain speed and a size of Helper.FixX(10.5) varied by
                    // ±10% through Helper.Rand(.9, 1.1).
                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(10.5f) * 1 * Helper.Rand(.9f, 1.1f), Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    Game1.PostEffect.shake.CreateShake(0.1f, 1, 0.2f, .75f, 3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.75f);
                    break;
                // Step 2 leaves posChangeble and velChangable untouched and sets timeToNext only
                // near its end.
                case 2:
                    inPosition.X = Game1.Scaler1600 * 202f;
                    inPosition.Y = Game1.Scaler1600 * 45f;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 27, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(10.5f) * 1 * Helper.Rand(.9f, 1.1f), Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // Multiplying Color(70, 70, 70) by 0.95 scales all four channels in XNA, alpha
                    // included, giving a slightly transparent grey.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * 0.3f, 32, new Color(70, 70, 70) * 0.95f);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, .75f, 4);
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25f, 20f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f); 
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.75f);

                    timeToNext = 150;
                    // A second shake with a smaller second argument follows the one created
                    // earlier in this step.
                    Game1.PostEffect.shake.CreateShake(0.1f, 1, 0.2f, .75f, 3);
                    break;

                // Step 3 moves inPosition twice: the light goes at (124, 44) and the explosion and
                // debris at (132, 45), both scaled by Scaler1600.
                case 3:
                    inPosition.X = Game1.Scaler1600 * 124f;
                    inPosition.Y = Game1.Scaler1600 * 44f;
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45f, 25f), new Color(255, 196, 46) * 0.65f, 0.25f, 0.9f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    inPosition.X = Game1.Scaler1600 * 132f;
                    inPosition.Y = Game1.Scaler1600 * 45f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 24, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.8f, Helper.FixX(14.5f) * 1 * Helper.Rand(.9f, 1.1f), Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, .75f, 4);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;

                // Step 4 is smaller: a size-16 explosion and debris at half the chain speed, with
                // no light, shake or sound.
                case 4:
                    inPosition.X = Game1.Scaler1600 * 93f;
                    inPosition.Y = Game1.Scaler1600 * 27f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 16, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1 * Helper.Rand(.9f, 1.1f), Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                // Step 5 is the final blast, built from profiled debris, smoke, several lights,
                // distortion, a 3D circle and extra random explosions around one point.
                case 5:
                    inPosition.X = Game1.Scaler1600 * 126f;
                    inPosition.Y = Game1.Scaler1600 * 50f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                  
                    // scale multiplies the size of most effects in this step; at 1 those sizes are
                    // used as written.
                    float scale = 1;
                
                   
                    {

                   

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed * 0.3f, 160, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 1, 55);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // center fixes the blast point once so the effects below share it.
                        Vector2 center = position + inPosition;
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(35f, 25f), new Color(255, 196, 46) * 0.35f, 0.15f, 0.2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 52, new Color(70, 70, 70) * 0.95f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, center, speed, 70 * Helper.Rand(0.9f, 1.1f) * scale, new Color(255, 200, 50), EffectManager.EffectProfile.Robots, 0, Helper.Rand(0, 1));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // The cast truncates Helper.Rand(2, 3), so the count is 2 for any value
                        // below 3.
                        RandomDamage.RandomExplosion2RobotsNoShakeFireParts(center, speed * 0.3f, 1, (int)Helper.Rand(2, 3), true);

                        Game1.effectManager.CreateEffectNoResFix((20 * Helper.Rand(0.5f, 1f) * scale), 0.2f, 1.2f, EffectManager.Effects.DebrisExplosion, center, speed * 0.5f, Helper.FixX(20) * scale * Helper.Rand(.9f, 1.1f), Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // Two lights of different colours and sizes (35 and 40) are stacked at the
                        // centre, both moving at 95% of the chain speed.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, center, speed * 0.95f, 35 * scale, new Color(255, 172, 11) * 0.6f, 0.1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, center, speed * 0.95f, 40 * scale, new Color(255, 52, 52) * 0.6f, 0.3f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 5, 0.5f, .5f, 7);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, center, speed * 0.3f, 20 * scale, 0.2f, 1, EffectManager.EffectProfile.Robots, -1, 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, center, speed * 0.3f, 60 * scale, new Color(100, 100, 100) * 0.75f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, center, speed * scale * 0.3f, 20, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 25 * scale, 1 * scale);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // The cannon distortion is sized 40 × 40 multiplied by 4 and scale, i.e.
                        // 160 × 160 at scale 1.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, center, 1.2f, Color.White, new Vector2(40, 40) * 4 * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, center, 20 * scale, Color.White * 0.35f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        Game1.effectManager.CreateCircle3D(center, speed, 15f * scale, 0, 1.45f, new Color(255, 242, 90) * 0.65f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        AudioManager.Play("sfx_explosion_generic_regular_1");
                    }
                    break;

                // A step number outside 1 to 5 only creates an Empty effect through SetLastEffect.
                default:
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            // posChangeble is set back to true after every step, including those that set it to
            // false above.
            posChangeble = true;
        }
    }
}
