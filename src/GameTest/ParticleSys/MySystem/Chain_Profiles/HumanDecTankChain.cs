/*
 * Spawns a three-step scripted explosion sequence for one vehicle. Each EffectChooser call reads
 * effectNumber from the BasicChain base and emits that step's effects at position plus a per-step
 * offset scaled by Game1.Scaler1600. Effects are created through Game1.effectManager, and most
 * creates are followed by SetLayerDepth on GetLastCreated, so each depth call adjusts the create
 * just before it. Steps also write the shared base fields timeToNext, posChangeble and
 * velChangable, and start camera shake through Game1.PostEffect.shake.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanDecTankChain : BasicChain
    {
        /// <summary>
        /// Holds the step-3 spawn point (position plus offset) so all effects in that step share
        /// one computed location; only case 3 writes it, and it keeps its value between calls.
        /// </summary>
        private Vector2 pos;
        public HumanDecTankChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Cases 1 to 3 below match this count; any other effectNumber falls to the default
            // branch.
            maxEffectNumber = 3;
        }
        /// <summary>
        /// Runs with effectNumber already set. The switch picks the step, and after any case
        /// posChangeble ends up true, while velChangable keeps whatever the case wrote (case 2
        /// writes neither flag).
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                #region 001
                case 1:
                    // The offset is multiplied by Game1.Scaler1600: with a scaler of 0.5 this step
                    // spawns at position + (12, 18).
                    inPosition.X = (Game1.Scaler1600 * 24);
                    inPosition.Y = (Game1.Scaler1600 * 36);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;

                    Game1.effectManager.CreateEffect(
                       EffectManager.Effects.BlueExplosion2,
                       position + inPosition,
                       speed,
                       21,
                       Color.White
                   );
                    // Debris size is Helper.FixX(12.5f) times a Rand(0.9f, 1.1f) factor, and the *
                    // 1 leaves it unchanged; speed * 0.97f moves the debris slightly slower than
                    // the vehicle.
                    Game1.effectManager.CreateDebrisNoResFix(
                       12,
                       0.9f,
                       EffectManager.Effects.DebrisExplosion,
                       position + inPosition,
                       speed * 0.97f,
                       Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f),
                       Color.White,
                       8,
                       0

                   );
                    // Acts on the debris just created, not on the BlueExplosion2, so this call has
                    // to stay directly after CreateDebrisNoResFix.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 7);


                    // Color.White * 0.75f scales all four channels, alpha included, so 255 becomes
                    // about 191.
                    Game1.effectManager.CreateEffect(
                        EffectManager.Effects.DistortionBlow4,
                        position + inPosition,
                        speed,
                        22,
                        Color.White * 0.75f
                    );

                    break;
                #endregion

                #region 002
                case 2:
                    inPosition.X = (Game1.Scaler1600 * 107);
                    inPosition.Y = (Game1.Scaler1600 * 40);

                    Game1.effectManager.CreateEffect(
                        EffectManager.Effects.BlueExplosion,
                        position + inPosition,
                        speed,
                        21,
                        Color.White
                    );
                    Game1.effectManager.CreateDebrisNoResFix(
                       12,
                       0.9f,
                       EffectManager.Effects.DebrisExplosion,
                       position + inPosition,
                       speed * 0.7f,
                       Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f),
                       Color.White,
                       8,
                       0

                   );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // Smoke moves at 0.85 of the vehicle speed; its (70, 70, 70) colour times
                    // 0.95f also lowers alpha to about 242.
                    Game1.effectManager.CreateEffect
                        (EffectManager.Effects.MediumSmokeMedium,
                        inPosition + position,
                        speed * 0.85f,
                        32,
                        new Color(70, 70, 70) * 0.95f);

                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 6);


                    timeToNext = 150f;


                    break;
                #endregion

                #region 003
                case 3:
                    inPosition.X = (Game1.Scaler1600 * 66);
                    inPosition.Y = (Game1.Scaler1600 * 45);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150;
                    pos = position + inPosition;

                    // Size is 22 times Rand(0.9f, 1.1f), roughly 19.8 to 24.2, under the Robots
                    // profile with a final argument drawn from Rand(1f, 2f).
                    Game1.effectManager.CreateProfiledEffect(
                       EffectManager.Effects.BlueExplosion2,
                       pos,
                       speed * 0.8f,
                       22 * Helper.Rand(0.9f, 1.1f),
                       Color.White,
                       EffectManager.EffectProfile.Robots,
                       0,
                       Helper.Rand(1f, 2f)
                   );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    // Depth 3 here and on the debris below, against depth 1 on the explosion and
                    // light, separates the layers within one step.
                    Game1.effectManager.CreateProfiledEffect(
                        EffectManager.Effects.DebrisExplosionWave,
                        pos, speed * 0.9f, 160, 0.15f, 0.15f,
                        EffectManager.EffectProfile.Robots, 1, 50
                    );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffectNoResFix(
                      20f * Helper.Rand(0.5f, 1f),

                      0.5f,
                      1.2f,

                      EffectManager.Effects.DebrisExplosion,
                      pos,
                      speed,
                      Helper.FixX(20) * Helper.Rand(0.9f, 1.1f),
                      Color.White,
                      8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, pos, speed * 0.9f, 35,
                          new Color(100, 170, 255) * 0.6f, 0.1f, 1f)
                          ;
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // SmokeLong is added, on layer 0, only when Helper.TrueOrFalse() returns true,
                    // so this step varies between runs.
                    if (Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(
                      EffectManager.Effects.SmokeLong,
                            pos, speed * 0.8f, 45, new Color(100, 100, 100) * 0.75f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                    }
                    Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.2f, 0.75f, 4);
                    break;
                #endregion
                default:
                    // Any step without a case, such as 0 or 4 here, spawns nothing and gives the
                    // manager a new Empty as its last effect.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            // Runs after every case, so the false written by cases 1 and 3 lasts only until the
            // end of this call.
            posChangeble = true;



        }
    }
}
