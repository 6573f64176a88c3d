/*
 * Plays a scripted series of explosions at fixed points around a moving origin, for use as one
 * step of a BasicChain. The constructor sets maxEffectNumber to 8, and EffectChooser switches on
 * effectNumber (1 to 8). Each case puts a scaled offset into inPosition and spawns its effects at
 * position + inPosition, inheriting speed or a fraction of it. It also fires post-effect screen
 * shakes, sets the posChangeble and velChangable flags, and writes timeToNext. The shared state is
 * the inherited fields (position, speed, inPosition, effectNumber, timeToNext and the flags)
 * together with the global Game1.effectManager and Game1.PostEffect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    public class HumanTruckTankChain : BasicChain
    {
        /// <summary>
        /// Apart from the base constructor, the only setup is the upper bound of 8, which matches
        /// the eight numbered cases in EffectChooser.
        /// </summary>
        public HumanTruckTankChain(Vector2 position,Vector2 speed)
        : base(position, speed)
        {
            maxEffectNumber = 8;
        }

        /// <summary>
        /// Every case overwrites both components of inPosition, so an offset never carries over
        /// from the previous step. Effects are placed at position + inPosition, which means the
        /// whole pattern moves with the chain's position.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:
                    // Offsets are written in units of a 1600-wide layout and multiplied by
                    // Game1.Scaler1600. For example, with a scaler of 0.5 this case's offset would
                    // be (17.5, 21).
                    inPosition.X=Game1.Scaler1600*35;
                    inPosition.Y=Game1.Scaler1600*42;
                    // These freeze flags are set per case. posChangeble is switched back to true
                    // once the switch ends, while velChangable keeps the value written here.
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 25, Color.White);
                    // The debris call takes 9 pieces, and its size is FixX(12.5f) scaled by a
                    // random factor between 0.9 and 1.1, so each burst varies by about ten
                    // percent.
                    Game1.effectManager.CreateDebrisNoResFix(9, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.85f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    // Each SetLayerDepth call comes right after the create it is meant to adjust
                    // through GetLastCreated. Keep new create calls out of these pairs so the
                    // depth lands on the intended effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f,2f,0.2f,0.75f,5);
                    // Multiplying an XNA Color by a float scales all four channels, alpha
                    // included. Color.White * 0.75f is therefore a dimmer, more transparent white.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition , speed, 42, Color.White*0.75f);
                    break;
                // This case never writes posChangeble or velChangable, so velChangable keeps
                // whatever the previous case or the base class set.
                case 2:
                    inPosition.X=Game1.Scaler1600*366;
                    inPosition.Y=Game1.Scaler1600*23;
                    // The random value is cast to int, which truncates toward zero before it is
                    // passed as the last argument.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(inPosition + position, speed * 0.3f, 1f, (int)Helper.Rand(0f, 1f));
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, position + inPosition , speed, 50, Color.White * 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 30, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(9, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.85f, Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f,2f,0.2f,0.75f,5);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition , speed, 40, Color.White*0.75f);
                    timeToNext = 100;
                    // This is a second shake within the same step; it repeats the earlier call
                    // except for a final argument of 8 instead of 5.
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 8);
                    break;
                case 3:
                    inPosition.X=Game1.Scaler1600*110;
                    inPosition.Y=Game1.Scaler1600*24;
                    posChangeble = false;
                    velChangable = false;
                    // The light's orange colour is scaled to 0.6, alpha included. Its depth is set
                    // to 1 on the next line, before any other create.
                    Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position + inPosition, speed*0.96f, 25, new Color(243, 74, 0)*0.6f, 0.1f, 1f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    timeToNext = 150;
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(inPosition + position, speed * 0.3f, 1f, (int)Helper.Rand(0f, 1f));
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 30, Color.White);
                    // This step throws the most debris of cases 1 to 7: 22 pieces with a larger
                    // base size of 14.5.
                    Game1.effectManager.CreateDebrisNoResFix(22, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.9f, Helper.FixX(14.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 8f);
                    break;
                case 4:
                    inPosition.X=Game1.Scaler1600*197;
                    inPosition.Y=Game1.Scaler1600*9f;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    // The profiled explosion uses a size of 35 jittered between 0.9 and 1.1, a
                    // pale blue tint, and the Robots profile. This case fires no screen shake.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed * 0.9f, 35f * Helper.Rand(0.9f, 1.1f) * 1, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1, 2));
                    Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.8f, Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                // Cases are written out of numeric order, but the switch matches by value, so the
                // run order is still 1 to 8. Case 7 reuses the (163, 44) offset of case 5, so two
                // steps burst at the same spot.
                case 7:
                    inPosition.X=Game1.Scaler1600*163;
                    inPosition.Y=Game1.Scaler1600*44;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 150;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.EmptyExplosion, position + inPosition,speed, 60, new Color(255, 255, 255));
                    Game1.effectManager.CreateDebrisNoResFix(11, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.8f, Helper.FixX(14.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                     // This shake passes 7f and 58 where most other shakes here pass 2f and 5 to
                     // 8.
                     Game1.PostEffect.shake.CreateShake(0.1f, 7f, 0.2f, 0.75f, 58);
                    break;
                case 6:
                    inPosition.X=Game1.Scaler1600*68;
                    inPosition.Y=Game1.Scaler1600*65;
                    posChangeble = false;
                    velChangable = false;
                    // At 75, and 50 in case 5, these are the shortest timeToNext values in the
                    // sequence, set just before the last two bursts.
                    timeToNext = 75;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 30, Color.White);
                    // The trail explosion's size is 230 scaled by a random factor between 0.8 and
                    // 1.2, and its last two arguments are random picks between 0 and 1.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion, position + inPosition, speed * 0.85f, Helper.Rand(0.8f, 1.2f) * 230 * 1, 1, 3, EffectManager.EffectProfile.Robots, Helper.Rand(0,1), Helper.Rand(0, 1) );
                    Game1.effectManager.CreateDebrisNoResFix(11, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.8f, Helper.FixX(14.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 6f);
                    break;
                case 5:
                    inPosition.X=Game1.Scaler1600*163;
                    inPosition.Y=Game1.Scaler1600*44;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 50;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed, 60, new Color(204, 103, 5));
                    Game1.effectManager.CreateDebrisNoResFix(11, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.8f, Helper.FixX(14.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 8f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 24, Color.White * 0.45f);
                    break;
                // The last numbered step is the largest: a 110-sized profiled explosion, smoke, a
                // debris wave, a light, distortions and a 3D circle, all at offset (256, 27).
                case 8:
                    inPosition.X=Game1.Scaler1600*256;
                    inPosition.Y=Game1.Scaler1600*27;
                    posChangeble = false;
                    velChangable = false;
                    timeToNext = 100;
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, position + inPosition, speed * 0.6f, 110f * Helper.Rand(0.9f, 1.1f), new Color(243, 150,  53), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1, 2));
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, position + inPosition, speed * 0.3f, 70, Color.White*0.35f);
                    // Both the dim NewExplosion and the smoke are put on depth 0, while the debris
                    // wave and the circle go on depth 3.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, position + inPosition, speed * 0.8f, 50, new Color(100, 100, 100)*0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                      Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed*0.85f, 190, 0.17f,0.17f, EffectManager.EffectProfile.Robots, 1, 45);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                      Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position + inPosition, speed * 0.96f, 55, new Color(243, 74, 0) * 0.6f, 0.1f, 1f);
                      Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                      Game1.PostEffect.shake.CreateShake(0.1f, 7f, 0.2f, 0.75f, 9);
                      Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, speed, 42, Color.White * 0.45f);
                      Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position + inPosition, speed, 150, Color.White * 0.45f);

                      // The circle takes the orange-yellow colour scaled to 0.7. Its depth is set
                      // on the next line.
                      Game1.effectManager.CreateCircle3D(position + inPosition, speed, 20f, 0f, 1.25f, new Color(255, 220, 90) * 0.7f);
                      Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                      break;

                
                // Any effectNumber outside 1 to 8, such as 0 or 9, spawns nothing and leaves
                // inPosition and timeToNext untouched. The only action is assigning a new Empty to
                // SetLastEffect.
                default:
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;


            }
                // This runs after every case, default included, so posChangeble always leaves
                // EffectChooser as true even when a case had just set it to false.
                posChangeble = true;
        }
    }
}
