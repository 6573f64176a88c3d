/*
 * Spawns a scripted sequence of blue and then orange explosions around one vehicle, one step per
 * EffectChooser call, chosen by the base class's effectNumber. Each step places its effects at
 * position plus an offset scaled by Game1.Scaler1600 and sets timeToNext. SetLayerDepth and
 * GiveImpulse act on GetLastCreated, so each has to follow the create call it adjusts. Steps 1 to
 * 3 are small blue blasts, step 4 is a larger one, and step 5 is the largest: a ShipExplosionEmpty
 * combined with RandomDamage fire parts, lights, debris, smoke and distortion.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanMineVanChain : BasicChain
    {
        public HumanMineVanChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            maxEffectNumber = 3;
        }
        /// <summary>
        /// After whichever case runs, posChangeble is set back to true; velChangable keeps the last
        /// value a case wrote.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                #region 001
                case 1:
                    inPosition.X = (Game1.Scaler1600 * 63);
                    // The offset (63, 6) is multiplied by Game1.Scaler1600: with a scaler of 2
                    // this step spawns at position + (126, 12).
                    inPosition.Y = (Game1.Scaler1600 * 6);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;
                    Game1.effectManager.CreateEffect(
                       EffectManager.Effects.BlueExplosion2,
                       position + inPosition,
                       speed,
                       8,
                       Color.White
                   );
                    // Debris uses Helper.FixX(7), the smallest debris size in this class, scaled
                    // by Rand(0.9f, 1.1f), and moves at 0.7 of the vehicle speed.
                    Game1.effectManager.CreateDebrisNoResFix(
                      12,
                      0.9f,
                      EffectManager.Effects.DebrisExplosion,
                      position + inPosition,
                      speed * 0.7f,
                      Helper.FixX(7) * Helper.Rand(0.9f, 1.1f),
                      Color.White,
                      8,
                      0

                  );
                    // Acts on the debris, not the BlueExplosion2 created before it, because
                    // GetLastCreated returns the latest create.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 5);
                    break;
                #endregion

                #region 002
                // Step 2 writes neither posChangeble nor velChangable, so velChangable keeps
                // whatever an earlier step or the base left in it.
                case 2:
                    inPosition.X = (Game1.Scaler1600 * 64);
                    inPosition.Y = (Game1.Scaler1600 * 65);

                    Game1.effectManager.CreateEffect(
                        EffectManager.Effects.BlueExplosion,
                        position + inPosition,
                        speed,
                        8,
                        Color.White
                    );
                    Game1.effectManager.CreateDebrisNoResFix(
                       12,
                       0.9f,
                       EffectManager.Effects.DebrisExplosion,
                       position + inPosition,
                       speed * 0.7f,
                       Helper.FixX(10.5f) *  Helper.Rand(0.9f, 1.1f),
                       Color.White,
                       8,
                       0

                   );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    timeToNext = 50;
                    break;
                #endregion

                #region 003
                case 3:
                    inPosition.X = (Game1.Scaler1600 * 65);
                    inPosition.Y = (Game1.Scaler1600 * 34);
                    posChangeble = false;
                    velChangable = false;

                    // The circle colour (100, 100, 255) times 0.65f also drops alpha to about 166;
                    // its 90 differs from the 0 passed in step 5.
                    Game1.effectManager.CreateCircle3D(
                        position + inPosition,
                        speed,

                       7,
                         90,
                          1.45f,
                      new Color(100, 100, 255) * 0.65f
                     );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    // Placing timeToNext midway through the step has no effect on the creates,
                    // because nothing in this method reads it.
                    timeToNext = 150;
                    Game1.effectManager.CreateEffect
                       (EffectManager.Effects.LowSmokeMedium,
                       inPosition + position,
                       speed,
                       40,
                       new Color(70, 70, 70) * 0.95f);
                    // Layer 0 puts this smoke at a different depth from the debris of the same
                    // step, which uses 3.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                    Game1.effectManager.CreateEffect(
                       EffectManager.Effects.BlueExplosion,
                       position + inPosition,
                       speed,
                       10,
                       Color.White
                   );
                    // Debris here uses 22 as its first argument, against 12 in steps 1 and 2, and
                    // Helper.FixX(14.5f), the largest debris size of the blue steps.
                    Game1.effectManager.CreateDebrisNoResFix(
                       22,
                       0.9f,
                       EffectManager.Effects.DebrisExplosion,
                       position + inPosition,
                       speed * 0.8f,
                       Helper.FixX(14.5f) * 1 * Helper.Rand(0.9f, 1.1f),
                       Color.White,
                       8,
                       0

                   );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    // This CreateEffect overload takes no speed, so the distortion's velocity
                    // comes from the GiveImpulse(speed) call that follows.
                    Game1.effectManager.CreateEffect(
                        EffectManager.Effects.DistortionBlow4,
                        position + inPosition,
                        20,
                        Color.White * 0.35f
                    );
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);
                    break;
                #endregion

                #region 004
                case 4:
                    // The x offset of 215 is the largest in this class, which moves this step
                    // furthest along x from the other steps.
                    inPosition.X = (Game1.Scaler1600 * 215);
                    inPosition.Y = (Game1.Scaler1600 * 25);
                    posChangeble = false;
                    velChangable = false;

                    timeToNext = 100;

                    Game1.effectManager.CreateEffect(
                       EffectManager.Effects.BlueExplosion,
                       position + inPosition,
                       speed,
                       16,
                       Color.White
                   );
                    // Debris here moves at half the vehicle speed, slower than the 0.7 to 0.8 used
                    // in the earlier steps.
                    Game1.effectManager.CreateDebrisNoResFix(
                       22,
                       0.9f,
                       EffectManager.Effects.DebrisExplosion,
                       position + inPosition,
                       speed * 0.5f,
                       Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f),
                       Color.White,
                       8,
                       0

                   );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                #endregion

                #region 005
                case 5:
                    inPosition.X = (Game1.Scaler1600 * 165);
                    inPosition.Y = (Game1.Scaler1600 * 27);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;

                    // bigger is one scale for step 5: the sizes and some speeds below are
                    // multiplied by it, so at 1f they keep their literal values; for example, the
                    // ship explosion 70 * Rand(0.9f, 1.1f) stays between 63 and 77.
                    const float bigger = 1f;
                    // Computed once and reused for every later effect; the SmokeLong just below
                    // adds inPosition + position again, which gives the same point.
                    var naturalPosition = inPosition + position;
                    Game1.effectManager.CreateEffect
                        (EffectManager.Effects.SmokeLong,
                        inPosition + position,
                        speed * 0.3f,
                        52 ,
                        new Color(70, 70, 70) * 0.95f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);


                    // The orange (255, 200, 50) ShipExplosionEmpty uses the Robots profile with a
                    // final argument drawn from Rand(0f, 1f).
                    Game1.effectManager.CreateProfiledEffect(
                      EffectManager.Effects.ShipExplosionEmpty,
                      naturalPosition,
                      speed,
                      70f * Helper.Rand(0.9f, 1.1f) * bigger,
                      new Color(255, 200, 50),
                      EffectManager.EffectProfile.Robots,
                      0,
                      Helper.Rand(0f, 1f)
                      );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // The (int) cast truncates Rand(2f, 3f), so any result below 3 passes 2; the
                    // count reaches 3 only if Rand can return exactly 3.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(
                        naturalPosition,
                        speed * 0.3f,
                        1f,
                        (int)Helper.Rand(2f, 3f),
                        true,
                        0f,
                        false);

                    // The first argument, 20 * Rand(0.5f, 1f) * bigger, ranges from 10 to 20 with
                    // bigger at 1.
                    Game1.effectManager.CreateEffectNoResFix(
                        20f * Helper.Rand(0.5f, 1f) * bigger,

                        0.2f,
                        1.2f,

                        EffectManager.Effects.DebrisExplosion,
                        naturalPosition,
                        speed * 0.5f,
                        Helper.FixX(20) * bigger * Helper.Rand(0.9f, 1.1f),
                        Color.White,
                        8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // Two HardLights overlap at the blast: an orange one of size 35 and a larger
                    // red one of size 40, both scaled by 0.6f, which also differ in the seventh
                    // argument (0.1f against 0.3f).
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, naturalPosition, speed * 0.95f, 35 * bigger,
                        new Color(255, 172, 11) * 0.6f, 0.1f, 1f)
                        ;
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, naturalPosition, speed * 0.95f, 40 * bigger,
                        new Color(255, 52, 52) * 0.6f, 0.3f, 1f)
                        ;
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.PostEffect.shake.CreateShake(0.1f, 0.75f, 0.5f, 0.5f, 5);
                    // The first of two DebrisExplosionSlow effects, passing -1 and 3 as its last
                    // arguments against 25 * bigger and 1 * bigger in the second one below.
                    Game1.effectManager.CreateProfiledEffect(
                        EffectManager.Effects.DebrisExplosionSlow,
                        naturalPosition, speed * 0.3f, 20 * bigger, 0.2f, 1,
                        EffectManager.EffectProfile.Robots, -1, 3
                    );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                      Game1.effectManager.CreateEffect
                        (EffectManager.Effects.LowSmokeMedium,
                        naturalPosition,
                        speed * 0.3f,
                        60 * bigger,
                        new Color(100, 100, 100) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                  
                    // speed * bigger * 0.3f equals speed * 0.3f while bigger is 1, which matches
                    // the velocity of the first DebrisExplosionSlow.
                    Game1.effectManager.CreateProfiledEffect(
                        EffectManager.Effects.DebrisExplosionSlow,
                        naturalPosition, 
                        speed  *bigger *0.3f , 
                        20, 
                        0.2f, 
                        0.2f,
                        EffectManager.EffectProfile.Robots, 
                        25  *bigger, 
                        1  *bigger
                    );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    // The size argument new Vector2(40) * 4 * bigger is (160, 160) at bigger = 1;
                    // the effect gets its velocity from GiveImpulse afterwards.
                    Game1.effectManager.CreateEffect(
                        EffectManager.Effects.DistoritonCannonExplosion,
                        naturalPosition, 1.2f, Color.White,
                        new Vector2(40) * 4 * bigger);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                    Game1.effectManager.CreateEffect(
                        EffectManager.Effects.DistortionBlow4,
                        naturalPosition,
                        20 * bigger ,
                        Color.White * 0.35f
                    );
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    // This circle is larger than the one in step 3 (15 against 7) and uses a
                    // yellow (255, 242, 90) colour scaled to about 166 alpha.
                    Game1.effectManager.CreateCircle3D(
                        naturalPosition,
                        speed,

                       15 * bigger,
                        0,
                          1.45f ,
                      new Color(255, 242, 90) * 0.65f
                     );
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                #endregion
                default:
                    // Step numbers without a case, such as 0, spawn nothing and give the manager a
                    // new Empty as its last effect.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            // Runs after every case, so the false set by steps 1 and 3 to 5 does not outlast the
            // call.
            posChangeble = true;



        }
    }
}
