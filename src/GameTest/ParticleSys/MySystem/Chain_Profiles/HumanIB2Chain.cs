/*
 * Plays a scripted chain of explosions across a boss, one step per call. EffectChooser, an
 * override from BasicChain, reads effectNumber to pick a step. Each step spawns lights, debris,
 * smoke, distortion and screen shake at position plus an inPosition offset, may start a damage
 * fader on boss, plays sounds and sets timeToNext as the delay before the next step. Case 1 takes
 * the player copy out of player control and moves it, and cases 12 and 18 add a support ship to
 * the static enemy manager. Most spawns are followed by setters called on GetLastCreated(), so
 * each create call and the setters after it must stay together in that order.
 */
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    #region using
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using global::GameTest.Core;
    using global::ParticleSystem.ParticleSys;
    #endregion

    /// <summary>
    /// position, speed, effectNumber, timeToNext, inPosition, maxEffectNumber, posChangeble and
    /// velChangable are used without being declared here, so they are inherited members of
    /// BasicChain. This class adds only the content of each step.
    /// </summary>
    internal class HumanIB2Chain : BasicChain
    {
        /// <summary>
        /// Holds the FaderLight created by the most recent step that makes one (cases 3, 5, 6, 7,
        /// 9, 10 and 11). Each of those steps overwrites it. In this file it is only written and
        /// configured inside the step that creates it.
        /// </summary>
        BaseEf lights2;

        /// <summary>
        /// Public and not set by the constructor, so it must be assigned from outside before step 2
        /// runs. Cases 2 to 12 index boss.damages with every value from 0 to 11, each exactly once,
        /// so damages needs at least 12 entries. Otherwise those steps throw.
        /// </summary>
        public GameTest.GameObject.Bosses.SawBoss.Blocks.SawBossMain boss;

        /// <summary>
        /// Hands position and speed straight to BasicChain and then sets maxEffectNumber to 12.
        /// Nothing else about the chain is set up here.
        /// </summary>
        public HumanIB2Chain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            this.maxEffectNumber = 12;
        }


        /// <summary>
        /// Runs one step of the sequence per call, chosen by effectNumber. No case changes
        /// effectNumber, so whatever advances it decides which steps run and in what order. Each
        /// step that sets timeToNext sets it to a fixed value, so the pacing comes from this table
        /// and not from any computation.
        /// </summary>
        protected override void EffectChooser()
        {
            switch (effectNumber)
            {
                case 1:

                    // Case 1 takes control away from Level.playerCopy, so that object must exist
                    // when the chain starts. No explosions happen in this step.
                    Level.playerCopy.IsPlayerControled = false;
                    // The target point is multiplied by Game1.FRX before it is passed in. For
                    // example, with FRX at 2 the copy is sent to (1000, 900). The 0.45f and 3000
                    // go to MoveTo unchanged.
                    Level.playerCopy.MoveTo(new Vector2(500, 450) * Game1.FRX, 0.45f, 3000);  
                    // Turns on no-clip for the copy in the same step it loses control. Nothing in
                    // this file turns it back off.
                    Level.playerCopy.NoClip(true);

                    // 2000 is the largest delay in the file and gives the move started above time
                    // to play out before the first explosion.
                    this.timeToNext = 2000;
                    break;

                case 2:

                    // Cases 2 to 11 set shrinking delays: 450, 400, 350, 300, 250, 250, 200, 150,
                    // 100, 50. Together they add up to 2500, so the blasts come faster and faster.
                    this.timeToNext = 450;


                    // Starts the fader of damage entry 0 at rate .005 with a waitPause of 250.
                    // Most fader starts in this file use this same pair. Case 4 and the second
                    // fader of cases 7 and 12 use other values.
                    boss.damages[0].fader.Start(.005f);
                    boss.damages[0].fader.waitPause = 250;


                    // The offset is given in 1600-scale units and multiplied by Game1.Scaler1600.
                    // For example, with Scaler1600 at 0.5, (109, 70) becomes (54.5, 35). Every
                    // effect in this step is then placed at position + inPosition.
                    inPosition.X = Game1.Scaler1600 * 109;
                    inPosition.Y = Game1.Scaler1600 * 70;
                    // Cases 2 through 8 clear both flags before they spawn anything. Case 1 and
                    // cases 9 onward do not touch them.
                    posChangeble = false;
                    velChangable = false;

                    // Color.White * 0.3f scales all four channels, alpha included, to about 76
                    // each. The result is a faint, translucent explosion.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 55, Color.White * 0.3f);
                    // The setter goes on the effect returned by GetLastCreated() right after it
                    // was made. If another create call were placed between the two lines, the
                    // depth would land on the wrong effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    // new Color(255, 196, 46) * .85f comes out at roughly (216, 166, 39) with
                    // alpha about 216. Many steps reuse this warm color for their HardLight flash.
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(55, 55), new Color(255, 196, 46) * .85f, .15f, .2f);
                    // Passes the chain's own speed to the light just created. The same three-line
                    // pattern of CreateLight, GiveImpulse and SetLayerDepth repeats in every step
                    // that adds a HardLight.
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);


                    // Case 2 asks for 102 debris pieces with a size built from FixX(22.5f). Cases
                    // 7 to 16 use 42 pieces and FixX(12.5f). Rand(.9f, 1.1f) varies the size
                    // slightly from run to run.
                    Game1.effectManager.CreateDebrisNoResFix(102, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(22.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // The smoke gets only 0.3 of the chain's speed, and no layer depth is set on
                    // it here.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * .3f, 62, new Color(90, 90, 90) * .85f);

                    // Every shake in the file uses these same arguments except the one in case 16,
                    // which raises the second and last values to 12 and 20.
                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 45, .75f, Color.White * 0.35f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 30, .75f, Color.White * 0.4f);
                    // SetPower goes on the HotAirPoint just created. The steps use 25000, 35000 or
                    // 15000 for this value.
                    Game1.effectManager.GetLastCreated().SetPower(25000);


                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    break;

                case 3:


                    // Case 3 starts no damage fader and only adds effects at (206, 668) in
                    // 1600-scale units.
                    inPosition.X = Game1.Scaler1600 * 206;
                    inPosition.Y = Game1.Scaler1600 * 668;




                    // This light's last two arguments are .55f and 1f instead of the .15f and .2f
                    // used by the orange flashes. Its color is a pale pink-white scaled by .55f.
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(55, 55), new Color(255, 235, 235) * .55f, .55f, 1f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    // Profiled effects take an EffectProfile. This wave uses Player, while the
                    // sphere and explosion below use Robots. The steps mix both profiles.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 145, .15f, .15f, EffectManager.EffectProfile.Player, 55f, 55f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    posChangeble = false;
                    velChangable = false;

                    // The debris sphere gets half the chain's speed and layer depth 5, so it is
                    // not drawn at the same depth as the wave (3) or the explosion (4).
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere, position + inPosition, speed * .5f, 30, .2f, .3f, EffectManager.EffectProfile.Robots, 50f, 5f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);


                    // Rand(1, 2) feeds the last argument a value between 1 and 2 on each run.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed * .3f, 30, new Color(200, 200, 200) * 0.4f, EffectManager.EffectProfile.Robots, 0, Utlities.Helper.Rand(1, 2));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * .3f, 62, new Color(90, 90, 90) * .85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 30, .75f, Color.White * 0.15f);

                    // The sparkles sit at an extra offset of (10, 25), which is also scaled by
                    // Scaler1600. The FaderLight below uses the same point.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(10, 25) * Game1.Scaler1600, 30, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(10, 25) * Game1.Scaler1600, new Vector2(1, 1), new Color(170, 116, 20));
                    // Keeps a reference to the FaderLight just created, because the next five
                    // lines configure it through lights2 rather than through GetLastCreated().
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0);
                    lights2.SetLayerDepth(255);
                    // In this step the fader is started at rate .002 with .25 and .55 as its last
                    // two values. Later FaderLights use .0035 with .55 and .6, or with .45 and .5
                    // in case 11.
                    lights2.faderLight.Start(.002f, true, 0, 0f, 0.25f, 0.55f);
                    lights2.faderLight.waitPause = 150;


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);


                    // The delay of 400 is set near the end of this step. Its position inside the
                    // step makes no difference, because the delay is only read after EffectChooser
                    // returns.
                    this.timeToNext = 400;


                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    break;


                case 4:


                    // Case 4's offset, (320, 59) in 1600-scale units, lies near the top edge of
                    // the area used by these steps.
                    inPosition.X = Game1.Scaler1600 * 320;
                    inPosition.Y = Game1.Scaler1600 * 59;



                    // Damage entry 2 fades faster than most (.0075) and waits only 100 before
                    // starting.
                    boss.damages[2].fader.Start(.0075f);
                    boss.damages[2].fader.waitPause = 100;


                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(55, 55), new Color(255, 150, 150) * .75f, .55f, 1f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);


                    // The size (145, 145) is passed through TRueResolutionFixVect before it is
                    // used. Cases 5 and 6 repeat this exact call at their own offsets.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere,
                        position + inPosition, Utlities.Helper.TRueResolutionFixVect(new Vector2(145, 145)), 0, Vector2.Zero, Color.White, Vector2.Zero, 0, 0, 5, 4, 5, Game1.Ownership.Enemy, 0, false, 0, 8);




                    posChangeble = false;
                    velChangable = false;


                    // A Robots-profile wave with 80 and the pair (1f, 35). Case 11 repeats it with
                    // 55 as the last value.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 80, .15f, .15f, EffectManager.EffectProfile.Robots, 1f, 35);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);

                    // Case 4 uses ShipExplosion tinted (200, 120, 15) * .7f in place of the grey
                    // NewExplosionNoOrange used in case 3.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, position + inPosition, speed * .3f, 30, new Color(200, 120, 15) * .7f, EffectManager.EffectProfile.Robots, 0, Utlities.Helper.Rand(1, 2));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 45, .75f, Color.White * 0.25f);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 15, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(25000);


                    // 350 continues the shrinking series of delays started in case 2.
                    this.timeToNext = 350;


                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    break;




                case 5:


                    this.timeToNext = 300;


                    // Damage entry 1 is started here, after entries 0 and 2 in the earlier steps.
                    // The index order does not match the step order.
                    boss.damages[1].fader.Start(.005f);
                    boss.damages[1].fader.waitPause = 250;


                    // Two explosion sounds are played in the same step, so they overlap.
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    inPosition.X = Game1.Scaler1600 * 219;
                    inPosition.Y = Game1.Scaler1600 * 159;
                    posChangeble = false;
                    velChangable = false;


                    // Uses the RedOrangeWhiteSparkle preset at scale 1f with zero velocity, so the
                    // preset does not move with the chain. Cases 6, 9, 10 and 12 call it the same
                    // way. Case 8 uses scale .75f.
                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition,
                        Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);


                    // The Player-profile wave size rises to 185 here and in case 6, up from 145 in
                    // case 3.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 185, .15f, .15f, EffectManager.EffectProfile.Player, 75f, 75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    // The flash is slightly larger (65 × 65) than the 55 × 55 one in case 2.
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(65, 65), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);



                    Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere,
                        position + inPosition, Utlities.Helper.TRueResolutionFixVect(new Vector2(145, 145)), 0, Vector2.Zero, Color.White, Vector2.Zero, 0, 0, 5, 4, 5, Game1.Ownership.Enemy, 0, false, 0, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 75, .75f, Color.White * 0.35f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * .3f, 62, new Color(90, 90, 90) * .85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);


                    // DamageFire and DamageSparklesFire share the scaled extra offset (5, 30) and
                    // layer depth 2. Both sit below the FireDetailsSphere at depth 4.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition + new Vector2(5, 30) * Game1.Scaler1600, 15, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(5, 30) * Game1.Scaler1600, 30, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 25, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(35000);


                    // The extra offset (5, 35) is not multiplied by Scaler1600, unlike the sparkle
                    // offsets just above. The FaderLight size here is 3 × 3.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(5, 35), new Vector2(3, 3), new Color(235, 100, 20));
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0);
                    lights2.SetLayerDepth(254);
                    // The fader here starts at rate .0035 with .55 and .6 as its last two values.
                    // Cases 6, 7, 9 and 10 reuse these exact settings.
                    lights2.faderLight.Start(.0035f, true, 0, 0f, 0.55f, 0.6f);
                    lights2.faderLight.waitPause = 150;




                    break;


                case 6:


                    this.timeToNext = 250;


                    // 11 is the highest damage index used, and this is the only step that touches
                    // it.
                    boss.damages[11].fader.Start(.005f);
                    boss.damages[11].fader.waitPause = 250;


                    // This step plays the regular_8 variant together with regular_1.
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_8");
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    inPosition.X = Game1.Scaler1600 * 125;
                    inPosition.Y = Game1.Scaler1600 * 661;
                    posChangeble = false;
                    velChangable = false;


                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition,
                        Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);


                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 185, .15f, .15f, EffectManager.EffectProfile.Player, 75f, 75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(65, 65), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);



                    Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere,
                        position + inPosition, Utlities.Helper.TRueResolutionFixVect(new Vector2(145, 145)), 0, Vector2.Zero, Color.White, Vector2.Zero, 0, 0, 5, 4, 5, Game1.Ownership.Enemy, 0, false, 0, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 55, .75f, Color.White * 0.25f);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * .3f, 62, new Color(90, 90, 90) * .85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);


                    // This DamageFire gets no SetLayerDepth of its own. The next setter targets
                    // the sparkles created on the following line.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition + new Vector2(5, 30) * Game1.Scaler1600, 15, Color.White);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(5, 30) * Game1.Scaler1600, 30, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 25, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(35000);


                    // Adding Vector2(0, 0) leaves the point unchanged, so this light sits exactly
                    // at position + inPosition.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(2, 2), new Color(235, 100, 20));
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0);
                    lights2.SetLayerDepth(254);
                    lights2.faderLight.Start(.0035f, true, 0, 0f, 0.55f, 0.6f);
                    lights2.faderLight.waitPause = 150;



                    break;


                case 7:


                    this.timeToNext = 250;


                    // Case 7 starts two faders. Entry 3 uses the usual .005, and entry 5 runs at
                    // twice that rate (.01).
                    boss.damages[3].fader.Start(.005f);
                    boss.damages[3].fader.waitPause = 250;



                    boss.damages[5].fader.Start(.01f);
                    boss.damages[5].fader.waitPause = 250;



                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                    inPosition.X = Game1.Scaler1600 * 129;
                    inPosition.Y = Game1.Scaler1600 * 241;
                    posChangeble = false;
                    velChangable = false;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 45, Color.White * 0.3f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    // BlueExplosion2 appears here for the first time, at layer depth 4 above the
                    // grey explosion at depth 2.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 15, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);



                    // From here on the debris uses the smaller setup of 42 pieces at FixX(12.5f).
                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 175, .15f, .15f, EffectManager.EffectProfile.Player, 75f, 75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 56, .75f, Color.White * 0.35f);


                    // The last three arguments of this wave (-135, -45, 0.75f) mirror those of the
                    // second wave below (135, 45). The two bursts are identical except for this
                    // pair and the 80 versus 50 first size.
                    Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup, position + inPosition, speed,
80 * Utlities.Helper.Rand(.8f, 1), 0.17f, .23f, EffectManager.EffectProfile.Robots, 45 * Utlities.Helper.Rand(.8f, 1), 25,
-135, -45, 0.75f);

                    // The three SetVariable calls set TimeBeforeStop, SpeedStopKoef and AccelKoef
                    // on the wave. Respawn comes only after all three, so the wave restarts once
                    // they are in place. Every CreateDebrisWave in the file follows this same
                    // order.
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 0.15f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.8f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.2f);
                    Game1.effectManager.GetLastCreated().Respawn();
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup, position + inPosition, speed, 50 * Utlities.Helper.Rand(.8f, 1), 0.17f, .23f, EffectManager.EffectProfile.Robots, 45 * Utlities.Helper.Rand(.8f, 1), 25,
    135, 45, 0.75f);

                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 0.15f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.8f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.2f);
                    Game1.effectManager.GetLastCreated().Respawn();
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);


                    // Moves the offset to (94, 209) partway through the step. The fire, sparkles,
                    // hot air and FaderLight below are placed there, not at the blast point.
                    inPosition.X = Game1.Scaler1600 * 94;
                    inPosition.Y = Game1.Scaler1600 * 209;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition + new Vector2(0, 0) * Game1.Scaler1600, 22, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(0, 0) * Game1.Scaler1600, 30, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 30, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(35000);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(2, 2), new Color(235, 100, 20));
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0);
                    lights2.SetLayerDepth(254);
                    lights2.faderLight.Start(.0035f, true, 0, 0f, 0.55f, 0.6f);
                    lights2.faderLight.waitPause = 150;




                    break;


                case 8:

                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                    // Delay drops to 200.
                    this.timeToNext = 200;


                    // Entry 7 is started with the usual .005 and 250.
                    boss.damages[7].fader.Start(.005f);
                    boss.damages[7].fader.waitPause = 250;


                    inPosition.X = Game1.Scaler1600 * 153;
                    inPosition.Y = Game1.Scaler1600 * 531;
                    posChangeble = false;
                    velChangable = false;


                    // Scale .75f makes this preset explosion smaller than the 1f used in the other
                    // RedOrangeWhiteSparkle calls.
                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition,
                        Vector2.Zero, .75f, EffectManager.EffectProfile.Robots, 0, true);


                    // This is the smallest flash among cases 2 to 12 (25 × 25), and its layer
                    // depth is 254 rather than 255.
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25, 25), new Color(255, 200, 100) * .75f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 125, .15f, .15f, EffectManager.EffectProfile.Player, 50f, 50f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);



                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 15, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(35000);




                    break;
                case 9:

                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    // Delay 150.
                    this.timeToNext = 150;


                    // Damage entry 4.
                    boss.damages[4].fader.Start(.005f);
                    boss.damages[4].fader.waitPause = 250;



                    inPosition.X = Game1.Scaler1600 * 278;
                    inPosition.Y = Game1.Scaler1600 * 276;



                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition,
                        Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);


                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 56, .75f, Color.White * 0.35f);



                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 18, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(25000);


                    // The fire sits at the scaled extra offset (5, -4), slightly above the blast
                    // point.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition + new Vector2(5, -4) * Game1.Scaler1600, 20, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(2, 2), new Color(230, 116, 20));
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0);
                    lights2.SetLayerDepth(255);
                    lights2.faderLight.Start(.0035f, true, 0, 0f, 0.55f, 0.6f);
                    lights2.faderLight.waitPause = 150;



                    break;


                case 10:

                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    // Delay 100.
                    this.timeToNext = 100;


                    boss.damages[10].fader.Start(.005f);
                    boss.damages[10].fader.waitPause = 250;



                    inPosition.X = Game1.Scaler1600 * 253;
                    inPosition.Y = Game1.Scaler1600 * 615;



                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition,
                        Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);


                    // This wave uses fixed 85 and 35 instead of the randomized 45 * Rand(.8f, 1)
                    // and 25 used in case 7, and its angle pair is (-165, -47).
                    Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup, position + inPosition, speed, 80 * Utlities.Helper.Rand(.8f, 1), 0.17f, .23f, EffectManager.EffectProfile.Robots, 85, 35,
                -165, -47, 0.75f);

                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 0.15f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.8f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.2f);
                    Game1.effectManager.GetLastCreated().Respawn();
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);



                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 56, .75f, Color.White * 0.35f);



                    // Shifts the offset to (257, 641), just beside the blast point at (253, 615).
                    // The hot air, sparkles and FaderLight that follow are placed there.
                    inPosition.X = Game1.Scaler1600 * 257;
                    inPosition.Y = Game1.Scaler1600 * 641;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 18, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(25000);


                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(0, 0) * Game1.Scaler1600, 30, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(2, 2), new Color(230, 116, 20));
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0);
                    lights2.SetLayerDepth(255);
                    lights2.faderLight.Start(.0035f, true, 0, 0f, 0.55f, 0.6f);
                    lights2.faderLight.waitPause = 150;




                    break;
                case 11:

                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    // 50 is the shortest delay, the last in the shrinking run.
                    this.timeToNext = 50;


                    // Damage entry 6.
                    boss.damages[6].fader.Start(.005f);
                    boss.damages[6].fader.waitPause = 250;



                    inPosition.X = Game1.Scaler1600 * 311;
                    inPosition.Y = Game1.Scaler1600 * 363;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 30, Color.White * 0.3f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);



                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 18, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(25000);


                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 80, .15f, .15f, EffectManager.EffectProfile.Robots, 1f, 55);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);




                    // At 1.5 × 1.5 this is the smallest FaderLight, and its fader ends on .45 and
                    // .5.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(1.5f, 1.5f), new Color(170, 116, 20));
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0);
                    lights2.SetLayerDepth(255);
                    lights2.faderLight.Start(.0035f, true, 0, 0f, 0.45f, 0.5f);
                    lights2.faderLight.waitPause = 150;



                    break;

                case 12:

                    // Adds an InfoSystemShip directly to StaticEnemyManager.enemies at (1300, 0).
                    // That point is not scaled by Scaler1600 or FRX, unlike the effect offsets.
                    // The same spawn is repeated in case 18.
                    Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.InfoSystemShip(Core.Level.StaticEnemyManager, new Vector2(1300, 0), Vector2.Zero, 0, 5));


                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");


                    // Delay 70. The short steps from here on stop shrinking and vary between 70
                    // and 125.
                    this.timeToNext = 70;


                    // Case 12 starts the last two damage faders, 8 at .005 and 9 at .01. After
                    // this step all twelve entries from 0 to 11 have been started once.
                    boss.damages[8].fader.Start(.005f);
                    boss.damages[8].fader.waitPause = 250;



                    boss.damages[9].fader.Start(.01f);
                    boss.damages[9].fader.waitPause = 250;


                    inPosition.X = Game1.Scaler1600 * 298;
                    inPosition.Y = Game1.Scaler1600 * 528;



                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition,
                        Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);


                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(255, 196, 46) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);



                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 80, .15f, .15f, EffectManager.EffectProfile.Player, 1f, 55);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);




                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 56, .75f, Color.White * 0.35f);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);



                    break;


                case 13:

                    // Cases 13 to 17 start no damage faders and only add effects and shakes.
                    this.timeToNext = 70;

                    inPosition.X = Game1.Scaler1600 * 29;
                    inPosition.Y = Game1.Scaler1600 * 554;

                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 25, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    // The flash is tinted blue, (50, 200, 255) * .85f, to go with the
                    // BlueExplosion2 above. Cases 14 to 16 use a paler cyan, (150, 240, 255).
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(50, 200, 255) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);


                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);




                    // The angle pair (-300, -90) is the widest span of any wave here.
                    Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup, position + inPosition, speed, 80 * Utlities.Helper.Rand(.8f, 1), 0.17f, .23f, EffectManager.EffectProfile.Robots, 45 * Utlities.Helper.Rand(.8f, 1), 25,
-300, -90, 0.75f);

                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 0.15f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.8f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.2f);
                    Game1.effectManager.GetLastCreated().Respawn();
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);


                    break;



                case 14:

                    // Delay 125.
                    this.timeToNext = 125;

                    inPosition.X = Game1.Scaler1600 * 140;
                    inPosition.Y = Game1.Scaler1600 * 506;


                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 25, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(150, 240, 255) * .85f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);


                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);



                    // This wave uses a positive angle pair (15, 75), unlike the negative pairs in
                    // cases 7, 10, 13 and 16 and the (135, 45) pair in case 7's second wave.
                    Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup, position + inPosition, speed, 80 * Utlities.Helper.Rand(.8f, 1), 0.17f, .23f, EffectManager.EffectProfile.Robots, 45 * Utlities.Helper.Rand(.8f, 1), 25,
15, 75, 0.75f);

                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 0.15f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.8f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.2f);
                    Game1.effectManager.GetLastCreated().Respawn();
                    Game1.effectManager.GetLastCreated().SetLayerDepth(5);



                    break;


                case 15:

                    // Delay 70.
                    this.timeToNext = 70;

                    inPosition.X = Game1.Scaler1600 * 143;
                    inPosition.Y = Game1.Scaler1600 * 445;

                    // Case 15 is the lightest step: a 25 × 25 cyan flash at .65f, one debris burst
                    // and a shake.
                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(25, 25), new Color(150, 240, 255) * .65f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);


                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);


                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);


                    break;


                case 16:

                    // Case 16 is the only step that triggers a bloom fade. Its arguments are
                    // passed through as they stand.
                    Game1.PostEffect.bloom.BloomFadeInFadeOut(0.3f, 8, 0f, 2f);


                    // 970 gives a long pause after this step.
                    this.timeToNext = 970;

                    inPosition.X = Game1.Scaler1600 * 65;
                    inPosition.Y = Game1.Scaler1600 * 496;

                    // Uses the FreezerBoss preset at scale 1.5f, larger than the 1f
                    // RedOrangeWhiteSparkle blasts of the earlier steps.
                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.FreezerBoss, position + inPosition,
    Vector2.Zero, 1.5f, EffectManager.EffectProfile.Robots, 0, true);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 45, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    Game1.effectManager.CreateLight(.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45, 45), new Color(150, 240, 255) * .75f, .15f, .2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42, .9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * .7f, Utlities.Helper.FixX(12.5f) * 1 * Utlities.Helper.Rand(.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);


                    // This is the only shake with raised values (12 and 20 in place of 2 and 5).
                    Game1.PostEffect.shake.CreateShake(0.1f, 12, 0.2f, 0.75f, 20);




                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 145, .15f, .15f, EffectManager.EffectProfile.Robots, 1f, 85);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);


                    // With size 190 and Color.White * 0.65f (about 166 per channel), this is the
                    // largest and strongest distortion in the sequence.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 190, .75f, Color.White * 0.65f);





                    // This wave uses 110 * Rand(.8f, 1) and 100 in place of the usual 80 and 25,
                    // with the angle pair (-135, -25). Its layer depth is then set to 6.
                    Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup, position + inPosition, speed,
110 * Utlities.Helper.Rand(.8f, 1), 0.17f, .23f, EffectManager.EffectProfile.Robots, 45 * Utlities.Helper.Rand(.8f, 1), 100,
-135, -25, 0.75f);

                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 0.15f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.8f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.2f);
                    Game1.effectManager.GetLastCreated().Respawn();
                    Game1.effectManager.GetLastCreated().SetLayerDepth(6);



                    inPosition.X = Game1.Scaler1600 * 93;
                    inPosition.Y = Game1.Scaler1600 * 485;

                    // Offset for the first hot-air point, shifted further by the scaled (5, 25) in
                    // the call below.
                    inPosition.X = Game1.Scaler1600 * 78;
                    inPosition.Y = Game1.Scaler1600 * 362;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 25, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(25000);


                    // Moves the offset again, to (32, 635), for a second, weaker hot-air point
                    // with power 15000.
                    inPosition.X = Game1.Scaler1600 * 32;
                    inPosition.Y = Game1.Scaler1600 * 635;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 25, .75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(15000);



                    break;


                case 17:


                    // Delay 1000, after which case 18 runs if effectNumber steps on.
                    this.timeToNext = 1000;

                    inPosition.X = Game1.Scaler1600 * 211;
                    inPosition.Y = Game1.Scaler1600 * 490;

                    // SparklesNoRespawn and a SoftLight replace the explosion effects here. The
                    // light's first argument is 1f, not the .05f used for HardLight, and its size
                    // is a single 40.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SparklesNoRespawn, position + inPosition, 100, Color.White);
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position + inPosition, 40, new Color(255, 255, 100) * .8f, 0.05f, 0.2f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.2f, 0.75f, 5);


                    break;


                case 18:

                    // Adds a second InfoSystemShip with the same arguments as case 12. Like case
                    // 19, this step assigns no timeToNext of its own.
                    Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.InfoSystemShip(Core.Level.StaticEnemyManager, new Vector2(1300, 0), Vector2.Zero, 0, 5));


                    break;

                case 19:


                    // Case 19 does nothing.
                    break;

                default:
                    // Any effectNumber without a case, such as 0, a negative value or one above
                    // 19, only assigns a new Empty to the manager's SetLastEffect. No effects are
                    // spawned and timeToNext is not changed.
                    Game1.effectManager.SetLastEffect = new Empty();
                    break;
            }
        }
    }
}
