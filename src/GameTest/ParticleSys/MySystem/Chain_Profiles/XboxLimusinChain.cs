/*
 * Plays explosions along the length of a long vehicle at X offsets of 55, 286, 118 and 215 times
 * Game1.Scaler1600, then a larger final blast at 165. Steps 1 to 4 each spawn a blue explosion and
 * debris scaled by a Helper.Rand factor, with shakes on steps 1 to 3 and distortion on the first
 * two. Step 5 builds the final blast from smoke, a flash, fire parts, debris, two lights,
 * distortion and a 3D circle. Each spawn goes to position + inPosition, and every call ends with
 * posChangeble set to true.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;

using ParticleSystem.ParticleSys;
using static ParticleSystem.ParticleSys.EffectManager;
using GameTest.ParticleSys.MySystem;


namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanLimusinChain : BasicChain
    {
        public HumanLimusinChain( Vector2 position, Vector2 speed )
            : base( position, speed )
        {
            maxEffectNumber = 5;
        }

        protected override void EffectChooser()
        {
            switch( effectNumber )
            {
                //explosion
                case 1:
                    this.inPosition.X = Game1.Scaler1600 * 55;
                    this.inPosition.Y = Game1.Scaler1600 * 28;
                    this.posChangeble = false;
                    this.velChangable = false;
                    // A short wait of 50 before the second blast. Later steps wait 150 or 100.
                    this.timeToNext = 50;

                    Game1.effectManager.CreateEffect( Effects.BlueExplosion2,
                        position + inPosition, speed, 27, Color.White );

                    // Debris moves at 0.7 of the chain speed here, while steps 3 and 4 use 0.8 and
                    // 0.5, so fragments trail the vehicle by different amounts.
                    Game1.effectManager.CreateDebrisNoResFix( 12, 0.9f, Effects.DebrisExplosion, position + inPosition,
                        speed * 0.7f, Helper.FixX( 10.5f ) * 1 * Helper.Rand( 0.9f, 1.1f ), Color.White, 8, 0f );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );


                    //confusing shake
                    Game1.PostEffect.shake.CreateShake( 0.1f, 1, 0.2f, 0.75f, 5 );

                    //---distortion
                    Game1.effectManager.CreateEffect( Effects.DistortionBlow4, position + inPosition,
                        speed, 40, Color.White * 0.75f );
                    break;

                //2
                case 2:
                    // Step 2 does not touch posChangeble or velChangable, so velChangable keeps
                    // the value step 1 left.
                    this.inPosition.X = Game1.Scaler1600 * 286;
                    this.inPosition.Y = Game1.Scaler1600 * 28;

                    Game1.effectManager.CreateEffect( Effects.BlueExplosion,
                        position + inPosition, speed, 27, Color.White );

                    Game1.effectManager.CreateDebrisNoResFix( 12, 0.9f, Effects.DebrisExplosion, position + inPosition,
                        speed * 0.7f, Helper.FixX( 10.5f ) * 1 * Helper.Rand( 0.9f, 1.1f ), Color.White, 8, 0f );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    //confusing shake
                    Game1.PostEffect.shake.CreateShake( 0.1f, 2, 0.2f, 0.75f, 5 );

                    Game1.effectManager.CreateEffect( Effects.DistortionBlow4, position + inPosition,
                        speed, 40, Color.White * 0.75f );

                    this.timeToNext = 150;

                    //confusing shake
                    Game1.PostEffect.shake.CreateShake( 0.1f, 1, 0.2f, 0.75f, 5 );
                    break;

                //3
                case 3:
                    this.inPosition.X = Game1.Scaler1600 * 118;
                    this.inPosition.Y = Game1.Scaler1600 * 27;
                    this.posChangeble = false;
                    this.velChangable = false;

                    this.timeToNext = 150;

                    Game1.effectManager.CreateEffect( Effects.BlueExplosion,
                        position + inPosition, speed, 24, Color.White );

                    Game1.effectManager.CreateDebrisNoResFix( 11, 0.9f, Effects.DebrisExplosion, position + inPosition,
                        speed * 0.8f, Helper.FixX( 14.5f ) * 1 * Helper.Rand( 0.9f, 1.1f ), Color.White, 8, 0f );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    //confusing shake
                    Game1.PostEffect.shake.CreateShake( 0.1f, 2, 0.2f, 0.75f, 5 );
                    break;

                //4
                case 4:
                    this.inPosition.X = Game1.Scaler1600 * 215;
                    this.inPosition.Y = Game1.Scaler1600 * 25;
                    this.posChangeble = false;
                    this.velChangable = false;

                    this.timeToNext = 100;

                    Game1.effectManager.CreateEffect( Effects.BlueExplosion,
                        position + inPosition, speed, 16, Color.White );

                    Game1.effectManager.CreateDebrisNoResFix( 11, 0.9f, Effects.DebrisExplosion, position + inPosition,
                        speed * 0.5f, Helper.FixX( 10.5f ) * 1 * Helper.Rand( 0.9f, 1.1f ), Color.White, 8, 0f );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );
                    break;

                //5 Final
                case 5:
                    this.inPosition.X = Game1.Scaler1600 * 165;
                    this.inPosition.Y = Game1.Scaler1600 * 27;
                    this.posChangeble = false;
                    this.velChangable = false;

                    this.timeToNext = 100;

                    // A local multiplier that feeds most sizes in the final blast. Changing it
                    // scales those effects together, though some arguments, such as the second
                    // DebrisExplosionSlow's size of 20, are not multiplied by it.
                    float size = 1;

                    // Caches the spawn point once. Every effect below uses it except the smoke,
                    // which recomputes the same sum.
                    Vector2 posIn = position + inPosition;


                    Game1.effectManager.CreateEffect( Effects.MediumSmokeMedium, inPosition + position,
                                                           speed * 0.66f, 40, new Color( 70, 70, 70 ) * 0.95f );

                    Game1.effectManager.GetLastCreated().SetLayerDepth( 1 );

                    //prisma flash
                    Game1.effectManager.CreateProfiledEffect( EffectManager.Effects.ShipExplosionEmpty,
                        posIn , speed, 70 * Helper.Rand( 0.9f, 1.1f ) * size, new Color( 255, 200, 50 ), EffectProfile.Robots, 0,
                        Helper.Rand( 0f, 1f ) );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 1 );

                    //random fire details
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts( posIn,
                        speed * 0.3f, 1, (int)Helper.Rand( 1, 2 ), true, 0, false );
                  

                    
                    //smoke debris
                    Game1.effectManager.CreateEffectNoResFix( 20 * Helper.Rand( 0.5f, 1f ) * size, 0.2f, 1.2f, EffectManager.Effects.DebrisExplosion, posIn,
                        speed * 0.5f, Helper.FixX( 20 ) * size * Helper.Rand( 0.9f, 1.1f ), Color.White, 8 );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );

                    //---все освещения
                    //orange light center
                    Game1.effectManager.CreateLight( 1, Effects.HardLight, posIn,
                        speed * 0.95f, 35 * size, new Color( 255, 172, 11 ) * 0.6f, .1f, 1 );

                    Game1.effectManager.GetLastCreated().SetLayerDepth( 1 );

                    //---red light outside the center 
                    Game1.effectManager.CreateLight( 1, Effects.HardLight, posIn,
                        speed * 0.95f, 40 * size, new Color( 255, 52, 52 ) * 0.6f, 0.3f, 1 );

                    Game1.effectManager.GetLastCreated().SetLayerDepth( 1 );

                    //---shake
                    Game1.PostEffect.shake.CreateShake( 0.1f, 0.75f, 0.5f, 0.5f, 5 );
                    //---debris shake
                    Game1.effectManager.CreateProfiledEffect( EffectManager.Effects.DebrisExplosionSlow, posIn ,
                                                                    speed * 0.7f, 20 * size, 0.2f, 1, EffectProfile.Robots, -1, 3f );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 1 );
                    //---debris shake
                    Game1.effectManager.CreateProfiledEffect( EffectManager.Effects.DebrisExplosionSlow, posIn ,
                                                                    speed * size * 0.8f, 20, 0.2f, 0.2f, EffectProfile.Robots, 25 * size, 1 * size );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 1 );

                    //---distortion--- cannon distortion
                    Game1.effectManager.CreateEffect( EffectManager.Effects.DistoritonCannonExplosion, posIn, 1f * 1.2f,
                        Color.White, new Vector2( 40, 40 ) * 4 * size, 0f );
                    Game1.effectManager.GetLastCreated().GiveImpulse( speed );

                    Game1.effectManager.CreateEffect( EffectManager.Effects.DistortionBlow4, posIn,
                                                20 * size, Color.White * 0.35f );
                    Game1.effectManager.GetLastCreated().GiveImpulse( speed );

                    // Closing ring tinted (255, 242, 90), with all four channels scaled to 0.65,
                    // placed on layer depth 3.
                    Game1.effectManager.CreateCircle3D( posIn, speed, 15 * size,
                                             0, 1.45f, new Color( 255, 242, 90 ) * 0.65f );
                    Game1.effectManager.GetLastCreated().SetLayerDepth( 3 );
                    break;


                default:
                    // Any effectNumber without a case spawns nothing and only stores a new Empty
                    // as the manager's last effect.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;

            }

            // Runs after every case, so posChangeble is true after each step even though steps 1,
            // 3, 4 and 5 set it false.
            this.posChangeble = true;
        }
    }
}
