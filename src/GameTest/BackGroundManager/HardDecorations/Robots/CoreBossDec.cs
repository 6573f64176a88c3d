/*
 * Animates and draws a large background decoration built from 18 sprite pieces, with a matching
 * set of 18 "destroyed" pieces that fade in over them. The constructor lays out both sets from
 * consecutive robot atlas entries and builds a shared static list of 14 faders. Each frame, Update
 * turns those fader alphas into piece colours and offsets, and DrawBtm draws the intact pieces and
 * then the destroyed ones on top. Life lets outside code fade out one of four indicator pieces
 * through the static faders. GoDie arms a countdown, after which Update calls Blow once per
 * interval for pieces 0 to 17; each call fades in that slot's destroyed piece and spawns a
 * scripted burst of effects, shake and sound. Because faders is static and rebuilt by every
 * constructor, Life and every instance's Update act on the list made by the newest instance.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using static GameTest.BackGroundManager.Decorations;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Piece roles by index: 0 is drawn from a second texture; 1, 2, 11 and 3, 4, 12 cross-fade;
    /// 5–8 slide; 13–16 pulse and can be switched off by Life; 17 is kept transparent. Pieces 9 and
    /// 10 stay white.
    /// </summary>
    class CoreBossDec : HardDecoration
    {
        Rectangle main;
        /// <summary>
        /// Gears holds the intact pieces, indexed 0–17. GearsDestr holds the destroyed version of
        /// the same slot, fetched 18 atlas entries later, and is drawn over the intact piece as it
        /// fades in.
        /// </summary>
        List<ShipGearsHard> Gears,GearsDestr;
        /// <summary>
        /// Shared by every instance. Entries 0–3 drive the slide of Gears 5–8, 4 and 5 the
        /// cross-fade of Gears 1–4/11/12, 6–9 the pulse of Gears 13–16, and 10–13 the gates of
        /// Gears 13–16 that Life fades out.
        /// </summary>
        static List<Fader> faders;
        /// <summary>
        /// One fader per destroyed piece, at the same index as GearsDestr. Blow starts the fader
        /// for the piece it destroys, and DrawBtm skips any piece whose alpha is not above zero.
        /// </summary>
        List<Fader> destrFaders;
        /// <summary>
        /// Points at the most recently constructed instance, so static code can reach it.
        /// </summary>
        public static CoreBossDec last;
        /// <summary>
        /// Full slide offset for Gears 5–8; Update scales it by each piece's own fader alpha.
        /// </summary>
        Vector2 distance;
        /// <summary>
        /// Offset of the piece being destroyed, relative to this decoration; Blow adds position to
        /// it for every effect it spawns.
        /// </summary>
        Vector2 inPosition;
        Vector2 speed;
        BaseEf lights,lights2;
        /// <summary>
        /// Index of the next piece Blow destroys. Update stops calling Blow once this reaches 18.
        /// </summary>
        int blowCounter;
        /// <summary>
        /// Master brightness multiplied into the animated piece colours. It starts at 1, and the
        /// first blast fades it out, so those pieces dim together.
        /// </summary>
        Fader powerFader = new Fader();
        /// <summary>
        /// Countdown to the next blast, reduced by the time passed to Update.
        /// </summary>
        float blowTimer;
        float dcr = 50f;
        /// <summary>
        /// Builds both piece sets and the fader table. The fader indices used by Update and Life
        /// depend on the exact order of the Add calls below.
        /// </summary>
        public CoreBossDec(Vector2 pos)
            : base(pos, Vector2.Zero, 0)
        {
            zSpeed = 0;
            Gears = new List<ShipGearsHard>();

            // First robot atlas entry for the intact pieces: entries 748–765 map to Gears 0–17.
            int u = 748;
            // Scale comes from Game1.Scaler1600 and is applied to both the placement and the draw
            // scale of every piece.
            Scale = Game1.Scaler1600;
            last = this;
            for (int i = 0; i < 18; i++)
            {
                Gears.Add(new ShipGearsHard());
                // Adding i to the enum value picks consecutive entries: i = 0 gives 748 and i = 17
                // gives 765.
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)i + u);
                // The GetLast* values are read straight after GetRobots for the same piece, so
                // keep that call first. Placement is multiplied by Scale to match the drawn size.
                Gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            GearsDestr = new List<ShipGearsHard>();
            // The destroyed pieces continue the atlas run at 766, so GearsDestr[i] is entry 766 +
            // i, which is 18 past its intact Gears[i].
            u = 766;
            destrFaders = new List<Fader>();
            // Same layout steps as the intact set, plus one fader for each piece.
            for (int i = 0; i < 18; i++)
            {
                GearsDestr.Add(new ShipGearsHard());
                GearsDestr[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)i + u);
                GearsDestr[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                GearsDestr[i].origin = BasicLevelTexture.GetLastOrigin;
                GearsDestr[i].rotation = BasicLevelTexture.GetLastRotation;
                GearsDestr[i].isDrawable = true;
                GearsDestr[i].color = Color.White;
                GearsDestr[i].Scale = Scale;
                // Keeps destrFaders index-aligned with GearsDestr.
                destrFaders.Add(new Fader());
            }
            // A very large wait keeps Blow from firing until GoDie shortens it.
            blowTimer = 1000000000;
            // Assigning a new list replaces the static one for every instance, so Life and all
            // Updates use the faders of the newest CoreBossDec.
            faders = new List<Fader>();
            for (int i = 0; i < 4; i++)
            {
                faders.Add(new Fader());
                // Entries 0–3 each get their own rate, 0.0005 times a factor from
                // Helper.Rand(0.35f, 1f), so the four sliding pieces move out of step.
                faders[faders.Count - 1].Start(0.0005f * Helper.Rand(0.35f, 1f), true, 0);
                faders[faders.Count - 1].startFrom0 = true;
            }
            faders.Add(new Fader());
            // Entry 4 drives the cross-fade. Update uses its alpha for Gears 1, 2 and 11, and one
            // minus its alpha for Gears 3, 4 and 12.
            faders[4].Start(0.001f, true, 2500,2500);
            faders.Add(new Fader());
            // Entry 5 is a faster fader (rate 0.01) multiplied into both cross-fade groups.
            faders[5].Start(0.01f, true, 0,0,0.8f,1);
            // Slide vector for Gears 5–8: straight down, 900 units before scaling.
            distance = new Vector2(0f, 900f) * Scale;
            // Entries 6–9 are independently timed pulses for Gears 13–16.
            for (int i = 0; i < 4; i++)
            {
                faders.Add(new Fader());
                faders[faders.Count - 1].Start(0.0005f * Helper.Rand(0.35f, 1f), true, 0);
            }
            // Entries 10–13 are the gates for Gears 13–16, which Life fades out one at a time.
            // After this loop the list holds 14 entries.
            for (int i = 0; i < 4; i++)
            {
                faders.Add(new Fader());
                faders[faders.Count - 1].Start(0.1f);
                
            }
            blowCounter = 0;
            // Starts at full power; the first blast fades it out.
            powerFader.Alpha = 1;
        }
        /// <summary>
        /// Calls FadeOut(1000) on one of the four gate faders. Life 1 reaches entry 10 (Gears 13)
        /// and life 4 reaches entry 13 (Gears 16). It works through the static list, so it acts on
        /// the newest instance.
        /// </summary>
        public static void Life(int life)
        {
            faders[9 + life].FadeOut(1000);
        }
        /// <summary>
        /// Runs once per frame. Colours and offsets are set before the shared faders advance at the
        /// end, so they use the previous frame's alphas.
        /// </summary>
        public override void Update(float miliseconds)
        {
            powerFader.Update(miliseconds);
            blowTimer -= miliseconds;
            // At most one blast fires per frame. Blow resets the countdown and reads blowCounter
            // before it is incremented, so the blasts run 0 to 17 in order.
            if (blowCounter < 18 && blowTimer <= 0)
            {
                Blow();
                blowCounter++;
            }
            // The destroyed-piece faders advance every frame, whether or not a blast fired.
            for (int i = 0; i < destrFaders.Count; i++)
            {
                destrFaders[i].Update(miliseconds);
            }
            // Gears 1, 2 and 11 are drawn at the product of the cross-fader, the fast fader and
            // power. For example, alphas 0.75, 1 and 1 give 75% white.
            Gears[1].color = Gears[2].color = Gears[11].color = Gears[2].color = Color.White * (faders[4].Alpha*faders[5].Alpha*powerFader.Alpha);
            // Gears 3, 4 and 12 use one minus the cross-fader. With alpha 0.75 they show at 25%
            // while 1, 2 and 11 show at 75%, so the two groups trade places.
            Gears[3].color = Gears[4].color = Gears[12].color = Gears[4].color = Color.White * ((1 - faders[4].Alpha) * faders[5].Alpha * powerFader.Alpha);
            for (int i = 0; i < 4; i++)
            {
                // Each of Gears 13–16 pulses between half and all of its gate value: pulse alpha 0
                // gives 0.5 × gate and alpha 1 gives 1 × gate. Once Life has faded a gate to 0,
                // that piece is invisible whatever its pulse.
                Gears[13 + i].color = Color.White * ((0.5f+0.5f*faders[6 + i].Alpha) * faders[10 + i].Alpha * powerFader.Alpha);
            }
            
            for (int i = 0; i < 4; i++)
            {
                // Sets only the animated offset, which DrawBtm adds to DefaultPosition. With Scale
                // 1 and alpha 0.5, the piece sits 450 units below its rest spot.
                Gears[5 + i].position = distance * (faders[i].Alpha);
            }
            // The base update runs after colours and offsets are set and before the shared faders
            // advance.
            base.Update(miliseconds);
            // Advances the static list. If several instances update in one frame, these shared
            // faders advance once per instance.
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
            // Gear 17 is forced fully transparent every frame, overriding any other colour.
            Gears[17].color = Color.White * 0;
        }
        /// <summary>
        /// Draws with Game1.spriteBatch, so the batch must already be begun. Intact pieces are
        /// drawn first and destroyed overlays after, which puts the overlays on top.
        /// </summary>
        public override void DrawBtm()
        {
            for (int i = 0; i < 18; i ++ )
            {
                if (Gears[i].isDrawable)
                {
                    switch (i)
                    {
                        // Gear 0 comes from the second texture and ignores its animated position;
                        // it is drawn only at DefaultPosition plus the decoration position.
                        case 0:
                            {
                                Game1.spriteBatch.Draw(Level.coreBossDec2, Gears[i].DefaultPosition + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);
                                break;
                            }
                        // All other pieces share the first texture and include their animated
                        // offset, which is how Gears 5–8 slide.
                        default:
                            {
                                Game1.spriteBatch.Draw(Level.coreBossDec1, Gears[i].DefaultPosition + Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);
                                break;
                            }
                    }
                }
            }
            for (int i = 0; i < 18; i++)
            {
                // A destroyed piece is drawn only once its fader alpha is above zero. Its colour
                // is scaled by that alpha, so it fades in over the intact piece drawn earlier.
                if (GearsDestr[i].isDrawable)
                    if (destrFaders[i].Alpha > 0)
                        Game1.spriteBatch.Draw(Level.coreBossDec1, GearsDestr[i].DefaultPosition + GearsDestr[i].position + position, GearsDestr[i].source, GearsDestr[i].color*destrFaders[i].Alpha, GearsDestr[i].rotation, GearsDestr[i].origin, GearsDestr[i].Scale, GearsDestr[i].spriteEffects, 0f);
            }
        }

        /// <summary>
        /// Arms the destruction sequence: the first blast fires after 1500 of the miliseconds
        /// passed to Update. Calling it again mid-sequence resets only the countdown, not
        /// blowCounter.
        /// </summary>
        public void GoDie()
        {
            blowTimer = 1500;
        }

        /// <summary>
        /// Destroys piece blowCounter: it schedules the next blast, starts that slot's overlay
        /// fader and spawns the slot's scripted effects at its world position. It is called only
        /// from Update, with blowCounter between 0 and 17.
        /// </summary>
        private void Blow()
        {
            // The interval shrinks by 28 per blast: 340 after blast 0, 200 after blast 5 and 88
            // after blast 9. From blast 10 on, the formula gives 60 or less, so the floor below
            // applies.
            blowTimer = 340-28*blowCounter;
            if (blowTimer < 75) blowTimer = 75;
            // Effects are placed at the destroyed piece's DefaultPosition, which already includes
            // Scale.
            inPosition = GearsDestr[blowCounter].DefaultPosition;
            // Starts this slot's overlay fader, which DrawBtm multiplies into the destroyed
            // piece's colour.
            destrFaders[blowCounter].Start(0.005f);
            // Each case is a hand-tuned burst. Every GetLastCreated() call adjusts the effect
            // created just before it, so a Create line must stay directly ahead of the calls that
            // follow it.
            switch (blowCounter)
            {
                case 0:
                    {
                        // Only the first blast fades out powerFader. That dims Gears 1–4, 11, 12
                        // and 13–16 together, while Gears 5–8 stay white and keep sliding.
                        powerFader.FadeOut(1000);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 20, Color.White*0.2f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30f, 25f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * 0.85f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White*0.35f);
                        break;
                    }
                // The second blast repeats the first burst with long smoke and a hot-air point,
                // but without the power fade.
                case 1:
                    {
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 20, Color.White*0.2f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30f, 25f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * 0.85f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White*0.35f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 25, 0.75f, Color.White * 0.4f);
                        Game1.effectManager.GetLastCreated().SetPower(25000);
                        // From the second blast on, Core.Level.playerCopy stops being player
                        // controlled and has NoClip(true) applied.
                        Core.Level.playerCopy.IsPlayerControled = false;
                        Core.Level.playerCopy.NoClip(true);
                        break;
                    }
                // Same burst as blast 0, minus the power fade.
                case 2:
                    {
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 20, Color.White*0.2f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30f, 25f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * 0.85f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White*0.35f);

                        break;
                    }
                // The fourth blast switches to profiled Robots debris and a larger, pale light,
                // and leaves two pulsing sparkle lights at the piece.
                case 3:
                    {
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(55f, 55f), new Color(255, 235, 235) * 0.55f, .55f, 1f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere, position + inPosition, speed *0.5f, 30f, 0.2f, 0.3f, EffectManager.EffectProfile.Robots, 50f,5f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed * 0.3f, 25, new Color(200, 200, 200) * 0.4f,EffectManager.EffectProfile.Robots,0f,Helper.Rand(1f,2f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * 0.85f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White * 0.15f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(5,5)*Game1.Scaler1600, 25, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(5, 5), new Vector2(2.5f, 2f), new Color(170, 116, 20));
                        // lights2 first holds the larger sparkle light so it can be configured,
                        // then is reassigned to the smaller one; only the second stays referenced
                        // after Blow returns.
                        lights2 = Game1.effectManager.GetLastCreated();
                        lights2.Figure = EffectManager.sparkle;
                        lights2.SetRotationEffect(0);
                        lights2.SetLayerDepth(254);
                        // The two lights start with different values (rate 0.0045 with 0.7/0.9,
                        // against 0.002 with 0.25/0.55), so they pulse out of step.
                        lights2.faderLight.Start(0.0045f, true, 0, 0,0.7f,0.9f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + inPosition + new Vector2(0, 0), new Vector2(1, 1), new Color(170, 116, 20));
                        lights2 = Game1.effectManager.GetLastCreated();
                        lights2.Figure = EffectManager.sparkle;
                        lights2.SetRotationEffect(0);
                        lights2.SetLayerDepth(255);
                        lights2.faderLight.Start(0.002f, true, 0, 0, 0.25f,0.55f);
                        // waitPause is set only on the second, smaller light.
                        lights2.faderLight.waitPause = 150;
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        
                        break;
                    }
                // The fifth blast adds a reddish light, a fire sphere, a debris wave and a
                // ship-explosion burst, and plays the sound both at its start and at its end.
                case 4:
                    {
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(55f, 55f), new Color(255, 150, 150) * 0.75f, 0.55f, 1f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere, position + inPosition, Helper.TRueResolutionFixVect(new Vector2(145f, 145f)), 0f, Vector2.Zero, Color.White, Vector2.Zero, 0f, 0f, 5f, 4f, 5f, Game1.Ownership.Enemy, 0f, false, 0f, 8);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 80f, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1f,35f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, position + inPosition, speed * 0.3f, 35, new Color(200, 120, 15)*0.7f, EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosionWithColor, position + inPosition, 35, 0.75f, Color.White * 0.25f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 15, 0.75f, Color.White * 0.4f);
                        Game1.effectManager.GetLastCreated().SetPower(25000);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break;
                    }
                // Blasts 5 and 6 are identical blue bursts with a small blue light and no smoke.
                case 5:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 15, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(15f, 15f), new Color(55, 196, 255) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break;
                    }
                case 6:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 15, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(15f, 15f), new Color(55, 196, 255) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break;
                    }
                // Blast 7 combines the orange burst with low smoke, hot air and a fire sphere.
                case 7:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 20, Color.White*0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30f, 25f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * 0.3f, 62, new Color(90, 90, 90) * 0.85f);

                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White*0.35f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 25, 0.75f, Color.White * 0.4f);
                        Game1.effectManager.GetLastCreated().SetPower(25000);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere, position + inPosition, Helper.TRueResolutionFixVect(new Vector2(145f, 145f)), 0f, Vector2.Zero, Color.White, Vector2.Zero, 0f, 0f, 5f, 4f, 5f, Game1.Ownership.Enemy, 0f, false, 0f, 8);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break; 
                    }
                // Blast 8 enlarges the burst: explosion size 25, a 50×35 light and a debris size
                // based on 22 instead of 12.5.
                case 8:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 25, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(50f, 35f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(22) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, speed * 0.3f, 45, new Color(90, 90, 90) * 0.85f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 35, 0.75f, Color.White*0.35f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition, 35, 0.75f, Color.White*0.4f);
                        Game1.effectManager.GetLastCreated().SetPower(25000);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break;

                    }
                // Blast 9 layers fire and sparkles on top of the usual burst and fire sphere.
                case 9:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 35, Color.White * 0.7f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45f, 45f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere, position + inPosition, Helper.TRueResolutionFixVect(new Vector2(145f, 145f)), 0f, Vector2.Zero, Color.White, Vector2.Zero, 0f, 0f, 5f, 4f, 5f, Game1.Ownership.Enemy, 0f, false, 0f, 8);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White * 0.35f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 25, 0.75f, Color.White * 0.4f);
                        Game1.effectManager.GetLastCreated().SetPower(25000);
                        // Moves the reference point up by 7 scaled units before the fire and
                        // sparkles below. inPosition is overwritten at the start of the next Blow,
                        // so the shift does not carry over.
                        inPosition.Y -= 7*Game1.Scaler1600;
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 18, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 18, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break; 
                    }
                // Blasts 10 and 11 add a wide profiled debris wave (140) beneath the burst; blast
                // 11 also adds fire and sparkles.
                case 10:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 30, Color.White * 0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 140f, 0.25f, 0.25f, EffectManager.EffectProfile.Robots, 60f,1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(50f, 35f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(22) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * 0.3f, 45, new Color(90, 90, 90) * 0.85f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 35, 0.75f, Color.White*0.35f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition + new Vector2(5, 25)* Game1.Scaler1600, 25, 0.75f, Color.White*0.4f);
                        Game1.effectManager.GetLastCreated().SetPower(25000);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere, position + inPosition, Helper.TRueResolutionFixVect(new Vector2(145f, 145f)), 0f, Vector2.Zero, Color.White, Vector2.Zero, 0f, 0f, 5f, 4f, 5f, Game1.Ownership.Enemy, 0f, false, 0f, 8);
                        break; 
                    }
                case 11:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 30, Color.White*0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 140f, 0.25f, 0.25f, EffectManager.EffectProfile.Robots, 60f, 1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(50f, 35f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(22) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, inPosition + position, speed * 0.3f, 45, new Color(90, 90, 90) * 0.85f);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 35, 0.75f, Color.White * 0.35f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPoint, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 25, 0.75f, Color.White * 0.4f);
                        Game1.effectManager.GetLastCreated().SetPower(25000);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, position + inPosition +new Vector2(5,25)* Game1.Scaler1600, 18, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, position + inPosition + new Vector2(5, 25) * Game1.Scaler1600, 18, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break; 
                    }
                // Blasts 12 to 15 raise the camera shake. Their second and last arguments are 3/6,
                // 4/7, 2/9 and 5/10, against the usual 2/5.
                case 12:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 45, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 80f, 0.25f, 0.25f, EffectManager.EffectProfile.Robots, 1f, 70f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45f, 45f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.2f, 0.75f, 6f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White*0.35f);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break;
                    }
                case 13:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 35, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // Blast 13 adds a blue cannon explosion on top of the orange one.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2Cannon, position + inPosition, 1.7f, Color.White, new Vector2(50,50), 0f);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + inPosition, speed, 125f, 0.25f, 0.25f, EffectManager.EffectProfile.Robots, 60f, 1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45f, 45f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 4f, 0.2f, 0.75f, 7f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White*0.35f);
                        inPosition.Y -= 17*Game1.Scaler1600;
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break;
                    }
                case 14:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 20, Color.White*0.8f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(30f, 25f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 9f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White * 0.35f);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break;
                    }
                case 15:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + inPosition, speed, 15, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(15f, 15f), new Color(55, 196, 255) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 5f, 0.2f, 0.75f, 10f);
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break; 
                    }
                // Blast 16 is the last blast that spawns effects.
                case 16:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + inPosition, speed, 40, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position + inPosition, new Vector2(45f, 45f), new Color(255, 196, 46) * 0.85f, .15f, .2f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        Game1.effectManager.CreateDebrisNoResFix(42f, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, speed * 0.7f, Helper.FixX(12.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.PostEffect.shake.CreateShake(0.1f, 2f, 0.2f, 0.75f, 5f);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + inPosition, 22, 0.75f, Color.White * 0.35f);
                        inPosition.Y -= 17*Game1.Scaler1600;
                        AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                        break;
                    }
                // Blast 17 spawns nothing, but its overlay fader and timer reset above still run.
                // Afterwards blowCounter is 18, so Update stops calling Blow.
                case 17:
                    {
                        break;
                    }
            }
                
        }
    }
}
