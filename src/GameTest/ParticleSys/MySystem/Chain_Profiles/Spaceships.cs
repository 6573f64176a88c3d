/*
 * Defines cases 1 to 10 of an explosion sequence for HumanAngar2Chain. Each call of EffectChooser
 * reads effectNumber, multiplies an authored offset by Game1.Scaler1600 and adds it to the chain
 * position. Across the blast steps the X offset falls from 180 to 25. Blast steps spawn debris,
 * blue explosions, DistortionBlow4 ripples or lights through Game1.effectManager. The steps
 * between them spawn only a smoke puff at the previous offset, or nothing at all beyond a
 * timeToNext change. Every call ends with both change flags cleared, and a number with no case
 * registers an Empty.
 */
using GameTest.AudioPlayer;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanAngar2Chain : BasicChain
    {
        public HumanAngar2Chain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            maxEffectNumber = 10;
        }

        protected override void EffectChooser()
        {

            switch (effectNumber)
            {
                case 1:
                    inPosition.X = 180 * Game1.Scaler1600;
                    inPosition.Y = 43 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    // These shake arguments match step 1 of HumanCargoVanChain. Step 9 here
                    // repeats them except for the last one, 7.
                    Game1.PostEffect.shake.CreateShake(0.1f, 4, 0.5f, 0.6f, 8);

                    // FixX(7) is the smallest debris size in this chain.
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(7), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // The light's Vector2 argument is its size and the call is given no velocity,
                    // so the GiveImpulse(speed) that follows moves it with the chain. Depth 254
                    // then sets its layer.
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, inPosition + position, new Vector2(25, 25), new Color(150, 150, 255, 170), 0.32f, 0.85f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);


                    // This CreateEffect overload takes no velocity, so the ripple is not handed
                    // the chain speed in the call, unlike the explosion after it. Color.White *
                    // 0.4f is about (102, 102, 102, 102).
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 30, 1, Color.White * 0.4f);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 28f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 2:
                    // Step 2 spawns nothing and only sets timeToNext to 120, the largest value in
                    // this chain.
                    timeToNext = 120;

                    break;
                case 3:
                    inPosition.X = 132 * Game1.Scaler1600;
                    inPosition.Y = 32 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(8), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 25f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 4:
                    // With no new offset, this smoke appears at step 3's position.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 35, Color.White);
                    timeToNext = 50;
                    break;
                // Step 5 spawns nothing and does not touch timeToNext, so the field keeps the
                // value it held on entry.
                case 5:


                    break;
                case 6:

                    // 00 is the integer 0. This step, like step 5, spawns nothing.
                    timeToNext = 00;
                    break;
                case 7:

                    inPosition.X = 110 * Game1.Scaler1600;
                    inPosition.Y = 32 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;


                    // Step 7 spawns a ripple and a small BlueExplosion2 (size 15) but no debris.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 30, 1, Color.White * 0.4f);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 15f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 8:
                    // At 27, this smoke is smaller than step 4's 35. It reuses step 7's offset.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 27, Color.White);
                    timeToNext = 50;
                    break;
                case 9:

                    inPosition.X = 75 * Game1.Scaler1600;
                    inPosition.Y = 30 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;
                    // Step 9 spawns only debris and a shake, with no explosion or light.
                    timeToNext = 50;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 4, 0.5f, 0.6f, 7);
                    break;
                case 10:
                    inPosition.X = 25 * Game1.Scaler1600;
                    inPosition.Y = 36 * Game1.Scaler1600;

                    posChangeble = false;
                    velChangable = false;

                    // The last step combines a ripple, a larger (35, 35) light, debris at FixX(11)
                    // and a ShipExplosionEmpty tinted (225, 225, 255).
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 30, 1, Color.White * 0.4f);

                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, inPosition + position, new Vector2(35, 35), new Color(150, 150, 255, 170), 0.32f, 0.85f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // position + inPosition is the same point as the inPosition + position used
                    // above.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 50, new Color(225, 225, 255));
                    break;
                default:
                    // A number with no case spawns nothing and hands effectManager an Empty as its
                    // last effect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }

            // These two assignments run after every case, including steps 2, 5 and 6 that
            // otherwise leave the flags alone.
            posChangeble = false;
            velChangable = false;
        }
    }
}
