/*
 * Plays a three-step chain of effects at position plus a Scaler1600-scaled offset. Step 1 creates
 * an explosion, and adds smoke, sparks and a debris wave only when Game1.Graphics is above 0. Step
 * 2 only moves the offset and waits 150. Step 3 spawns a neutral empty explosion box that deals
 * player damage.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanFlyChain: BasicChain
    {
        public HumanFlyChain(Vector2 position, Vector2 speed): base(position, speed)
        {
            // Both branches give 3, so the step count is the same at every graphics setting.
            maxEffectNumber = Game1.Graphics > 0 ? 3 : 3;
        }


        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    inPosition.X = Game1.Scaler1600 * 14f;
                    inPosition.Y = Game1.Scaler1600 * 20f;
                    posChangeble = false;
                    velChangable = false;
                    
                    

                   
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BarrelExplosion,
                                                      position + inPosition, speed,
                                                      20, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    // At Game1.Graphics of 0 or below, only the barrel explosion is created.
                    if (Game1.Graphics > 0)
                    {
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.CannonShootSmokeNoRespawn,
                                                      position + inPosition, 90, new Color(125, 125, 125) * .6f, new Vector2(50, 50), 0f);
                        // The smoke is created without the chain's speed and receives it
                        // afterwards through GiveImpulse.
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FireSalut,
                                                       inPosition + position, new Vector2(50, 50) * Game1.FRY, 0f, speed, Color.White,
                                                       Vector2.Zero, 1.15f, 0f, 5f, Helper.Rand(0f, 2f), 1f,
                                                       Game1.Ownership.None, 0f, false, 0f, 0);

                        Game1.effectManager.CreateDebrisWave(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionPartWaveSetup,
                                                            inPosition + position,
                                                            speed,
                                                              290 * Helper.Rand(0.8f, 1) , 0.17f,
                                                             0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots,
                                                              70 * Helper.Rand(0.8f, 1), 10, -8, 8, 0.5f);
                        // All three variables are set on the debris wave before Respawn is called
                        // on it.
                        Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 70.95f);
                        Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.3f);
                        Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.4f);

                        Game1.effectManager.GetLastCreated().Respawn();
                    }

                    timeToNext = 100;
                    break;
                    
                case 2:
                    inPosition.X = Game1.Scaler1600 * 13f;
                    inPosition.Y = Game1.Scaler1600 * 35f;
                    posChangeble = false;
                    velChangable = false;

                   
                    // Step 2 spawns nothing; it only shifts the offset and sets the wait.
                    timeToNext = 150;
                    break;

                case 3:
                    inPosition.X = Game1.Scaler1600 * 19f;
                    inPosition.Y = Game1.Scaler1600 * 20f;
                    posChangeble = false;
                    velChangable = false;

                    // The box is centred on the offset point because its corner is the centre
                    // minus half its size. At a scaler of 1 it is 100 by 40 and starts 50 to the
                    // left of and 20 above the centre.
                    Game1.effectManager.CreateEmptyExplosion(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosionScaled,
                                 inPosition + position - new Vector2(100, 40) * Game1.Scaler1600 / 2f,
                                 new Vector2(100, 40) * Game1.Scaler1600, Game1.Ownership.Neutral, 200, 0, speed);
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                    Game1.effectManager.GetLastCreated().playerDamage = 10;
                    break;

                default:
                    Game1.effectManager.SetLastEffect = new Empty();
                    
                    break;
            }
            // Set after every branch, overriding the false that steps 1 to 3 assign.
            posChangeble = true;
        }
    }
}
