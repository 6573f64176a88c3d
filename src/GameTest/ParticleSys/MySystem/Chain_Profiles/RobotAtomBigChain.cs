/*
 * Runs an eight-step explosion sequence for one chain at its position. The constructor sets the
 * step count to eight, and the EffectChooser override acts on effectNumber. Most steps point
 * inPosition at an offset scaled by Game1.Scaler1600. They spawn explosions, debris, smoke and
 * lights at position + inPosition through Game1.effectManager, play the same explosion sound
 * through AudioPlayer.AudioManager, and may start a shake through Game1.PostEffect. Each numbered
 * step writes timeToNext and clears posChangeble and velChangable, and posChangeble is set back to
 * true after the switch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class RobotAtomBigChain:BasicChain
 {
        /// <summary>
        /// Forwards position and speed to BasicChain unchanged.
        /// </summary>
        public RobotAtomBigChain(Vector2 position, Vector2 speed): base(position, speed)
        {
            // Cases 1 to 8 below match this count; anything else goes to the default branch.
            maxEffectNumber = 8;

        }

        /// <summary>
        /// Steps 1, 2 and 8 are the busiest. Steps 1 and 2 spawn effects at two separate offsets
        /// within one call, and step 8 is a larger finale with a wave, a 3D circle, a random robot
        /// explosion and several distortion effects.
        /// </summary>
        protected override void EffectChooser()
        { switch (effectNumber)
                {
                case 1:
                    // This first offset is used only by the smoke below. inPosition is then
                    // reassigned, so the rest of step 1 uses (56, 34) scaled.
                    inPosition.X = Game1.Scaler1600 * 154f;
                    inPosition.Y = Game1.Scaler1600 * 20f;


                    // The smoke inherits 75% of speed, unlike the explosion below, which uses the
                    // full speed.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * 0.75f, 35f, new Color(125, 125, 125));
                
                    



                    inPosition.X = Game1.Scaler1600 * 56f;
                    inPosition.Y = Game1.Scaler1600 * 34f;


                    posChangeble = false;
                    velChangable = false;


                    // Step timings are 150, 150, 150, 100, 100, 100, 150 and 200 for cases 1 to 8.
                    timeToNext = 150f;


                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 25f, Color.White);
                    // Every numbered case plays this same sound clip.
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    // The size is FixX(10.5f) times a random factor from Helper.Rand(0.9f, 1.1f);
                    // the "* 1f" changes nothing.
                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    // GetLastCreated is read right after the debris call, so depth 3 lands on that
                    // debris. Keep the two lines adjacent.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 42f, new Color(70, 70, 70)*0.95f);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4f);
                    


                    break;

                case 2:

                    // The light, smoke and two debris bursts below use this offset. inPosition is
                    // then moved to (135, 14) scaled for the explosion and its debris.
                    inPosition.X = Game1.Scaler1600 * 153f;
                    inPosition.Y = Game1.Scaler1600 * 84f;

                    // The colour passes an alpha of 100 directly in its constructor, rather than
                    // by multiplying with a float as the smoke colours do.
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, inPosition + position, speed, 55f, new Color(255, 135, 135, 100), 0.85f, 1.6f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // The smoke speed is speed times Helper.Rand(0.8f, 1f) times 0.6, so with a
                    // draw of 0.9 it moves at 54% of the chain's speed.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * Helper.Rand(0.8f, 1f) * 0.6f, 76f, new Color(60, 60, 60) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);


                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed * 0.5f, 40f, 0.3f, 0.4f, EffectManager.EffectProfile.Robots, 30f, 10f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);





                    // This call takes the same spawn point, speed and timing arguments as the slow
                    // debris above, but a larger size (70) and a larger next-to-last argument
                    // (100).
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere, position + inPosition, speed * 0.5f, 70f, 0.3f, 0.4f, EffectManager.EffectProfile.Robots, 100f, 10f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);


                    inPosition.X = Game1.Scaler1600 * 135f;
                    inPosition.Y = Game1.Scaler1600 * 14f;


                    posChangeble = false;
                    velChangable = false;

                    timeToNext = 150f;



                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 25f, Color.White);
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(7.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 8f);
                    break;



                case 3:

                    // These values are overwritten by the next two assignments before anything
                    // reads them, so only (207, 44) scaled is used.
                    inPosition.X = Game1.Scaler1600 * 147f;
                    inPosition.Y = Game1.Scaler1600 * 81f;




                    inPosition.X = Game1.Scaler1600 * 207f;
                    inPosition.Y = Game1.Scaler1600 * 44f;


                    posChangeble = false;
                    velChangable = false;

                    timeToNext = 150f;



                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 20f, Color.White);
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(14.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 3f);
                    break;

                case 4:
                    // The second assignment repeats the same values, so the offset is (201, 115)
                    // scaled.
                    inPosition.X = Game1.Scaler1600 * 201f;
                    inPosition.Y = Game1.Scaler1600 * 115f;

                    inPosition.X = Game1.Scaler1600 * 201f;
                    inPosition.Y = Game1.Scaler1600 * 115f;
                
                



                    posChangeble = false;
                    velChangable = false;
                
                    timeToNext = 100f;



                    // This step creates no shake, unlike the steps before and after it.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 16f, Color.White);
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    
                    break;

                case 5:

                    // Overwritten before use; the explosion is placed at (157, 150) scaled.
                    inPosition.X = Game1.Scaler1600 * 147f;
                    inPosition.Y = Game1.Scaler1600 * 81f;

                    inPosition.X = Game1.Scaler1600 * 157f;
                    inPosition.Y = Game1.Scaler1600 * 150f;



                    posChangeble = false;
                    velChangable = false;




                    timeToNext = 100f;



                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 16f, Color.White);

                    // Here the size has no "* 1f" factor: it is FixX(9) times Helper.Rand(0.9f,
                    // 1.1f).
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(9) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f,4f);
                    break;
                
                case 6:

                    inPosition.X = Game1.Scaler1600 * 59f;
                    inPosition.Y = Game1.Scaler1600 * 141f;

     


                    posChangeble = false;
                    velChangable = false;




                    timeToNext = 100f;



                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 24f, Color.White);
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 6f);
                    break;

                case 7:

                    inPosition.X = Game1.Scaler1600 * 184f;
                    inPosition.Y = Game1.Scaler1600 * 133f;




                    posChangeble = false;
                    velChangable = false;




                    timeToNext = 150f;



                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 20f, Color.White);
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    // This step's debris is the largest before the finale, at FixX(20.5f).
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(20.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // The second argument is 5 here, against 2 in the earlier steps.
                    Game1.PostEffect.shake.CreateShake(0.1f, 5f, 0.2f, 0.75f, 7f);
                    break;

                case 8:

                    inPosition.X = Game1.Scaler1600 * 147f;
                    inPosition.Y = Game1.Scaler1600 * 81f;

                    // The finale starts its shake before the flags and effects are set. It uses
                    // different values in every parameter from the earlier shakes.
                    Game1.PostEffect.shake.CreateShake(0.05f, 8f, 0.2f, 1f, 9f);



                    posChangeble = false;
                    velChangable = false;




                    // This is the longest timeToNext in the sequence, so the finale gets the
                    // longest wait value.
                    timeToNext = 200f;


                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    // Helper.Rand(-45f, 45f) gives a new value for this argument on each run.
                    Game1.effectManager.CreateCircle3D(position + inPosition, speed, 31f, Helper.Rand(-45f, 45f), 2f, new Color(160, 200, 220));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);




                    // The wave is given the full speed, unlike the fractional speeds used for
                    // debris in most earlier steps.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 370f, 0.25f, 0.25f, EffectManager.EffectProfile.Robots, 1f, 100f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);




                    // The count is (int)Helper.Rand(3f, 5f); the cast truncates, so a draw of 4.7
                    // gives 4. The depth set on the next line applies to whatever effect this call
                    // created last.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + inPosition, speed, 1.2f, (int)Helper.Rand(3f, 5f), true, 0f, false);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);








                    // This overload takes a scale and a size vector instead of a velocity, and no
                    // impulse is added here.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2Cannon, position + inPosition, 1.7f, Color.White, new Vector2(70, 70), 0f);


                    // The distortion size is 70 times 4, giving 280 on each axis.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position + inPosition, 2f, Color.White, new Vector2(70, 70) * 4f, 0f);

                    // This overload takes the size before the colour: 85f, then 1f, then the
                    // colour. The identical call further down creates a second, matching
                    // distortion.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 85f, 1f, Color.White);



                    // This debris burst is the finale's largest, at FixX(40) times
                    // Helper.Rand(0.9f, 1.1f), with 60 as its first argument.
                    Game1.effectManager.CreateDebrisNoResFix(60f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(40) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);






                    // The size varies from 256 to 384 with Helper.Rand(0.8f, 1.2f), and the last
                    // two arguments are also drawn at random.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion, position + inPosition, speed, Helper.Rand(0.8f, 1.2f) * 320f, 2f, 3f, EffectManager.EffectProfile.Robots, Helper.Rand(4f, 5f), Helper.Rand(4f, 7f));




                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 85f, 1f, Color.White);

                    // This is the second debris burst of the finale, smaller at FixX(30.5f), and
                    // it is also set to depth 3.
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Helper.FixX(30.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;


                default:
                    // An effectNumber outside 1 to 8 spawns nothing. It hands the effect manager a
                    // new Empty through SetLastEffect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();

                    break;
            }
            
            
            // This runs after every case, so posChangeble is true on return even though each
            // numbered case cleared it; velChangable keeps the case's false.
            posChangeble = true;
        }
    }
}
