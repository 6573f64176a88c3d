/*
 * Plays a six-step explosion sequence around the chain's position. The constructor sets the step
 * count to six, and EffectChooser, an override from BasicChain, acts on the current effectNumber.
 * Each populated step moves inPosition to an offset scaled by Game1.Scaler1600. It then spawns
 * explosion, debris, smoke, distortion or light effects through Game1.effectManager at position +
 * inPosition, and may start a camera shake through Game1.PostEffect. Steps also write timeToNext
 * and the posChangeble and velChangable flags, which this class uses but does not declare.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanBonusChain : BasicChain
    {
        /// <summary>
        /// Passes position and speed straight to BasicChain; the only setting of its own is the
        /// step count.
        /// </summary>
        public HumanBonusChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Cases 1 to 6 below match this count; any other effectNumber reaches the default
            // branch.
            maxEffectNumber = 6;

        }

        /// <summary>
        /// Picks the work for the current step by effectNumber. Every numbered case except 5 places
        /// its effects relative to position through inPosition. Effects inherit a fraction of
        /// speed, so they drift with the chain.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    // The offset is given in units scaled by Game1.Scaler1600. With a scaler of
                    // 0.5 this step's offset is (-12.5, 0).
                    inPosition.X = Game1.Scaler1600 * -25f;
                    inPosition.Y = Game1.Scaler1600 * 0f;



                    // Clearing both flags here means velChangable stays false after this step;
                    // posChangeble is set back to true once the switch ends.
                    posChangeble = false;
                    velChangable = false;


                    // Steps 1 to 4 write 50 and step 6 writes 100, so the last step gets twice the
                    // value.
                    timeToNext = 50f;



                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 30f, Color.White);

                    // The debris moves at 70% of the chain's speed. Its size is FixX(12.5f) times
                    // Helper.Rand(0.9f, 1.1f); the extra "* 1f" leaves the value unchanged.
                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    // GetLastCreated is read immediately after the debris call so the depth of 3
                    // goes to that debris; a new create call between the two lines would change
                    // its target.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);



                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 5f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 42f, Color.White * 0.75f);





                    break;

                // This step does not touch posChangeble or velChangable, so velChangable keeps
                // whatever the previous step left.
                case 2:


                    inPosition.X = Game1.Scaler1600 * 33f;
                    inPosition.Y = Game1.Scaler1600 * 47f;



                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 31f, Color.White);

                    
                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // The smoke gets its own fraction of speed (0.3), so it lags behind the
                    // explosion spawned at the same point.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * 0.3f, 32f, new Color(70, 70, 70) * 0.95f);

                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 5f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.75f);

                    timeToNext = 50f;
                    break;



                case 3:


                   
                    inPosition.X = Game1.Scaler1600 * 0f;
                    inPosition.Y = Game1.Scaler1600 * 30f;



                    posChangeble = false;
                    velChangable = false;

                    timeToNext = 50f;


                    // The explosion is put at depth 1 and the debris at depth 3, so the two are
                    // layered apart.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, position + inPosition, speed, 34f, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.8f, Helper.FixX(14.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 5f);
                    break;

                case 4:


                    

                    inPosition.X = Game1.Scaler1600 * -50f;
                    inPosition.Y = Game1.Scaler1600 * 49f;



                    posChangeble = false;
                    velChangable = false;

                    timeToNext = 50f;

                    

                    // The size is 35 scaled by a random factor from Helper.Rand(0.9f, 1.1f), and
                    // the final argument is drawn from Helper.Rand(1f, 2f) on each run.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed * 0.3f, 35f*Helper.Rand(0.9f,1.1f) * 1f, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;



                // Step 5 creates no effects and writes no fields; only the posChangeble reset
                // after the switch runs.
                case 5:

                    break;


                case 6:

                    inPosition.X = Game1.Scaler1600 * 15f;
                    inPosition.Y = Game1.Scaler1600 * 38f;



                    posChangeble = false;
                    velChangable = false;

                    // Of all the steps in this sequence, this one sets the largest timeToNext.
                    timeToNext = 100f;

                    // Every size in this step is multiplied by scaler, so changing this one value
                    // rescales the whole final burst together.
                    float scaler = 1f;
                    // The spawn point is computed once and shared by all the effects below.
                    Vector2 newPos=position+inPosition;

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion, newPos, speed * 0.2f, Helper.Rand(0.8f, 1.2f) * 230f * scaler, 1f, 3f, EffectManager.EffectProfile.Robots, Helper.Rand(0f, 3f) * scaler, Helper.Rand(0f, 3f) * scaler);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                    
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, newPos, speed * 0.3f, 85f * Helper.Rand(0.9f, 1.1f) * scaler, new Color(243, 150, 53), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, newPos, speed * 0.7f, 160f, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1f, 50f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scaler, 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, newPos, speed, Helper.FixX(20) * scaler * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, newPos, speed * 0.9f, 35f * scaler, new Color(100, 170, 255) * 0.6f, 0.1f, 1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // This is the second shake in the same step, with different parameters from
                    // the one above.
                    Game1.PostEffect.shake.CreateShake(0.1f, 0.65f, 0.5f, 0.5f, 5f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, newPos, speed * 0.3f, 55f * scaler, new Color(100, 100, 100) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, newPos, speed * 0.6f, 20f * scaler, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 10f * scaler, 1f * scaler);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // This overload takes a size vector and no velocity, so motion is added
                    // afterwards. GiveImpulse on the last created effect applies 70% of speed.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, newPos, 1.15f, Color.White, new Vector2(170, 170) * scaler, 0f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed * 0.7f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, newPos, 1.7f, Color.White * 0.1f, new Vector2(65, 65) * scaler, 0f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed * 0.7f);
                    
                    break;
                default:
                    // An effectNumber outside 1 to 6 spawns nothing. It hands the effect manager a
                    // new Empty through SetLastEffect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();

                    break;
            }


            // This runs after every case, so posChangeble is true on return whichever case ran.
            posChangeble = true;
        }
    }
}
