/*
 * Scripts a staged death explosion as a chain of numbered steps. EffectChooser overrides
 * BasicChain, switches on effectNumber, and spawns that step's effects through Game1.effectManager
 * at position plus the offset in inPosition. Blast steps move inPosition to a new point and spawn
 * debris, a blue explosion and often a distortion. Most steps that follow add smoke at that same
 * point, so a step relies on the inPosition the previous one left. Each step also sets timeToNext,
 * and step 18 is the largest blast.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework.Audio;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
   public class DestroyerDeath : BasicChain
    {
       public DestroyerDeath(Vector2 position, Vector2 speed)
           : base(position, speed) 
        {
            // Matches the highest case in the switch below; any other effectNumber falls to the
            // default branch.
            maxEffectNumber = 19;
        }

      /// <summary>
      /// Runs one step per call, chosen by effectNumber. Each GetLastCreated().SetLayerDepth call
      /// applies to the effect created directly before it, so inserting another create call between
      /// the two would move the depth onto the wrong effect.
      /// </summary>
      protected override void EffectChooser()
        {
            

            switch (effectNumber)
            {
                case 1:
                    // Offsets pass through Helper.FixX and Helper.FixY before being added to
                    // position; this first point is (50, 40) before that conversion.
                    inPosition.X = Helper.FixX(50);
                    inPosition.Y = Helper.FixY(40);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;
                    // Cases 1 and 19 are the only steps that start a screen shake, bracketing the
                    // sequence.
                    Game1.PostEffect.shake.CreateShake(0.5f, 3f, 2f,0.6f,4f);
                    // CreateEffectNoResFix receives a scale already passed through Helper.FixX,
                    // while the CreateEffect calls get plain numbers.
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 20f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 2:
                    // Smoke steps leave inPosition unchanged, so this smoke rises from the case 1
                    // blast point.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 35, Color.White);
                    // Smoke gaps shrink by 25 per smoke step: 200 here, then 175, 150, 125, and
                    // 100 from case 11 on.
                    timeToNext = 200;
                    break;
                case 3:
                    // Spawned before inPosition moves, so this slow debris lands at the case 1
                    // point (50, 40), while the rest of the step uses the new point (150, 50).
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, inPosition + position, speed, 40f, 0.45f, 1f, EffectManager.EffectProfile.RobotsBig, 6f, 5f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    inPosition.X = Helper.FixX(150);
                    inPosition.Y = Helper.FixY(50);
                    posChangeble = false;
                    velChangable = false;
                    // This distortion is drawn at 0.75 of white; the smaller blasts in cases 9, 12
                    // and 14 use 0.45.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.75f);
                    timeToNext = 0;
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(20), Color.White, 8);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 40, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 4:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 55, Color.White);
                    timeToNext = 175;
                    break;
                case 5:
                    inPosition.X = Helper.FixX(240);
                    inPosition.Y = Helper.FixY(20);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;
                    // Same blast set as case 1, at (240, 20).
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 20f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 6:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 35, Color.White);
                    timeToNext = 150;
                    // Uses the (240, 20) point from case 5, since this step does not move
                    // inPosition.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, inPosition + position, speed, 25f, 0.45f, 1f, EffectManager.EffectProfile.RobotsBig, 6f, 5f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    break;
                case 7:
                    inPosition.X = Helper.FixX(50);
                    inPosition.Y = Helper.FixY(90);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;
                    // The long smoke is placed at its own offset of (160, 80) rather than at
                    // inPosition, tinted dark grey (50, 50, 50), and put on layer depth 1.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, position + new Vector2(Helper.FixY(160),Helper.FixY(80)), speed, 80f, new Color(50,50,50));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(15), Color.White, 8);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 30f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 8:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 45, Color.White);
                    timeToNext = 125;
                    break;
                case 9:
                    inPosition.X = Helper.FixX(70);
                    inPosition.Y = Helper.FixY(50);
                    posChangeble = false;
                    velChangable = false;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.45f);
                    timeToNext = 0;
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 20f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 10:
                    inPosition.X = Helper.FixX(270);
                    inPosition.Y = Helper.FixY(90);
                    posChangeble = false;
                    velChangable = false;
                    // Case 10 stacks effects on one point: slow debris at depth 1, smoke, standard
                    // debris at depth 3, the blue explosion, and a second, larger slow debris at
                    // depth 1.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed, 20f, 0.3f, 0.4f, EffectManager.EffectProfile.Robots, 70f, 20f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    timeToNext = 0;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 45, Color.White);
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 25f, Color.White, EffectManager.EffectProfile.Robots);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, inPosition + position, speed, 30f, 0.55f, 1f, EffectManager.EffectProfile.RobotsBig, 3f, 3f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    break;
                case 11:
                    inPosition.X = Helper.FixX(170);
                    inPosition.Y = Helper.FixY(90);
                    posChangeble = false;
                    velChangable = false;
                    // Unlike the other smoke steps, case 11 first moves inPosition to (170, 90),
                    // and its smoke goes to layer depth 3.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 55, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    timeToNext = 100;
                    break;
                case 12:
                    // Moves only Y, from 90 to 60, so this blast sits above the case 11 smoke.
                    inPosition.X = Helper.FixX(170);
                    inPosition.Y = Helper.FixY(60);
                    posChangeble = false;
                    velChangable = false;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.45f);
                    timeToNext = 0;
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 25f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 13:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 45, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    timeToNext = 100f;
                    break;
                case 14:
                    inPosition.X = Helper.FixX(50);
                    inPosition.Y = Helper.FixY(50);
                    posChangeble = false;
                    velChangable = false;
                    // Repeats the case 10 stack at (50, 50), without the smoke and with a 0.45
                    // distortion added last.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed, 20f, 0.3f, 0.4f, EffectManager.EffectProfile.Robots, 70f, 20f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    timeToNext = 0;
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 25f, Color.White, EffectManager.EffectProfile.Robots);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, inPosition + position, speed, 40f, 0.55f, 1f, EffectManager.EffectProfile.RobotsBig, 3f, 3f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.45f);
                    break;
                case 15:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 35, Color.White);
                    timeToNext = 100;
                    break;
                case 16:
                    inPosition.X = Helper.FixX(170);
                    inPosition.Y = Helper.FixY(50);
                    posChangeble = false;
                    velChangable = false;
                    // The largest timeToNext in the chain, 450, comes just before the final smoke
                    // and the finale.
                    timeToNext = 450;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40f, Color.White * 0.75f);
                    // DebrisExplosionSphere is used only in this step.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere, position + inPosition, speed, 50f, 0.3f, 0.4f, EffectManager.EffectProfile.Robots, 90f, 1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(15), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 30f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 17:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 35, Color.White);
                    // The only smoke step that sets timeToNext to 0.
                    timeToNext = 0;
                    break;
                case 18:
                    inPosition.X = Helper.FixX(140);
                    inPosition.Y = Helper.FixY(65);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    // The finale at (140, 65) combines a light, a trail explosion, a big blue
                    // explosion, a strong distortion, a wide debris wave and two 3D circles; the
                    // light colour has alpha 100.
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, inPosition + position, speed, 60f, new Color(155,155,205,100), 0.75f, 3f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    // The trail scale is 220 times a factor Helper.Rand draws between 0.8 and 1.2,
                    // i.e. 176 to 264 for factors in that range; its last two arguments are also
                    // drawn, 4 to 5 and 4 to 7.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion, position + inPosition, speed, Helper.Rand(0.8f, 1.2f) * 220f, 2f, 3f, EffectManager.EffectProfile.Robots,Helper.Rand(4f,5f),Helper.Rand(4f,7f));
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueBigExplosion, inPosition + position, speed, 80f, Color.Blue);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 100f, Color.White * 0.75f);
                    // The debris wave gets the largest scale in the chain, 390, and is put on
                    // layer depth 3.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 390f, 0.25f, 0.25f,  EffectManager.EffectProfile.Robots, 1f, 175f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // The two 3D circles differ in the numbers passed (33 with 0, then 15 with 90)
                    // and in colour; only the first is given layer depth 3.
                    Game1.effectManager.CreateCircle3D(position + inPosition, speed, 33, 0,2,new Color(160,200,220));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateCircle3D(position + inPosition, speed, 15, 90f, 2, new Color(255, 255, 255));
                    break;
                case 19:
                    inPosition.X = Helper.FixX(140);
                    inPosition.Y = Helper.FixY(65);
                    // The effects below use (100, 65), the values assigned last.
                    inPosition.X = Helper.FixX(100);
                    inPosition.Y = Helper.FixY(65);
                    posChangeble = false;
                    velChangable = false;
                    // states[0] is set only here, in the last numbered step.
                    states[0] = true;
                    timeToNext = 0;
                    Game1.effectManager.CreateEffectNoResFix(45, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(30), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 30f, Color.White, EffectManager.EffectProfile.Robots);
                    // A stronger shake than case 1: its second and last arguments are 7 and 8
                    // against 3 and 4.
                    Game1.PostEffect.shake.CreateShake(0.5f, 7f, 0.2f, 0.6f, 8f);
                    break;
                default:
                    // Any effectNumber outside 1 to 19, including 0, stores a new Empty through
                    // SetLastEffect instead of spawning effects.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }

            // Clearing both flags after every step means smoke steps, which never set them, also
            // end with both false, so no case leaves either flag true.
            posChangeble = false;
            velChangable = false;
        }

    }

    }
