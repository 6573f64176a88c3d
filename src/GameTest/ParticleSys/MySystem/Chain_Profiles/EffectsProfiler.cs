/*
 * Plays a scripted chain of explosions over a boss, one numbered step per call, by inheriting the
 * step machinery of BasicChain and overriding only EffectChooser. Each step picks an anchor point
 * (p1, p2 or p3) and adds an offset scaled by Game1.Scaler1600. It then spawns explosions, lights,
 * smoke, debris and shakes through Game1.effectManager and Game1.PostEffect, and sets timeToNext.
 * Several steps also start faders on entries of gears and on parts of the boss, add debris objects
 * to Level.StaticEnemyManager, or take the player out of player control. The boss must be supplied
 * through SetBoss, and gears filled with at least nine entries, before the steps that read them
 * run.
 */
using System.Collections.Generic;
using GameTest.ParticleSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

using ParticleSystem.ParticleSys;


using GameTest.Core;
using GameTest.GameObject.Bosses;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem
{
    namespace Chain_Profiles
    {
        /// <summary>
        /// Subclass of BasicChain whose only override, EffectChooser, turns the current
        /// effectNumber into one step of the sequence; the constructor sets the step bound. Every
        /// value a step reads comes from the public fields below, the fields it inherits, or static
        /// game state, so callers must fill the fields in before the chain reaches the steps that
        /// use them.
        /// </summary>
        class HumanIBChain : BasicChain
        {
            public Vector2 laserPos;
            /// <summary>
            /// Anchor for cases 3, 4, 9 and 11; every blast in those steps lands at p1 plus that
            /// step's scaled offset. Case 11 also spawns the top debris piece at p1 plus a
            /// placement taken from BasicLevelTexture.
            /// </summary>
            public Vector2 p1;
            /// <summary>
            /// Anchor for every other populated step (2, 5 to 8, 10, 12 to 18). It is also the
            /// spawn base for both HumanIBDebris pieces, in cases 7 and 16.
            /// </summary>
            public Vector2 p2;
            /// <summary>
            /// Read only in case 16, where all three HumanIBDebrisLaser pieces are created at p3
            /// plus their own placement offsets.
            /// </summary>
            public Vector2 p3;

            /// <summary>
            /// Indexed by fixed positions inside the steps: entries 0 through 8 are each used,
            /// index 8 first in case 16. The list must therefore be assigned and hold at least nine
            /// items before case 16. A null list throws NullReferenceException at case 2, and a
            /// shorter list throws ArgumentOutOfRangeException at the first missing index.
            /// </summary>
            public List<GameObject.Enemy.ComplexEnemies.ShipGearsHard> gears;

            /// <summary>
            /// Write-only: there is no getter, so the boss can be handed in here but not read back
            /// through this property. It has to be set before case 2, the first step that
            /// dereferences boss.
            /// </summary>
            public IndustrialBoss SetBoss
            {
                set { boss = value; }
            }

            /// <summary>
            /// Stays null until SetBoss is assigned. Cases 2, 4, 7, 11 and 16 reach into
            /// boss.laserBlock or boss.Main, so running any of them first throws
            /// NullReferenceException.
            /// </summary>
            IndustrialBoss boss;

            /// <summary>
            /// Scratch handle to the most recent FaderLight created by a step. It is overwritten on
            /// every FaderLight spawn, twice within case 3, so after a step only the last light
            /// configured remains reachable through it.
            /// </summary>
            ParticleSystem.ParticleSys.BaseEf lights2;

            /// <summary>
            /// Scratch offset recomputed before every debris spawn as
            /// BasicLevelTexture.GetLastPlacement times Game1.Scaler1600. Its value from one spawn
            /// is never reused by the next, because each spawn reads it again first.
            /// </summary>
            Vector2 debPos;

            /// <summary>
            /// Runs a single step chosen by effectNumber. Each populated case follows the same
            /// shape: set timeToNext, choose the anchor and an offset in inPosition, spawn effects
            /// at position + inPosition, then adjust the fresh effect through GetLastCreated.
            /// Because the adjustments always come directly after the create call they belong to,
            /// inserting another create between the two would send the adjustment to a different
            /// effect.
            /// </summary>
            protected override void EffectChooser()
            {
                switch (effectNumber)
                {
                    // Spawns nothing; it only sets timeToNext to 2000. The only larger value in
                    // the switch is the 7000 set by case 18.
                    case 1:
                        timeToNext = 2000;

                        break;

                    case 2:
                        {
                            // The values 170, 250, 75, 100, 50, 70, 125, 970, 1000 and 7000 used
                            // across cases 1 to 18 add up to 12865, and 7000 of that comes from
                            // case 18 alone.
                            timeToNext = 170;
                            // 1 / 200f is 0.005, the rate used for most gear faders below. The
                            // exceptions are gears[7] in case 16 at 1 / 400f (0.0025) and gears[8]
                            // with the same 0.005 written as a literal.
                            gears[0].fader.Start(1 / 200f);
                            // waitPause is set after Start here and in most steps. Case 7 and the
                            // state2 block of case 16 set the pause first, through a chained
                            // assignment, then call Start.
                            gears[0].fader.waitPause = 150;

                            // Offsets are written as plain numbers and multiplied by
                            // Game1.Scaler1600 on each axis. For example, with a scaler of 0.5
                            // this step's offset becomes (64, 27.5), and every effect below lands
                            // at p2 + (64, 27.5).
                            inPosition.X = Game1.Scaler1600 * 128;
                            inPosition.Y = Game1.Scaler1600 * 55;
                            // Each step assigns position itself, so the anchor chosen by one case
                            // never carries into the next. Only inPosition and position together
                            // define where the step's effects land.
                            position = p2;

                            // Both flags are cleared in cases 2 to 8 and 10. Cases 9 and 11 to 18
                            // do not touch them, and nothing in this class sets them back to true,
                            // so they keep whatever value was last written.
                            posChangeble = false;
                            velChangable = false;

                            // Multiplying an XNA Color by a float scales all four channels, alpha
                            // included. Color.White * 0.2f is therefore about (51, 51, 51, 51), a
                            // faint, mostly transparent tint rather than a darker opaque white.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 20, Color.White * 0.2f);
                            // Layer depths for explosions and debris in this file range from 0 to
                            // 6, while lights and sparkle FaderLights use 254 or 255. The two
                            // groups are kept far apart in value.
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            // The tint new Color(255, 196, 46) * 0.85f works out to roughly (217,
                            // 167, 39, 217). The same orange light recurs in cases 5, 7, 9, 10 and
                            // 11, with the size raised from (30, 25) to (45, 45).
                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30, 25), new Color(255,196,46) * 0.85f, 0.15f, 0.2f);
                            // The light is pushed with the chain's own speed, the same vector the
                            // first explosion of this step was given, so both move together.
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                            // The size argument is Helper.FixX(12.5f) times a random factor from
                            // Helper.Rand between 0.9 and 1.1. The "* 1f" leaves it unchanged, so
                            // two steps with identical calls still produce debris of slightly
                            // different size. This exact call is repeated in every step from 5 to
                            // 16, except 9 and 11, which use it with depth 5.
                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);
                            
                            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                            // inPosition + position is the same point as position + inPosition,
                            // since vector addition commutes. The smoke starts at the blast centre
                            // with 30 percent of the chain speed.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * 0.85f);
                            
                            // Every shake in the file uses these same arguments except case 16,
                            // which raises the second argument from 2f to 12f and the last from 5
                            // to 20.
                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            // Distortion and hot-air effects take a plain number and a fade value
                            // in place of the velocity vector used by the explosion calls above.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White * 0.35f);
                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 25, 0.75f, Color.White * 0.4f);
                            // SetPower targets the HotAirPoint just created. Values of 15000,
                            // 25000 and 35000 appear in different steps; case 5 and case 8 use the
                            // strongest, 35000.
                            Game1.effectManager.GetLastCreated().SetPower(25000);
                            // The laser glow fader runs at 0.0005, one tenth of the 0.005 gear
                            // rate, so it is the slowest fader started in this step.
                            boss.laserBlock.laserGlowFader.Start(0.0005f);
                            // Control is taken from the player here and again in case 18. Nothing
                            // in this class sets IsPlayerControled back to true.
                            Level.playerCopy.IsPlayerControled = false;
                            // The target (500, 450) is scaled by Game1.FRX rather than
                            // Game1.Scaler1600, unlike the blast offsets. Case 18 calls MoveTo
                            // with its own target and arguments.
                            Level.playerCopy.MoveTo(new Vector2(500, 450) * Game1.FRX, 0.45f, 3000);
                            // No-clip is switched on here and again in case 18. This class never
                            // turns it off.
                            Level.playerCopy.NoClip(true);
                        }
                        break;

                    case 3:
                        {
                            // The offset (100, 847) is measured from p1, not p2. This puts the
                            // blast on the part anchored by p1, which gears[6] below is paired
                            // with.
                            inPosition.X = Game1.Scaler1600 * 100;
                            inPosition.Y = Game1.Scaler1600 * 847;
                            // Only gears[6] is started in this step, with no waitPause set, so
                            // that fader keeps whatever pause it already held.
                            gears[6].fader.Start(1 / 200f);

                            position = p1;
                            // This light is paler and larger than the orange ones: (55, 55) in
                            // size with tint (255, 235, 235) at 55 percent. The last two arguments
                            // are 0.55f and 1f instead of 0.15f and 0.2f.
                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(55, 55), new Color(255,235,235) * 0.55f, 0.55f, 1f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                            posChangeble = false;
                            velChangable = false;

                            // Profiled effects take EffectManager.EffectProfile.Robots plus two
                            // trailing numbers. Here the sphere of debris uses half the chain
                            // speed and the pair 50f, 5f.
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere,
                                position + inPosition, speed * 0.5f, 30, 0.2f, 0.3f, EffectManager.EffectProfile.Robots, 50f, 5f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(5);


                            // The final argument is random, drawn by Helper.Rand between 1 and 2,
                            // so repeated runs of this step give slightly different results for
                            // this explosion.
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed * 0.3f, 25, new Color(200,200,200) * 0.4f, EffectManager.EffectProfile.Robots, 0, Helper.Rand(1f,2));
                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            // Low smoke is placed at depth 4, the same layer as the profiled
                            // explosion just above it.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * 0.85f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                            
                            // Same distortion as case 2 but at a lower strength, with alpha scaled
                            // to 0.15 instead of 0.35.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White * 0.15f);

                            // The sparkle offset (5, 5) is scaled by Game1.Scaler1600 before being
                            // added, so at a scaler of 0.5 it sits 2.5 units right and down from
                            // the blast centre.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(5,5) * Game1.Scaler1600, 25, Color.White);
                           Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(5, 5) , new Vector2(2.5f, 2), new Color(170,116,20));
                            // lights2 is captured right after creation so the following lines can
                            // change the figure, rotation, depth and fader of that specific light.
                            lights2 = Game1.effectManager.GetLastCreated();
                            // Each FaderLight in the file is given EffectManager.sparkle as its
                            // figure and SetRotationEffect(0) before its fader starts.
                            lights2.Figure = EffectManager.sparkle;
                            lights2.SetRotationEffect(0);
                            lights2.SetLayerDepth(254);
                            // Fader arguments: rate 0.0045 with the flag true, two zeros, then
                            // 0.7f and 0.9f. The second light below uses a slower rate of 0.0020
                            // with 0.25f and 0.55f.
                            lights2.faderLight.Start(0.0045f, true, 0, 0, 0.7f, 0.9f);

                            // Creating the second light overwrites lights2, so the first
                            // FaderLight is no longer reachable through this field after this
                            // point.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0) , new Vector2(1, 1), new Color(170, 116, 20));
                            lights2 = Game1.effectManager.GetLastCreated();
                            lights2.Figure = EffectManager.sparkle;
                            lights2.SetRotationEffect(0);
                            lights2.SetLayerDepth(255);
                            lights2.faderLight.Start(0.0020f, true, 0, 0, 0.25f, 0.55f);
                            // Only the second light gets a waitPause of 150; the first starts its
                            // fader with whatever pause it already had.
                            lights2.faderLight.waitPause = 150;
                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);
                            
                            // timeToNext is set at the end of this case and near the top of
                            // others. The position makes no difference, since nothing in the step
                            // reads it.
                            timeToNext = 250;
                        }
                        break;

                    case 4:
                        {
                            // Offset (116, 89) from p1. gears[3] is started without setting a
                            // waitPause.
                            inPosition.X = Game1.Scaler1600 * 116;
                            inPosition.Y = Game1.Scaler1600 * 89;
                            gears[3].fader.Start(1 / 200f);

                            position = p1;

                            // StopRotatateTop on boss.Main is called before any effect of this
                            // step is spawned. It is the only call to it in the file.
                            boss.Main.StopRotatateTop();

                            // A red-tinted light, (255, 150, 150) at 75 percent, with the same
                            // size and trailing values as the pale light in case 3.
                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(55, 55), new Color(255,150,150) * 0.75f, 0.55f, 1f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                            // The size passed to this FireDetailsSphere call is
                            // Helper.TRueResolutionFixVect applied to (145, 145), and the effect
                            // is created with Game1.Ownership.Enemy. Case 5 repeats this call
                            // unchanged.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere, position + inPosition,
                              Helper.TRueResolutionFixVect(new Vector2(145, 145)), 0, Vector2.Zero, Color.White, Vector2.Zero, 0, 0, 5, 4, 5, Game1.Ownership.Enemy, 0, false, 0, 8);
                          

                            posChangeble = false;
                            velChangable = false;

                            // A debris wave at full chain speed. The same call appears in case 11
                            // with the last value 55f and in case 16 with 145 and 85f in place of
                            // 80 and 35f.
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave,
                                position + inPosition, speed, 80, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1f, 35f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(5);


                            // Unlike the white NewExplosionNoOrange used elsewhere, this
                            // ShipExplosion is tinted orange, (200, 120, 15) at 70 percent. It
                            // shares the random final argument from Helper.Rand(1f, 2).
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, position + inPosition, speed * 0.3f, 25, new Color(200,120,15) * 0.7f, EffectManager.EffectProfile.Robots, 0, Helper.Rand(1f, 2));
                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            // Size 35 with alpha 0.25. Cases 7 and 9 raise the size to 56, and
                            // case 16 raises it to 190.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 35, 0.75f, Color.White * 0.25f);
                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            // The hot-air point here is smaller than in case 2 (15 against 25)
                            // while keeping power 25000.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 15, 0.75f, Color.White * 0.4f);
                            Game1.effectManager.GetLastCreated().SetPower(25000);
                            timeToNext = 250;
                        }
                        break;

                    case 5:
                        {
                            // Step 5 combines the orange light and debris of case 2 with the fire
                            // sphere of case 4 at a new offset, (74, 799) from p2, and starts
                            // gears[2] after a pause of 50.
                            timeToNext = 170;
                            gears[2].fader.Start(1 / 200f);
                            gears[2].fader.waitPause = 50;

                            inPosition.X = Game1.Scaler1600 * 74;
                            inPosition.Y = Game1.Scaler1600 * 799;
                            position = p2;

                            posChangeble = false;
                            velChangable = false;

                            // Alpha 0.3 and size 25, slightly stronger than the 0.2 and 20 used
                            // for the same explosion in case 2.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 25, Color.White * 0.3f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45,45), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                            // Identical arguments to the FireDetailsSphere in case 4; only the
                            // anchor and offset differ.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere, position + inPosition,
                               Helper.TRueResolutionFixVect(new Vector2(145, 145)), 0, Vector2.Zero, Color.White, Vector2.Zero, 0, 0, 5, 4, 5, Game1.Ownership.Enemy, 0, false, 0, 8);
                         

                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 35, 0.75f, Color.White * 0.25f);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * 0.85f);
                            // The smoke here drops to depth 1, below the debris at depth 3,
                            // whereas case 3 kept its smoke at depth 4.
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            // DamageFire is not given a layer depth in this step, so it keeps
                            // whatever default CreateEffect gives it.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition + new Vector2(5,5) * Game1.Scaler1600, 15, Color.White);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 15, 0.75f, Color.White * 0.4f);
                            // Power 35000, the highest SetPower value in the file, shared only
                            // with case 8.
                            Game1.effectManager.GetLastCreated().SetPower(35000);

                            // A single FaderLight replaces the pair from case 3. It uses a redder
                            // tint, (235, 100, 20), and a rate of 0.0035.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(2, 2), new Color(235, 100, 20));
                            lights2 = Game1.effectManager.GetLastCreated();
                            lights2.Figure = EffectManager.sparkle;
                            lights2.SetRotationEffect(0);
                            lights2.SetLayerDepth(254);
                            lights2.faderLight.Start(0.0035f, true, 0, 0, 0.55f, 0.6f);
                            lights2.faderLight.waitPause = 150;
                        }
                        break;

                    case 6:
                        {
                            // Short step with timeToNext 75 and no gear fader. It introduces the
                            // blue explosion and the blue-tinted light (55, 196, 255) used by the
                            // later steps.
                            timeToNext = 75;
                            inPosition.X = Game1.Scaler1600 * 46;
                            inPosition.Y = Game1.Scaler1600 * 49;
                            position = p2;

                            posChangeble = false;
                            velChangable = false;

                            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 15, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            // This light is the smallest HardLight in the file, (15, 15), and it
                            // goes to depth 254, not 255.
                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(15, 15), new Color(55, 196, 255) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);


                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);
                           

                            
                        }
                        break;

                    case 7:
                        {
                            // Step 7 also uses 75 but does more work: two explosions, debris, two
                            // debris waves and a falling debris object with a boss fader.
                            timeToNext = 75;
                            inPosition.X = Game1.Scaler1600 * 69;
                            inPosition.Y = Game1.Scaler1600 * 102;
                            position = p2;

                            posChangeble = false;
                            velChangable = false;

                            // Depth 0 puts this large, size 45 explosion at the lowest layer value
                            // used in the file, below the blue explosion at depth 2.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 45, Color.White * 0.3f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 15, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(255,196,46) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);


                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                           
                            // Size 56 and alpha 0.35, a stronger distortion than the 35 and 0.25
                            // used in cases 4 and 5.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 56, 0.75f, Color.White * 0.35f);

                            // The pair -135, -45 near the end of this call changes between steps:
                            // -90, 15 in case 12; -300, -90 in case 13; 15, 75 in case 14; and
                            // -135, -25 in case 16. The random multipliers on 80 and 45 each come
                            // from Helper.Rand between 0.8 and 1.
                            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup,
                               position + inPosition, speed, 80 * Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 45 * Helper.Rand(0.8f, 1f), 25, -135, -45, 0.75f);
                            // The three SetVariable calls always come before Respawn on every
                            // debris wave in this file. Each wave is therefore given
                            // TimeBeforeStop 0.15, SpeedStopKoef 0.8 and AccelKoef 0.2 before
                            // Respawn is called.
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                            Game1.effectManager.GetLastCreated().Respawn();
                            // This first wave sits at depth 0 and the second, smaller wave at
                            // depth 2, so the two copies occupy different layers.
                            Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                            // Same wave as above with the first number lowered from 80 to 50.
                            // Apart from that value, the random factors and the depth set below,
                            // the two are identical.
                            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup,
                               position + inPosition, speed, 50 * Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 45 * Helper.Rand(0.8f, 1f), 25, -135, -45, 0.75f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                            Game1.effectManager.GetLastCreated().Respawn();
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            // GetHumans is called with a Humans value, and GetLastPlacement is
                            // read directly after it. debPos therefore holds the placement for
                            // IBBtmState1DebirsFly, scaled by Game1.Scaler1600.
                            GameTest.Utlities.BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.IBBtmState1DebirsFly);
                            debPos = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 ;
                            // The first constructor argument is 0 here and 1 for the HumanIBDebris
                            // in case 16. The velocity (-100, 50) is scaled by Game1.Scaler1600
                            // and the piece spawns at p2 plus debPos.
                            GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebris deb1 =
                                new GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebris(0,
                                    Level.StaticEnemyManager,
                                    p2+debPos,
                                    new Vector2(-100 * Game1.Scaler1600, 50 * Game1.Scaler1600), Vector2.Zero, 0f,
                                    -0.15f, Game1.Scaler1600, Vector2.Zero, 1f, 1f);

                            // state1Fader on boss.Main starts at rate 0.01 in the same step that
                            // spawns the falling piece. Case 16 does the same with state2Fader.
                            boss.Main.state1Fader.Start(0.01f);
                            // The chained assignment gives both faders the same pause of 100: the
                            // right-hand assignment runs first and its value, 100, is then stored
                            // into deb1.birthFader.waitPause.
                            deb1.birthFader.waitPause = boss.Main.state1Fader.waitPause = 100;
                            // The debris birth fader runs at 1 / 100f (0.01), the same rate as the
                            // boss fader started above, so with equal pauses the two move in step.
                            deb1.birthFader.Start(1 / 100f);
                            // The piece is added to decorObjects only, not to enemies. Case 11 and
                            // case 16 add their debris the same way.
                            Level.StaticEnemyManager.decorObjects.Add(deb1);
                        }
                        break;

                    case 8:
                        {
                            // Step 8 repeats the blue explosion of case 6 at offset (46, 164),
                            // with a warmer light, (255, 200, 100), and a hot-air point at power
                            // 35000.
                            timeToNext = 100;
                            inPosition.X = Game1.Scaler1600 * 46;
                            inPosition.Y = Game1.Scaler1600 * 164;
                            position = p2;

                            posChangeble = false;
                            velChangable = false;

                            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 15, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            // Size (25, 25) at 75 percent, between the (15, 15) light of case 6
                            // and the (45, 45) lights of later steps.
                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25, 25), new Color(255, 200, 100) * 0.75f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);


                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 15, 0.75f, Color.White * 0.4f);
                            Game1.effectManager.GetLastCreated().SetPower(35000);
                        }

                        break;

                    case 9:
                        {
                            timeToNext = 125;
                            timeToNext = 250;
                            // gears[5] starts at the usual 0.005 with a pause of 50. The step is
                            // anchored on p1 at offset (145, 330) and leaves the two flags
                            // untouched.
                            gears[5].fader.Start(1 / 200f);
                            gears[5].fader.waitPause = 50;
                            inPosition.X = Game1.Scaler1600 * 145;
                            inPosition.Y = Game1.Scaler1600 * 330;
                            position = p1;

                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 30, Color.White * 0.3f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            // Debris depth 5 here and in case 11, against 3 for most p2 steps,
                            // keeps this debris above the explosion at depth 4.
                            Game1.effectManager.GetLastCreated().SetLayerDepth(5);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 56, 0.75f, Color.White * 0.35f);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 18, 0.75f, Color.White * 0.4f);
                            Game1.effectManager.GetLastCreated().SetPower(25000);

                            // The fire offset (5, -4) is scaled by Game1.Scaler1600, so the fire
                            // sits slightly up and right of the blast centre.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition + new Vector2(5,-4) * Game1.Scaler1600, 20, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                            
                            // Same FaderLight settings as case 5 except a depth of 255 and a tint
                            // of (230, 116, 20).
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(2, 2), new Color(230, 116, 20));
                            lights2 = Game1.effectManager.GetLastCreated();
                            lights2.Figure = EffectManager.sparkle;
                            lights2.SetRotationEffect(0);
                            lights2.SetLayerDepth(255);
                            lights2.faderLight.Start(0.0035f, true, 0, 0, 0.55f, 0.6f);
                            lights2.faderLight.waitPause = 150;
                        }
                        break;

                    case 10:
                        {
                            // gears[1] is started here, completing the single-step gear starts for
                            // indices 0, 1, 2, 3, 5 and 6.
                            timeToNext = 170;
                            gears[1].fader.Start(1 / 200f);
                            gears[1].fader.waitPause = 50;

                            inPosition.X = Game1.Scaler1600 * 92;
                            inPosition.Y = Game1.Scaler1600 * 195;
                            position = p2;

                            posChangeble = false;
                            velChangable = false;

                            // Size 65 at alpha 0.2, the largest NewExplosionNoOrange in the file,
                            // placed at depth 1.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 65, Color.White * 0.2f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45,45), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White * 0.35f);
                            // The hot-air point, DamageFire and DamageSparklesFire all share the
                            // scaled offset (5, 25) from the blast centre, so the three stack at
                            // one point.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition + new Vector2(5,25) * Game1.Scaler1600, 25, 0.75f, Color.White * 0.4f);
                            Game1.effectManager.GetLastCreated().SetPower(25000);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 18, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(5,25) * Game1.Scaler1600, 18, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        }
                        break;

                    case 11:
                        {
                            // timeToNext 50 is the shortest value set in the file.
                            timeToNext = 50;
                            // gears[4] is restarted with the same rate and pause in every step
                            // from 11 to 18, eight times in a row.
                            gears[4].fader.Start(1 / 200f);
                            gears[4].fader.waitPause = 50;
                            inPosition.X = Game1.Scaler1600 * 70;
                            inPosition.Y = Game1.Scaler1600 * 223;
                            position = p1;

                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 30, Color.White * 0.3f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(5);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 18, 0.75f, Color.White * 0.4f);
                            Game1.effectManager.GetLastCreated().SetPower(25000);

                            // Same wave as case 4 with the last value raised from 35f to 55f.
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave,
                                position + inPosition, speed, 80, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1f, 55f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(5);

                            // A smaller FaderLight, (1.5, 1.5), with a rate of 0.0035 and the
                            // range 0.45f to 0.5f.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(1.5f, 1.5f), new Color(170, 116, 20));
                            lights2 = Game1.effectManager.GetLastCreated();
                            lights2.Figure = EffectManager.sparkle;
                            lights2.SetRotationEffect(0);
                            lights2.SetLayerDepth(255);
                            lights2.faderLight.Start(0.0035f, true, 0, 0, 0.45f, 0.5f);
                            lights2.faderLight.waitPause = 150;


                            // The Humans value IBTopDebris1 selects the placement read into debPos
                            // next, which offsets the top debris from p1.
                            GameTest.Utlities.BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.IBTopDebris1);
                            debPos = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                            // The new piece is stored on boss.Main.debrisTop and also added to
                            // decorObjects below, so both places refer to the same object. Its
                            // velocity (-60, -35) is scaled by Game1.Scaler1600.
                            boss.Main.debrisTop =
                                new GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebrisTop(0,
                                    Level.StaticEnemyManager,
                                    p1 + debPos,
                                    new Vector2(-60 * Game1.Scaler1600, -35 * Game1.Scaler1600), Vector2.Zero, 0f,
                                    0.15f, Game1.Scaler1600, Vector2.Zero, 1f, 1f);
                            // The birth fader here has no pause and a rate of 1 / 200f (0.005),
                            // half the 0.01 used for the bottom debris in case 7.
                            boss.Main.debrisTop.birthFader.waitPause = 0;
                            boss.Main.debrisTop.birthFader.Start(1 / 200f);
                            Level.StaticEnemyManager.decorObjects.Add(boss.Main.debrisTop);
                        }
                        break;

                    case 12:
                        {
                            // From step 12 to step 15, each step works at a new offset from p2,
                            // using blue lights of increasing paleness and a debris wave aimed by
                            // the pair of values noted in case 7.
                            timeToNext = 70;
                            gears[4].fader.Start(1 / 200f);
                            gears[4].fader.waitPause = 50;
                            inPosition.X = Game1.Scaler1600 * 62;
                            inPosition.Y = Game1.Scaler1600 * 422;
                            position = p2;

                            // BlueExplosion here, while steps 6 to 8, 13, 14 and 16 use
                            // BlueExplosion2.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, speed, 25, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            // Light tint (50, 200, 255) at 85 percent; steps 14 to 16 switch to
                            // the paler (150, 240, 255).
                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(50, 200, 255) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            // Debris depth 2 in steps 12 to 14 puts it on the same layer as the
                            // blue explosion, not above it as in earlier steps.
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            // This wave uses the pair -90, 15 and keeps depth 2 below, while cases
                            // 13 and 14 move their waves to depth 5.
                            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup,
                               position + inPosition, speed, 80 * Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 45 * Helper.Rand(0.8f, 1f), 25, -90, 15, 0.75f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                            Game1.effectManager.GetLastCreated().Respawn();
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        }
                        break;

                    case 13:
                        {
                            // Step 13 differs from step 12 in its offset (29, 554), in using
                            // BlueExplosion2, and in the wave pair -300, -90.
                            timeToNext = 70;
                            gears[4].fader.Start(1 / 200f);
                            gears[4].fader.waitPause = 50;
                            inPosition.X = Game1.Scaler1600 * 29;
                            inPosition.Y = Game1.Scaler1600 * 554;
                            position = p2;

                            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 25, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(50, 200, 255) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup,
                               position + inPosition, speed, 80 * Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 45 * Helper.Rand(0.8f, 1f), 25, -300, -90, 0.75f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                            Game1.effectManager.GetLastCreated().Respawn();
                            Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                        }
                        break;

                    case 14:
                        {
                            // timeToNext 125 in step 14 is longer than the 70 set by steps 12, 13
                            // and 15.
                            timeToNext = 125;
                            gears[4].fader.Start(1 / 200f);
                            gears[4].fader.waitPause = 50;
                            inPosition.X = Game1.Scaler1600 * 140;
                            inPosition.Y = Game1.Scaler1600 * 506;
                            position = p2;

                            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 25, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(150, 240, 255) * 0.85f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            // The pair 15, 75 here is the only one in the file where both values
                            // are positive.
                            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup,
                               position + inPosition, speed, 80 * Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 45 * Helper.Rand(0.8f, 1f), 25, 15, 75, 0.75f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                            Game1.effectManager.GetLastCreated().Respawn();
                            Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                        }
                        break;

                    case 15:
                        {
                            // Step 15 is the lightest of the later steps: a pale light, debris and
                            // a shake, with no explosion or wave.
                            timeToNext = 70;
                            gears[4].fader.Start(1 / 200f);
                            gears[4].fader.waitPause = 50;
                            inPosition.X = Game1.Scaler1600 * 143;
                            inPosition.Y = Game1.Scaler1600 * 445;    
                            position = p2;

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25, 25), new Color(150, 240, 255) * 0.65f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                          
                        }
                        break;

                    case 16:
                        {
                            // Bloom is adjusted only in this step. BloomFadeInFadeOut is called
                            // before anything else in case 16.
                            Game1.PostEffect.bloom.BloomFadeInFadeOut(0.3f, 8, 0, 2);
                            // timeToNext 970 is close to the 980 pause given below to
                            // GatesRotateFader and gears[8].
                            timeToNext = 970;
                            gears[4].fader.Start(1 / 200f);
                            gears[4].fader.waitPause = 50;
                            // gears[7] runs at 1 / 400f (0.0025), half the usual gear rate, so it
                            // takes about twice as long as the others at the same waitPause.
                            gears[7].fader.Start(1 / 400f);
                            gears[7].fader.waitPause = 50;

                            inPosition.X = Game1.Scaler1600 * 65;
                            inPosition.Y = Game1.Scaler1600 * 496;
                            position = p2;

                            // A preset explosion from RandomDamage at zero velocity and scale 1.5,
                            // separate from the effects that follow at the same point.
                            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.FreezerBoss, position + inPosition, Vector2.Zero, 1.5f, EffectManager.EffectProfile.Robots, 0);

                            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 45, Color.White);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45,45), new Color(150, 240, 255) * 0.75f, 0.15f, 0.2f);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                            Game1.effectManager.CreateDebrisNoResFix(42, 0.9f, EffectManager.Effects.DebrisExplosion,
                                position + inPosition, speed * 0.7f,
                                Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White);

                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            // The strongest shake in the file: the second argument rises from 2f
                            // to 12f and the last from 5 to 20.
                            Game1.PostEffect.shake.CreateShake(0.1f, 12f, 0.2f, 0.75f, 20);


                            // The largest debris wave: 145 and 85f against 80 with 35f or 55f in
                            // cases 4 and 11.
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave,
                                position + inPosition, speed, 145, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1f, 85f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                            // Distortion size 190 at alpha 0.65, more than three times the next
                            // largest, 56.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 190, 0.75f, Color.White * 0.65f);

                            // This wave uses 110 and 100 in place of 80 and 25, with the pair
                            // -135, -25, at depth 6, the highest explosion layer in the file.
                            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup,
                              position + inPosition, speed, 110 * Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 45 * Helper.Rand(0.8f, 1f), 100, -135, -25, 0.75f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                            Game1.effectManager.GetLastCreated().Respawn();
                            Game1.effectManager.GetLastCreated().SetLayerDepth(6);

                            // Both laser debris faders start at the same 1 / 200f rate right
                            // before the three laser debris pieces are spawned.
                            boss.laserBlock.laserTopDebrisFader.Start(1 / 200f);
                            boss.laserBlock.laserBtmDebrisFader.Start(1 / 200f);

                            #region

                            // Each laser piece repeats the same pattern: request a Humans
                            // placement, set BasicLevelTexture.newSystem, read GetLastPlacement
                            // into debPos, then construct the piece at p3 + debPos.
                            GameTest.Utlities.BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.IBLaserDebrisCannons3);
                            GameTest.Utlities.BasicLevelTexture.newSystem = true;
                            debPos = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                            // Index 0 of the three laser pieces, moving along +X at 30 scaled
                            // units. Its sixth argument is 12f, where the other two pieces use
                            // 0.15f and -0.15f.
                            GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebrisLaser deb2 =
                                new GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebrisLaser(0,
                                    Level.StaticEnemyManager,
                                    p3 + debPos,
                                    new Vector2(30 * Game1.Scaler1600, 0 * Game1.Scaler1600), Vector2.Zero, 0f,
                                    12f, Game1.Scaler1600, Vector2.Zero, 1f, 1f);
                            // Each laser piece's birth fader has no pause and a rate of 0.05, ten
                            // times the 0.005 used for the top debris.
                            deb2.birthFader.waitPause = 0;
                            deb2.birthFader.Start(0.05f);
                            Level.StaticEnemyManager.decorObjects.Add(deb2);
                            // Each laser piece is added both to decorObjects and to
                            // boss.laserBlock.debrisList, so the same object is held in two lists.
                            boss.laserBlock.debrisList.Add(deb2);
                            #endregion

                            #region

                            GameTest.Utlities.BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.IBLaserDebris1);
                            GameTest.Utlities.BasicLevelTexture.newSystem = true;
                            debPos = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                            // Index 1, flying up and back at (-50, -150) scaled units. deb4 below
                            // mirrors it downward with (-50, 150) and the opposite sixth argument.
                            GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebrisLaser deb3 =
                                new GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebrisLaser(1,
                                    Level.StaticEnemyManager,
                                    p3 + debPos,
                                    new Vector2(-50 * Game1.Scaler1600, -150 * Game1.Scaler1600), Vector2.Zero, 0f,
                                    0.15f, Game1.Scaler1600, Vector2.Zero, 1f, 1f);

                            // For deb3 the lists are filled before the birth fader is set, the
                            // reverse of deb2 and deb4. All of it still happens within this call.
                            Level.StaticEnemyManager.decorObjects.Add(deb3);
                            boss.laserBlock.debrisList.Add(deb3);

                            deb3.birthFader.waitPause = 0;
                            deb3.birthFader.Start(0.05f);
                            #endregion

                            #region

                            GameTest.Utlities.BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.IBLaserDebris2);
                            GameTest.Utlities.BasicLevelTexture.newSystem = true;
                            debPos = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                            // Index 2, the downward twin of deb3, spawned from its own
                            // IBLaserDebris2 placement.
                            GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebrisLaser deb4 =
                                new GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebrisLaser(2,
                                    Level.StaticEnemyManager,
                                    p3 + debPos,
                                    new Vector2(-50 * Game1.Scaler1600, 150 * Game1.Scaler1600), Vector2.Zero, 0f,
                                    -0.15f, Game1.Scaler1600, Vector2.Zero, 1f, 1f);
                            deb4.birthFader.waitPause = 0;
                            deb4.birthFader.Start(0.05f);
                            Level.StaticEnemyManager.decorObjects.Add(deb4);
                            boss.laserBlock.debrisList.Add(deb4);

               
                            #endregion
                            // inPosition is moved to (93, 485) for the second bottom debris piece
                            // and its waves, while position is set to p2 again.
                            inPosition.X = Game1.Scaler1600 * 93;
                            inPosition.Y = Game1.Scaler1600 * 485;
                            position = p2;
                            // The IBBtmState2DebrisFly placement replaces debPos, so the laser
                            // placements read above no longer affect anything after this line.
                            GameTest.Utlities.BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.IBBtmState2DebrisFly);
                            debPos = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                            // Index 1 of HumanIBDebris, moving straight back at -200 scaled units
                            // with no vertical part, twice the X speed of the case 7 piece.
                            GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebris deb1 =
                                new GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebris(1,
                                    Level.StaticEnemyManager,
                                    p2 + debPos,
                                    new Vector2(-200 * Game1.Scaler1600, 0 * Game1.Scaler1600), Vector2.Zero, 0f,
                                    -0.15f, Game1.Scaler1600, Vector2.Zero, 1f, 1f);

                            boss.Main.state2Fader.Start(0.01f);
                            // Same chained assignment as case 7: state2Fader and deb1.birthFader
                            // both get a pause of 100.
                            deb1.birthFader.waitPause = boss.Main.state2Fader.waitPause = 100;
                            deb1.birthFader.Start(1 / 100f);
                            Level.StaticEnemyManager.decorObjects.Add(deb1);


                            // Two stacked waves follow at depths 0 and 1, sized 70 and 120 before
                            // their random factors, both using the pair -135, -25.
                            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup,
                              position + inPosition, speed, 70 * Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 45 * Helper.Rand(0.8f, 1f), 60, -135, -25, 0.75f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                            Game1.effectManager.GetLastCreated().Respawn();
                            Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                            Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup,
                              position + inPosition, speed, 120 * Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 45 * Helper.Rand(0.8f, 1f), 50, -135, -25, 0.75f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                            Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                            Game1.effectManager.GetLastCreated().Respawn();
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                            // inPosition is reused for each hot-air point, so each one is placed
                            // from its own offset: (78, 362) plus the scaled (5, 25).
                            inPosition.X = Game1.Scaler1600 * 78;
                            inPosition.Y = Game1.Scaler1600 * 362;
                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 25, 0.75f, Color.White * 0.4f);
                            Game1.effectManager.GetLastCreated().SetPower(25000);

                            // The last hot-air point in this step, at (32, 635), uses the lower
                            // power 15000.
                            inPosition.X = Game1.Scaler1600 * 32;
                            inPosition.Y = Game1.Scaler1600 * 635;
                            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 25, 0.75f, Color.White * 0.4f);
                            Game1.effectManager.GetLastCreated().SetPower(15000);

                            // The three gate faders are staggered by waitPause: 980, 2000 and
                            // 2750. The third also runs at 0.00025, twenty times slower than
                            // 0.005.
                            boss.Main.GatesRotateFader.Start(0.005f);
                            boss.Main.GatesRotateFader.waitPause = 980;

                            boss.Main.GatesRotateFader1.Start(0.005f);
                            boss.Main.GatesRotateFader1.waitPause = 2000;

                            boss.Main.GatesRotateFader2.Start(0.00025f);
                            boss.Main.GatesRotateFader2.waitPause = 2750;

                            // gears[8] shares the rate 0.005 and the pause 980 with
                            // GatesRotateFader, so the two are started together with the same
                            // timing.
                            gears[8].fader.Start(0.005f);
                            gears[8].fader.waitPause = 980;
                        }
                        break;

                    case 17:
                        {
                            // Steps 17 and 18 each spawn sparkles at the same Y, 490, with X
                            // values 211 and then 240.
                            timeToNext = 1000;
                            gears[4].fader.Start(1 / 200f);
                            gears[4].fader.waitPause = 50;
                            inPosition.X = Game1.Scaler1600 * 211;
                            inPosition.Y = Game1.Scaler1600 * 490;
                            position = p2;

                            Game1.effectManager.CreateEffect(EffectManager.Effects.SparklesNoRespawn, position + inPosition, 100, Color.White);
                            // This SoftLight takes 1f as its first argument and a single size of
                            // 40, against 0.05f and a size vector for every HardLight above.
                            Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position + inPosition, 40, new Color(255,255,100) * 0.8f, 0.05f, 0.2f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);
                        }
                        break;

                    case 18:
                        {
                            // timeToNext 7000 is the largest value in the file, set in the last
                            // step that emits anything.
                            timeToNext = 7000;
                            gears[4].fader.Start(1 / 200f);
                            gears[4].fader.waitPause = 50;
                            inPosition.X = Game1.Scaler1600 * 240;
                            inPosition.Y = Game1.Scaler1600 * 490;
                            position = p2;

                            Game1.effectManager.CreateEffect(EffectManager.Effects.SparklesNoRespawn, position + inPosition, 100, Color.White);
                            Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position + inPosition, 40, new Color(255,255,100) * 0.8f, 0.05f, 0.2f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                            Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5);

                            GameTest.Core.Level.playerCopy.IsPlayerControled = false;
                            // The second MoveTo uses target (1700, 450) * Game1.FRX with 0.01f and
                            // 4000, against 0.45f and 3000 in case 2.
                            GameTest.Core.Level.playerCopy.MoveTo(new Vector2(1700, 450) * Game1.FRX, 0.01f, 4000);
                            GameTest.Core.Level.playerCopy.NoClip(true);
                            // An InfoSystemShip is added to enemies, not decorObjects, at (1300,
                            // 0) with zero velocity, the arguments 0 and 5, and StaticEnemyManager
                            // as its manager.
                            GameTest.Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.InfoSystemShip(GameTest.Core.Level.StaticEnemyManager, new Vector2(1300, 0), Vector2.Zero, 0, 5));
                        }
                        break;

                    case 19:
                        {
                           
                        }
                        break;

                    default:
                        // Any effectNumber without a case, such as 0, a negative number or a value
                        // above 19, sets a new Empty as the manager's last effect and spawns
                        // nothing.
                        Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                        break;
                }
            }

            /// <summary>
            /// Passes position and speed to BasicChain and sets maxEffectNumber to 18; cases 1
            /// through 18 of EffectChooser are the steps that set timeToNext.
            /// </summary>
            public HumanIBChain(Vector2 position, Vector2 speed)
                 : base(position, speed)
             {
                 maxEffectNumber = 18;
             }
        }
    }
}
