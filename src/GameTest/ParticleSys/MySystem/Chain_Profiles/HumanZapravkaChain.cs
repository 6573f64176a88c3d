/*
 * Plays a scripted run of blasts across a wrecked object, with the BasicChain base holding
 * position, speed and the current effectNumber. EffectChooser is overridden to act on that number.
 * Blast cases set an offset inPosition, scaled by Game1.Scaler1600 or Helper.FixX/FixY, then spawn
 * debris, a profiled explosion and sometimes screen shake at position + inPosition. Other cases
 * only add smoke or set timeToNext. Because inPosition and timeToNext are fields, a case that
 * leaves them alone keeps whatever the previous call stored, so several steps rely on the step
 * before them having run.
 */
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanZapravkaChain : BasicChain
    {
        public HumanZapravkaChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Step limit stored on the base chain for this profile; EffectChooser itself never
            // reads it.
            this.maxEffectNumber = 12;
        }

        /// <summary>
        /// Works only on the current effectNumber; whatever it leaves in inPosition, timeToNext and
        /// the two flags stays on the object for the next call.
        /// </summary>
        protected override void EffectChooser()
        {
            switch(this.effectNumber)
            {
                // Offsets are given in units multiplied by Game1.Scaler1600; with a scaler of 0.5,
                // for example, (29, 35) becomes (14.5, 17.5), added to position for every effect
                // in this case.
                case 1:
                    this.inPosition.X = 29 * Game1.Scaler1600;
                    this.inPosition.Y = 35 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.PostEffect.shake.CreateShake(0.1f, 4, 0.5f, 0.6f, 8);
                    // The SetLayerDepth(3) below reaches this debris only through GetLastCreated,
                    // so the two lines must stay together with no other Create call between them;
                    // the same pairing repeats in later cases.
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 20, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                // Spawns nothing and keeps case 1's offset in inPosition; only timeToNext changes,
                // to 120.
                case 2:
                    timeToNext = 120;
                    break;
                case 3:
                    inPosition.X = 43 * Game1.Scaler1600;
                    inPosition.Y = 85 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, speed, Helper.FixX(20), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 25, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                // No offset is written, so this HardSmoke appears at case 3's (43, 85) offset,
                // which inPosition still holds.
                case 4:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, this.inPosition + this.position, speed, 55, Color.White);
                    timeToNext = 50;
                    break;
                // Writes nothing at all, so timeToNext keeps the 50 stored by case 4.
                case 5:
                    break;
                case 6:
                    timeToNext = 100;
                    break;
                case 7:
                    inPosition.X = 155 * Game1.Scaler1600;
                    inPosition.Y = 34 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;
                    
                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, speed, Helper.FixX(15), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 20, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 8:
                    timeToNext = 50;
                    break;
                case 9:
                    inPosition.X = 134 * Game1.Scaler1600;
                    inPosition.Y = 60 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 4, 0.5f, 0.6f, 7);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 15, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 10:
                    inPosition.X = 86 * Game1.Scaler1600;
                    inPosition.Y = 31 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 20, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                case 11:
                    timeToNext = 100;
                    break;
                // Final large blast at (90, 78); timeToNext is not assigned here, so it keeps the
                // 100 left by case 11.
                case 12:
                    inPosition.X = 90 * Game1.Scaler1600;
                    inPosition.Y = 78 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;

                    // FireSalut takes a (65, 65) size scaled by Game1.FRY and a piece count from
                    // Helper.Rand(3,5); it is placed at the same absolute point as the blasts.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FireSalut, inPosition + position, new Vector2(65, 65) * Game1.FRY, 0, speed, Color.White, Vector2.Zero, 1.2f, 0, 5, Helper.Rand(3,5), 1, Game1.Ownership.None, 0, false, 0, 0);

                    // Light with a fixed (30, 30) size and alpha 190. The two GetLastCreated calls
                    // after it give this light the chain's speed as an impulse and layer depth
                    // 254, so they must follow it directly.
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30, 30), new Color(175, 175, 255, 190), 0.25f, 1);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.PostEffect.shake.CreateShake(0.1f, 6, 0.5f, 1, 10);

                    // XNA's Color * float scales all four channels, so (120,120,120) * 0.25f is a
                    // faint gray of about (30,30,30) with alpha near 63. The 0.85f layer that
                    // follows is much denser.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed, 45, new Color(120,120,120) * 0.25f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed, 65, new Color(120,120,120) * 0.85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    posChangeble = false;
                    velChangable = false;
                    // Adds the RandomDamage burst at the same absolute point, position +
                    // inPosition, as the effects above.
                    RandomDamage.RandomExplosion2RobotsNoShake(position + inPosition, speed, 0.65f);
                    break;
                // Smoke at case 12's (90, 78) offset, which inPosition still holds.
                case 13:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, this.inPosition + this.position, speed, 35, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    timeToNext = 200;
                    break;
                // This offset goes through Helper.FixX/FixY instead of a Game1.Scaler1600 product,
                // as does case 16's.
                case 14:
                    inPosition.X = Helper.FixX(50);
                    inPosition.Y = Helper.FixY(50);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 20, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                // No offset is set, so the smoke sits at case 14's offset.
                case 15:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, this.inPosition + this.position, speed, 35, Color.White);
                    timeToNext = 200;
                    break;
                 case 16:
                    inPosition.X = Helper.FixX(170);
                    inPosition.Y = Helper.FixY(50);
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, speed, Helper.FixX(25), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 40, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                // Smoke at case 16's offset; timeToNext is 0 here.
                case 17:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, this.inPosition + this.position, speed, 35, Color.White);
                    timeToNext = 0;
                    break;
                // Any effectNumber without a case, including 0 or a negative value, gives
                // effectManager.SetLastEffect a new Empty. inPosition and timeToNext stay as they
                // were.
                default:
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            // Runs after every case, including default, so both flags end false whichever step
            // ran.
            posChangeble = false;
            velChangable = false;
        }
    }
}
