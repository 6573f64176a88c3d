/*
 * Plays a staged death sequence of eight blue blasts, most followed by a smoke puff, at fixed
 * offsets from the chain's position. The constructor sets the sequence length to 17 steps.
 * EffectChooser runs the step picked by the inherited effectNumber. Blast steps move inPosition,
 * spawn debris and a Robots-profiled blue explosion, and set timeToNext to 0. Smoke steps reuse
 * the last inPosition and set timeToNext to 200. Every spawn lands at inPosition + position and
 * takes the chain's speed, so the whole sequence drifts with the velocity the chain was given.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;

using ParticleSystem.ParticleSys;
using static ParticleSystem.ParticleSys.EffectManager;
using GameTest.ParticleSys.MySystem;


namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    /// <summary>
    /// Each step number from 1 to 17 maps to one case. Steps 9 and 10 are both blasts, so the
    /// fourth and fifth blasts run with no smoke between them.
    /// </summary>
    public class DestroyerHit : BasicChain
    {
        public DestroyerHit( Vector2 position, Vector2 speed )
            : base( position, speed )
        {
            // Equals the number of the last case in EffectChooser.
            this.maxEffectNumber = 17;
        }

        /// <summary>
        /// Runs one step of the sequence per call, chosen by effectNumber, then clears both
        /// posChangeble and velChangable whatever the case set.
        /// </summary>
        protected override void EffectChooser()
        {
            switch( effectNumber )
            {
                //explosion
                case 1:
                    // Blast steps replace inPosition with an offset passed through Helper.FixX and
                    // FixY. The smoke step that follows reads the same inPosition, so the smoke
                    // appears where this blast went off.
                    this.inPosition.X = Helper.FixX( 50 );
                    this.inPosition.Y = Helper.FixY( 40 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    // Blast steps wait 0 before the next step. The 200 set by the smoke steps is
                    // what spaces one blast from the next.
                    this.timeToNext = 0;

                    // Only the first blast shakes the camera; the other seven add no shake.
                    Game1.PostEffect.shake.CreateShake( 0.5f, 4f, 2f, 0.6f, 6f );

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 10 ), Color.White, 8 );
                    // GetLastCreated refers to the debris effect just made, so this call must stay
                    // directly after CreateEffectNoResFix. Putting another create between them
                    // would set the depth on the wrong effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    // The blast size is 20 here. Across the blasts it varies from 20 to 40, with
                    // steps 3 and 16 the largest, and steps 7, 9 and 16 switch to BlueExplosion2.
                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion, inPosition + position, speed,
                        20, Color.White, EffectProfile.Robots );
                    
                    break;

                //---fire and smoke
                case 2:
                    // Smoke steps leave inPosition as the previous blast set it, so the case order
                    // is what ties each smoke to its blast.
                    Game1.effectManager.CreateEffect( Effects.HardSmoke, inPosition + position, speed, 35, Color.White  );
                    this.timeToNext = 200;

                    break;

                case 3:
                    this.inPosition.X = Helper.FixX( 150 );
                    this.inPosition.Y = Helper.FixY( 50 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 20 ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion, inPosition + position, speed,
                       40, Color.White, EffectProfile.Robots );

                    break;

                case 4:
                    Game1.effectManager.CreateEffect( Effects.HardSmoke, inPosition + position, speed, 55, Color.White );
                    this.timeToNext = 200;

                    break;

                //2
                case 5:
                    this.inPosition.X = Helper.FixX( 240 );
                    this.inPosition.Y = Helper.FixY( 60 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 10 ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion, inPosition + position, speed,
                        20, Color.White, EffectProfile.Robots );

                    break;

                case 6:
                    // This puff uses a different smoke type, moves at three quarters of the chain
                    // speed and is tinted grey (125, 125, 125), so it lags behind the blast it
                    // follows.
                    Game1.effectManager.CreateEffect( Effects.MediumSmokeMedium, inPosition + position, speed * 0.75f, 35, new Color( 125, 125, 125 ) );
                    this.timeToNext = 200;

                    break;

                //3
                case 7:
                    this.inPosition.X = Helper.FixX( 50 );
                    this.inPosition.Y = Helper.FixY( 90 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 15 ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion2, inPosition + position, speed,
                        30, Color.White, EffectProfile.Robots );
                    
                    break;

                case 8:
                    Game1.effectManager.CreateEffect( Effects.HardSmoke, inPosition + position, speed, 45, Color.White );
                    this.timeToNext = 200;

                    break;

                //4
                case 9:
                    // The fourth blast has no smoke step after it. Case 10 runs next, and because
                    // this step set timeToNext to 0, two blasts come back to back.
                    this.inPosition.X = Helper.FixX( 70 );
                    this.inPosition.Y = Helper.FixY( 50 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 10 ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion2, inPosition + position, speed,
                        20, Color.White, EffectProfile.Robots );
                    
                    break;

                //5
                case 10:
                    this.inPosition.X = Helper.FixX( 270 );
                    this.inPosition.Y = Helper.FixY( 50 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 11 ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion, inPosition + position, speed,
                        25, Color.White, EffectProfile.Robots );
                    


                    break;

                case 11:
                    Game1.effectManager.CreateEffect( Effects.HardSmoke, inPosition + position, speed, 35, Color.White );
                    // Steps 11 and 13 raise their smoke to layer depth 3, matching the debris,
                    // while the other smoke steps leave depth unset.
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );
                    this.timeToNext = 200;

                    break;


                //6
                case 12:
                    this.inPosition.X = Helper.FixX( 170 );
                    this.inPosition.Y = Helper.FixY( 60 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 11 ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion, inPosition + position, speed,
                        20, Color.White, EffectProfile.Robots );
                   
                    break;

                case 13:
                    Game1.effectManager.CreateEffect( Effects.HardSmoke, inPosition + position, speed, 35, Color.White );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );
                    this.timeToNext = 200;

                    break;

                //7
                case 14:
                    this.inPosition.X = Helper.FixX( 50 );
                    this.inPosition.Y = Helper.FixY( 50 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 11 ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion, inPosition + position, speed,
                        20, Color.White, EffectProfile.Robots );
                    
                    break;

                case 15:
                    Game1.effectManager.CreateEffect( Effects.HardSmoke, inPosition + position, speed, 35, Color.White );
                    this.timeToNext = 200;

                    break;

                //8
                case 16:
                    this.inPosition.X = Helper.FixX( 170 );
                    this.inPosition.Y = Helper.FixY( 50 );
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    Game1.effectManager.CreateEffectNoResFix( 25f,
                        Effects.DebrisExplosion, inPosition + position,
                        speed, Helper.FixX( 25 ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion2, inPosition + position, speed,
                        40, Color.White, EffectProfile.Robots );
                    
                    break;

                case 17:
                    Game1.effectManager.CreateEffect( Effects.HardSmoke, inPosition + position, speed, 35, Color.White );
                    // The last step sets no wait, unlike the other smoke steps, which each set
                    // 200.
                    this.timeToNext = 0;

                    break;

                default:
                    // Any effectNumber without a case, including 0 or values past 17, spawns
                    // nothing. It only stores a new Empty as the manager's last effect.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }

            // These run after every case, so both flags end false even on steps that did not set
            // them, such as the smoke steps.
            this.posChangeble = false;
            this.velChangable = false;
        }
    }
}
