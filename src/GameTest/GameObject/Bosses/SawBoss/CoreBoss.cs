/*
 * Runs a boss encounter made of one central core, a ring of 54 side units around the screen edges,
 * four corner sprites and 18 decoration pieces that explode one by one once GoDie is called.
 * Update counts down the level-end timer, fires at most one explosion per frame, then updates the
 * core, the base Boss and the faders. It then updates each side unit, setting its alpha from a
 * shared glow fader, and updates the script last. Draw3 layers the side pads, side units, additive
 * side lights, core, corner sprites and the still-drawable pieces, each piece faded by its own
 * fader. The static lastCore is set to the newest instance before its script and core are built.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Enemy;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.BackGroundManager.HardDecorations.Robots;
 
namespace GameTest.GameObject.Bosses.SawBoss
{
    /// <summary>
    /// Boss whose frame logic is split between this class, a CoreBossScript that receives this
    /// instance, and a CoreBossCore that shares that same script.
    /// </summary>
    class CoreBoss : Boss
    {
       /// <summary>
       /// Central piece, built at a fixed scaled position and updated and drawn every frame
       /// alongside the side units.
       /// </summary>
       public CoreBossCore core;
        /// <summary>
        /// Drives the encounter's states; it is updated once per frame, after every other part of
        /// this boss.
        /// </summary>
        CoreBossScript script;
        /// <summary>
        /// Points at the most recently constructed CoreBoss; it is assigned before the script and
        /// core are created, so it already refers to this instance while they are built.
        /// </summary>
        public static CoreBoss lastCore;

        /// <summary>
        /// The four edge rows are filled in the constructor; each unit is also added to allList in
        /// ring order.
        /// </summary>
        public List<CoreBossSide> topList = new List<CoreBossSide>();
        public List<CoreBossSide> rightList = new List<CoreBossSide>();
        public List<CoreBossSide> btmList = new List<CoreBossSide>();
        public List<CoreBossSide> leftList = new List<CoreBossSide>();
        /// <summary>
        /// Holds all 54 side units in the order top (17), right (10), bottom (17), left (10); the
        /// list index drives both the glow window in Update and the cascade delay in CloseAll.
        /// </summary>
        public List<CoreBossSide> allList = new List<CoreBossSide>();

        /// <summary>
        /// Source rectangles in Level.bossTexture for the four corner sprites; sideN is drawn at
        /// sidePosN in Draw3.
        /// </summary>
        Rectangle side3 = new Rectangle(8, 568, 128, 127);
        Rectangle side4 = new Rectangle(140, 568, 147, 127);
        Rectangle side1 = new Rectangle(140, 700, 150,144);
        Rectangle side2 = new Rectangle(0, 700, 136, 146);
        /// <summary>
        /// The 18 decoration pieces; piece i is the one Blow destroys when blowCounter equals i.
        /// </summary>
        List<ShipGearsHard> GearsDestr;


        /// <summary>
        /// Corner positions: (60,30) top-left, (1565,30) top-right, (1565,835) bottom-right,
        /// (60,835) bottom-left, all multiplied by Game1.Scaler1600.
        /// </summary>
        Vector2 sidePos1 = new Vector2(60f,30f) * Game1.Scaler1600;
        Vector2 sidePos2 = new Vector2(1565f, 30f) * Game1.Scaler1600;
        Vector2 sidePos3 = new Vector2(1565f, 835f) * Game1.Scaler1600;
        Vector2 sidePos4 = new Vector2(60f, 835f) * Game1.Scaler1600;
        /// <summary>
        /// One fader per decoration piece at the same index; its Alpha multiplies the piece colour
        /// in Draw3, and Blow starts it when that piece explodes.
        /// </summary>
        List<Fader> fadersBlow;
        public CoreBoss()
        {
            // A very large start value keeps Blow from firing until GoDie sets the timer to 1250.
            blowTimer = 1000000000000;
            GearsDestr = new List<ShipGearsHard>();
            // Piece i takes Robots entry i + 783, so the 18 pieces use entries 783 through 800.
            int RobotsOffset = 783;
            float scaling = 1f * Game1.Scaler1600;

            fadersBlow = new List<Fader>();

            for (int i = 0; i < 18; i++)
            {
                GearsDestr.Add(new ShipGearsHard());
                // The placement, origin and rotation are read straight after GetRobots for this
                // entry, before the next GetRobots call.
                GearsDestr[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + RobotsOffset)); // 783
                // The placement is multiplied by the same scaling that is stored in Scale, so
                // position and size stay in step.
                GearsDestr[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * scaling;
                GearsDestr[i].origin = BasicLevelTexture.GetLastOrigin;
                GearsDestr[i].rotation = BasicLevelTexture.GetLastRotation;
                GearsDestr[i].isDrawable = true;
                GearsDestr[i].color = Color.White;
                GearsDestr[i].Scale = scaling;
                // Adds the fader in the same pass as its piece, so fadersBlow[i] always pairs with
                // GearsDestr[i].
                fadersBlow.Add(new Fader());
            }
            lastCore = this;
            script = new CoreBossScript(this);
            // The core receives the same script instance that this boss updates.
            core = new CoreBossCore(new Vector2(1397f, 333f) * Game1.Scaler1600,script);
            // Top row: 17 units spaced 82 apart, starting at (180,-32); before scaling, the last
            // one sits at x = 180 + 82·16 = 1492.
            Vector2 modifier = new Vector2(82f, 0f) * Game1.Scaler1600;

            Vector2 orig = new Vector2(180f, -32f) * Game1.Scaler1600;

            for (int i = 0; i < 17; i++)
            {
                topList.Add(new CoreBossSide(orig + modifier*i,0));
                allList.Add(topList[i]);
            }
            // Right column: 10 units from (1575,92) stepping 80 downward, ending at y = 92 + 80·9
            // = 812.
            modifier = new Vector2(0f, 80f) * Game1.Scaler1600;

            orig = new Vector2(1575f, 92f)*Game1.Scaler1600;

            for (int i = 0; i < 10; i++)
            {
                rightList.Add(new CoreBossSide(orig + modifier * i, 1));
                allList.Add(rightList[i]);
            }
            // Bottom row runs right to left from (1490,840) in steps of −82, ending near x = 178,
            // so allList keeps walking around the ring.
            modifier = new Vector2(-82f, 00f) * Game1.Scaler1600;

            orig = new Vector2(1490f, 840f)*Game1.Scaler1600;

            for (int i = 0; i < 17; i++)
            {
                btmList.Add(new CoreBossSide( orig + modifier * i,2));
                allList.Add(btmList[i]);
            }
            // Left column climbs from (6,810) in steps of −80 to y = 90, closing the ring; the
            // second constructor argument (0–3) marks the edge.
            modifier = new Vector2(0f, -80f) * Game1.Scaler1600;

            orig = new Vector2(6f, 810f)*Game1.Scaler1600;

            for (int i = 0; i < 10; i++)
            {
                leftList.Add(new CoreBossSide(orig + modifier * i,3));
                allList.Add(leftList[i]);
            }

            // glowAllFader is the only entry in faders; Update advances it and reads its Alpha for
            // every side unit.
            faders = new List<Fader>();
            glowAllFader = new Fader();
            glowAllFader.Start(0.00025f, true, 0f);
            faders.Add(glowAllFader);
        }

        /// <summary>
        /// Holds the delta from the previous Update until it is refreshed partway through Update,
        /// so blowTimer is reduced by the previous frame's delta and by 0 on the very first frame.
        /// </summary>
        float miliseconds;
        List<Fader> faders;
        /// <summary>
        /// Empty override: this boss adds nothing to the 254 light-mask pass.
        /// </summary>
        public override void DrawLightMask254()
        {
           
        }

        float timerT = 0f;
        /// <summary>
        /// World position of the current explosion, recomputed from the piece being destroyed at
        /// the start of every Blow call.
        /// </summary>
        Vector2 inPosition;
        /// <summary>
        /// Never assigned in this class, so it is Vector2.Zero wherever Blow passes it as a
        /// velocity or impulse.
        /// </summary>
        Vector2 speed;
        ParticleSystem.ParticleSys.BaseEf lights;
        /// <summary>
        /// Temporary handle used to configure each sparkle effect created in Blow case 3.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf lights2;
        /// <summary>
        /// Counts explosions fired so far, from 0 to 18; it indexes GearsDestr and fadersBlow and
        /// picks the effect case in Blow.
        /// </summary>
        int blowCounter = 0;
        float blowTimer;
        Fader glowAllFader;
        float dcr = 50f;
        /// <summary>
        /// −999 is the "not armed" value; GoDie replaces it with a countdown.
        /// </summary>
        float endtimer = -999f;
        /// <summary>
        /// Step order matters: timers and explosions first, then the core and base, then the
        /// faders, then the side units (whose alpha reads the just-updated glow fader), and finally
        /// the script.
        /// </summary>
        public override void Update(float dts)
        {
            // Once armed, the timer keeps falling below zero and sets endOfLevel on every later
            // frame; it never returns to −999.
            if (endtimer != -999f)
            {
                endtimer -= dts;
                if (endtimer <= 0f) Level.lastLevel.endOfLevel = true;
            }
            blowTimer -= miliseconds;
            // Fires at most one explosion per frame and never more than 18. Worked timing after
            // GoDie: the first blast comes at 1250; the gaps are then 400, 373, … 76 for counters
            // 0–12 (3094 in total), then 75 for counters 13–16. The 18th blast therefore lands
            // near 1250 + 3394 = 4644, before the 5250 level end, give or take frame granularity.
            if (blowCounter < 18 && blowTimer <= 0f)
            {
                Blow();
                blowCounter++;
            }

            timerT += dts;
            if (timerT > 1000f)
            {
                timerT = -100000000f;
            }

            // From here on, miliseconds equals this frame's dts, so the core, faders, side units
            // and script all step by the current delta.
            miliseconds = dts;
            core.Update(miliseconds);
            base.Update(dts);
            

         

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            for (int i = 0; i < fadersBlow.Count; i++)
                fadersBlow[i].Update(miliseconds);

            for (int i = 0; i < allList.Count; i++)
            {
                allList[i].Update(miliseconds);
                // The side unit's own Update runs first, and this line then overwrites its alpha.
                // The window passed to GradientWithStart is index i's 1/54 slice of the fader
                // range (0.018518519 ≈ 1/54), widened by 0.05 on each side. For i = 0 the window
                // is −0.05 to about 0.0685; for i = 53 it is about 0.9315 to 1.05.
                allList[i].alpha = Helper.GradientWithStart(glowAllFader.Alpha, 0.018518519f*i - 0.05f, 0.018518519f * (i + 1) + 0.05f);
            }
        

            script.Update(miliseconds);
        }

        public override void DrawDistortionMask()
        {
            // Only the side pads contribute to the distortion map; the core and corner sprites do
            // not.
            for (int i = 0; i < allList.Count; i++) allList[i].pad.DrawDistortMap();
        }
        /// <summary>
        /// Expects spriteBatch to be inside Begin on entry. It closes and reopens the batch twice:
        /// side lights are drawn with additive blending, and the batch is left begun with Deferred
        /// AlphaBlend for the caller.
        /// </summary>
        public override void Draw3()
        {
            for (int i = 0; i < allList.Count; i++) allList[i].pad.Draw();
                
            for(int i=0;i<allList.Count; i++)
            allList[i].Draw();

            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            // Lights are drawn in their own additive batch so they brighten the units drawn before
            // them instead of covering them.
            for (int i = 0; i < allList.Count; i++) allList[i].DrawLights();

            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

           // The core and corner sprites come after the side units, so they are drawn over them;
           // the pieces come last, on top of everything.
           core.Draw();
            Game1.spriteBatch.Draw(Level.bossTexture, sidePos1, side1, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Level.bossTexture, sidePos2, side2, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Level.bossTexture, sidePos3, side3, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Level.bossTexture, sidePos4, side4, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            for (int i = 0; i < 18; i++)
            {
                // The (80,45) scaled offset is the same one Blow adds to inPosition, so each
                // explosion is centred where its piece is drawn; the piece fades by its blow
                // fader's Alpha.
                if (GearsDestr[i].isDrawable) Game1.spriteBatch.Draw(Level.coreBossDec1, GearsDestr[i].DefaultPosition + GearsDestr[i].position + new Vector2(80f, 45f) * Game1.Scaler1600, GearsDestr[i].source, GearsDestr[i].color * fadersBlow[i].Alpha, GearsDestr[i].rotation, GearsDestr[i].origin, GearsDestr[i].Scale,GearsDestr[i].spriteEffects, 0f);    
            }
        }
        /// <summary>
        /// Side unit i waits pauseBeforeClose + cascadeCloseAdd·i before closing, so the gates
        /// close in ring order. For example, a pause of 100 with a cascade of 20 closes the first
        /// unit after 100 and the last (i = 53) after 100 + 1060 = 1160.
        /// </summary>
        public void CloseAll(float closeTimeMiliseconds, float pauseBeforeClose, float cascadeCloseAdd = 0f)
        {
            for (int i = 0; i < allList.Count; i++)
            {
                allList[i].CloseGate(closeTimeMiliseconds, pauseBeforeClose+cascadeCloseAdd*i);
            }
        }
        /// <summary>
        /// Empty override: this boss casts no shadow.
        /// </summary>
        public override void DrawShadow()
        {

        }

        public override void Draw4()
        {
            base.Draw5();    
        }
        public override void DrawLights254()
        {
            base.DrawLights254();
        }
        /// <summary>
        /// The state is set before CoreHit, so the hit is handled as though the script were already
        /// in STATE4; base.Test runs afterwards.
        /// </summary>
        public override void Test(int t)
        {
            script.State = BossState.STATE4;
            script.CoreHit();
            base.Test(t);
        }
        public override void Command(int c, float param)
        {
            switch (c)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
        }
        /// <summary>
        /// Arms the death sequence: the first explosion fires after 1250 and the level ends 5250
        /// after the call. blowCounter is not reset, so calling this again never replays blasts
        /// that have already fired.
        /// </summary>
        public void GoDie()
        {
            blowTimer = 1250;
            endtimer = 5250;
        }
        /// <summary>
        /// Sets the delay before the next blast first: 400 − 27·blowCounter, clamped to at least 75
        /// (counter 12 gives 76, counter 13 would give 49 and becomes 75). It then places
        /// inPosition on the current piece, starts that piece's fader and emits the effect bundle
        /// for this index.
        /// </summary>
        void Blow()
        {
            blowTimer = 400f - 27f * blowCounter;
            if (blowTimer < 75f) blowTimer = 75f;
            // a stays a zero vector, so every a + inPosition below is just inPosition.
            Vector2 a = new Vector2();
            inPosition = GearsDestr[blowCounter].DefaultPosition + GearsDestr[blowCounter].position + new Vector2(80f, 45f) * Game1.Scaler1600;
            fadersBlow[blowCounter].Start(0.005f);
            // Each case picks its own mix of explosion, light, debris, smoke, distortion, shake
            // and sound; cases 12 and 13 add heavier screen shake, and case 17 emits nothing
            // beyond the fader started above.
            switch (blowCounter)
            {
                case 0:
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    // Each GetLastCreated call sits directly after the Create call it configures;
                    // keep each pair adjacent so layer depth and impulse apply to the intended
                    // effect.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 20, Color.White * 0.2f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(30.0f, 25f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);
                    break;
                case 1:
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 20, Color.White * 0.2f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(30.0f, 25f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect( EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);
                    break;
                case 2:
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 20, Color.White * 0.2f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(30.0f, 25f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    // Case 2 repeats the orange bundle of cases 0 and 1 and adds a grey smoke
                    // puff.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + a, speed * 0.3f, 62f, new Color(90, 90, 90) * 0.85f);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);
                    break;
                case 3:
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    // Case 3 swaps the orange blast for a larger pale light, a profiled explosion,
                    // smoke, fire sparkles and two sparkle lights.
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(55.0f, 55f), new Color(255, 235, 235) * 0.55f, 0.55f, 1f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed * 0.3f, 25f, new Color(200, 200, 200) * ((float)0.4f), EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1.0f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    
                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + a, speed * 0.3f, 62f, new Color(90, 90, 90) * 0.85f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.15f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, a + inPosition + new Vector2(5f, 5f) * Game1.Scaler1600, 25f, Color.White);

                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    // Both sparkles are configured through lights2 right after they are created;
                    // the second one, at depth 255, gets a waitPause of 150 on its fader.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, a + inPosition + new Vector2(5f, 5f), new Vector2(2.5f, 2f), new Color(170, 116, 20));
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0f);
                    lights2.SetLayerDepth(254);
                    lights2.faderLight.Start(0.0045f, true, 0f, 0f, 0.7f, 0.9f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, a + inPosition + new Vector2(0f, 0f), new Vector2(1f, 1f), new Color(170, 116, 20));
                    lights2 = Game1.effectManager.GetLastCreated();
                    lights2.Figure = EffectManager.sparkle;
                    lights2.SetRotationEffect(0f);
                    lights2.SetLayerDepth(255);
                    lights2.faderLight.Start(0.002f, true, 0f, 0f, 0.25f, 0.55f);
                    lights2.faderLight.waitPause = 150f;
                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    break;
                case 4:
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(55.0f, 55f), new Color(255, 150, 150) * 0.75f, 0.55f, 1f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    // Case 4 uses a profiled ship explosion in orange tones with a coloured cannon
                    // distortion.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, a + inPosition, speed*0.3f, 35f, new Color(200, 120, 15) *  0.7f, EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1.0f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, a + inPosition, 35f, 0.75f, Color.White * 0.25f);
                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.GetLastCreated().SetPower(25000f);
                   
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;

                case 5:
                    // Cases 5 and 6 use a blue explosion with a smaller blue light at depth 254
                    // instead of the orange bundle.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, a + inPosition, speed, 15, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(15.0f, 15f), new Color(55, 196, 255) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;

                case 6:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, a + inPosition, speed, 15, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(15.0f, 15f), new Color(55, 196, 255) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    
                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;

                case 7:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 20, Color.White * 0.8f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(30.0f, 25f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + a, speed * 0.3f, 62f, new Color(90, 90, 90) * 0.85f);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);

                    // Case 7 adds a hot-air effect on top of the standard orange bundle and smoke.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, a + inPosition, 25f, 0.75f, Color.White * 0.4f);
                    Game1.effectManager.GetLastCreated().SetPower(25000f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                case 8:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 25, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(50.0f, 35f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    // From case 8 onward, some blasts use FixX(22) instead of 12.5 for the debris
                    // spread, together with a wider distortion.
                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(22) * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + a, speed * 0.3f, 45f, new Color(90, 90, 90) * 0.85f);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 35f, 0.75f, Color.White * 0.35f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                case 9:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 35, Color.White * 0.7f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(45.0f, 45f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;

                case 10:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 35, Color.White * 0.8f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(50.0f, 35f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(22) * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 35f, 0.75f, Color.White * 0.35f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    // Case 10 adds a fire sphere sized through TRueResolutionFixVect and tagged
                    // with enemy ownership.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere, a + inPosition, Helper.TRueResolutionFixVect(new Vector2(145.0f, 145f)), 0f, Vector2.Zero, Color.White, Vector2.Zero, 0f, 0f, 5f, 4f, 5f, Game1.Ownership.Enemy, 0f, false, 0f, 8);
                    break;

                case 11:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 35, Color.White * 0.8f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(50.0f, 35f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(22) * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + a, speed * 0.3f, 45f, new Color(90, 90, 90) * 0.85f);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 35f, 0.75f, Color.White * 0.35f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;


                case 12:
                    // Case 12 starts a long screen shake and a bloom fade before its explosion,
                    // then adds a short shake after it.
                    Game1.PostEffect.shake.CreateShake(4f, 15f, 3f, 25f);
                    Game1.PostEffect.bloom.BloomFadeInFadeOut(7f, 150f, 3f, 2f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 45, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(45.0f, 45f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.2f, 0.75f, 6f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);
                    inPosition.Y -= 17f * Game1.Scaler1600;
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    break;
                case 13:

                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 35, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2Cannon, a + inPosition, 1.7f, Color.White,new Vector2(50f,50f),0f);

                    // The (int) cast truncates Helper.Rand(1f, 2f), so any value below 2 becomes
                    // 1.
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(a + inPosition, speed, 1.2f, (int)Helper.Rand(1f, 2f), true,0f,false);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(45.0f, 45f), new Color(255, 196, 46)*0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 4f, 0.2f, 0.75f, 7f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);
                    inPosition.Y -= 17f * Game1.Scaler1600;
                    AudioManager.Play("sfx_explosion_generic_regular_1");

                    break;

                case 14:


                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 25, Color.White*0.8f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(30.0f, 25f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 9f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                case 15:
                    // Case 15 uses the blue bundle again, with a stronger shake.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, a + inPosition, speed, 25, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(15.0f, 15f), new Color(55, 196, 255) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    
                    Game1.PostEffect.shake.CreateShake(0.1f, 5.0f, 0.2f, 0.75f, 10f);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                case 16:
                    // Case 16 is the last blast that creates effects, with a larger orange
                    // explosion.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, a + inPosition, speed, 40, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, a + inPosition, new Vector2(45.0f, 45f), new Color(255, 196, 46) * 0.85f, 0.15f, 0.2f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, a + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    Game1.PostEffect.shake.CreateShake(0.1f, 2.0f, 0.2f, 0.75f, 5f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, a + inPosition, 22f, 0.75f, Color.White * 0.35f);
                    inPosition.Y -= 17f * Game1.Scaler1600;
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                case 17:
                    break;
            }
            
        }
    }
}
