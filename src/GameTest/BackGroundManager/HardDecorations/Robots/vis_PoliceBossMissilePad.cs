/*
 * Animates a rocket pad that slides in, brings its gate pieces together, deploys two side
 * launchers and arms two big rockets. Open spawns two field enemies and replaces both rockets,
 * then schedules every stage as a delay from the given pause. Close retracts launchers and gates
 * and fades the pad after pause + 350 ms. Update derives part offsets, scale and tint from the
 * fader alphas, then ticks the faders and both launchers. Draw slots the rockets between the pad's
 * parts, and Draw0/Draw1 split drawing at the pad fader's halfway mark.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using static GameTest.Core.Level;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;
using System.Runtime.Serialization.Json;
using GameTest.GameObject.Enemy;

using Helper1600 = GameTest.Utlities.Helper;

using ParticleSystem.ParticleSys;
using GameTest.GameObject.Weapons;
using GameTest.AudioPlayer;
using GameTest.Core;


using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class PoliceBossMissilePad
    {
        Rectangle main;

        List<ShipGearsHard> Gears;
        List<Fader> faders;
        float Scale;

        List<Fader> faderDist;
        List< Vector2> listDistance;

        PoliceBossBigRocket topRocket;
        PoliceBossBigRocket btmRocket;

        Vector2 topRocketPos;
        Vector2 btmRocketPos;

        /// <summary>
        /// These are the launcher anchors relative to the pad. At launcherDistFader alpha 1, the
        /// top launcher sits launcerDist (110 scaled units) above its anchor and the bottom
        /// launcher the same distance below.
        /// </summary>
        Vector2 topLauncherPos = new Vector2(100, 40) * Game1.Scaler1600;
        Vector2 btmLauncherPos = new Vector2(100, 25) * Game1.Scaler1600;

        Vector2 launcerDist = new Vector2(0, 110) * Game1.Scaler1600;
        Vector2 globalOffset = new Vector2(10, 5) * Game1.Scaler1600;
        int start, end, count, last;

        Rectangle tempRect;

       BaseEf light1;
       BaseEf light2;
       BaseEf light3;
       BaseEf light4;

        Fader playInFader;

        PoliceBossLauncher topLauncher;
        PoliceBossLauncher btmLauncher;

        Fader launcherDistFader;

        bool positive;
        int to;

        Fader gatesFader;

        public Vector2 position;
        float sirenRotation;
        float allScalar;
        Color dark;

        Vector2 shadowDist = new Vector2(25,25) * Game1.Scaler1600;
        /// <summary>
        /// This offset is subtracted in DrawShadow, so the full starting shadow offset is
        /// shadowDist − additionalShadowDist = (50, 50) scaled units.
        /// </summary>
        Vector2 additionalShadowDist = new Vector2(-25,-25) * Game1.Scaler1600;
        Vector2 shadowD;

        public PoliceBossMissilePad(Vector2 pos)
        {

            faders = new List<Fader>();

            Gears = new List<ShipGearsHard>();

            int start = (int)BasicLevelTexture.Humans.PoliceBoss_Rocket_Pad1;
            this.start = start;
            end = (int)BasicLevelTexture.Humans.PoliceBoss_Rocket_BtmBlueBtm;
            count = end - start;
            Scale = Game1.Scaler1600;

            // The loop is inclusive, so it builds count + 1 parts from PoliceBoss_Rocket_Pad1
            // through PoliceBoss_Rocket_BtmBlueBtm, and last is the index of the final part. The
            // GetLast* values are read right after each GetHumans call to pair with that part.
            for (int i = 0; i <= count; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + start));
                Gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }

            allScalar = 0.8f;

            playInFader = new Fader();faders.Add(playInFader);

            last = (int)BasicLevelTexture.Humans.PoliceBoss_Rocket_BtmBlueBtm - start;

            listDistance = new List<Vector2>(); 

            gatesFader = new Fader();gatesFader.slowSoft = true;faders.Add(gatesFader);

            // The five pairs use listDistance[0..4], and listDistance[5] serves only the final
            // part. Update therefore touches parts 0–9 plus last, so last must be past 9.
            to = 5;

            listDistance.Add(new Vector2(0, 15) * Game1.Scaler1600);
            listDistance.Add(new Vector2(0, 25) * Game1.Scaler1600);
            listDistance.Add(new Vector2(0, 35) * Game1.Scaler1600);
            listDistance.Add(new Vector2(0, 45) * Game1.Scaler1600);
            listDistance.Add(new Vector2(0, 45) * Game1.Scaler1600);
            listDistance.Add(new Vector2(50, 0) * Game1.Scaler1600);

            topRocket = new PoliceBossBigRocket(Level.StaticBulletManager, topRocketPos, true, this);
            btmRocket = new PoliceBossBigRocket(Level.StaticBulletManager, btmRocketPos, false, this);

            topRocketPos = new Vector2(120, 50) * Game1.Scaler1600;
            btmRocketPos = new Vector2(120, 90) * Game1.Scaler1600;

            tempRect = GameTest.Utlities.Helper.FixRect1600(new Rectangle(0, 0, 400, 400));

            topLauncher = new PoliceBossLauncher(position + topLauncherPos, false);
            btmLauncher = new PoliceBossLauncher(position + btmLauncherPos, true);

            launcherDistFader = new Fader();faders.Add(launcherDistFader);

            this.position = pos;
        }

        public void CreateSuck(Vector2 pos, int type, int time)
        {
            Level.StaticEnemyManager.enemies.Add(new PoliceBossField(Level.StaticBulletManager, pos, Vector2.Zero, false, (byte)type, 4500, time, 0));
        }

        public void UpdateLight(float miliseconds)
        {
        }

        public void Open(float pause)
        {
            // Spawns two field enemies at fixed scaled screen points, each with type 0 and a time
            // of 10000.
            CreateSuck(new Vector2(1350, 310) * Game1.Scaler1600, 0, 10000);
            CreateSuck(new Vector2(1350, 610) * Game1.Scaler1600, 0, 10000);

            playInFader.Start(0.003f);
            playInFader.waitPause = pause;

            gatesFader.Start(0.003f);
            gatesFader.waitPause = pause + 750f;

            // The current rockets are sent off with DieLeft before new ones are created at the pad
            // position and added to the enemy list.
            topRocket.DieLeft();
            btmRocket.DieLeft();

            AudioManager.PlayDelaySound(pause, "sfx_env_motor_movement_3");

            topRocket = new PoliceBossBigRocket(StaticBulletManager, topRocketPos + position, true, this);
            btmRocket = new PoliceBossBigRocket(StaticBulletManager, btmRocketPos + position, false, this);

            StaticEnemyManager.enemies.Add(topRocket);
            StaticEnemyManager.enemies.Add(btmRocket);

            // Timeline after the pause: pad fades in at 0, gates start at 750 ms, launchers slide
            // out at 2000, the top rocket starts at 3000, the launchers fire from 4000 and 6000,
            // and the bottom rocket starts at 12000.
            topRocket.Start(3000f + pause);
            btmRocket.Start(12000f + pause);

            launcherDistFader.Start(0.001f);
            launcherDistFader.waitPause = 2000f + pause;

            topLauncher.StartShoot(4000f + pause);
            btmLauncher.StartShoot(6000f + pause);
        }

        public void Close(float pause)
        {
            // No waitPause is set here for the launcher and gate faders. Only the pad body is
            // delayed, by pause + 350 ms, before its 500 ms fade.
            launcherDistFader.FadeOut(500f);

            playInFader.FadeOut(500f);
            playInFader.waitPause = pause + 350f;

            gatesFader.FadeOut(300f);

            topLauncher.StopShoot();
            btmLauncher.StopShoot();

            AudioManager.PlayDelaySound(pause, "sfx_env_motor_movement_3");
        }

        public void Update(float miliseconds)
        {
            allScalar = 0.8f + 0.075f * playInFader.Alpha;
            // The launchers are placed before the faders tick, so they use last frame's alpha. At
            // alpha 0 they sit on their anchors; at alpha 1 they are 110 scaled units away
            // vertically, in opposite directions.
            topLauncher.position = position + topLauncherPos - launcerDist * launcherDistFader.Alpha;
            btmLauncher.position = position + btmLauncherPos + launcerDist * launcherDistFader.Alpha;

            // Gate parts 2i and 2i+1 are pushed in opposite directions by listDistance[i], and the
            // push shrinks to zero as gatesFader reaches 1. For example, pair 0 at gate alpha 0
            // with allScalar 0.8 sits ±(0, 12) scaled units from its default spot.
            for (int i = 0; i < to; i++)
            {
                Gears[i * 2].position = listDistance[i] * (1f - gatesFader.Alpha) * allScalar;
                Gears[i * 2 + 1].position = -listDistance[i] * (1f - gatesFader.Alpha) * allScalar;
            }

            // The final part slides on x instead, by up to 50 × allScalar scaled units.
            Gears[last].position = listDistance[5] * (1f - gatesFader.Alpha) * allScalar;
            dark = Color.White * (0.5f + 0.5f * playInFader.Alpha);
            dark.A = 255;

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            topLauncher.Update(miliseconds);
            btmLauncher.Update(miliseconds);
        }

        /// <summary>
        /// As with Draw1, exactly one of the pair draws each frame, split at pad alpha 0.5.
        /// </summary>
        public void Draw0()
        {
            if (playInFader.Alpha < 0.5f)
                Draw();
        }

        public void Draw1()
        {
            if (playInFader.Alpha >= 0.5f)
                Draw();
        }

        public void Draw()
        {
            // Launcher rockets go under everything else. The launchers themselves are drawn only
            // once launcherDistFader has left 0.
            topLauncher.DrawRockets();
            btmLauncher.DrawRockets();

            if (launcherDistFader.Alpha > 0)
            {
                topLauncher.Draw();
                btmLauncher.Draw();
            }

            // Reverse order draws part 0 on top. Both big rockets are drawn right after part 14,
            // so higher-indexed parts end up under them and parts 0–13 over them. Part positions
            // scale DefaultPosition by allScalar and add globalOffset, (10, 5) scaled units, which
            // fades out as the pad comes in.
            for (int i = Gears.Count - 1; i >= 0; i--)
            {
                if (Gears[i].isDrawable)
                {
                    switch (i + 0)
                    {
                        case 14:
                            Game1.spriteBatch.Draw(Level.bossTexture, Gears[i].DefaultPosition * allScalar + position + Gears[i].position + globalOffset * (1f - playInFader.Alpha), Gears[i].source, dark, Gears[i].rotation, Gears[i].origin, Gears[i].Scale * allScalar, Gears[i].spriteEffects, 0);

                            topRocket.DrawBoss(dark, allScalar);
                            btmRocket.DrawBoss(dark, allScalar);
                            break;

                        default:

                            Game1.spriteBatch.Draw(Level.bossTexture, Gears[i].DefaultPosition * allScalar + position + Gears[i].position + globalOffset * (1f - playInFader.Alpha), Gears[i].source, dark, Gears[i].rotation, Gears[i].origin, Gears[i].Scale * allScalar, Gears[i].spriteEffects, 0);
                            break;
                    }
                }
            }
        }

        public void DrawShadow()
        {
            // Launcher rocket shadows appear only once the pad fader is at 1. The top launcher
            // needs launcherDistFader past 0.3, while the bottom one draws as soon as its fader
            // leaves 0.
            if (playInFader.Alpha == 1f)
            {
                topLauncher.DrawRocketsShadows();
                btmLauncher.DrawRocketsShadows();
            }
            if (launcherDistFader.Alpha > 0.3f)
            {
                topLauncher.Draw();
            }
            if (launcherDistFader.Alpha > 0)
            {
                btmLauncher.Draw();
            }

            // This equals (shadowDist − additionalShadowDist) × (1 − alpha): (50, 50) scaled units
            // at alpha 0, (20, 20) at 0.6 and zero at 1, so the shadow closes in as the pad
            // arrives.
            shadowD = shadowDist * (1f - playInFader.Alpha) - additionalShadowDist * (1f - playInFader.Alpha);
            if (playInFader.Alpha > 0.5f)
                for (int i = Gears.Count - 1; i >= 0; i--)
                {
                    if (Gears[i].isDrawable)
                    {
                        switch (i + 0)
                        {
                            case 14:
                                // Shadow parts use Scale × alpha rather than allScalar, so they
                                // grow with the fade-in. The rocket shadows receive the same
                                // offset and alpha.
                                Game1.spriteBatch.Draw(Level.bossTexture, Gears[i].DefaultPosition * allScalar + position + Gears[i].position - shadowD + globalOffset * (1f - playInFader.Alpha), Gears[i].source, dark, Gears[i].rotation, Gears[i].origin, Gears[i].Scale * (playInFader.Alpha), Gears[i].spriteEffects, 0);

                                topRocket.DrawShadowBoss(-shadowD, playInFader.Alpha);
                                btmRocket.DrawShadowBoss(-shadowD, playInFader.Alpha);
                                break;

                            default:

                                Game1.spriteBatch.Draw(Level.bossTexture, Gears[i].DefaultPosition * allScalar + position + Gears[i].position - shadowD + globalOffset * (1f - playInFader.Alpha), Gears[i].source, dark, Gears[i].rotation, Gears[i].origin, Gears[i].Scale * (playInFader.Alpha), Gears[i].spriteEffects, 0);
                                break;
                        }
                    }
                }
        }
    }
}
