/*
 * Plays a boss destruction sequence as a chain of up to four steps chosen by effectNumber. Each
 * step places effects at position plus an offset scaled by Game1.Scaler1600. The depth of each
 * effect is set through GetLastCreated right after it is created, and timeToNext sets the wait
 * before the next step. Step 3 is the large blast, with explosions, debris, two lights and smoke
 * on some runs. Step 4 only moves the offset and sets a short wait. Any other number installs an
 * Empty effect.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;


namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanBossVagonChain: BasicChain
    {
        public HumanBossVagonChain(Vector2 position, Vector2 speed): base(position, speed)
        {
            // Highest step number EffectChooser handles with its own branch.
            maxEffectNumber = 4;
        }


        /// <summary>
        /// World point for the step 3 and step 4 offsets. Step 3 caches it so both lights and the
        /// later debris and smoke share one point.
        /// </summary>
        Vector2 pos;

        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    
                    
                    // Offsets scale with Game1.Scaler1600, so 30 by 58 at a scaler of 1 becomes 60
                    // by 116 at a scaler of 2.
                    inPosition.X = Game1.Scaler1600 * 30;
                    inPosition.Y = Game1.Scaler1600 * 58;
                    posChangeble = false;
                    velChangable = false;

                    
                    timeToNext = 100;
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2,
                                                      position + inPosition, speed,
                                                      14, Color.White);
                    // Each SetLayerDepth call sits directly after the Create call it belongs to,
                    // as every depth setting in this method does.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                    // The random factor of 0.9 to 1.1 varies the debris size by up to 10 percent
                    // around Helper.FixX(12.5f).
                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                                                                       position + inPosition, speed * 0.7f,
                                                                       Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f),
                                                                       Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1, 0.2f, 0.75f, 3f);
                    break;

                // Step 2 does not touch posChangeble or velChangable.
                case 2:

                    inPosition.X = Game1.Scaler1600 * 92;
                    inPosition.Y = Game1.Scaler1600 * 54;


                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion,
                                                       position + inPosition, speed,
                                                       15, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                                                                      position + inPosition, speed * 0.7f,
                                                                      Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f),
                                                                      Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1, 0.2f, 0.75f, 3f);
                    timeToNext = 100;
                break;

                // Step 3 assigns no timeToNext, so it keeps whatever value the field already held,
                // 100 when it follows step 2.
                case 3:
                    inPosition.X = Game1.Scaler1600 * 64;
                    inPosition.Y = Game1.Scaler1600 * 40;
                    posChangeble = false;
                    velChangable = false;

                    pos = position + inPosition;

                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion,
                                                      position + inPosition, speed,
                                                      40, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosionNoOrange,
                                                      position + inPosition, speed,
                                                      30, Color.White * .6f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                                                                       position + inPosition, speed * 0.7f, 
                                                                       Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f),
                                                                       Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);

                    // Two HardLight effects share pos. The first is tinted and passed speed. The
                    // second is white, uses an overload that takes no speed, and gets speed
                    // afterwards through GiveImpulse.
                    Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
                                                              pos, speed,
                                                              25, new Color(255, 172, 11) * .6f,
                                                              .1f, 2);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
                                                             pos,
                                                             new Vector2(60, 60),
                                                             new Color(255, 255, 255, 200), .15f, .25f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    // The particle count is 20 times a random 0.5 to 1, so it falls between 10 and
                    // 20.
                    Game1.effectManager.CreateEffectNoResFix(20 * Helper.Rand(.5f, 1f), .5f, 1.2f,
                                                              ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                                                              pos, speed,
                                                              Helper.FixX(20) * Helper.Rand(.9f, 1.1f),
                                                              Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                    // Smoke is added only when Helper.TrueOrFalse returns true.
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MediumSmokeMedium,
                                                      pos, speed * 0.8f,
                                                      65, new Color(100, 100, 100) * 0.75f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    }

                    break;

                // Step 4 creates nothing. It sets the offset and pos and a wait of 25.
                case 4:
                    inPosition.X = Game1.Scaler1600 * 45;
                    inPosition.Y = Game1.Scaler1600 * 41;
                    posChangeble = false;
                    velChangable = false;

                    
                    timeToNext = 25;
                    pos = position + inPosition;
                    break;

                default:
                    // A step number outside 1 to 4 sets the manager's last effect to a new Empty.
                    Game1.effectManager.SetLastEffect = new Empty();

                    break;
            }
            // This runs after every branch, so posChangeble always ends true even where a step set
            // it to false. velChangable keeps whatever the step set.
            posChangeble = true;
        }
    }
}
