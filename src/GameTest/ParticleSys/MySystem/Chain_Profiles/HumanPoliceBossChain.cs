/*
 * Plays a scripted sequence of explosion steps for one chain, placing each step's effects at a
 * fixed offset from the chain's position. The constructor hands position and speed to BasicChain
 * and sets maxEffectNumber to 15. EffectChooser then switches on the inherited effectNumber and,
 * for each handled step, spawns particles, lights, debris, screen shake, bloom and sound through
 * the shared Game1.effectManager, Game1.PostEffect and AudioManager. Every handled step writes
 * inPosition before spawning anything, clears posChangeble and velChangable, and assigns
 * timeToNext; step 1 also switches off player control of the level's player copy. Many calls
 * depend on GetLastCreated returning the effect created just before, so each creation call and its
 * follow-up setters must stay adjacent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;

namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    /// <summary>
    /// Chain of boss-destruction explosions whose steps are all hard-coded in EffectChooser below;
    /// it adds no fields of its own and works only through state inherited from BasicChain.
    /// </summary>
    public class HumanPoliceBossChain : BasicChain
    {
        /// <summary>
        /// position and speed go straight to the base constructor. Every effect below is spawned at
        /// position plus inPosition and moves with speed or a scaled copy of it.
        /// </summary>
        public HumanPoliceBossChain(Vector2 position, Vector2 speed)
            : base(position, speed)
        {
            // Set after the base constructor runs, so this value replaces whatever BasicChain
            // assigned. The switch below has branches for 1–12 and 15 only; numbers 13 and 14 fall
            // through to default.
            maxEffectNumber = 15;
        }

        /// <summary>
        /// Chooses and spawns the effects for the current value of effectNumber. Each handled case
        /// follows the same pattern: set inPosition as a scaled offset, lock posChangeble and
        /// velChangable, set timeToNext, then create effects. The statement after the switch sets
        /// posChangeble back to true.
        /// </summary>
        protected override void EffectChooser()
        {

            // effectNumber is inherited and is not changed in this method, so which branch runs
            // depends entirely on the base class's counter.
            switch (effectNumber)
            {
                // First step: takes control away from the player and spawns a grey long smoke, a
                // blue explosion, debris and hard smoke at one spot, together with a light shake.
                case 1:
                        // Clearing IsPlayerControled before MoveTo lets the scripted move run
                        // without player input on the same frame.
                        GameTest.Core.Level.playerCopy.IsPlayerControled = false;
                        // The target point is scaled by Game1.FRX, while the effect offsets below
                        // are scaled by Game1.Scaler1600, so the two kinds of coordinate are
                        // resized by different factors.
                        GameTest.Core.Level.playerCopy.MoveTo(new Vector2(200, 450) * Game1.FRX, 0.45f, 3000f);
                        // NoClip(true) is turned on here and is never turned off anywhere in this
                        // class.
                        GameTest.Core.Level.playerCopy.NoClip(true);


                        // Offsets are written as values on a 1600-wide layout and multiplied by
                        // Scaler1600. For example, a Scaler1600 of 0.5 would give an offset of
                        // (30, 95.5).
                        inPosition.X = Game1.Scaler1600 * 60f;
                        inPosition.Y = Game1.Scaler1600 * 191f;

                        // The smoke moves at three quarters of the chain speed, so it trails
                        // behind effects that use the full speed.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.75f, 35f, new Color(125,125,125));
                        // Depth 0 is applied to the smoke created on the line above. Moving this
                        // call after another creation would apply the depth to the wrong effect.
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                        // Both flags are cleared in every handled case. posChangeble is set back
                        // to true once the switch ends, but velChangable stays false.
                        posChangeble = false;
                        velChangable = false;
                        // Most steps use 50; step 12 uses 100 and step 15 uses 200.
                        timeToNext = 50;
                        
                        // The audio is keyed by an asset name string. A misspelled name fails only
                        // when this call runs, not when the code is compiled.
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        // No depth call follows this explosion, so it keeps its default layer.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 25, Color.White);

                        // The size is FixX(10.5) times a random factor between 0.9 and 1.1, which
                        // gives about plus or minus 10 percent from step to step. If FixX returned
                        // 10.5, the size would fall between 9.45 and 11.55. The extra * 1.0f does
                        // not change the value.
                        Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(10.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // Colour multiplied by 0.95f scales all four channels, alpha included.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmoke, inPosition + position, speed, 42, new Color(70, 70, 70) * 0.95f);
                        // The final shake argument differs from step to step: 4 here, 8 in step 2,
                        // 3 in step 3 and 14 in step 15.
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4f);
                    

                    // Execution continues past the switch to the statement that sets posChangeble
                    // back to true.
                    break;
                // Second step: a reddish light, long smoke, two Robots-profile debris bursts, a
                // blue explosion and debris. It is the only handled step that plays no sound.
                case 2:

                        // Reassigning inPosition replaces the previous step's offset completely.
                        // No step builds on the last one's offset.
                        inPosition.X = Game1.Scaler1600 * 484f;
                        inPosition.Y = Game1.Scaler1600 * 321f;
                        // The colour's alpha of 100 makes the light partly transparent.
                        Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, inPosition + position, speed, 55, new Color(255, 135, 135, 100), 0.85f, 1.6f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // Speed is scaled by a random 0.8–1.0 factor and then by 0.6, so the smoke
                        // moves at 48–60 percent of the chain speed.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position, speed * Utlities.Helper.Rand(0.8f, 1f) * 0.6f, 76, new Color(60, 60, 60) * 0.75f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // Both profiled debris calls use half the chain speed and the Robots
                        // profile; they differ in effect type and in the last two numbers (30 and
                        // 100).
                        Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed * 0.5f, 40f, 0.3f, 0.4f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 30, 10);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // Depth 1 is applied to the sphere burst only, through GetLastCreated on
                        // the next line.
                        Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSphere, position + inPosition, speed * 0.5f, 70f, 0.3f, 0.4f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 100, 10);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // The flags are cleared partway through the effect calls. Only their value
                        // when the method ends matters, because nothing in between reads them.
                        posChangeble = false;
                        velChangable = false;
                        // A fixed 50 no matter how many effects this step spawns.
                        timeToNext = 50;
                        // This explosion keeps its default depth because no SetLayerDepth call
                        // follows it.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, position + inPosition, speed, 25, Color.White);
                        // The count argument here is 22 rather than the 12 used in step 1, with a
                        // base size of FixX(7.5).
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(7.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // This is the stronger shake of the first two steps: its last argument is
                        // 8 instead of 4.
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 8f);




                    break;
                // Third step: a sound, a blue explosion, debris sized from FixX(14.5) and a light
                // shake, all at one offset.
                case 3:
                    // In this step the sound plays before inPosition is assigned. Order does not
                    // matter here, because Play does not take the offset.
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        inPosition.X = Game1.Scaler1600 * 483f;
                        inPosition.Y = Game1.Scaler1600 * 115f;

                        posChangeble = false;
                        velChangable = false;
                        timeToNext = 50;
                        // The size argument is 20, a little smaller than step 2's 25.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, position + inPosition, speed, 20, Color.White);
                        // With a base of 14.5, this debris is larger than steps 1, 2 and 4 but
                        // smaller than step 7's 20.5.
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(14.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // The last shake argument here is 3, the smallest of all the steps.
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 3f);

                    break;
                // Fourth step: a blue explosion and debris with a sound but no screen shake.
                case 4:

                        // The offset is (243, 237) on the 1600 layout.
                        inPosition.X = Game1.Scaler1600 * 243f;
                        inPosition.Y = Game1.Scaler1600 * 237f;
                        posChangeble = false;
                        velChangable = false;

                        // The sound plays after the flags are cleared but before any effect is
                        // created, so it starts on the same call as the visuals.
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        timeToNext = 50;
                        // The size argument is 16, the smallest explosion size used among steps
                        // 1–7.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion, position + inPosition, speed, 16, Color.White);
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(10.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // No shake call in this branch, unlike the steps around it.
                    break;
                // Fifth step: same pattern as step 4, but with the BlueExplosion2 variant and a
                // shake.
                case 5:
                    // Plays before inPosition is set; Play does not take the offset, so the order
                    // makes no difference.
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                        inPosition.X = Game1.Scaler1600 * 472f;
                        inPosition.Y = Game1.Scaler1600 * 163f;
                        posChangeble = false;
                        velChangable = false;
                        timeToNext = 50;
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 16, Color.White);
                        // FixX(9) has no * 1.0f factor, which gives the same result as the other
                        // lines' form.
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(9) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4f);
                    

                    break;
                // Sixth step: uses the NewExplosion type instead of a blue one, with a shake
                // strength of 6.
                case 6:
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                        inPosition.X = Game1.Scaler1600 * 542f;
                        inPosition.Y = Game1.Scaler1600 * 377f;
                        posChangeble = false;
                        velChangable = false;
                        timeToNext = 50;
                        // The size argument is 24.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, position + inPosition, speed, 24, Color.White);
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(10.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 6f);



                    break;
                // Seventh step: a large debris spray and the strongest shake so far among
                // single-offset steps.
                case 7:
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                        inPosition.X = Game1.Scaler1600 * 463f;
                        inPosition.Y = Game1.Scaler1600 * 295f;
                        posChangeble = false;
                        velChangable = false;
                        timeToNext = 50;
                        // The size argument is 17.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 17, Color.White);
                        // The base size FixX(20.5) is the largest among steps 1–7, so this debris
                        // spreads wider than the earlier steps.
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(20.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // The second argument here is 5 where the other steps use 2, and the last
                        // is 7.
                        Game1.PostEffect.shake.CreateShake(0.1f, 5f, 0.2f, 0.75f, 7f);

                    break;
                // Eighth step: three smoke-and-slow-debris pairs at three offsets, then a final
                // explosion at a fourth offset. inPosition is overwritten before each group, so
                // each group uses the offset written just before it.
                case 8:
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                        // First of four offsets in this step. Only the last one, (267, 239), stays
                        // in inPosition when the step ends.
                        inPosition.X = Game1.Scaler1600 * 337f;
                        inPosition.Y = Game1.Scaler1600 * 131f;

                        // Smoke moves at 30 percent of the chain speed and uses size 110, the same
                        // for all three groups.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 110, new Color(100, 100, 100) * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);


                        // Slow debris with count argument 150 and 0.4, at depth 0 through the next
                        // line. FixX(25) times a 0.9–1.1 factor gives the size.
                        Game1.effectManager.CreateDebrisNoResFix(150f, 0.4f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed, Utlities.Helper.FixX(25) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                        // Second offset. It must be assigned after the first pair's calls, or that
                        // pair would spawn here instead.
                        inPosition.X = Game1.Scaler1600 * 282f;
                        inPosition.Y = Game1.Scaler1600 * 300f;

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 110, new Color(100, 100, 100) * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);


                        Game1.effectManager.CreateDebrisNoResFix(150f, 0.4f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed, Utlities.Helper.FixX(25) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                        // Third offset, again followed by the same smoke and debris pair.
                        inPosition.X = Game1.Scaler1600 * 503f;
                        inPosition.Y = Game1.Scaler1600 * 229f;

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 110, new Color(100, 100, 100) * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);


                        Game1.effectManager.CreateDebrisNoResFix(150f, 0.4f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed, Utlities.Helper.FixX(25) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);







                        // Final offset for this step. It is written together with the flag and
                        // timer updates that every handled case makes.
                        inPosition.X = Game1.Scaler1600 * 267f;
                        inPosition.Y = Game1.Scaler1600 * 239f;
                        posChangeble = false;
                        velChangable = false;
                        timeToNext = 50;
                        // Colour is White times 0.8f, which also scales alpha.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 45, Color.White * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                        // Depth 3 places this debris on a different layer from the depth-0 effects
                        // above.
                        Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(10.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // No depth call follows this smoke, so it keeps its default layer.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium, inPosition + position, speed, 65, new Color(70, 70, 70) * 0.95f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4f);




                    break;
                // Ninth step: two smoke, set-explosion and slow-debris groups at separate offsets,
                // then debris and smoke at a third offset.
                case 9:
                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                        // First offset of three. Each group reads inPosition as set just before
                        // it.
                        inPosition.X = Game1.Scaler1600 * 370f;
                        inPosition.Y = Game1.Scaler1600 * 236f;

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 100, new Color(100, 100, 100) * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        // The set explosion gets a zero velocity, so unlike the smoke and debris
                        // it does not take on the chain speed. Its scale is 0.75 here and 0.5 in
                        // the second group.
                        RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition, Vector2.Zero, 0.75f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true); 
                        // The debris call comes after the set explosion, so the next line's depth
                        // 2 applies to this debris.
                        Game1.effectManager.CreateDebrisNoResFix(75f, 0.4f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed, Utlities.Helper.FixX(30) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        // Second offset; it replaces the first one before the second group spawns.
                        inPosition.X = Game1.Scaler1600 * 493f;
                        inPosition.Y = Game1.Scaler1600 * 81f;

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 100, new Color(100, 100, 100) * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        // Smaller than the first group's set explosion (0.5 against 0.75).
                        RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition, Vector2.Zero, 0.5f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true); 
                        Game1.effectManager.CreateDebrisNoResFix(75f, 0.4f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed, Utlities.Helper.FixX(30) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        // Third offset, and the one left in inPosition after the step.
                        inPosition.X = Game1.Scaler1600 * 580f;
                        inPosition.Y = Game1.Scaler1600 * 360f;
                        posChangeble = false;
                        velChangable = false;
                        timeToNext = 50;
                        // Depth 3 applies to this debris; the smoke that follows gets no depth
                        // call.
                        Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(10.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium, inPosition + position, speed, 65, new Color(70, 70, 70) * 0.95f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 4f);


                    break;
                // Tenth step: a full-size set explosion with debris and a shake of 6.
                case 10:
  // The offset is (82, 258) on the 1600 layout.
  inPosition.X = Game1.Scaler1600 * 82f;
                        inPosition.Y = Game1.Scaler1600 * 258f;
 posChangeble = false;
                        velChangable = false;

                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        timeToNext = 50;
                        // Scale 1f and zero velocity, so this explosion stays put while the debris
                        // below moves with speed.
                        RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition, Vector2.Zero, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true); 
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(10.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 6f);


                    break;
                // Eleventh step: a smoke, set-explosion and slow-debris group at one offset, then
                // a NewExplosion debris burst at a second.
                case 11:
                        // First offset; the second one below replaces it before the flags are
                        // updated.
                        inPosition.X = Game1.Scaler1600 * 207f;
                        inPosition.Y = Game1.Scaler1600 * 230f;

                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 100, new Color(100, 100, 100) * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition, Vector2.Zero, 0.65f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true); 
                        Game1.effectManager.CreateDebrisNoResFix(75f, 0.4f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionSlow, position + inPosition, speed, Utlities.Helper.FixX(30) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        // Second offset, which the debris burst below uses.
                        inPosition.X = Game1.Scaler1600 * 420f;
                        inPosition.Y = Game1.Scaler1600 * 248f;
                        posChangeble = false;
                        velChangable = false;
                        timeToNext = 50;
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        // CreateDebrisNoResFix is called here with NewExplosion, not
                        // DebrisExplosion, as its effect type.
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, position + inPosition, speed, Utlities.Helper.FixX(10.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 6f); 
                    

                    break;
                // Twelfth step: a single-offset burst whose timeToNext of 100 is double the usual
                // 50.
                case 12:
                        inPosition.X = Game1.Scaler1600 * 463f;
                        inPosition.Y = Game1.Scaler1600 * 160f;

                        posChangeble = false;
                        velChangable = false;
                        // 100 instead of 50.
                        timeToNext = 100;

                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, position + inPosition, speed, Utlities.Helper.FixX(10.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // This set explosion is created after the depth call above, so that call
                        // applied to the debris, not to this explosion.
                        RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + inPosition, Vector2.Zero, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true); 
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 6f); 
                      
                    break;
                   // Final step. Its case label jumps from 12 to 15, which makes 13 and 14 fall to
                   // default. It combines two sounds, bloom, the heaviest shake, a tuned debris
                   // wave, a large explosion, a 3D circle, several debris layers and distortion
                   // effects at one offset.
                   case 15:
                     
                        // Two sounds start on the same call, a debris sound and the regular
                        // explosion.
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_debris_6");
                   AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        inPosition.X = Game1.Scaler1600 * 350f;
                        inPosition.Y = Game1.Scaler1600 * 229f;
                        // Bloom is changed only in this step.
                        Game1.PostEffect.bloom.BloomFadeInFadeOut(0.3f, 7f, 0.0f, 2f);
                        // The posChangeble assignment shares a line with the shake call; it is the
                        // same flag clear made in every other case.
                        Game1.PostEffect.shake.CreateShake(0.05f, 12f, 0.2f, 1f, 14f);  posChangeble = false;
                        velChangable = false;
                        // 200 is the longest wait in the chain, four times the usual 50.
                        timeToNext = 200; 
                        // Both the radius and the speed argument are scaled by their own random
                        // 0.8–1.0 factor. For example, 310 becomes between 248 and 310, and 95
                        // becomes between 76 and 95.
                        Game1.effectManager.CreateDebrisWave(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionPartWaveSetup, position + inPosition, speed, 310f * Utlities.Helper.Rand(0.8f, 1.0f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 95f * Utlities.Helper.Rand(0.8f, 1.0f), 200, 0, 360, 0.75f);
                        // All three SetVariable calls and Respawn must reach the wave created
                        // above. Creating another effect between them would send these settings to
                        // that effect instead.
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                         Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                         // Respawn is called only after the three variables are set and before the
                         // layer depth, all on the same last-created effect.
                         Game1.effectManager.GetLastCreated().Respawn();
                       Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                         Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BlueBigExplosion, position + inPosition, speed, 85, Color.White);
                         Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                         // The circle's angle argument is random within -45 to 45, so its tilt
                         // changes each time.
                         Game1.effectManager.CreateCircle3D(position + inPosition, speed, 35f, Utlities.Helper.Rand(-45f, 45f), 2f, new Color(160, 200, 220));
                         Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                        // Two wave layers share the same size of 325 and differ in their paired
                        // 0.25 or 0.15 values and their last argument, 150 or 100.
                        Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 325, 0.25f, 0.25f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 1f, 150);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                        // Depth 0 is applied on the next line, after a blank line, to this second
                        // wave.
                        Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 325, 0.15f, 0.15f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 1f, 100);

                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);



                        // The cast truncates Rand(3, 5) toward zero, so 3.7 becomes 3 and 4.9
                        // becomes 4.
                        RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + inPosition, speed, 1.2f, (int)Utlities.Helper.Rand(3, 5), true);
                        // The depth goes to whatever this method's GetLastCreated returns after
                        // the RandomDamage helper call above.
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                        // This CreateEffect overload takes no speed. Its size vector is (70, 70) *
                        // 5 = (350, 350).
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistoritonCannonExplosion, position + inPosition, 2, Color.White, new Vector2(70, 70) * 5, 0f);

                        // Two DistortionBlow4 calls in this step, at sizes 105 and 85, both
                        // positioned at the offset.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, inPosition + position, 105, 1f, Color.White);

                        // Count argument 60 and base size FixX(40), the largest single debris in
                        // the chain.
                        Game1.effectManager.CreateDebrisNoResFix(60f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(40) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // Size is a random 0.8–1.2 of 320, so 256–384. The last two arguments are
                        // random within 4–5 and 4–7.
                        Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.TrailExplosion, position + inPosition, speed, Utlities.Helper.Rand(0.8f, 1.2f) * 320f, 2f, 3f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots,  Utlities.Helper.Rand(4f, 5f),  Utlities.Helper.Rand(4f, 7f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                        // The second, smaller distortion; no depth call follows it.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, inPosition + position, 85, 1f, Color.White);
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(30.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // Size 125 is the largest NewExplosion in the chain.
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, position + inPosition, speed, 125, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                        // Count argument 122 with 0.7, the densest of the three DebrisExplosion
                        // calls that close this step.
                        Game1.effectManager.CreateDebrisNoResFix(122f, 0.7f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed, Utlities.Helper.FixX(30.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // The only debris in this step that moves at half the chain speed.
                        Game1.effectManager.CreateDebrisNoResFix(22f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.5f, Utlities.Helper.FixX(12.5f) * 1.0f * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        

                    break;
                // Reached for effectNumber 13, 14 and any value outside 1–15, such as 0.
                default:
                    // Installs an Empty effect instead of spawning anything. Flags, timeToNext and
                    // inPosition keep their previous values on this path.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }
            // Runs after every branch, default included, so posChangeble is always true when the
            // method returns, while velChangable keeps whatever value the case left it with.
            posChangeble = true;
         }

    }
}
