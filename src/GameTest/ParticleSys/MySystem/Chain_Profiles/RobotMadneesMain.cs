/*
 * Plays a nine-step sequence of explosions, debris, smoke, light, distortion and screen shakes
 * around a moving origin. The overridden EffectChooser reads effectNumber and spawns that step's
 * effects through Game1.effectManager at position plus an offset held in inPosition. It then sets
 * timeToNext for the step. inPosition is a field that keeps its value between calls, so steps 5
 * and 7 place their first effect at the offset the step before them left behind. An effectNumber
 * outside 1 to 9 takes the default branch, which installs an Empty effect as the last effect.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;


namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    /// <summary>
    /// A fixed-script chain: every offset, size, colour and delay is hard-coded per step, and only
    /// the origin, the speed and a few random factors vary between runs.
    /// </summary>
    public class RobotMadneesMain : BasicChain
    {
        /// <summary>
        /// The origin and velocity go to the base chain. maxEffectNumber is set to 9, which equals
        /// the highest case label in EffectChooser.
        /// </summary>
        public RobotMadneesMain(Vector2 position, Vector2 speed) : base(position, speed)
        {
           
            maxEffectNumber = 9; 
        }
        /// <summary>
        /// Every offset is a fixed pair multiplied by Game1.Scaler1600, so the layout grows or
        /// shrinks with that factor. For example, with Scaler1600 at 0.5, the pair (163, 92)
        /// becomes (81.5, 46) from the origin. Each step sets timeToNext from its case.
        /// </summary>
        protected override void EffectChooser()
        {
            
            switch (effectNumber)
            {
                case 1:
                    // Step 1 uses two offsets: the distortion sphere goes at (163, 92), and the
                    // explosion, debris and smoke go 3 units to the right at (166, 92).
                    inPosition.X = Game1.Scaler1600 * 163;
                    inPosition.Y = Game1.Scaler1600 *  92;   
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionSphere, inPosition + position, speed, 150, Color.White * 0.35f);

                    inPosition.X = Game1.Scaler1600 * 166;
                    inPosition.Y = Game1.Scaler1600 *  92;                      
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosion, position + inPosition, speed, 85, new Color(200, 215, 255));
                    // GetLastCreated returns whatever was spawned most recently, so each
                    // SetLayerDepth call must stay directly after the create call it targets.
                    // Inserting a new effect between them would give the new effect this depth
                    // instead.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    // Debris size is FixX(20.5) scaled by a random 0.9 to 1.1, giving about ±10%
                    // variation per run. This step's debris call takes 32 where the later debris
                    // calls take 15.
                    Game1.effectManager.CreateDebrisNoResFix(32, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(20.5f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.2f, 6,0.2f, 0.75f, 7);                     
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * Utlities.Helper.Rand(0.8f, 1f), 42, new Color(60, 60, 60) * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);                                                                          
                    break;                
                // Step 2 puts a light at (160, 94) and a blue explosion at (252, 132). It has the
                // longest wait in the sequence, 175.
                case 2:
                    inPosition.X = Game1.Scaler1600 * 160;
                    inPosition.Y = Game1.Scaler1600 *  94;   
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, inPosition + position, speed, 75, new Color(155, 155, 205,100), 0.75f, 1f);

                    inPosition.X = Game1.Scaler1600 * 252;
                    inPosition.Y = Game1.Scaler1600 *  132;                           
                    posChangeble = false;
                    velChangable = false;                               
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 35, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    Game1.effectManager.CreateDebrisNoResFix(15, 0.7f,EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Utlities.Helper.FixX(14f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(1f, 6,0.2f, 1f, 8);                                 
                    timeToNext = 175;                   
                    break;
                case 3:      
                    // Step 3 reuses the same offset for the distortion, the explosion and the
                    // debris. Unlike steps 1 and 2, it has no screen shake.
                    inPosition.X = Game1.Scaler1600 * 74;
                    inPosition.Y = Game1.Scaler1600 *  50;               
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, speed, 25, Color.White * 0.5f);                   
                    posChangeble = false;
                    velChangable = false;                                 
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 35, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    Game1.effectManager.CreateDebrisNoResFix(15, 0.7f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Utlities.Helper.FixX(14f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    timeToNext = 150;                                                     
                    break;
                case 4:   
                    // The offset (255, 51) set here is still in inPosition when step 5 begins.
                    inPosition.X = Game1.Scaler1600 * 255;
                    inPosition.Y = Game1.Scaler1600 *  51;            
                    posChangeble = false;
                    velChangable = false;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, inPosition + position, speed, 35, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);                    
                    // Only in this step does the debris move at a random 80–100% of the chain
                    // speed instead of the full speed.
                    Game1.effectManager.CreateDebrisNoResFix(15, 0.7f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed * Utlities.Helper.Rand(0.8f, 1f), Utlities.Helper.FixX(14f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);   
                    timeToNext = 100;                                             
                    break;
                case 5:                                          
                    // This distortion is placed before inPosition is reassigned, so it appears at
                    // the offset left by step 4, normally (255, 51). Reordering these lines would
                    // move it to (27, 97).
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, speed, 35, Color.White * 0.5f);                   
                    inPosition.X = Game1.Scaler1600 * 27;
                    inPosition.Y = Game1.Scaler1600 * 97;                                               
                    posChangeble = false;
                    velChangable = false;  
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosion, inPosition + position, speed, 60, new Color(70, 70, 70) * 0.85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    Game1.effectManager.CreateDebrisNoResFix(15, 0.7f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Utlities.Helper.FixX(14f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);                 
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    timeToNext = 100;                                        
                    break;
                case 6:                  
                    inPosition.X = Game1.Scaler1600 * 69;
                    inPosition.Y = Game1.Scaler1600 *  27;                               
                    posChangeble = false;
                    velChangable = false;      
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * Utlities.Helper.Rand(0.8f, 1f), 42, new Color(110, 110, 110) * 0.75f);
                    // This call uses the CreateEffect overload that takes no speed argument,
                    // unlike the other smoke calls in the sequence.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, 42, new Color(60, 60, 60) * 0.75f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 30, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateDebrisNoResFix(15, 0.7f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Utlities.Helper.FixX(14f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // This offset is not used again in step 6. It is the position of the
                    // distortion and shake that open step 7.
                    inPosition.X = Game1.Scaler1600 * 163;
                    inPosition.Y = Game1.Scaler1600 *  92;               
                    timeToNext = 75;                    
                    break;               
                case 7:
                    // The position comes from the (163, 92) offset set at the end of step 6. The
                    // smoke, explosion and debris that follow use (72, 170).
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, inPosition + position, speed, 30, Color.White * 0.5f);
                    Game1.PostEffect.shake.CreateShake(0.2f, 8, 0.3f, 0.75f, 9);                   
                    inPosition.X = Game1.Scaler1600 * 72;
                    inPosition.Y = Game1.Scaler1600 *  170;                               
                    posChangeble = false;
                    velChangable = false; 
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * Utlities.Helper.Rand(0.8f, 1f), 52, new Color(110, 110, 110) * 0.95f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, inPosition + position, speed, 30, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateDebrisNoResFix(15, 0.7f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Utlities.Helper.FixX(14f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);                                
                    timeToNext = 50;                    
                    break;
                case 8:
                    // Steps 8 and 1 share the centre offset (163, 92). The profiled debris and the
                    // smoke are set to depth 1, the explosion to 2 and the plain debris to 3.
                    inPosition.X = Game1.Scaler1600 * 163;
                    inPosition.Y = Game1.Scaler1600 * 92;
                    posChangeble = false;
                    velChangable = false;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 120, speed, 0, 2.5f, Color.White * 0.3f);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed * Utlities.Helper.Rand(0.75f, 0.85f), 45, 0.45f, 0.35f, EffectManager.EffectProfile.Robots, 70, 20);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * Utlities.Helper.Rand(0.8f, 1f), 60, new Color(120, 120, 120) * 0.95f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, inPosition + position, speed, 45, Color.White); 
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateDebrisNoResFix(15, 0.7f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Utlities.Helper.FixX(14f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);                             
                    // The waits shrink from 100 through 175, 150, 100, 100, 75 and 50 down to 25
                    // here, so the later blasts follow each other faster before the final step's
                    // 105.
                    timeToNext = 25;
                    break;                
                case 9:
                    // The ship explosion gets no SetLayerDepth call. The debris is placed 30 units
                    // lower, at (83, 144).
                    inPosition.X = Game1.Scaler1600 * 83;
                    inPosition.Y = Game1.Scaler1600 * 114;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosion, inPosition + position, speed, 65, new Color(70,70,70) * 0.85f);

                    inPosition.X = Game1.Scaler1600 * 83;
                    inPosition.Y = Game1.Scaler1600 * 144;
                    posChangeble = false;
                    velChangable = false;
                    Game1.effectManager.CreateDebrisNoResFix(15, 0.7f, EffectManager.Effects.DebrisExplosion, inPosition + position, speed, Utlities.Helper.FixX(14f) * 1f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);                    
                    timeToNext = 105;
                    break;                                                    
                default:
                    // This branch covers effectNumber 0, negative values and anything past 9. It
                    // changes no offset, no timeToNext and neither flag.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }            
            // This runs after every branch, including the default, so posChangeble is always true
            // when the method returns. velChangable keeps the false value that cases 1 to 9 gave
            // it.
            posChangeble = true;
        }
    }
}
