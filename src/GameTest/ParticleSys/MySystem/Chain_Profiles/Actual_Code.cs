/*
 * Three explosion sequences, HumanAzsChain, HumanTankChain and HumanMlrsChain, are each a
 * BasicChain subclass that overrides EffectChooser with a switch on effectNumber. A numbered case
 * sets a local offset, inPosition, from constants times Game1.Scaler1600, then spawns debris,
 * lights, smoke, distortion and explosion effects through Game1.effectManager at position +
 * inPosition. Some cases add a screen shake through Game1.PostEffect.shake, and in HumanTankChain
 * every working case also plays a sound through AudioManager. Most cases set timeToNext, and each
 * constructor sets maxEffectNumber to the highest case number it handles. When an effect is tuned
 * after creation, the GetLastCreated() calls sit directly after the Create call they target, so
 * putting another Create between them changes which effect gets adjusted.
 */
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    using AudioPlayer;
    using System.Runtime.CompilerServices;
    using GameTest;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using ParticleSystem.ParticleSys;

    /// <summary>
    /// A ten-step sequence of blue and debris explosions. Several steps only set timeToNext or
    /// spawn smoke at the offset left by the step before, and none of its steps plays a sound.
    /// </summary>
    public class HumanAzsChain : BasicChain
    {
        /// <summary>
        /// The position and speed are handed to BasicChain unchanged, and every effect below is
        /// spawned at position plus an offset and mostly given speed as its velocity.
        /// </summary>
        public HumanAzsChain(Vector2 position, Vector2 speed) : base(position, speed)
        {
            // This must match the highest case label in EffectChooser. Raising it without adding a
            // case makes the new numbers fall to the default branch.
            maxEffectNumber = 10;
        }

        /// <summary>
        /// This method reads effectNumber and the inherited fields and writes inPosition,
        /// timeToNext and the two flags. It keeps no state of its own, so anything that persists
        /// between steps lives in those inherited fields.
        /// </summary>
        protected override void EffectChooser()
        {
            // Effect numbers that no case matches, such as 0 or 11, reach the default branch at
            // the end.
            switch (effectNumber)
            {
                // With Scaler1600 = 0.5 the offset below becomes (7.5, 36), so every effect in
                // this step appears 7.5 right of and 36 below position.
                case 1:
                {
                    inPosition.X = 15 * Game1.Scaler1600;
                    inPosition.Y = 72 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    // The last argument differs from the shake in case 9 (8 versus 7). The first
                    // four arguments are the same in both cases.
                    Game1.PostEffect.shake.CreateShake(0.1f, 4f, 0.5f, .6f, 8f);

                    // The debris call gets an explicit 25 first and Helper.FixX(5) as its
                    // size-like argument. Cases 3, 9 and 10 use FixX(8), FixX(10) and FixX(11) at
                    // the same slot.
                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(5), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // The colour bytes are red 150, green 150, blue 255 and alpha 170. The light
                    // is pushed by speed and set to layer 254, far above the debris at layer 3.
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, inPosition + position, new Vector2(25, 25), new Color(150, 150, 255, 170), .32f, .85f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                    // The profiled overload takes an EffectProfile, here Robots, instead of a
                    // layer-depth call afterward.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 20f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                }
                // This step spawns nothing and only sets timeToNext to 120. inPosition keeps case
                // 1's offset.
                case 2:
                {

                    timeToNext = 120f;
                    break;
                }
                // The offset moves to (112, 70) scaled. That offset stays in inPosition for case
                // 4's smoke.
                case 3:
                {
                    inPosition.X = 112 * Game1.Scaler1600;
                    inPosition.Y = 70 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0f;
                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(8), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 15f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                }
                // inPosition is not assigned here, so the smoke spawns at case 3's offset.
                case 4:
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 25f, Color.White);
                    timeToNext = 50;
                    break;
                }
                // An empty step that changes no field inside the switch, so timeToNext still holds
                // whatever value it had, 50 if case 4 ran just before.
                case 5:
                {
                    break;
                }
                // Like case 2, this step only sets timeToNext, here to 100.
                case 6:
                {
                    timeToNext = 100; 
                    break;
                }

                // This step uses BlueExplosion2 rather than BlueExplosion at a new offset (64, 28)
                // scaled, which case 8 then reuses.
                case 7:
                {
                    inPosition.X = 64 * Game1.Scaler1600;
                    inPosition.Y = 28 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 15f, Color.White, EffectManager.EffectProfile.Robots);
                    break;
                }

                // The step repeats case 4, spawning smoke at the offset from the step before,
                // which here is case 7's.
                case 8:
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed, 25f, Color.White);
                    timeToNext = 50;
                    break;
                }

                // A debris burst plus a shake with no light or blue explosion.
                case 9:
                {
                    inPosition.X = 40 * Game1.Scaler1600;
                    inPosition.Y = 53 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 4f, 0.5f, .6f, 7f);
                    break;
                }

                // This is the last step. It combines distortion, a larger 35×35 light than case
                // 1's 25×25, debris and a tinted ShipExplosionEmpty at offset (65, 30) scaled.
                case 10:
                {
                    inPosition.X = 65 * Game1.Scaler1600;
                    inPosition.Y = 30 * Game1.Scaler1600;
                    posChangeble = false;
                    velChangable = false;
                    // This overload takes no velocity, so the distortion does not move with speed.
                    // Color.White * .4f scales each channel, alpha included, giving about (102,
                    // 102, 102, 102).
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 25, 1f, Color.White * .4f);

                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, inPosition + position, new Vector2(35, 35), new Color(150, 150, 255, 170), .32f, .85f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    // timeToNext is set in the middle of the step. It is a plain field write, so
                    // its place among the Create calls makes no difference to its value.
                    timeToNext = 0f;
                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Helper.FixX(11), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // The operands are swapped as position + inPosition, which gives the same
                    // vector as inPosition + position.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 35, new Color(155, 155, 200));

                    break;
                }



                // Spawns nothing and assigns a fresh Empty as the manager's last effect, so
                // anything that later reads the last effect after an out-of-range step gets that
                // Empty.
                default:
                {
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
                }
            }

            // Written after the switch, so both flags end false for every effectNumber, including
            // cases that never touch them and the default branch.
            posChangeble = false;
            velChangable = false;

        }
    }
}
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    using AudioPlayer;
    using System.Runtime.CompilerServices;
    using GameTest;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using ParticleSystem.ParticleSys;

    /// <summary>
    /// A five-step sequence of larger orange explosions. Every step plays the same sound, and the
    /// last step is a layered blast with sphere and wave debris plus RandomDamage fire parts.
    /// </summary>
    public class HumanTankChain : BasicChain
    {
        public HumanTankChain(Vector2 position, Vector2 speed) : base(position, speed)
        {
            // This matches the highest case label, 5.
            maxEffectNumber = 5;
        }

        /// <summary>
        /// The steps follow a shared pattern: set an offset, spawn ShipExplosionEmpty at layer 2, a
        /// HardLight at 255, debris at 3, then distortion, shake and sound. The sizes and colours
        /// change from step to step.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                

                #region Большой

                // This step uses two offsets. Smoke goes at (6, 26) scaled, then inPosition is
                // overwritten with (43, 82), which every later effect in this step uses.
                case 1:
                {
                    timeToNext = 170f;
                    inPosition.X = Game1.Scaler1600 * 6;
                    inPosition.Y = Game1.Scaler1600 * 26;
                    // Velocity is speed * 0.3f, so the smoke drifts at 30% of the chain's speed.
                    // Colour (120, 120, 120) * .85f becomes about (102, 102, 102) with alpha about
                    // 217.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.WideSmokeMediumTime, inPosition + position, speed * 0.3f, 32f, new Color(120, 120, 120) * .85f);


                    inPosition.X = Game1.Scaler1600 * 43;
                    inPosition.Y = Game1.Scaler1600 * 82;
                    posChangeble = false;
                    velChangable = false;

                    // The explosion body is set to layer 2, so it sits between the
                    // smoke-and-sphere layer 1 and the debris layer 3 used across this file.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 60, new Color(255, 170, 80));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    // The light is 30×25 in orange (255, 196, 46) at 85% strength.
                    // GiveImpulse(speed) and layer 255 apply to this light because they follow its
                    // creation directly.
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30, 25), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    // The debris moves at 70% of speed. Its size is FixX(15.5f) scaled by
                    // Helper.Rand(0.9f, 1.1f), and the * 1f leaves the value unchanged.
                    Game1.effectManager.CreateDebrisNoResFix(32f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(15.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * .85f);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 42, Color.White * .75f);

                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                }

                #endregion

                #region Естественный

                // The same as case 1 without the first smoke and the SmokeLong, at offset (269,
                // 70) scaled.
                case 2:
                {
                    inPosition.X = Game1.Scaler1600 * 269;
                    inPosition.Y = Game1.Scaler1600 * 70;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 170f;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 60, new Color(255, 170, 80));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30, 25), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(32f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(15.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 42, Color.White * .75f);

                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                }

                #endregion

                #region Прострелы
                // Like case 1, this step uses two offsets. A large dim light and a TrailExplosion
                // go at (160, 80), then a blue explosion and debris go at (215, 58).
                case 3:
                {
                    inPosition.X = Game1.Scaler1600 * 160;
                    inPosition.Y = Game1.Scaler1600 * 80;
                    // This light is set to layer 0, unlike the 255 used for the other lights here.
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(75, 55), new Color(255, 100, 46) * .75f, .55f, 1f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    // This overload takes two extra random arguments after the profile. The first
                    // size argument is 250 scaled by Rand(0.8f, 1.2f).
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion, position + inPosition, speed, Helper.Rand(0.8f, 1.2f) * 250f, 2f, 2f, EffectManager.EffectProfile.Robots, Helper.Rand(4f, 5f), Helper.Rand(4f, 7f));


                    inPosition.X = Game1.Scaler1600 * 215;
                    inPosition.Y = Game1.Scaler1600 * 58;
                    posChangeble = false;
                    velChangable = false;
                    // timeToNext is 150 here, shorter than the 170 set in cases 1 and 2.
                    timeToNext = 150f;
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed * 0.3f, 25 * Helper.Rand(0.9f, 1.1f) * 1f, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                }

                #endregion

                #region Быстрые

                // Two shakes are created in this step. The second uses larger values in its first,
                // second, fourth and fifth arguments, (.2, 9, 1, 10) against (.1, 2, .75, 5).
                case 4:
                {
                    inPosition.X = Game1.Scaler1600 * 88;
                    inPosition.Y = Game1.Scaler1600 * 112;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100f;

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed * 0.3f, 25 * Helper.Rand(0.9f, 1.1f) * 1f, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    // The smoke spawns at this step's own offset, (88, 112) scaled, because
                    // inPosition was set at the start of the case.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, inPosition + position, speed * 0.3f, 42, new Color(120, 120, 120) * .75f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40, Color.White * .75f);

                    Game1.PostEffect.shake.CreateShake(.2f, 9f, 0.2f, 1f, 10f);
                    break;
                }


               

                // The final and densest step. It does not assign posChangeble or velChangable, so
                // velChangable keeps the value an earlier step left, and posChangeble is set true
                // after the switch.
                case 5:
                {
                    inPosition.X = Game1.Scaler1600 * 144;
                    inPosition.Y = Game1.Scaler1600 * 80;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, position + inPosition, speed, 75f, Color.White);
                    // NewExplosion goes to layer 0, below everything else in this step.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 75, new Color(255, 190, 46));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // Two lights are stacked at the same spot, 65×35 and 25×25, both at layer 255
                    // with the same colour and timing arguments.
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(65, 35), new Color(255, 196, 46) * .65f, .15f, .8f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25, 25), new Color(255, 196, 46) * .65f, .15f, .8f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 62, new Color(100, 100, 100) * .7f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40, Color.White * .75f);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere, position + inPosition, speed * 0.3f, 80, 0.2f, 0.3f, EffectManager.EffectProfile.Robots, 70, 1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);


                    // This overload takes a Vector2 size, (70, 70) * 3 = (210, 210), and no
                    // velocity.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position + inPosition, 2, Color.White, new Vector2(70, 70) * 3, 0f);
                    // A second distortion without velocity, using the speed-less overload that
                    // HumanAzsChain case 10 also uses.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, 45f, 1f, Color.White);

                    // A Circle3D ring in orange at layer 3. It moves with speed.
                    Game1.effectManager.CreateCircle3D(position + inPosition, speed, 19f, 0, 1.5f, new Color(255, 190, 50));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed * 0.5f, 250, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 1f, 85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // The fire-part count is (int)Helper.Rand(2, 3). The cast truncates toward
                    // zero, so a value of 2.7 becomes 2.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + inPosition, speed * 0.5f, 1.2f, (int)Helper.Rand(2, 3), true, 0, false);

                    timeToNext = 100f;

                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                }

                #endregion

                // As in HumanAzsChain, any step outside 1..5 spawns nothing and assigns a fresh
                // Empty as the last effect.
                default:
                {
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
                }
            }

            // posChangeble ends true for every step, whatever the case set. velChangable is not
            // reset here, so it keeps the value the case left.
            posChangeble = true;
        }
    }
}
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    using AudioPlayer;
    using System.Runtime.CompilerServices;
    using GameTest;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using ParticleSystem.ParticleSys;

    /// <summary>
    /// A five-step sequence close to HumanTankChain with smaller sizes and different offsets, and
    /// it plays no sound in any step.
    /// </summary>
    public class HumanMlrsChain : BasicChain
    {
        public HumanMlrsChain(Vector2 position, Vector2 speed) : base(position, speed)
        {
            // This matches the highest case label, 5.
            maxEffectNumber = 5;
        }

        /// <summary>
        /// The structure follows HumanTankChain.EffectChooser case by case. The main differences
        /// are the offsets, sizes and the missing sound calls.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                

                

                #region Естественный

                // Unlike the matching HumanTankChain step, this one also puts the long smoke on
                // layer 1. The explosion is 50 rather than 60.
                case 1:
                {
                    timeToNext = 170f;
                    inPosition.X = Game1.Scaler1600 * 34;
                    inPosition.Y = Game1.Scaler1600 * 40;
                    posChangeble = false;
                    velChangable = false;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 50, new Color(255, 170, 80));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25, 20), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(32f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(15.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * .85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 42, Color.White * .75f);
                    break;
                }

                #endregion

               

                #region Прострелы
                // The Y offset is Scaler1600 * 0, so with any scaler value the effects sit level
                // with position vertically.
                case 2:
                    {
                        inPosition.X = Game1.Scaler1600 * 110;
                        inPosition.Y = Game1.Scaler1600 * 0;
                        posChangeble = false;
                        velChangable = false;
                        timeToNext = 170f;

                        Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 50, new Color(255, 170, 80));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                        Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25, 20), new Color(255, 196, 46) * .85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                        Game1.effectManager.CreateDebrisNoResFix(28f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(15.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 42, Color.White * .75f);
                        break;
                    }
                // This step has two offsets. A light and RandomDamage fire parts go at (105, 45),
                // then a blue explosion and debris go at (165, 44).
                case 3:
                {
                    inPosition.X = Game1.Scaler1600 * 105;
                    inPosition.Y = Game1.Scaler1600 * 45;
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(55, 35), new Color(255, 126, 100) * .7f, .55f, 1f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                    // The full speed is passed here, and the count (int)Helper.Rand(3, 5) is
                    // truncated toward zero like the one in case 5.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + inPosition, speed, 1.2f, (int) Helper.Rand(3, 5), true, 0, false);


                    inPosition.X = Game1.Scaler1600 * 165;
                    inPosition.Y = Game1.Scaler1600 * 44;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150f;
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed * 0.3f, 25 * Helper.Rand(0.9f, 1.1f) * 1f, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                }

                #endregion

                #region Быстрые

                // Two shakes follow the distortion pattern of HumanTankChain case 4, but the
                // second shake here uses 8 and 5 where that one uses 9 and 10.
                case 4:
                {
                    inPosition.X = Game1.Scaler1600 * 120;
                    inPosition.Y = Game1.Scaler1600 * 80;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100f;

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed * 0.3f, 20 * Helper.Rand(0.9f, 1.1f) * 1f, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40, Color.White * .75f);

                    Game1.PostEffect.shake.CreateShake(.2f, 8f, 0.2f, 1f, 5f);
                    break;
                }


               

                // The densest step. Unlike HumanTankChain case 5, it adds an extra red-orange
                // Circle3D at layer 1 and leaves out the SmokeLong, the second light and the
                // speed-less distortion.
                case 5:
                {
                    inPosition.X = Game1.Scaler1600 * 113;
                    inPosition.Y = Game1.Scaler1600 * 43;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, position + inPosition, speed, 45f, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    // Helper.Rand(0, 0) passes equal lower and upper bounds. The Circle3D is then
                    // set to layer 1, below the second ring at layer 3.
                    Game1.effectManager.CreateCircle3D(position + inPosition, speed, 23f, Helper.Rand(0, 0), 2f, new Color(250, 100, 30));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 49, new Color(255, 190, 46));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(39, 25), new Color(255, 196, 46) * .65f, .15f, .8f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 40, Color.White * .75f);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere, position + inPosition, speed * 0.3f, 80, 0.2f, 0.3f, EffectManager.EffectProfile.Robots, 70, 1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);


                    // This uses the speed-less overload with size (70, 70) * 3 = (210, 210).
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position + inPosition, 2, Color.White, new Vector2(70, 70) * 3, 0f);

                    Game1.effectManager.CreateCircle3D(position + inPosition, speed, 19f, 0, 1.5f, new Color(255, 190, 50));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed * 0.5f, 250, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 1f, 85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // The fire-part count is (int)Helper.Rand(2, 3), truncated toward zero.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + inPosition, speed * 0.5f, 1.2f, (int)Helper.Rand(2, 3), true, 0, false);

                    timeToNext = 100f;
                    break;
                }

                #endregion

                // An out-of-range step spawns nothing and assigns a fresh Empty as the last
                // effect.
                default:
                {
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
                }
            }

            // As in HumanTankChain, posChangeble leaves this method true while velChangable keeps
            // the value from the case.
            posChangeble = true;
        }
    }
}
