/*
 * Scripts a six-step burst of explosions for a chain effect. The inherited effectNumber picks one
 * step, and that step sets the offset inPosition from the chain's position. It then spawns
 * explosion, debris, distortion, light and smoke effects through the shared Game1.effectManager,
 * and screen shake through Game1.PostEffect.shake. Each step also writes timeToNext, the delay
 * handed back to BasicChain. Effects that need tuning are adjusted through GetLastCreated right
 * after they are made, so each SetLayerDepth or GiveImpulse targets the effect created by the call
 * just before it.
 */
using System . Collections . Generic ;
using System . Linq ;
using Microsoft . Xna . Framework ;
using Microsoft . Xna . Framework . Audio ;
using Microsoft . Xna . Framework . Content ;
using Microsoft . Xna . Framework . Graphics ;
using Microsoft . Xna . Framework . Input ;
using Microsoft . Xna . Framework . Media ;
using ParticleSystem . ParticleSys ;
using System . Text ;
using GameTest . Utlities ;

namespace GameTest . ParticleSys . MySystem . Chain_Profiles
{
    public class HumanBtrChain : BasicChain
    {
        /// <summary>
        /// Passes the start position and speed to BasicChain and sets maxEffectNumber to 6,
        /// matching the six numbered cases in EffectChooser.
        /// </summary>
        public HumanBtrChain ( Vector2 position, Vector2 speed )
            : base ( position, speed )
        {
            maxEffectNumber = 6 ;
        }

        /// <summary>
        /// Runs the step chosen by effectNumber, reading the inherited position and speed and
        /// writing inPosition and timeToNext; posChangeble is set true after the switch whatever
        /// case ran.
        /// </summary>
        protected override void EffectChooser ( )
        {
            switch ( effectNumber )
            {
                case 1:
                    {
                        // Offsets are written in 1600-wide units and multiplied by Scaler1600;
                        // with Scaler1600 at 1 this step fires at (38, 48) from position, and at
                        // 0.5 at (19, 24).
                        inPosition . X = Game1 . Scaler1600 * 38 ;
                        inPosition . Y = Game1 . Scaler1600 * 48 ;
                        posChangeble = false ;
                        velChangable = false ;
                        // Delay handed to the base class before the next step; the steps here use
                        // 50, 100 or 150.
                        timeToNext = 50 ;
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . BlueExplosion , position + inPosition , speed , 30 , Color . White ) ;
                        // Debris moving at 70% of the chain's speed, sized FixX(12.5f) times a
                        // Rand(0.9f, 1.1f) factor so each run differs slightly.
                        Game1 . effectManager . CreateDebrisNoResFix ( 12 , 0.9f , EffectManager . Effects . DebrisExplosion , position + inPosition , speed * 0.7f , ( Helper . FixX ( 12.5f ) * 1 ) * Helper . Rand ( 0.9f , 1.1f ) , Color . White , 8 ) ;
                        // Acts on the debris just created, so it must stay directly after that
                        // call; debris goes on depth 3 while the main blasts of later steps use
                        // depth 1.
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 3 ) ;
                        // Steps 1, 2 and 3 use these same shake arguments; step 6 uses a
                        // different, larger set.
                        Game1 . PostEffect . shake . CreateShake ( 0.1f , 2 , 0.2f , 0.75f , 3 ) ;
                        // Distortion added last, at 75% white, centred on the same point as the
                        // blast.
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . DistortionBlow4 , position + inPosition , speed , 42  , Color . White * 0.75f ) ;
                    }
                    break ;
                case 2:
                    {
                        // Step 2 fires at (166, 48) scaled and does not touch posChangeble or
                        // velChangable.
                        inPosition . X = Game1 . Scaler1600 * 166 ;
                        inPosition . Y = Game1 . Scaler1600 * 48 ;
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . BlueExplosion2 , position + inPosition , speed , 31 , Color . White ) ;
                        Game1 . effectManager . CreateDebrisNoResFix ( 12 , 0.9f , EffectManager . Effects . DebrisExplosion , position + inPosition , speed * 0.7f , ( Helper . FixX ( 10.5f ) * 1 ) * Helper . Rand ( 0.9f , 1.1f ) , Color . White , 8 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 3 ) ;
                        Game1 . PostEffect . shake . CreateShake ( 0.1f , 2 , 0.2f , 0.75f , 3 ) ;
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . DistortionBlow4 , position + inPosition , speed , 40 , Color . White * 0.75f ) ;
                        timeToNext = 100 ;
                        Game1 . PostEffect . shake . CreateShake ( 0.1f , 2 , 0.2f , 0.75f , 3 ) ;
                    }
                    break ;
                case 3:
                    {
                        inPosition . X = Game1 . Scaler1600 * 148 ;
                        inPosition . Y = Game1 . Scaler1600 * 50 ;
                        posChangeble = false ;
                        velChangable = false ;
                        timeToNext = 150 ;
                        // The blast goes on depth 1 and its debris on depth 3, the same split used
                        // in steps 4 to 6.
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . NewExplosion , position + inPosition , speed , 45 , Color . White ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 1 ) ;
                        Game1 . effectManager . CreateDebrisNoResFix ( 11 , 0.9f , EffectManager . Effects . DebrisExplosion , position + inPosition , speed * 0.8f , ( Helper . FixX ( 14.5f ) * 1 ) * Helper . Rand ( 0.9f , 1.1f ) , Color . White , 8 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 3 ) ;
                        Game1 . PostEffect . shake . CreateShake ( 0.1f , 2 , 0.2f , 0.75f , 3 ) ;
                    }
                    break;
                case 4:
                    {
                        inPosition . X = Game1 . Scaler1600 * 79 ;
                        inPosition . Y = Game1 . Scaler1600 * 29 ;
                        posChangeble = false ;
                        velChangable = false ;
                        timeToNext = 50 ;
                        // Light-blue profiled blast moving at 30% of the chain's speed; its size
                        // is 35 times Rand(0.9f, 1.1f), about 31.5 to 38.5 when Rand stays within
                        // its bounds.
                        Game1 . effectManager . CreateProfiledEffect ( EffectManager . Effects . ShipExplosionEmpty , position + inPosition , speed * 0.3f , ( 35 * Helper . Rand ( 0.9f , 1.1f ) * 1 ) , new Color ( 185 , 214 , 255 ) , EffectManager . EffectProfile . Robots , 0 , Helper . Rand ( 1 , 2 ) ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 1 ) ;
                        Game1 . effectManager . CreateDebrisNoResFix ( 11 , 0.9f , EffectManager . Effects . DebrisExplosion , position + inPosition , speed * 0.5f , ( Helper . FixX ( 10.5f ) * 1 ) * Helper . Rand ( 0.9f , 1.1f ) , Color . White , 8 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 3 ) ;
                    }
                    break ;
                case 5:
                    {
                        inPosition . X = Game1 . Scaler1600 * 26 ;
                        inPosition . Y = Game1 . Scaler1600 * 72 ;
                        posChangeble = false ;
                        velChangable = false ;
                        timeToNext = 100 ;
                        // Same pattern as step 4 but with BlueExplosion2 at base size 25, followed
                        // by a distortion.
                        Game1 . effectManager . CreateProfiledEffect ( EffectManager . Effects . BlueExplosion2 , position + inPosition , speed * 0.3f , ( 25 * Helper . Rand ( 0.9f , 1.1f ) * 1 ) , new Color ( 185 , 214 , 255 ) , EffectManager . EffectProfile . Robots , 0 , Helper . Rand ( 1 , 2 ) ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 1 ) ;
                        Game1 . effectManager . CreateDebrisNoResFix ( 11 , 0.9f , EffectManager . Effects . DebrisExplosion , position + inPosition , speed * 0.5f , ( Helper . FixX ( 10.5f ) * 1 ) * Helper . Rand ( 0.9f , 1.1f ) , Color . White , 8 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 3 ) ;
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . DistortionBlow4 , position + inPosition , speed , 40 , Color . White * 0.75f ) ;
                    }
                    break;
                case 6:
                    {
                        inPosition . X = Game1 . Scaler1600 * 114 ;
                        inPosition . Y = Game1 . Scaler1600 * 31 ;
                        posChangeble = false ;
                        velChangable = false ;
                        timeToNext = 100 ;
                        // scal enlarges the final step by 10%: the orange ShipExplosionEmpty below
                        // gets 85 × Rand(0.9f, 1.1f) × 1.1, about 84.2 to 102.9, and
                        // TrailExplosion 230 × Rand(0.8f, 1.2f) × 1.1, about 202.4 to 303.6.
                        float scal = 1.1f ;
                        // pos is computed once so every effect in the finale shares one centre.
                        Vector2 pos = position + inPosition ;

                        Game1 . effectManager . CreateProfiledEffect ( EffectManager . Effects . TrailExplosion , pos , speed * 0.3f , Helper . Rand ( 0.8f , 1.2f ) * 230 * scal , 1 , 3 , EffectManager . EffectProfile . Robots , Helper . Rand ( 0 , 1 ) * scal , Helper . Rand ( 0 , 1 ) * scal ) ;
                        Game1 . effectManager . CreateProfiledEffect ( EffectManager . Effects . ShipExplosionEmpty , pos , speed * 0.3f , ( 85 * Helper . Rand ( 0.9f , 1.1f ) * scal ) , new Color ( 243 , 150 , 53 ) , EffectManager . EffectProfile . Robots , 0 , Helper . Rand ( 1 , 2 ) ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 1 ) ;
                        // Two debris waves, with size arguments 190 and 170, are placed on depths
                        // 1 and 3 so they sit behind and in front of the blast.
                        Game1 . effectManager . CreateProfiledEffect ( EffectManager . Effects . DebrisExplosionWave , pos , speed * 0.7f , 190 , 0.16f , 0.16f , EffectManager . EffectProfile . Robots , 1 , 27 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 1 ) ;

                        Game1 . effectManager . CreateEffectNoResFix ( 11 * Helper . Rand ( 0.5f, 1f) * scal , 0.5f , 1.2f , EffectManager . Effects . DebrisExplosion , pos , speed , ( Helper . FixX ( 20 ) * scal ) * Helper . Rand ( 0.9f , 1.1f ) , Color . White , 8 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 3 ) ;
                        Game1 . effectManager . CreateProfiledEffect ( EffectManager . Effects . DebrisExplosionWave , pos , speed * 0.7f , 170 , 0.15f , 0.15f , EffectManager . EffectProfile . Robots , 1 , 25 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 3 ) ;
                        // The light moves at 96% of the chain's speed, so it nearly keeps pace
                        // with the chain while the blasts trail behind at 30%.
                        Game1 . effectManager . CreateLight ( 1 , EffectManager . Effects . HardLight , pos , speed * 0.96f , 35 * scal , new Color ( 100 , 170, 255 ) * 0.6f , 0.1f , 1 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 1 ) ;

                        Game1 . PostEffect . shake . CreateShake ( 0.1f , 5 , 0.5f , 0.5f , 6 ) ;
                        // Smoke on depth 0, below the other effects of this step; inPosition +
                        // position is the same point as pos.
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . MediumSmokeMedium , inPosition + position , speed * 0.6f , 50 , new Color ( 70 , 70 , 70 ) * 0.75f ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 0 ) ;
                        Game1 . effectManager . CreateProfiledEffect ( EffectManager . Effects . DebrisExplosionSlow , pos , speed * 0.6f , 20 * scal , 0.2f , 0.2f , EffectManager . EffectProfile . Robots , 10 * scal , 1 * scal ) ;
                        Game1 . effectManager . GetLastCreated ( ) . SetLayerDepth ( 1 ) ;
                        // These two distortions use an overload with no velocity argument, so
                        // their motion is given afterward by GiveImpulse on the effect just
                        // created.
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . DistoritonCannonExplosion , pos , 1.15f , Color . White , new Vector2 ( 170 , 170 ) * scal , 0 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . GiveImpulse ( speed * 0.7f ) ;
                        Game1 . effectManager . CreateEffect ( EffectManager . Effects . DistortionBlow2 , pos , 1.2f , Color . White * 0.2f , new Vector2 ( 65 , 65 ) * scal , 0 ) ;
                        Game1 . effectManager . GetLastCreated ( ) . GiveImpulse ( speed * 0.7f ) ;
                  }
                    break ;
                default:
                    // Any effectNumber outside 1 to 6, such as 0 or 7, only stores an Empty effect
                    // as the last effect.
                    Game1 . effectManager . SetLastEffect = new Empty ( ) ;
                    break;
            }
            // Runs after every case, so the false written to posChangeble inside steps 1, 3, 4, 5
            // and 6 does not outlast this call; velChangable keeps whatever the case set.
            posChangeble = true ;
        }
    }
}
