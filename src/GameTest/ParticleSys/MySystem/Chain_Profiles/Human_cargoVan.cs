/*
 * Spawns a short explosion sequence for a cargo van. Each call of EffectChooser reads effectNumber
 * and works out a spawn point as an offset, scaled by Game1.Scaler1600, added to the chain's
 * position. It then asks Game1.effectManager for smoke, debris, lights and explosions, and some
 * steps also start a camera shake. Most spawned effects are adjusted straight after creation
 * through GetLastCreated, so those calls must stay directly after the Create call they modify.
 * Cases 1 to 4 are defined, and any other number only registers an Empty as the manager's last
 * effect.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanCargoVanChain : BasicChain
    {
        /// <summary>
        /// position and speed go straight to BasicChain. Below, position is the base point for
        /// every offset and speed is the velocity handed to spawned effects.
        /// </summary>
        public HumanCargoVanChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            maxEffectNumber = 3;
        }

        /// <summary>
        /// Every spawn point is inPosition + position, so inPosition holds an offset from the chain
        /// rather than a world position. Both flags end false on every path because of the
        /// assignments after the switch.
        /// </summary>
        protected override void EffectChooser()
        {

            switch (effectNumber)
            {
                case 1:

                    // Offsets are authored numbers multiplied by Game1.Scaler1600. For instance, a
                    // scaler of 0.5 would turn (65, 35) into (32.5, 17.5).
                    inPosition.X = 65 * Game1.Scaler1600;
                    inPosition.Y = 35 * Game1.Scaler1600;

                    // The smoke gets 65% of the chain speed, so a speed of (100, 0) gives (65, 0).
                    // The Color multiply scales every channel, alpha included, giving about (102,
                    // 102, 102, 216).
                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * 0.65f, 40, new Color(120, 120, 120) * 0.85f);

                    // inPosition is moved here, so the debris, light and explosion below spawn at
                    // the second offset, not where the smoke went.
                    inPosition.X = 21 * Game1.Scaler1600;
                    inPosition.Y = 17 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;

                    Game1.PostEffect.shake.CreateShake(0.1f, 4, 0.5f, 0.6f, 8);
                    // The size passes through Helper.FixX before it reaches the NoResFix variant
                    // of the call. The next line puts this debris on depth 3.
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(8), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // This light's Vector2 argument is its size and the call is given no velocity,
                    // so GiveImpulse(speed) on the next line is what moves it with the chain.
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, inPosition + position, new Vector2(25, 25), new Color(150, 150, 255, 170), 0.32f, 0.85f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 18f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 2:
                    inPosition.X = 150 * Game1.Scaler1600;
                    inPosition.Y = 21 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;
                    // The 0 written here is replaced by 50 at the end of the case, so 50 is the
                    // value left when the method returns.
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(8), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 15f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    timeToNext = 50;
                    break;
                case 3:
                    inPosition.X = 94 * Game1.Scaler1600;
                    inPosition.Y = 23 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(8), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 25f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    timeToNext = 50;
                    break;
                case 4:
                    inPosition.X = 94 * Game1.Scaler1600;
                    inPosition.Y = 23 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;
                    // The spawn point is cached in posF so that every piece of this final blast
                    // shares it. The debris call further down computes the same sum as position +
                    // inPosition. This case assigns no timeToNext, so the field keeps the value it
                    // held on entry.
                    Vector2 posF = inPosition + position;

                    // The size is 35 times a factor between 0.9 and 1.1, about 31.5 to 38.5, so
                    // repeated runs differ slightly.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.NewExplosion, posF, speed, 35f * Helper.Rand(0.9f, 1.1f), Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots,
                      0, Helper.Rand(1f, 2f));
                    // Depths 0, 2, 100, 254 and 4 give each piece of this blast its own layer.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                    Game1.PostEffect.shake.CreateShake(0.05f, 3, 0, 1.05f, 9);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, posF, speed, 25, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, posF, speed, 30, new Color(255, 190, 46));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, posF, new Vector2(35, 35), new Color(255, 255, 255, 200), 0.12f, 0.15f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, posF, new Vector2(30, 30), new Color(255, 100, 40, 220), 0.2f, 0.4f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);


                    // The debris carries 70% of the chain speed and a FixX(20) size varied by the
                    // same ±10% factor range.
                    Game1.effectManager.CreateDebrisNoResFix(25, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(20) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);


                    break;

                default:
                    // A number with no case spawns nothing and hands effectManager an Empty as its
                    // last effect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }

            // These two assignments run after every case, including the default.
            posChangeble = false;
            velChangable = false;
        }
    }
}
