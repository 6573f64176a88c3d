/*
 * Runs a long sequence of explosions over a robot base. Each call of EffectChooser picks the case
 * that matches effectNumber and places it with Helper.FixX/FixY offsets from the chain's position.
 * It then spawns debris, blue or ship explosions, smoke and lights through Game1.effectManager,
 * and plays an explosion sound in most blast steps. Blast steps alternate with smoke-only steps
 * that set no new offset and therefore reuse the previous step's inPosition, so the order of the
 * cases decides where each smoke puff appears. Every call ends with both change flags cleared, and
 * a number with no case registers an Empty.
 */
using GameTest.AudioPlayer;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class RobotBase1Hit : BasicChain
    {
        public RobotBase1Hit(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            maxEffectNumber = 16;
        }

        protected override void EffectChooser()
        {

            // inPosition is a field and is not reset between calls. Steps 2, 4, 6 and 8 depend on
            // this to reuse the offset of the step before them.
            switch (effectNumber)
            {
                case 1:
                    // Each axis goes through its own helper, Helper.FixX or Helper.FixY, rather
                    // than the Game1.Scaler1600 multiply used by the other chains.
                    inPosition.X = Helper.FixX(140);
                    inPosition.Y = Helper.FixY(95);

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    // This is the only camera shake in this chain, and it opens the sequence.
                    Game1.PostEffect.shake.CreateShake(0.7f, 5, 1, 0.5f, 6);

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(15f), Color.White, 8);
                    // Blast steps that play a sound all use this same clip. Steps 10, 11 and 13
                    // spawn blasts without any sound.
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 40f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 2:
                    // With no new offset, this smoke appears where step 1's blast was and moves at
                    // 65% of the chain speed. The timeToNext of 350 is the largest value in this
                    // chain.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * 0.65f, 45, new Color(125, 125, 125));
                    timeToNext = 350;
                    break;
                case 3:
                    // Case 3 does not assign timeToNext, so the field keeps whatever value it held
                    // on entry.
                    inPosition.X = Helper.FixX(150);
                    inPosition.Y = Helper.FixY(378);

                    posChangeble = false;
                    velChangable = false;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(15f), Color.White, 8);
                    // Unlike step 2's smoke, this puff gets the full chain speed.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed, 35, new Color(110, 110, 110));
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 30f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    break;
                case 4:
                    // The HardSmoke appears at step 3's offset because this case leaves inPosition
                    // unchanged.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 55, Color.White);
                    timeToNext = 300;
                    break;
                case 5:

                    inPosition.X = Helper.FixX(173);
                    inPosition.Y = Helper.FixY(255);

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    // Debris size drops to FixX(10) here, against FixX(15) in steps 1, 3 and 7.
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 20f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    break;
                case 6:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed * 0.75f, 45, Color.White);
                    timeToNext = 200;
                    break;
                case 7:

                    inPosition.X = Helper.FixX(128);
                    inPosition.Y = Helper.FixY(197);

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(15), Color.White, 8);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 30f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    break;
                case 8:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 55, Color.White);
                    timeToNext = 200;
                    break;
                case 9:

                    inPosition.X = Helper.FixX(170);
                    inPosition.Y = Helper.FixY(114);

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(10), Color.White, 8);
                    // From this step on, the larger ShipExplosion (sizes 60 to 80) appears and is
                    // placed on depth 1. The debris in later steps goes to depth 3.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, inPosition + position, speed, 75f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                case 10:
                    inPosition.X = Helper.FixX(133);
                    inPosition.Y = Helper.FixY(246);

                    posChangeble = false;
                    velChangable = false;
                    // This blast plays no sound, unlike the steps around it.
                    timeToNext = 200;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, inPosition + position, speed, 80f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    break;
                case 11:

                    posChangeble = false;
                    velChangable = false;

                    inPosition.X = Helper.FixX(170);
                    inPosition.Y = Helper.FixY(143);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, inPosition + position, speed, 80f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);

                    // This CreateLight overload takes the chain speed and a size of 55 directly,
                    // and no GiveImpulse follows. Color.White * 0.75f is about (191, 191, 191,
                    // 191).
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, inPosition + position, speed, 55, Color.White * 0.75f, 0.2f, 0.6f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // Depth 3 puts this smoke on the same layer as the debris in the neighbouring
                    // steps.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed, 45, new Color(125, 125, 125));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    timeToNext = 100;
                    break;
                case 12:

                    inPosition.X = Helper.FixX(170);
                    inPosition.Y = Helper.FixY(60);

                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 20f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    break;
                case 13:

                    inPosition.X = Helper.FixX(110);
                    inPosition.Y = Helper.FixY(278);

                    posChangeble = false;
                    velChangable = false;

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 30f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots, 0, 5f);

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 35, Color.White);
                    // 20 is the smallest nonzero timeToNext in this chain.
                    timeToNext = 20;
                    break;
                case 14:

                    inPosition.X = Helper.FixX(165);
                    inPosition.Y = Helper.FixY(370);

                    posChangeble = false;
                    velChangable = false;

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, inPosition + position, speed, 60f, Microsoft.Xna.Framework.Color.White, EffectManager.EffectProfile.Robots);

                    // This light uses the same overload as step 11, with a size of 50 and
                    // Color.White * 0.7f, which is about (178, 178, 178, 178).
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, inPosition + position, speed, 50, Color.White * 0.7f, 0.2f, 0.6f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // timeToNext is assigned between spawns here; only the value it holds when the
                    // method returns remains.
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    break;
                case 15:
                    // posChangeble is set true in cases 15 and 17, but the assignments after the
                    // switch set it back to false before the method returns.
                    posChangeble = true;
                    velChangable = false;

                    inPosition.X = Helper.FixX(180);
                    inPosition.Y = Helper.FixY(380);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 55, Color.White);
                    timeToNext = 0;
                    break;
                case 16:
                    // Case 16 sets the flags true and then false straight away, so either way they
                    // end false.
                    posChangeble = true;
                    velChangable = false;

                    posChangeble = false;
                    velChangable = false;

                    inPosition.X = Helper.FixX(180);
                    inPosition.Y = Helper.FixY(140);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed, 55, new Color(125, 125, 125));
                    timeToNext = 0;
                    break;
                case 17:
                    posChangeble = true;
                    velChangable = false;

                    // The last smoke puff sits slightly off step 16's point: (170, 150) against
                    // (180, 140), before FixX/FixY.
                    inPosition.X = Helper.FixX(170);
                    inPosition.Y = Helper.FixY(150);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed, 45, new Color(125, 125, 125));
                    timeToNext = 0;

                    break;

                default:
                    // A number with no case spawns nothing and hands effectManager an Empty as its
                    // last effect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }

            // These two assignments run after every case, so the true values written in cases 15
            // to 17 do not last past the call.
            posChangeble = false;
            velChangable = false;
        }
    }
}
