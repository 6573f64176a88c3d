/*
 * Runs a six-step chain of explosions, each call of EffectChooser handling the one step picked by
 * effectNumber. Offsets in inPosition span x from 32 to 233 and y from 50 to 64, multiplied by
 * Game1.Scaler1600, and the last two steps share one spot. Five of the six steps play the same
 * explosion sound through AudioManager, and four start a screen shake. Effects tuned through
 * GetLastCreated must be adjusted right after they are created, before anything else is spawned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{   
    public class RobotCruiserChain : BasicChain
    {
        public RobotCruiserChain(Microsoft.Xna.Framework.Vector2 position, Microsoft.Xna.Framework.Vector2 speed)
            : base(position, speed)
        {
            // Six steps are set here, matching the six numbered cases in EffectChooser.
            maxEffectNumber = 6;
        }

        /// <summary>
        /// One call spawns one step. position + inPosition is the point where all of that step's
        /// effects appear.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:        
                     // Step 1 sits at (32, 64) times Game1.Scaler1600, the smallest x of the six
                     // offsets.
                     inPosition.X = Game1.Scaler1600 * 32f;
                     inPosition.Y = Game1.Scaler1600 * 64f;
                     posChangeble = false;
                     velChangable = false;
                     // Steps 1 and 2 each use 200, the later steps 150, 100 and 50, and the final
                     // step goes back to 200.
                     timeToNext = 200;

                     Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4,
                            inPosition + position, 20f, .75f, Color.White * 0.35f);

                     Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2,
                         position + inPosition, speed, 25f, Color.White);
                     // The same sound key is played in steps 1, 2, 4, 5 and 6; step 3 has no
                     // sound.
                     GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                     // This debris gets the full chain speed rather than a fraction of it. Its
                     // scale is FixX(10.5) times a random factor from 0.9 to 1.1.
                     Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f,
                                                              EffectManager.Effects.DebrisExplosion,
                                                              position + inPosition,
                                                              speed, Utlities.Helper.FixX(10.5f) * 1f *
                                                              Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                              8, 0);
                     Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                     Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke,
                                                         inPosition + position, speed, 42f,
                         new Color(70, 70, 70) * 0.95f);
                     Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, .75f, 5);
                     break;

                case 2:     
                    inPosition.X = Game1.Scaler1600 * 100f;
                    inPosition.Y = Game1.Scaler1600 * 64f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 200;
                       
                    // The color of this light carries its own alpha of 100, whereas the other
                    // colors here are scaled down by multiplication.
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight,
                      inPosition + position, speed, 45f, new Color(155, 155, 205, 100), 0.75f, 1);
                    
                    //————————————Smoke———————————————————————————————————————————————————
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong,
                    inPosition + position, speed * Utlities.Helper.Rand(0.8f, 1f) * 0.6f, 52f,
                    new Color(60, 60, 60) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion,
                        position + inPosition, speed, 25f, Color.White);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed * 0.5f, 20f, 0.3f, 0.4f, EffectManager.EffectProfile.Robots, 50, 15);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // The debris scale here uses FixX(7.5), which is smaller than the 10.5 used in
                    // steps 1, 3 and 4.
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f,
                                                             EffectManager.Effects.DebrisExplosion,
                                                             position + inPosition,
                                                             speed, Utlities.Helper.FixX(7.5f) * 1f *
                                                             Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                             8, 0);
                    // This must follow the debris call directly, because GetLastCreated returns
                    // only the most recently created effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, .2f, 0.75f, 5);
                    break;

                case 3: 
                    inPosition.X = Game1.Scaler1600 * 180f;
                    inPosition.Y = Game1.Scaler1600 * 50f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150;
                     
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4,
                     inPosition + position, 20f, .75f, Color.White * 0.35f);

                    // Step 3 is the only step that uses NewExplosion, and it plays no sound.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion,
                        position + inPosition, speed, 20f, Color.White);

                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f,
                                                           EffectManager.Effects.DebrisExplosion,
                                                           position + inPosition,
                                                           speed, Utlities.Helper.FixX(10.5f) * 1f *
                                                           Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                           8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, .2f, 0.75f, 5);
                    break;

                case 4:
                    inPosition.X = Game1.Scaler1600 * 233f;
                    inPosition.Y = Game1.Scaler1600 * 62f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    // Step 4 starts no screen shake, unlike steps 1, 2, 3 and 5.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion,
                        position + inPosition, speed, 20f, Color.White);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4,
                     inPosition + position, 20f, .75f, Color.White * 0.35f);
                    GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f,
                                                              EffectManager.Effects.DebrisExplosion,
                                                              position + inPosition,
                                                              speed, Utlities.Helper.FixX(10.5f) * 1f *
                                                              Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                              8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;

                case 5:            
                    inPosition.X = Game1.Scaler1600 * 136f;
                    inPosition.Y = Game1.Scaler1600 * 64f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;

                    // At size 60, ShipExplosion is the largest fireball in the chain. The shake
                    // that follows uses 6 and 9 where the earlier steps used 2 and 5.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosion, position + inPosition, speed, 60f,Color.White);
                    GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f,
                                                              EffectManager.Effects.DebrisExplosion,
                                                              position + inPosition,
                                                              speed, Utlities.Helper.FixX(20.5f) * 1f *
                                                              Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                              8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 6f, .2f, 0.75f, 9);
                    break;

                case 6:
                    // This is the same offset as step 5, so the final burst lands on top of the
                    // previous one.
                    inPosition.X = Game1.Scaler1600 * 136f;
                    inPosition.Y = Game1.Scaler1600 * 64f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 200;

                    // The two calls differ only in their sixth argument, 120 and -45. In each, the
                    // (int) cast drops any fraction that Rand(3, 4) returns.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(inPosition + position, speed, 1.1f, (int)Utlities.Helper.Rand(3, 4), false, 120, false);

                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(inPosition + position, speed, 1.1f, (int)Utlities.Helper.Rand(3, 4), false, -45, false);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4,
                    inPosition + position, 55f, .35f, Color.White);



                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight,
                       inPosition + position, speed, 40f, new Color(155, 155, 205, 100), 0.75f, 3);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // Unlike the other explosions, which are white, BlueBigExplosion is tinted
                    // Color.Blue here, and it goes to layer 1.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueBigExplosion,
                inPosition + position, speed, 40f, Color.Blue);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    // The debris scale here is FixX(30.5), the largest of the six steps.
                    Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f,
                                                            EffectManager.Effects.DebrisExplosion,
                                                            position + inPosition,
                                                            speed, Utlities.Helper.FixX(30.5f) * 1f *
                                                            Utlities.Helper.Rand(0.9f, 1.1f), Color.White,
                                                            8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    break;

                default:
                    // Any effectNumber outside 1 to 6 spawns nothing and stores a new Empty as the
                    // manager's last effect.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }
            // This runs after every branch, so the false written in each case lasts only until the
            // end of this call.
            posChangeble = true;
        }
    }
}
