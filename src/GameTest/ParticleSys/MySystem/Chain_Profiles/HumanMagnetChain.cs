/*
 * Plays a short scripted chain of explosions, debris, smoke, lights, distortion and screen shakes
 * around one origin, one burst for each call of EffectChooser. HumanMagnetChain takes the chain
 * mechanics from BasicChain and supplies only the content of each step. Each case of effectNumber
 * writes a local offset into inPosition, sets timeToNext, and spawns effects at position +
 * inPosition through Game1.effectManager. Effects that need a layer depth or an impulse are
 * adjusted through GetLastCreated right after they are made, so each such pair must stay together
 * and in order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanMagnetChain : BasicChain
    {
        /// <summary>
        /// The origin and velocity go to BasicChain as given. The only local setup is
        /// maxEffectNumber, set here to 3, while the switch below also holds cases 4 and 5.
        /// </summary>
        public HumanMagnetChain(Microsoft.Xna.Framework.Vector2 position, Microsoft.Xna.Framework.Vector2 speed)
            : base(position, speed)
        {
            maxEffectNumber = 3;
        }

        /// <summary>
        /// Each call spawns the effects for the current effectNumber only. The offset it writes
        /// into inPosition is added to position, so every burst appears at a fixed spot relative to
        /// the origin.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    // Offsets are multiplied by Game1.Scaler1600; with a scaler of 0.5 this step
                    // would land at (20, 16.5) from position.
                    inPosition.X = Game1.Scaler1600 * 40f;
                    inPosition.Y = Game1.Scaler1600 * 33f;
                    // These flags are cleared here, but posChangeble is set back to true at the
                    // end of every call, so only velChangable stays false afterwards.
                    posChangeble = false;
                    velChangable = false;
                    // Each case writes its own timeToNext; this step's 50 is shorter than the 150
                    // or 100 of the later steps.
                    timeToNext = 50;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2,
                        position + inPosition, speed, 27f, Color.White);                   

                    // Debris scale is FixX(10.5) times a random factor between 0.9 and 1.1, so
                    // repeated runs vary by about ten percent. Its velocity is 0.7 of the chain
                    // speed.
                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f,
                                                             EffectManager.Effects.DebrisExplosion,
                                                             position + inPosition,
                                                             speed * 0.7f, Utlities.Helper.FixX(10.5f) * 1f *
                                                             Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                             8, 0);
                    // GetLastCreated refers to the debris just made, so this call must directly
                    // follow CreateDebrisNoResFix to put that debris on layer 3.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, .2f, 0.75f, 5);

                       //—————————————————————————————————Distort—————————————————————————————
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4,
                                  position + inPosition, speed, 40f, Color.White * 0.75f);
                 
                    break;

                case 2:
                    // Unlike the other cases, step 2 does not touch posChangeble or velChangable,
                    // so they keep their values from before this call.
                    inPosition.X = Game1.Scaler1600 * 117f;
                    inPosition.Y = Game1.Scaler1600 * 25f;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion,
                       position + inPosition, speed, 27f, Color.White);

                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f,
                                                             EffectManager.Effects.DebrisExplosion,
                                                             position + inPosition,
                                                             speed * 0.7f, Utlities.Helper.FixX(10.5f) * 1f *
                                                             Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                             8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium,
                                                         inPosition + position, speed * 0.3f, 32f,
                        new Color(70, 70, 70) * 0.95f);
                    // This step starts two shakes in the same call: this one with a second
                    // argument of 2 and another with 1 further down.
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, .2f, 0.75f, 5);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4,
                                  position + inPosition, speed, 40f, Color.White * 0.75f);
                    timeToNext = 150;
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, .2f, 0.75f, 5);
                    break;

                case 3:

                    inPosition.X = Game1.Scaler1600 * 71f;
                    inPosition.Y = Game1.Scaler1600 * 34f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150;

                    // Passing Vector2.Zero as the speed makes this robot explosion set stay where
                    // it spawns instead of moving with the chain.
                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidD,
                                        position + inPosition, Vector2.Zero,
                                        1, EffectManager.EffectProfile.Robots, 0, true);

                    break;

                case 4:
                    inPosition.X = Game1.Scaler1600 * 215f;
                    inPosition.Y = Game1.Scaler1600 * 25f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion,
                        position + inPosition, speed, 16f, Color.White);

                    // Compared with steps 1 and 2, this debris uses 22 instead of 12 as its first
                    // argument and moves at half the chain speed.
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f,
                                                              EffectManager.Effects.DebrisExplosion,
                                                              position + inPosition,
                                                              speed * 0.5f, Utlities.Helper.FixX(10.5f) * 1f *
                                                              Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                              8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;

                case 5:
                    inPosition.X = Game1.Scaler1600 * 165f;
                    inPosition.Y = Game1.Scaler1600 * 27f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    // k scales every size in this step at once. At 1 all sizes are used as
                    // written, for example 35 and 40 for the two lights.
                    float k = 1f;
                    // pos caches position + inPosition so that all effects in this step share one
                    // point.
                    Vector2 pos = position + inPosition;


                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong,
                  inPosition + position, speed * 0.3f, 52f,
                  new Color(70, 70, 70) * 0.95f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 70f * Utlities.Helper.Rand(0.9f, 1.1f) * k, new Color(255, 200, 50), EffectManager.EffectProfile.Robots, 0, Utlities.Helper.Rand(0f,1f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // The (int) cast drops any fraction that Rand(2, 3) returns before the value
                    // is passed on.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(pos, speed * 0.3f, 1, (int)Utlities.Helper.Rand(2, 3), true,0,false);

                    Game1.effectManager.CreateEffectNoResFix(20f * Utlities.Helper.Rand(0.5f, 1f) * k, 0.2f, 1.2f,
                                                                        EffectManager.Effects.DebrisExplosion,
                                                                        pos,
                                                                        speed * 0.5f, Utlities.Helper.FixX(20) * k * Utlities.Helper.Rand(0.9f, 1.1f),
                                                                        Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // Two overlapping lights are created here, an orange one at size 35 and a red
                    // one at size 40. Both colors are scaled by 0.6, which also lowers their
                    // alpha.
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight,
                 pos, speed * 0.95f, 35f * k, new Color(255, 172, 11) * .6f, 0.1f, 1);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight,
                 pos, speed * 0.95f, 40f * k, new Color(255, 52, 52) * .6f, 0.3f, 1);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.PostEffect.shake.CreateShake(0.1f, .75f, .5f, 0.5f, 5);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed * 0.3f, 20f * k, 0.2f, 1f, EffectManager.EffectProfile.Robots, -1, 3);                                                             
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed * 0.3f, 60f * k,
                                                        new Color(100, 100, 100) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed * k * 0.3f, 20, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 25 * k, 1f * k);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // These two distortion effects take no speed argument; the chain speed is
                    // applied afterwards by calling GiveImpulse on each one.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 1.2f, Color.White, new Vector2(40, 40) * 4f * k, 0);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4,
                    pos, 20f * k, Color.White * 0.35f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                    Game1.effectManager.CreateCircle3D(pos, speed, 15f * k, 0f, 1.45f, new Color(255, 242, 90) * 0.65f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;

                default:
                    // Any effectNumber without a case spawns nothing and stores a new Empty as the
                    // manager's last effect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }
            // This runs after every branch, including default, so posChangeble is always true when
            // EffectChooser returns.
            posChangeble = true;
        }
    }
}
