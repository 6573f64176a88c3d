/*
 * Runs a screen-like background decoration that scrolls with the level and, by subtype 0 to 4,
 * plays a short scripted sequence: alert text, a spawned ammo bonus, two spawned DroidC enemies
 * with a looping alarm, a tower limit, or just a delayed fade-in. The constructor builds three
 * sprite layers, a list of Faders, the subtype's text and holograms. Update turns the screen on
 * once it scrolls into range, runs the subtype's steps, sets layer colors from fader alphas, then
 * updates every fader and hologram. The draw methods only read that state, and each new instance
 * resets the static ButtonsInvul and gologramFader.
 */
using System.Collections.Generic;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Player;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.GameObjectManager;
using GameTest.GameObject.Objects.Bonuses;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations;
using Microsoft.Xna.Framework.Audio;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class BigRobotEkran:HardDecoration
    {
        /// <summary>
        /// Handle of the alarm loop started by subtype 2; isSoundReady keeps the loop from being
        /// started or stopped twice.
        /// </summary>
        Cue cue;
        bool isSoundReady=true;

        Rectangle main;
        /// <summary>
        /// Three layers from consecutive robot atlas entries: 0 is drawn at full color, while 1 and
        /// 2 start transparent and are tinted from faders in Update.
        /// </summary>
        List<ShipGearsHard> Gears;
        /// <summary>
        /// Indices 0 to 4 are made first, then redLineFader (5), erorFader (6) and gologramFader
        /// (7) are appended, and Update advances all of them each frame.
        /// </summary>
        List<Fader> faders;
        string text;
        Bonus bonus;
        Enemy enemy1;
        Enemy enemy2;
        /// <summary>
        /// Alternate source rectangle for layer 1, used instead of its own source while
        /// redLineFader is visible.
        /// </summary>
        Rectangle redLine;
        Rectangle glass = new Rectangle(0,0,1478,1109);
        /// <summary>
        /// Replaced in the constructor by a scaled offset.
        /// </summary>
        Vector2 glassPos = new Vector2(-1478,0);
        string redLineText;
        Fader redLineFader;
        Vector2 redLineTextPos;
        List<RobotEkranHologram> holograms;
        /// <summary>
        /// One-shot flag for the shutdown that runs when the decoration leaves past the left edge.
        /// </summary>
        bool hologramStop;
        /// <summary>
        /// Makes the per-subtype setup in Update run once, on the first frame the screen is on.
        /// </summary>
        bool firstOn = true;
        /// <summary>
        /// Subtype 0 only: time spent with the red line visible; at 4000 ms the alert gives way to
        /// the next text.
        /// </summary>
        float timerTutorialProgram = 0;
        /// <summary>
        /// Subtype 0 delay after the alert step; set to -200 when it fires, so the &gt;= 0 check
        /// stops it counting and the step never repeats.
        /// </summary>
        float timerTutor = 0;
        string textTower; string textEnergy; string textMatter;
        Fader erorFader;

        Vector2 texpos;
        bool on;
        float timer;
        float randomTimer;

        /// <summary>
        /// Static, so each new screen replaces it; it drives the jittered ghost copies of layer 1
        /// and of the text.
        /// </summary>
        public static Fader gologramFader;
        /// <summary>
        /// Static; true from construction until the subtype's step clears it.
        /// </summary>
        public static bool ButtonsInvul;
        /// <summary>
        /// Jitter offsets for the ghost copies, re-rolled about every 16 ms in Update.
        /// </summary>
        Vector2 randomizer;
        Vector2 randomizer2;
        Vector2 randomizer3;
        Vector2 randomizer4;
        bool switchAmmo;
        /// <summary>
        /// Subtype 0 one-shot flags: tutorred marks the end of the alert step, maksvel the first
        /// showing of holograms[2].
        /// </summary>
        bool tutorred;
        bool maksvel;

        /// <summary>
        /// Builds the layers, faders, control hint strings and the subtype's holograms. The
        /// hologram order matters, because Update reaches them by index.
        /// </summary>
        public BigRobotEkran(Vector2 pos, int subtype)
            : base(pos, Vector2.Zero, subtype)
        {
            holograms = new List<RobotEkranHologram>();
            zSpeed = 1;
            ButtonsInvul = true;
            Gears = new List<ShipGearsHard>();
            // First atlas entry; the loop loads this entry and the next two.
            int procount = 633;
            Scale = Game1.Scaler1600 * 0.9f;
            for (int i = 0; i < 3; i++)
            {
                this.Gears.Add(new ShipGearsHard());
                this.Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + procount));
                // GetLastPlacement, GetLastOrigin and GetLastRotation describe the entry fetched
                // just before, so they must be read right after each GetRobots call.
                this.Gears[i].DefaultPosition = this.Gears[i].position = (BasicLevelTexture.GetLastPlacement * Scale);
                this.Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                this.Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                this.Gears[i].isDrawable = true;
                this.Gears[i].color = Color.White;
                this.Gears[i].Scale = this.Scale;
            }
            redLine = new Rectangle(2, 1204, 870, 101);
            glassPos = new Vector2(-1150, 0) * Scale;
            // Moves layer 1's source rectangle two pixels down in the atlas.
            Gears[1].source.Y += 2;

            faders = new List<Fader>();
            faders.Add(new Fader());
            faders[0].Alpha = 0;
            faders.Add(new Fader());
            faders[1].Alpha = 0;
            // Faders 1, 2 and 4 are already running at construction; 0 and 3 start only when
            // Update turns the screen on.
            faders[1].Start(0.015f, true);
            faders.Add(new Fader());
            faders[2].Alpha = 0;
            faders[2].Start(0.0005f, true, 0, 0, 0.75f, 1f);

            faders.Add(new Fader());
            faders[3].Alpha = 0;

            faders.Add(new Fader());
            faders[4].Alpha = 0;
            faders[4].Start(0.0005f, true, 0, 0, 0.75f, 1f);

            // Layers 1 and 2 stay invisible until faders[0] rises above zero.
            Gears[1].color = Color.White * 0;
            Gears[2].color = Color.White * 0;
            text = "";

            texpos = new Vector2(255, 521) * Scale;
            redLineFader = new Fader();
            faders.Add(redLineFader);

            erorFader = new Fader();
            faders.Add(erorFader);

            gologramFader = new Fader();
            faders.Add(gologramFader);

            // Hint strings are built from the current bindings for the active input type;
            // textEnergy and textMatter are shown later by Update.
            switch (Game1.inputType)
            {
                case Game1.InputType.Keyboard:
                    textTower = "舱口炮塔。按 '" + Controls.ETower+"/"+Controls.KTower + "'";
				    textEnergy = "能量武器。按 '" + Controls.EWeapon + "'";
				    textMatter = "物质武器。按 '" + Controls.KWeapon + "'";
                    break;
                case Game1.InputType.GamePad:
			        textTower = "舱口炮塔。按 '" + Controls.GetButtonName(Controls.TowerModeGP) + " + " + Controls.GetButtonName(Controls.EWeaponGP) + "/" + Controls.GetButtonName(Controls.KWeaponGP) + "'";
				    textEnergy = "能量武器。按 '" + Controls.GetButtonName(Controls.EWeaponGP) + "'";
				    textMatter = "物质武器。按 '" + Controls.GetButtonName(Controls.KWeaponGP) + "'";
                    break;
            }

            // Sets the first text, its position and the holograms for each subtype. Subtypes 0 and
            // 2 also start redLineFader, which switches DrawMid to the red text and the redLine
            // source.
            switch(subtype)
            {
                case 0:
                    text = textEnergy;
                    texpos = new Vector2(405, 525) * Scale;
                    text="检测到未知船只";
                    texpos = new Vector2(405, 525) * Scale;
                    holograms.Add(new RobotEkranHologramEnergyWeapon(position));
                    holograms.Add(new RobotEkranHologramEnergyWeaponButton(position));
                    holograms.Add(new RobotEkranHologramBigPlayer(position));
                    redLineFader.Start(0.005f, true, 0, 0, 0.15f, 1f);
                    // Holds the subtype 0 red line back for 15000 ms.
                    redLineFader.waitPause = 15000;
                    redLineText = "执行警报协议";
                    redLineTextPos = new Vector2(455, 525) * Scale;
                    break;
                case 1:
                    text = "捡起物质";
                    texpos = new Vector2(505, 825) * Scale;
                    holograms.Add(new RobotEkranHologramKineticBonus(position));
                    holograms.Add(new RobotEkranHologramKineticWeapon1(position));
                    holograms.Add(new RobotEkranHologramKineticWeaponButton(position));
                    break;
                case 2:
                    text = " 收集金蛋和金属蛋";
                    texpos = new Vector2(405, 525) * Scale;
                    holograms.Add(new RobotEkranHologramGeometry(position));
                    redLineFader.Start(0.005f, true, 0, 0, 0.15f, 1f);
                    redLineText = "错误！错误！错误！";
                    redLineTextPos = new Vector2(455, 525) * Scale;
                    break;
                case 3:
                    text = textTower;
                    texpos = new Vector2(405, 525) * Scale;
                    holograms.Add(new RobotEkranHolgramCannon(position));
                    holograms.Add(new RobotEkranHologramEnergyWeaponButton2(position));
                    break;
                case 4:
                    text = "前进到周边设施。";
                    texpos = new Vector2(405, 525) * Scale;
                    // Subtype 4 delays its fade-in by 13000 ms; layer 1's fader and the jitter
                    // start 250 ms after layer 2's.
                    float zero = 13000;
                    faders[0].Start(0.00085f);
                    faders[0].waitPause = zero;

                    faders[3].Start(0.00085f);
                    faders[3].waitPause = 250 + zero;

                    gologramFader.Start(0.005f, true, 400, 3000);
                    gologramFader.Alpha = 0;
                    gologramFader.waitPause = 250 + zero;
                    break;
            }

            // Width is 1.3 times layer 0's scaled source width.
            width = (int)(Gears[0].source.Width * Game1.Scaler1600 * 1.3f);
            
        }

        public override void Update(float miliseconds)
        {
            // Both timers count milliseconds since construction; randomTimer is reset each time
            // the jitter is re-rolled.
            timer += miliseconds;
            randomTimer += miliseconds;

            // Once the decoration is 100 scaled units past the left edge, it shuts down once:
            // holograms off, faders out and one last flicker. Subtypes 0, 1 and 3 also start music
            // track 1.
            if (!hologramStop && position.X < -100 * Game1.Scaler1600)
            {
                hologramStop = true;
                for (int i = 0; i < holograms.Count; i++)
                {
                    holograms[i].Off(0);
                }
                faders[1].FadeOut(500,0);
                faders[2].FadeOut(500, 0);
                faders[3].FadeOut(500,0);
                faders[4].FadeOut(500, 0);
                gologramFader.Start(0.005f, true, 400, 3000);
                gologramFader.Alpha = 0;
                gologramFader.waitPause = 250;
                switch (subType)
                {
                    case 4: 
                        break;
                    case 0: case 1: case 3:
                        AudioManager.StartTrack(1, 8500);
                        break;
                }

            }

            // Re-rolls all four jitter offsets in scaled units roughly every 16 ms, so the ghost
            // copies shake independently of frame rate.
            if (randomTimer >= 16)
            {
                randomTimer = 0;
                this.randomizer.X = Helper.Rand(3,3) * Game1.Scaler1600;
                this.randomizer.Y = Helper.Rand(-3, 3) * Game1.Scaler1600;
                this.randomizer2.X = Helper.Rand(-3, 3) * Game1.Scaler1600;
                this.randomizer2.Y = Helper.Rand(3, 3) * Game1.Scaler1600;
                this.randomizer3.X = Helper.Rand(3, 3) * Game1.Scaler1600;
                this.randomizer3.Y = Helper.Rand(-3, 3) * Game1.Scaler1600;
                this.randomizer4.X = Helper.Rand(-3, 3) * Game1.Scaler1600;
                this.randomizer4.Y = Helper.Rand(3, 3) * Game1.Scaler1600;
            }
            
            

            // Subtypes other than 0 turn on after 5000 ms, if the level is not scrolling backwards
            // and the screen's X is below 1050 scaled units (1050 when Scaler1600 is 1).
            if (timer > 5000 && subType != 0)
            if (!on && Level.additionalSpeed > -0.0001f && position.X < 1050 * Game1.Scaler1600)
            {
                on = true;
                faders[0].Start(0.00085f);
                faders[3].Start(0.00085f);
                    faders[3].waitPause = 250;
                gologramFader.Start(0.005f, true, 400, 3000);
                gologramFader.Alpha = 0;
                gologramFader.waitPause = 250;
                switch (subType)
                {
                    case 3:
                        // Subtype 3 staggers its two holograms by 150 ms; subtype 1 shows only its
                        // bonus hologram for now.
                        holograms[0].On(0);
                        holograms[1].On(150);
                        break;
                    case 1:
                        holograms[0].On(0);
                        break;
                }
                
            }

            // Subtype 0 waits 6000 ms but turns on farther right (X below 1550 scaled) and skips
            // the speed check; its holograms are handled in the per-subtype switch.
            if (timer > 6000 && subType == 0)
                if (!on && position.X < 1550 * Game1.Scaler1600)
                {
                    on = true;
                    faders[0].Start(0.00085f);
                    faders[3].Start(0.00085f);
                    faders[3].waitPause = 250;
                    gologramFader.Start(0.005f, true, 400, 3000);
                    gologramFader.Alpha = 0;
                    gologramFader.waitPause = 250;
                }











            // Per-subtype script, run every frame while the screen is on; each step is guarded by
            // a flag or a condition, so it fires once.
            if (on)
            {
                switch (subType)
                {
                    case 0:
                        if (!maksvel && on)
                        {
                            maksvel = true;
                            // holograms[2] is the big player hologram added third in the
                            // constructor.
                            holograms[2].On(150);
                        }


                        // While the red line shows, the big player hologram's first four gears
                        // turn red, with alpha 0.35 + 0.65 × red alpha (0.675 at red alpha 0.5);
                        // otherwise they are blue.
                        if (redLineFader.Alpha > 0)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                holograms[2].Gears[i].defColor = new Color(147, 48, 51) * (0.35f + 0.65f * redLineFader.Alpha);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                holograms[2].Gears[i].defColor = new Color(48, 117, 147);
                            }
                        }

                        if (on)
                        {
                            if (redLineFader.Alpha > 0)
                            {
                                // Counts only while the red line is visible; after 4000 ms the red
                                // line fades out over 1000 ms and the text changes.
                                timerTutorialProgram+=miliseconds;
                                if (timerTutorialProgram > 4000 && !tutorred)
                                {
                                    text = textEnergy;
                                    texpos = new Vector2(405, 525) * Scale;
                                    redLineFader.FadeOut(1000, 0);
                                    text = "运行系统检查项目";
                                    texpos = new Vector2(415, 525) * Scale;
                                    tutorred = true;
                                }
                            }

                            // 2500 ms after the alert step, the energy weapon and button holograms
                            // replace the big player and ButtonsInvul is cleared.
                            if (tutorred)
                            {
                                if (timerTutor >=0)
                                    timerTutor += miliseconds;
                                if (timerTutor > 2500)
                                {
                                    timerTutor = -200;
                                    text = textEnergy;
                                    texpos = new Vector2(405, 525) * Scale;
                                    holograms[0].On(150);
                                    holograms[1].On(150);
                                    holograms[2].Off(150);
                                    ButtonsInvul = false;
                                }
                            }

                        }
                        break;
                    case 1:
                        // First frame on: spawns an ammo bonus at a fixed point scaled by
                        // Game1.SCALE and starts music track 0; later frames watch whether that
                        // bonus is still alive.
                        if (firstOn)
                        {
                            bonus = new AmmoBonusSmall(new Vector2(645 * Game1.SCALE, 540 * Game1.SCALE), Vector2.Zero, true);
                            BonusManager.bonusesList.Add(bonus);
                            firstOn = false;
                            ButtonsInvul = false;
                            switchAmmo = false;
                            AudioManager.StartTrack(0, 5000);
                        }
                        else
                        {
                            // Bonus collected: the hint moves to the matter weapon holograms and
                            // the jitter restarts.
                            if (!bonus.isAlive && !switchAmmo)
                            {

                                    text = textMatter;
                                    texpos = new Vector2(405, 525) * Scale;
                                    holograms[0].Off(0);
                                    holograms[1].On(150);
                                    holograms[2].On(150);
                                    switchAmmo = true;
                                    gologramFader.StopOut();
                                    gologramFader.Start(0.005f, true, 400, 3000);
                                    gologramFader.Alpha = 0;
                                    gologramFader.waitPause = 250;
                            }
                            // This also runs after collection, in the same frame as the block
                            // above. With the player's tempAmmo at or below 25 (and the level not
                            // reversing), it respawns the bonus and returns to the pick-up step,
                            // which wins that frame.
                            if (!bonus.isAlive && Level.playerCopy.tempAmmo <= 25 && Level.additionalSpeed >-0.00001f)
                            {

                                text = "捡起物质";
                                texpos = new Vector2(505, 825) * Scale;
                                holograms[0].On(150);
                                holograms[1].Off(0);
                                holograms[2].Off(0);
                                bonus = new AmmoBonusSmall(new Vector2(645 * Game1.SCALE, 540 * Game1.SCALE), Vector2.Zero, true);
                                BonusManager.bonusesList.Add(bonus);
                                switchAmmo = false;
                                gologramFader.StopOut();
                                gologramFader.Start(0.005f, true, 400, 3000);
                                gologramFader.Alpha = 0;
                                gologramFader.waitPause = 250;
                            }

                        }
                        break;
                    case 2:
                        // First frame on: two DroidC enemies spawn above and below the screen with
                        // opposite vertical vectors, and the checkpoint is set to 1 unless this is
                        // a checkpoint level or the difficulty is Very_Hard.
                        if (firstOn)
                        {
                            enemy1 = new DroidC(Level.StaticBulletManager,new Vector2(800, -225), new Vector2(0, 200));
                            enemy2 = new DroidC(Level.StaticBulletManager, new Vector2(800, 925), new Vector2(0, -200));
                            Level.StaticEnemyManager.enemies.Add(enemy1);
                            Level.StaticEnemyManager.enemies.Add(enemy2);

                            firstOn = false;
                            if (!Level.CheckPointLevel)
                            if (Game1.Difficulty != Game1.GameDifficulty.Very_Hard)
                            {
                                PlayerVariables.CheckPoint = 1;
                                ScoreSpellManager.addenemy = false;
                                ScoreSpellManager.addgeom = false;
                            }

                            if (isSoundReady)
                            {
                                cue = AudioManager.PlayLoop("sfx_env_alarm_1");
                                isSoundReady = false;
                            }
                        }
                        else
                        {
                            // The ButtonsInvul check makes this run once: when both droids are
                            // dead, the red line fades, the geometry hologram shows and the alarm
                            // loop stops.
                            if (!enemy1.IsAlive && !enemy2.IsAlive && ButtonsInvul)
                            {
                                ButtonsInvul = false;
                                redLineFader.FadeOut(500, 0);
                                holograms[0].On(250);

                                if (!isSoundReady)
                                {
                                    AudioManager.StopLoop(cue);
                                    isSoundReady = true;
                                }
                            }
                        }
                        break;
                    case 3:
                        // Limits the player to one tower for this level and clears ButtonsInvul
                        // once.
                        if (firstOn)
                        {
                            Level.playerCopy.MaxTowerPerLevel = 1;
                            AudioManager.StartTrack(0, 5000);
                            ButtonsInvul = false;
                            firstOn = false;
                        }
                        break;
                }
            }
            
            // While faders[0] is below 0.6, layer 2 flickers at faders[1] × faders[2] (0.5 × 0.8 =
            // 0.4); from 0.6 up it follows faders[2] alone. Layer 1 works the same way, keyed on
            // faders[3] and settling on faders[4].
            if (faders[0].Alpha > 0)
            {
                if (faders[0].Alpha < 0.6f)
                    Gears[2].color = Color.White * (faders[1].Alpha * faders[2].Alpha);
                else
                   Gears[2].color = Color.White * (faders[2].Alpha);

                if (faders[3].Alpha < 0.6f)
                    Gears[1].color = Color.White * (faders[1].Alpha * faders[2].Alpha);
                else
                    Gears[1].color = Color.White * (faders[4].Alpha);
            }

            base.Update(miliseconds);

            // Faders update after they are read above, so colors lag the faders by one frame.
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            
            // Holograms get the current position so they move with the screen.
            for (int i = 0; i < holograms.Count; i++)
                    holograms[i].Update(miliseconds,position);
        }

        public override void DrawMid0()
        {
            base.DrawMid0();
        }
        public override void DrawBtm()
        {
            // Glass sits behind everything at a scaled offset from the screen position.
            Game1.spriteBatch.Draw(Level.decotationTexture9, glassPos + position, glass, Color.White, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Draw order: layer 0, layer 1 (or the red line), holograms, layer 2, then the text on
        /// top.
        /// </summary>
        public override void DrawMid()
        {
            int i = 0;
            Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position, Gears[i].source, Gears[i].color, this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
            i = 1;
            // With no red line, layer 1 is drawn normally, plus two jittered ghosts at 70% of
            // gologramFader's alpha.
            if (redLineFader.Alpha == 0)
            {
                if (gologramFader.Alpha > 0)
                {
                    Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position+randomizer3, Gears[i].source, Gears[i].color * (gologramFader.Alpha*0.7f), this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
                    Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position + randomizer4, Gears[i].source, Gears[i].color * (gologramFader.Alpha * 0.7f), this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
                }
                    Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position, Gears[i].source, Gears[i].color, this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
            }
            else
            {
                if (gologramFader.Alpha > 0)
                {
                    Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position+randomizer3, redLine, Gears[i].color * (gologramFader.Alpha * (1 - redLineFader.Alpha) * 0.7f), this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
                    Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position + randomizer4, redLine, Gears[i].color * (gologramFader.Alpha * (1 - redLineFader.Alpha) * 0.7f), this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
                }
                // The main red-line copy dims as the red line fades in: 0.5 + 0.5 × (1 − red
                // alpha), so 1 at red alpha 0 and 0.5 at red alpha 1.
                Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position, redLine, Gears[i].color * ((1 - redLineFader.Alpha) * 0.5f + 0.5f), this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
            }

            for (int t = 0; t < holograms.Count; t++)
            {
                    holograms[t].Draw();
            }

            i = 2;
            Game1.spriteBatch.Draw(Level.decotationTexture8, Gears[i].position + position, Gears[i].source, Gears[i].color, this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);

            // Same offset for every text copy, in scaled units.
            Vector2 MatrixShift = new Vector2(25, 10) * Game1.Scaler1600;

            // Text alpha comes from layer 2's A channel, so the text fades with that layer; the
            // main copy uses 55% of it and the ghosts 35% × gologram alpha.
            if (redLineFader.Alpha == 0)
            {
                if (gologramFader.Alpha > 0)
                {

                    Game1.spriteBatch.DrawString(Game1.scoreFont22, text, position + texpos + randomizer + MatrixShift, new Color(100, 200, 255) * ((Gears[2].color.A / 255f) * 0.35f  * gologramFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                    Game1.spriteBatch.DrawString(Game1.scoreFont22, text, position + texpos + randomizer2 + MatrixShift, new Color(100, 200, 255) * ((Gears[2].color.A / 255f) * 0.35f  * gologramFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                }

                Game1.spriteBatch.DrawString(Game1.scoreFont22, text, position + texpos + MatrixShift, new Color(100, 200, 255) * ((Gears[2].color.A / 255f) * 0.55f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            }
            else
            {
                // Red text is further multiplied by redLineFader's alpha, so it fades together
                // with the red line.
                if (gologramFader.Alpha > 0)
                {
                    Game1.spriteBatch.DrawString(Game1.scoreFont22, redLineText, position + redLineTextPos + randomizer + MatrixShift, new Color(255, 100, 100) * (redLineFader.Alpha * ((Gears[2].color.A / 255f) * 0.55f  * gologramFader.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                    Game1.spriteBatch.DrawString(Game1.scoreFont22, redLineText, position + redLineTextPos + randomizer2 + MatrixShift, new Color(255, 100, 100) * (redLineFader.Alpha * ((Gears[2].color.A / 255f) * 0.55f  * gologramFader.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                }
                Game1.spriteBatch.DrawString(Game1.scoreFont22, redLineText, position + redLineTextPos + MatrixShift, new Color(255, 100, 100) * (redLineFader.Alpha * ((Gears[2].color.A / 255f) * 0.55f)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            }
            
        }
        /// <summary>
        /// Sun and shadow masks use only layer 0.
        /// </summary>
        public override void DrawSunMask()
        {
            int i = 0;
            Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position, Gears[i].source, Gears[i].color, this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
        }
        public override void DrawShadowsMask()
        {
            int i = 0;
            Game1.spriteBatch.Draw(Level.decotationTexture7, Gears[i].position + position, Gears[i].source, Gears[i].color, this.Gears[i].rotation, this.Gears[i].origin, this.Gears[i].Scale, this.Gears[i].spriteEffects, 0f);
        }
    }
}
