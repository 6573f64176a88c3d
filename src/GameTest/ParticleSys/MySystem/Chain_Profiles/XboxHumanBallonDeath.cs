/*
 * Plays a robot death burst over seven steps: a small first explosion, a trail explosion, a larger
 * blast with camera shake, and a closing long smoke cloud. EffectChooser runs the step selected by
 * effectNumber. Offsets are multiples of Game1.Scaler1600 added to position, and the pause before
 * the next step comes from timeToNext. Steps 2 to 4 spawn nothing and only set delays. Several
 * sizes and counts come from Helper.Rand or Helper.TrueOrFalse, so runs differ from one another.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;

using ParticleSystem.ParticleSys;
using static ParticleSystem.ParticleSys.EffectManager;
using GameTest.ParticleSys.MySystem;


namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanBalon2Death : BasicChain
    {
        public HumanBalon2Death( Vector2 position, Vector2 speed )
            : base( position, speed )
        {
            maxEffectNumber = 7;
        }

        protected override void EffectChooser()
        {
            switch( effectNumber )
            {
                //explosion
                case 1:
                    // Offsets here are multiples of Game1.Scaler1600 rather than Helper.FixX or
                    // FixY values. For example, this one is 21 units across and 31 down from
                    // position.
                    this.inPosition.X = Game1.Scaler1600 * 21;
                    this.inPosition.Y = Game1.Scaler1600 * 31;
                    this.posChangeble = false;
                    this.velChangable = false;
                    this.timeToNext = 0;

                    //---explosion
                    RandomDamage.RandomExplosion2RobotsNoShake( position + inPosition,
                        speed, 0.75f );
                    break;

                case 2:
                    // Steps 2 to 4 only adjust timing, setting waits of 100, then 0, then 100,
                    // which gives a pause before the trail explosion.
                    this.timeToNext = 100;
                    break;

                case 3:
                    this.timeToNext = 0;
                    break;

                case 4:
                    // The assignment after the switch sets posChangeble back to true for every
                    // step, including this one.
                    this.posChangeble = false;
                    this.timeToNext = 100;

                    break;
                
                case 5:
                    this.inPosition.X = Game1.Scaler1600 * 70;
                    this.inPosition.Y = Game1.Scaler1600 * 40;
                    this.posChangeble = false;
                    this.velChangable = false;

                    Game1.effectManager.CreateProfiledEffect( EffectManager.Effects.TrailExplosion,
                        position + inPosition, speed,
                        ( Helper.Rand( 0.8f, 1.2f ) * ( 250 ) * 1 ),
                        1, 3, EffectProfile.Robots, Helper.Rand( 2, 4 ) * 1,
                        Helper.Rand( 2, 4 ) * 1 );

                    this.timeToNext = 100;
                    break;

                case 6:
                    this.inPosition.X = Game1.Scaler1600 * 44;
                    this.inPosition.Y = Game1.Scaler1600 * 58;
                    this.posChangeble = false;
                    this.velChangable = false;

                    this.timeToNext = 150;

                    Game1.PostEffect.shake.CreateShake( 0.1f, 3, 0.25f, 0.65f, 4 );

                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts( position + inPosition,
                        speed, 1.1f, (int)Helper.Rand( 2, 3 ), false, 0, false );


                    Game1.effectManager.CreateProfiledEffect( Effects.BlueExplosion2, position + inPosition, speed,
                        25 * Helper.Rand( 0.9f, 1.1f ), Color.White, EffectProfile.Robots, 0, 5f );

                    Game1.effectManager.CreateEffectNoResFix( 30, Effects.DebrisExplosion, position + inPosition,
                        speed, Helper.FixX( 12 ) * 1.2f * Helper.Rand( 0.9f, 1.1f ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    // The if has no braces, so only this FireDetails effect is conditional. The
                    // distortion effect after it is always created.
                    if( Helper.TrueOrFalse() )
                    Game1.effectManager.CreateProfiledEffect( EffectManager.Effects.FireDetails,
                        inPosition + position, Vector2.Zero, 78 * Helper.Rand( 0.9f, 1.1f ),
                        new Color( 185, 214, 255 ), EffectProfile.Robots, 0, (int)Helper.Rand( 1,3 ) );

                    // Multiplying by 0.25f scales every channel of the colour, alpha included,
                    // which gives a faint distortion.
                    Game1.effectManager.CreateEffect( Effects.DistortionBlow4, inPosition + position,
                        38, Color.White * 0.25f );
                    

                    break;

                case 7:
                    // Step 7 sets no timeToNext, so it keeps the 150 left by step 6.
                    this.inPosition.X = Game1.Scaler1600 * 44;
                    this.inPosition.Y = Game1.Scaler1600 * 52;

                    Game1.effectManager.CreateEffect( Effects.HardSmokeLong, inPosition + position,
                        speed * 0.75f, 45, new Color( 105, 105, 105 ) * 0.65f );
                    // The smoke goes on layer depth 1, while the debris in step 6 uses 3.
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 1 );

                    break;
                default:
                    // Any effectNumber without a case spawns nothing and only stores a new Empty
                    // as the manager's last effect.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }

            // Runs after every case, so posChangeble is true after each step whatever the case
            // set. velChangable keeps the value the case left.
            this.posChangeble = true;
        }


    }
}
