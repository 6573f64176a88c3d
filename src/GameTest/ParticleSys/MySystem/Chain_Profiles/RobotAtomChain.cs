/*
 * Plays a fixed run of robot-destruction blasts around position, one step per EffectChooser call,
 * chosen by the base's effectNumber. Each case moves inPosition to a hard-coded offset scaled by
 * Game1.Scaler1600. It then spawns explosions, distortion, debris, smoke, lights, screen shake and
 * an explosion sound there. Some cases move inPosition more than once, and each effect call uses
 * the offset current at that moment, so statement order decides where each effect lands. After the
 * switch, posChangeble is set back to true while velChangable keeps whatever the case wrote.
 */
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class RobotAtomChain : BasicChain
    {
        public RobotAtomChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Step limit stored on the base chain; EffectChooser does not read it.
            this.maxEffectNumber = 7;
        }

        /// <summary>
        /// Each case sets timeToNext for its step; the default case leaves it and inPosition
        /// untouched.
        /// </summary>
        protected override void EffectChooser()
        {
            switch(this.effectNumber)
            {
                // Two positions in one case: the MediumSmokeMedium is spawned at (154, 20) with
                // three quarters of the chain's speed, and inPosition then moves to (56, 34) for
                // every effect after it.
                case 1:     //first order BIG BOOM
                    this.inPosition.X = Game1.Scaler1600 * 154;
                    this.inPosition.Y = Game1.Scaler1600 * 20;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, this.inPosition + this.position, this.speed * 0.75f, 35, new Color(125, 125, 125));

                    this.inPosition.X = Game1.Scaler1600 * 56;
                    this.inPosition.Y = Game1.Scaler1600 * 34;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 200;
                    // This DistortionBlow4 overload takes no speed; Color.White * 0.35f scales all
                    // four channels, giving roughly (89,89,89) with alpha 89.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, this.inPosition + this.position, 20, 0.75f, Color.White * 0.35f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + this.inPosition, speed, 25, Color.White);

                    // The sound is played by its string key through AudioManager; cases 2, 4 and 8
                    // play the same key.
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    // Debris size is Helper.FixX(10.5f) times a Helper.Rand(0.9f, 1.1f) factor;
                    // the * 1f leaves the value unchanged. The SetLayerDepth(3) after it depends
                    // on this being the latest Create call.
                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, (position + this.inPosition), speed, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 42, new Color(70, 70, 70) * 0.95f);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);
                    break;
                // Light, smoke and slow debris go to (153, 84) first. inPosition then moves to
                // (135, 14) for the explosion, sound, debris and shake, so moving that
                // reassignment would move those effects too.
                case 2:
                    this.inPosition.X = Game1.Scaler1600 * 153;
                    this.inPosition.Y = Game1.Scaler1600 * 84;

                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, this.position + this.inPosition, this.speed, 55, new Color(205, 155, 155, 100), 0.75f, 1);
                    // Velocity is speed times a Helper.Rand(0.8f, 1f) factor times 0.6f; a factor
                    // of 0.9, for example, gives 0.54 of speed.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * Helper.Rand(0.8f, 1f) * 0.6f, 56, new Color(60, 60, 60) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // Slow debris gets half the chain's speed and the Robots profile; the layer
                    // depth of 1 below applies to it through GetLastCreated.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, this.position + this.inPosition, speed * 0.5f, 40, 0.3f, 0.4f, EffectManager.EffectProfile.Robots, 50, 15);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    this.inPosition.X = Game1.Scaler1600 * 135;
                    this.inPosition.Y = Game1.Scaler1600 * 14;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 200;
                    
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + this.inPosition, speed, 25, Color.White);
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, (position + this.inPosition), speed, Helper.FixX(7.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 7);
                    

                    break;
                // Single offset (207, 44) for every effect; the step stores timeToNext 150.
                case 3:     //2 robot destroyed BLUE BOOM
                    this.inPosition.X = Game1.Scaler1600 * 207;
                    this.inPosition.Y = Game1.Scaler1600 * 44;
                    posChangeble = false;
                    velChangable = false;
                    
                    
                    timeToNext = 150;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, this.inPosition + this.position, 20, 0.75f, Color.White * 0.35f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + this.inPosition, speed, 20, Color.White);
                    
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, (position + this.inPosition), speed, Helper.FixX(14.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);
                    

                    break;
                // The ShipExplosion is made at (201, 115) with layer depth 4. The second
                // assignment writes the same (201, 115), so the rest of the case uses that same
                // point.
                case 4:
                    this.inPosition.X = Game1.Scaler1600 * 201;
                    this.inPosition.Y = Game1.Scaler1600 * 115;

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, this.inPosition + this.position, 65, new Color(185, 214, 255), EffectManager.EffectProfile.Robots);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    this.inPosition.X = Game1.Scaler1600 * 201;
                    this.inPosition.Y = Game1.Scaler1600 * 115;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + this.inPosition, speed, 16, Color.White);
                    // The piece count from Helper.Rand(3, 5) is cast to int, which drops any
                    // fractional part.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + this.inPosition, speed, 1.1f, (int)Helper.Rand(3, 5), true, 0, false);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, (position + this.inPosition), speed, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                case 5:
                    inPosition.X = Game1.Scaler1600 * 157;
                    inPosition.Y = Game1.Scaler1600 * 150;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + this.inPosition, speed, 16, Color.White);
                    // Same debris call as the other cases, without the * 1f factor, which gives
                    // the same value.
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, (position + this.inPosition), speed, Helper.FixX(9) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);
                    break;
                case 6:
                    inPosition.X = Game1.Scaler1600 * 59;
                    inPosition.Y = Game1.Scaler1600 * 141;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, this.inPosition + this.position, 20, 0.75f, Color.White * 0.35f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + this.inPosition, speed, 24, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, (position + this.inPosition), speed, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);
                    break;
                // Largest single blast before case 8: ShipExplosion size 60, debris from
                // Helper.FixX(20.5f), and a second full-white distortion of size 45.
                case 7:
                    inPosition.X = Game1.Scaler1600 * 184;
                    inPosition.Y = Game1.Scaler1600 * 133;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosion, position + this.inPosition, speed, 60, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, (position + this.inPosition), speed, Helper.FixX(20.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 45, 0.35f, Color.White);

                    Game1.PostEffect.shake.CreateShake(0.1f, 8, 0.2f, 0.75f, 5);
                    break;
                // Two RandomDamage calls at the same point differ only in their sixth argument,
                // 120 and -45. Light and explosion below are set to layer depth 1 and the debris
                // to 3.
                case 8:    //BIG BOOM END
                    inPosition.X = Game1.Scaler1600 * 136;
                    inPosition.Y = Game1.Scaler1600 * 64;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 200;

                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(inPosition + position, speed, 1.1f, (int)Helper.Rand(3,4), false, 120, false);
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(inPosition + position, speed, 1.1f, (int)Helper.Rand(3,4), false, -45, false);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 55, 0.35f, Color.White);
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, inPosition + position, speed, 40, new Color(155, 155, 205, 100), 0.75f, 3);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // Color.Blue is passed as the tint here instead of Color.White.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueBigExplosion, inPosition + position, speed, 40, Color.Blue);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, (position + this.inPosition), speed, Helper.FixX(30.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;

                // Any effectNumber without a case gives effectManager.SetLastEffect a new Empty
                // and leaves inPosition and timeToNext unchanged.
                default:
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
            // Runs after every case, so posChangeble always ends true even though each numbered
            // case set it false. velChangable is not reset and stays false after cases 1 to 8.
            posChangeble = true;
        }
    }
}
