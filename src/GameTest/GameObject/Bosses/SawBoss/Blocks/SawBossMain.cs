/*
 * Runs one boss encounter: the constructor builds sprite parts, faders, lightings, sirens, laser,
 * screen, shield and towers, and Update drives them once per frame from elapsed milliseconds. Most
 * behaviour keys off faders[0].Alpha. At 0 the disk cycle runs: DiskPattern launches a bouncing
 * saw, and SawUpdate catches it against hit rectangles and relaunches it from the other side. When
 * a saw reaches the rotor rectangle, GoRage raises faders[0], advances the laser pattern and
 * schedules towers, so lights, rotor shake and shard commands come alive until that fader falls
 * back to 0. State is shared through the static diskTimer, diskAllive and towers and through
 * StaticEnemyManager.geometries, which SawUpdate and the draw passes scan by type.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using static GameTest.Core.Level;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.GameObject.Geometries.Humans;
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using GameTest.GameObjectManager;
using GameTest.GameObject.Geometries.Robots;

namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
    /// <summary>
    /// Holds the whole boss state. Update must run each frame before the draw passes (DrawSub,
    /// DrawLightMask254, Draw2, DrawDist, DrawLights254), because positions and colours are derived
    /// in Update and only read when drawing.
    /// </summary>
    class SawBossMain
    {
        #region level
        /// <summary>
        /// Calm window in milliseconds, compared with the summed miliseconds from Update, so the
        /// score drain starts after 170 seconds of boss time.
        /// </summary>
        private float time = 170000f;
        private float timerS = 0f;
        /// <summary>
        /// Interval in milliseconds between score deductions once the calm window is over, giving
        /// about 6.7 deductions per second.
        /// </summary>
        private float timeSubstract = 150f;
        /// <summary>
        /// Worked values: a Difficulty whose int value is 0 gives -10 and one whose int value is 2
        /// gives -30, passed to ScoreSpellManager.PointsMinus on each tick.
        /// </summary>
        private int DeltaPoints = -10 * ((int)Game1.Difficulty + 1);
        /// <summary>
        /// Flips to false once timerS passes time and is never set back to true in this class.
        /// </summary>
        bool Calm = true;
        #endregion

        #region fields
        /// <summary>
        /// Eleven faders, indexed by role: 0 is the rage gauge; 1 to 3 slide gears 0, 1 and 3; 4
        /// and 5 light the top and bottom launch gears; 6 and 7 blink gears 10 to 14; 8 and 9 show
        /// the gate state; 10 pulls the laser back.
        /// </summary>
        public List<Fader> faders = new List<Fader>();
        private List<ShipGearsHard> gears = new List<ShipGearsHard>();
        List<SawBossGlass> glass;
        List<SawBossSiren> sirens = new List<SawBossSiren>();
        private Vector2 position;
        private float Scale;
        private SawBossRotor rotor;
        private SawBossLaser laser;
        private SawBossEkran ekran;
        /// <summary>
        /// Static, so each new boss replaces the tower spot that the rest of the game reaches
        /// through this field.
        /// </summary>
        public static SawTowerSpot towers;
        /// <summary>
        /// Damage overlays, each with its own fader; this class only updates and draws those faders
        /// and never starts them.
        /// </summary>
        public List<ShipGearsHard> damages = new List<ShipGearsHard>();
        HumanIB2Chain chain;
        SawBossShield shield;
        #endregion
        public SawBossMain(Vector2 position)
        {
            glass = new List<SawBossGlass>();
            // Clears the speed left over from a previous saw so the first disk of this fight
            // starts from rest.
            HumanGeomSaw2Bouncing.lastspeed = Vector2.Zero;          
            // The rectangle enemy is added to the shared enemy list; only that list keeps a
            // reference to it.
            ComplexEnemy rr = new SawBossRects(new Vector2(1400, 100));
            StaticEnemyManager.enemies.Add(rr);
            towers = new SawTowerSpot(position);
            // Offsets (r) and scales (rs) of the four dark panels drawn in Draw2; the 20x20 white
            // source scaled by rs[1]=(15,24) covers 300x480 units before Scaler1600.
            r[0] = new Vector2(43, 38) * Game1.Scaler1600;
            r[1] = new Vector2(81, 44) * Game1.Scaler1600;
            r[2] = new Vector2(50, 571) * Game1.Scaler1600;
            r[3] = new Vector2(155, 524) * Game1.Scaler1600;
            rs[0] = new Vector2(5, 10) * Game1.Scaler1600;
            rs[1] = new Vector2(15, 24) * Game1.Scaler1600;
            rs[2] = new Vector2(5, 10) * Game1.Scaler1600;
            rs[3] = new Vector2(10, 13) * Game1.Scaler1600;
            #region faders
            faders = new List<Fader>();
            // Exactly eleven faders are created; Update and SawUpdate index up to faders[10], so
            // this count must not shrink.
            for (int i = 0; i < 11; i++)
                faders.Add(new Fader());
            // diskTimer is static, so it is reset here; otherwise time counted for an earlier boss
            // would leak into this one.
            diskTimer = 0;
            rotor = new SawBossRotor(position + rotorPos);
            // pf doubles the three slider speeds, for example 0.00058 * 2 = 0.00116 for faders[1].
            float pf = 2f;
            faders[1].Start((float)0.00058f * pf, true, 0);
            faders[1].startFrom0 = true;
            faders[2].Start((float)0.00044f * pf, true, 0);
            faders[2].startFrom0 = true;
            // faders[2] starts halfway and faders[3] starts full, so the three slides are out of
            // phase from the first frame.
            faders[2].Alpha = 0.5f;
            faders[3].Start((float)0.001f * pf, true, 0);
            faders[3].startFrom0 = true;
            faders[3].Alpha = 1f;
            // faders[6] oscillates between 0.5 and 1 rather than 0 and 1, so gear 10 never fully
            // disappears while rage is on.
            faders[6].Start(0.005f, true, 0, 0, 0.5f, 1f);
            faders[6].SaveBaseSpeed();
            faders[7].Start(0.0025f, true, 0, 0);
            // faders[8] = 1 means the gate is intact and faders[9] = 0 means it has not been hit;
            // SawUpdate compares these exact values.
            faders[8].Alpha = 1f;
            faders[9].Alpha = 0;
            // Base speeds are saved after every Start above, so the saved value is the configured
            // speed that SetAllSpeedPercent in Update scales against.
            for (int i = 0; i < faders.Count; i++)
                faders[i].SaveBaseSpeed();
            #endregion
            #region sirens
            sirens = new List<SawBossSiren>(4);
            // Four sirens at the corners; the diagonal pairs get opposite signs (-0.008 and
            // 0.008).
            sirens.Add(new SawBossSiren(new Vector2(159, 136) * Game1.Scaler1600, -0.008f));
            sirens.Add(new SawBossSiren(new Vector2(159, 660) * Game1.Scaler1600, 0.008f));
            sirens.Add(new SawBossSiren(new Vector2(320, 136) * Game1.Scaler1600, 0.008f));
            sirens.Add(new SawBossSiren(new Vector2(320, 660) * Game1.Scaler1600, -0.008f));
            #endregion
            #region gears      
            // Gear sprites come from consecutive Humans enum values 420 to 438; gears[i] is cast
            // from i + 420, so the draw switch and the colour lines in Update depend on this
            // order.
            int i1 = 420;
            Scale = Game1.Scaler1600;
            gears = new List<ShipGearsHard>();

            for (int i = 0; i < 19; i++)
            {
                gears.Add(new ShipGearsHard());
                // The placement and origin read below belong to the sprite just requested, so
                // GetLastPlacement and GetLastOrigin must follow this GetHumans call.
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + i1));
                BasicLevelTexture.newSystem = true;
                Vector2 pr;
                // Position is stored relative to the boss; Draw2 adds the live boss position each
                // frame.
                gears[i].position = pr = BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].DefaultPosition = pr;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].ScaleVect.X = Game1.Scaler1600;
                gears[i].ScaleVect.Y = Game1.Scaler1600; 
            }


            // Damage sprites use enum values 476 to 488, scale 1.1 and a shift of 35 units upward
            // so they sit over the enlarged body.
            i1 = 476;
            Scale = Game1.Scaler1600 * 1.1f;
            damages = new List<ShipGearsHard>();
            for (int i = 0; i < 13; i++)
            {
                damages.Add(new ShipGearsHard());
                damages[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + i1));
                Vector2 pr;
                damages[i].position = pr = BasicLevelTexture.GetLastPlacement * Scale + new Vector2(0, -35) * Game1.Scaler1600;
                damages[i].DefaultPosition = pr;
                // Each damage sprite gets its own fader; Update advances all of them and Draw2
                // uses their alpha as the sprite opacity.
                damages[i].fader = new Fader();
                damages[i].Scale = Scale;
            }
            // Scale is restored to the base factor after the 1.1 pass because later code still
            // reads it.
            Scale = Game1.Scaler1600;
            // The two sliding gears are stretched vertically four times.
            gears[0].ScaleVect.Y *= 4;
            gears[1].ScaleVect.Y *= 4;
            #endregion

            #region laser
            laser = new SawBossLaser(position);
            #endregion

            this.position = position;
            #region lightings
            // Twenty-seven lightings in total: two rows of six, then three clusters of five. Draw2
            // draws indices 0 to 11 under gear 6 and 12 onward after the damage sprites.
            lightings = new List<SawBossLighting>();
            for (int i = 0; i < 6; i++)
            {
                // Top row: x runs 118, 136, ... 208 at y 334; the rotation fields take -15 and 15
                // as written.
                lightings.Add(new SawBossLighting(new Vector2(118 + 0 * 5 + i * 18, 334) * Game1.Scaler1600));
                lightings[i].maxRandomRot = -15;
                lightings[i].minRandomRot = 15;
                lightings[i].zeroChance = 20;
                lightings[i].timeWait = 32;
                lightings[i].alpha = 1f;
            }
            for (int i = 0; i < 6; i++)
            {
                // Bottom row at y 506, starting 7 units further right, with rotation fields 165
                // and 195.
                lightings.Add(new SawBossLighting(new Vector2(125 - 0 * 5 + i * 18, 506) * Game1.Scaler1600));
                lightings[i + 6].maxRandomRot = 165;
                lightings[i + 6].minRandomRot = 195;
                lightings[i + 6].zeroChance = 20;
                lightings[i + 6].timeWait = 32;
                lightings[i + 6].alpha = 1f;
            }
            for (int i = 0; i < 5; i++)
            {
                // Each cluster stacks five lights at one point with a full 0 to 360 rotation range
                // and a random alpha of 0.6 to 0.9.
                lightings.Add(new SawBossLighting(new Vector2(290, 329) * Game1.Scaler1600));
                lightings.Last().maxRandomRot = 360;
                lightings.Last().minRandomRot = 0;
                lightings.Last().zeroChance = 20;
                lightings.Last().timeWait = 32;
                lightings.Last().alpha = Helper.Rand(0.6f, 0.9f);
                // ScaleAll for i = 0..4 gives 0, 0.16, 0.32, 0.48 and 0.64, so the stacked lights
                // nest in size.
                lightings.Last().ScaleAll = i / (float)5f * 0.8f;
            }
            for (int i = 0; i < 5; i++)
            {
                lightings.Add(new SawBossLighting(new Vector2(290, 413) * Game1.Scaler1600));
                lightings.Last().maxRandomRot = 360;
                lightings.Last().minRandomRot = 0;
                lightings.Last().zeroChance = 20;
                lightings.Last().timeWait = 32;
                lightings.Last().alpha = Helper.Rand(0.6f, 0.9f);
                lightings.Last().ScaleAll = i / (float)5f * 0.8f;
            }
            for (int i = 0; i < 5; i++)
            {
                lightings.Add(new SawBossLighting(new Vector2(290, 514) * Game1.Scaler1600));
                lightings.Last().maxRandomRot = 360;
                lightings.Last().minRandomRot = 0;
                lightings.Last().zeroChance = 20;
                lightings.Last().timeWait = 32;
                lightings.Last().alpha = Helper.Rand(0.6f, 0.9f);
                lightings.Last().ScaleAll = i / (float)5f * 0.8f;
            }
            #endregion

            #region ekran
            // The screen sits 1250 units left of the boss origin and follows the boss position
            // passed to it in Update.
            ekran = new SawBossEkran(new Vector2(-1250, 0) * Game1.Scaler1600);
            diskAllive = false;
            diskTimer = 0;

            // Area that burns the player while ishothit is set and the screen glow is above 0.7.
            hitHotRect = Helper.FixRect1600(new Rectangle(1050, 150, 300, 700));
            ishothit = false;
            #endregion

            // Score pool for the fight: 10000 times (Difficulty + 1), which the deductions in
            // Update then reduce.
            ScoreSpellManager.SetPoints(10000 * ((int)Game1.Difficulty + 1));
            // The shield goes into the shared geometry list and is drawn through DrawBB and
            // DrawDist; GoRage toggles it on and off.
            shield = new SawBossShield(new Vector2(1380, 360) * Game1.Scaler1600, Vector2.Zero, 90, 240);
            StaticEnemyManager.geometries.Add(shield);
        }
        /// <summary>
        /// Static, shared with any code that calls DiskLeftRight; counts idle time only while
        /// faders[0].Alpha is 0 and no disk is alive.
        /// </summary>
        static public float diskTimer = 0;
        /// <summary>
        /// Static flag; Disk refuses to launch while it is true, so callers clear it first to
        /// relaunch.
        /// </summary>
        static public bool diskAllive = false;
        #region update
        float ttt = 0;
        /// <summary>
        /// Per-frame update. Fader updates happen before SawUpdate and the colour assignments, so
        /// those read this frame's alphas.
        /// </summary>
        public void Update(float miliseconds)
        {
            ttt += miliseconds;
            timerS += miliseconds;
            // Leftover time over the threshold is carried by subtracting rather than zeroing: with
            // timerS 170020 after the switch, 20 ms count toward the first 150 ms deduction.
            if (Calm)
            {
                if (timerS > time)
                {
                    Calm = false;
                    timerS -= time;
                }
            }
            else
            {
                // While indie is set the drain pauses and timerS keeps growing; when indie clears,
                // one deduction fires per frame until timerS drops below 150, because each check
                // subtracts only one interval.
                if (!indie)
                if (timerS > timeSubstract)
                {
                    ScoreSpellManager.PointsMinus(DeltaPoints);
                    timerS -= timeSubstract;
                }
            }
            // Damage scales with frame time: a 16 ms frame while overlapping deals 0.16 energy
            // damage.
            if (ishothit && ekran.glowFader.Alpha > 0.7f)
            {
                if (Level.playerCopy.BoundRect.Intersects(hitHotRect)) Level.playerCopy.Hit(0.01f * miliseconds, Game1.DamageType.Energy);
            }
            RocketsUpdate(miliseconds);
            if (ttt > 1000f)
            {
                ttt = -999999;
            }

            for (int i = 0; i < damages.Count; i++)
                damages[i].fader.Update(miliseconds);

            for (int i = 0; i < glass.Count; i++)
                glass[i].Update(miliseconds, position);

            // Idle phase: once 6000 ms pass with no disk, DiskPattern launches one and resets
            // diskTimer.
            if (faders[0].Alpha == 0)
            {
                if (!diskAllive)
                {
                    diskTimer += miliseconds;
                    if (diskTimer > 6000f)
                    {
                        DiskPattern();
                    }
                }
                // Gate colours: gear 15 shows the intact gate (faders[8]) until the first hit
                // (faders[9]) fades it; gear 18 shows the hit state; gears 16 and 17 show the
                // broken gate as faders[8] falls.
                gears[15].color = Color.White * ((1f - faders[9].Alpha) * faders[8].Alpha);
                gears[16].color = gears[17].color = Color.White * (1f - faders[8].Alpha);
                gears[18].color = Color.White * faders[9].Alpha;
            }

            TowerSpawnUpdate(miliseconds);

            #region pause
            // Slider speeds scale from 25% at faders[0].Alpha = 0 to 100% at 1; halfway gives 0.25
            // + 0.5 * 0.75 = 0.625.
            for (int i = 1; i < 4; i++)
                faders[i].SetAllSpeedPercent((float)(0.25f + faders[0].Alpha * (1f - 0.25f)));

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);
            #endregion

            SawUpdate(miliseconds);
            for (int i = 0; i < lightings.Count; i++)
            {
                lightings[i].Update(miliseconds, position);
                // Lightings run at the rage level, so they go dark when faders[0] is 0.
                lightings[i].power = faders[0].Alpha;
            }
            rotor.ShakeFader.Alpha = faders[0].Alpha;
            // additionalSpeedVect is treated as units per second: a value of (100, 0) over a 16 ms
            // frame moves the boss 1.6 units.
            position += Level.additionalSpeedVect * miliseconds / 1000f;
            if (!indie)
            rotor.Update(miliseconds, position + rotorPos);
            // The laser sits 180 scaled units right of the boss until faders[10] rises after the
            // gate breaks; at Alpha 1 it is back at the boss position.
            laser.Update(miliseconds, position + (1f - faders[10].Alpha) * laserDist);
            towers.Update(miliseconds, position);
            // Gear 2 spins at 0.0005 radians per millisecond scaled by rage, so it stops when
            // faders[0] is 0.
            gears[2].rotation += miliseconds * 0.0005f * faders[0].Alpha;
            gears[0].Addposition = slider0Dist * faders[1].Alpha;
            gears[1].Addposition = slider0Dist * faders[2].Alpha;
            gears[3].Addposition = slider2Dist * faders[3].Alpha;
            gears[4].color = Color.White * faders[4].Alpha;
            gears[5].color = Color.White * faders[5].Alpha;
            faders[6].SetAllSpeedPercent(faders[0].Alpha);
            gears[10].color = Color.White * (faders[6].Alpha * faders[0].Alpha);
            gears[14].color = Color.White * (faders[7].Alpha * faders[0].Alpha);
            gears[13].color = Color.White * ((1f - faders[7].Alpha) * faders[0].Alpha);

            gears[11].color = Color.White * (faders[7].Alpha * faders[0].Alpha);
            gears[12].color = Color.White * ((1f - faders[7].Alpha) * faders[0].Alpha);
            // Rage ends when the gauge returns to zero, which lets SawUpdate's rotor check call
            // GoRage again.
            if (faders[0].Alpha == 0) inRage = false;

            for (int i = 0; i < sirens.Count; i++)
                sirens[i].Update(miliseconds, position, faders[0].Alpha);

            ekran.Update(miliseconds, position);
            #region commandslist
            // The shard script runs only during rage at laser pattern 0. timeComm starts at 0, so
            // the first command fires on the first such frame; index keeps growing after case 10
            // with no further effect.
            if (faders[0].Alpha > 0 && laser.patterNumber == 0)
            {
                timer += miliseconds;
                if (timer >= timeComm)
                {
                    timer -= timeComm;
                    CommandList();
                    index++;
                }
            }
            #endregion
        }
        int timeComm;
        int index = 0;
        /// <summary>
        /// Scripted shard volleys picked by index; each case also sets the delay before the next
        /// one.
        /// </summary>
        void CommandList()
        {
            switch (index)
            {
                // Shards start at x 1200 scaled by Game1.SCALE, not Scaler1600, and most volleys
                // fire a pair with mirrored vertical speeds.
                case 0:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 500) * Game1.SCALE, new Vector2(-0.4f, 0.3f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 200) * Game1.SCALE, new Vector2(-0.4f, -0.3f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 1:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 500) * Game1.SCALE, new Vector2(-0.4f, 0.2f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 200) * Game1.SCALE, new Vector2(-0.4f, -0.2f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 2:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 620) * Game1.SCALE, new Vector2(-0.4f, 0f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 150) * Game1.SCALE, new Vector2(-0.4f, -0f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 3:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 500) * Game1.SCALE, new Vector2(-0.4f, 0.1f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 200) * Game1.SCALE, new Vector2(-0.4f, -0.1f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 4:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 500) * Game1.SCALE, new Vector2(-0.4f, -0.3f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 200) * Game1.SCALE, new Vector2(-0.4f, 0.3f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 5:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 500) * Game1.SCALE, new Vector2(-0.3f, -0.3f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 200) * Game1.SCALE, new Vector2(-0.3f, 0.3f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                // Cases 6, 7, 9 and 10 fire one shard each; cases 6 and 9 set a 1000 ms wait
                // before the next command.
                case 6:
                    timeComm = 1000;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 550) * Game1.SCALE, new Vector2(-0.3f, -0.075f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 7:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 220) * Game1.SCALE, new Vector2(-0.3f, 0.075f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 8:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 550) * Game1.SCALE, new Vector2(-0.3f, 0.05f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 220) * Game1.SCALE, new Vector2(-0.3f, -0.05f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 9:
                    timeComm = 1000;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 600) * Game1.SCALE, new Vector2(-0.3f, -0.5f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
                case 10:
                    timeComm = 500;
                    StaticEnemyManager.geometries.Add(new HumanGeomSawShardBouncing(new Vector2(1200, 200) * Game1.SCALE, new Vector2(-0.3f, 0.5f), Vector2.Zero, Vector2.Zero, 0f, 1f, 0.8f));
                    break;
            }

        }
        #endregion update
        #region draw
        /// <summary>
        /// Draws the screen and glass pieces; glass is filled only by GoRage.
        /// </summary>
        public void DrawSub()
        {
            ekran.Draw();
            for (int i = 0; i < glass.Count; i++)
                glass[i].Draw();
        }


        /// <summary>
        /// Masks the two panels with black in the light-mask pass; skipped once indie is set.
        /// </summary>
        public void DrawLightMask254()
        {
            if (!indie)
            {
                Game1.spriteBatch.Draw(Level.bossTexture, position + black2Pos, (black_rect), Color.Black, 0, Vector2.Zero, Game1.Scaler1600 * 1, SpriteEffects.None, 0f);
                Game1.spriteBatch.Draw(Level.bossTexture, position + black1Pos, (black_rect), Color.Black, 0, Vector2.Zero, Game1.Scaler1600 * 1, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Main boss pass. It expects an open spriteBatch, ends it, and reopens it as Deferred
        /// AlphaBlend whatever settings the caller used.
        /// </summary>
        public void Draw2()
        {            
            laser.Draw0();
            for (int i = 0; i < 4; i++)
            {
                // Four flat panels tinted blue_color, made from the small white source region
                // scaled by rs.
                Game1.spriteBatch.Draw(Level.bossTexture, r[i] + position, (white), blue_color, 0, Vector2.Zero, rs[i], SpriteEffects.None, 0f);
            }
            towers.Draw0(Game1.spriteBatch);
            for (int i = 0; i < gears.Count; i++)
            {
                // Gears 0, 1 and 3 take their slider offset; case 6 first draws the rotor and the
                // first twelve lightings so the gear sprite covers them; case 17 draws the same
                // way as the default.
                switch (i)
                {
                    case 0:
                    case 1:
                    case 3:
                        Game1.spriteBatch.Draw(Level.bossTexture, gears[i].position + position + gears[i].Addposition, (gears[i].source), gears[i].color, gears[i].rotation, gears[i].origin, gears[i].ScaleVect, SpriteEffects.None, 0f);
                        break;
                    case 6:
                        rotor.Draw();
                        for (int j = 0; j < 12; j++)
                        {
                            lightings[j].Draw();
                        }
                        Game1.spriteBatch.Draw(Level.bossTexture, gears[i].position + position, (gears[i].source), gears[i].color, gears[i].rotation, gears[i].origin, gears[i].ScaleVect, SpriteEffects.None, 0f);
                        break;
                    case 17:
                        Game1.spriteBatch.Draw(Level.bossTexture, gears[i].position + position, (gears[i].source), gears[i].color, gears[i].rotation, gears[i].origin, gears[i].ScaleVect, SpriteEffects.None, 0f);
                        break;
                    default:
                        Game1.spriteBatch.Draw(Level.bossTexture, gears[i].position + position, (gears[i].source), gears[i].color, gears[i].rotation, gears[i].origin, gears[i].ScaleVect, SpriteEffects.None, 0f);
                        break;
                }
            }
            towers.Draw1(Game1.spriteBatch);
            // Damage sprites are drawn at their fader alpha, so they stay invisible until
            // something starts their faders.
            for (int i = 0; i < damages.Count; i++)
                Game1.spriteBatch.Draw(Level.bossTexture, damages[i].position + position, damages[i].source, Color.White * damages[i].fader.Alpha, 0, Vector2.Zero, damages[i].Scale, SpriteEffects.None, 0f);
            // The stacked cluster lightings (from index 12) draw above the gears and damages.
            for (int i = 12; i < lightings.Count; i++)
            {
                lightings[i].Draw();
            }

            for (int i = 0; i < sirens.Count; i++) sirens[i].Draw();

            shield.DrawBB();
            // Shards get a separate additive batch for their glow; the batch must end first
            // because a SpriteBatch cannot be begun twice.
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            for (int i = 0; i < StaticEnemyManager.geometries.Count; i++)
                if (StaticEnemyManager.geometries[i] is HumanGeomSawShardBouncing)
                    StaticEnemyManager.geometries[i].DrawAdd();
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);       
        }

        /// <summary>
        /// Distortion pass for the shield and every bouncing shard in the shared list.
        /// </summary>
        public void DrawDist()
        {
            shield.DrawDist();
            for (int i = 0; i < StaticEnemyManager.geometries.Count; i++)
                if (StaticEnemyManager.geometries[i] is HumanGeomSawShardBouncing)
                    StaticEnemyManager.geometries[i].DrawDistort();
        }
        /// <summary>
        /// Siren light pass, drawn separately from their sprites in Draw2.
        /// </summary>
        public void DrawLights254()
        {
            for (int i = 0; i < sirens.Count; i++) sirens[i].DrawLights();
        }
        #endregion
        /// <summary>
        /// Launches one bouncing saw from the top or bottom slot. Both speed vectors are passed to
        /// the saw so SawUpdate can read them back and relaunch with the same pair.
        /// </summary>
        public void Disk(bool top, Vector2 speedTop, Vector2 speedBtm)
        {
            if (!indie)
            if (!diskAllive)
            {
                // Ignored while indie or while a disk is alive; otherwise the idle timer restarts
                // from 0.
                diskTimer = 0;
                diskAllive = true;
                // The launch slot picks which gear lights up (faders[4] for top, faders[5] for
                // bottom) and which speed the saw starts with.
                if (top)
                {
                    faders[4].Start(0.0025f, false, 0);
                    sawTmp = new HumanGeomSaw2Bouncing(position + topDiskPos, speedTop * Game1.Scaler1600, speedTop * Game1.Scaler1600, speedBtm * Game1.Scaler1600, 0, 1f, 0.8f);
                }
                else
                {
                    faders[5].Start(0.0025f, false, 0);
                    sawTmp = new HumanGeomSaw2Bouncing(position + btmDiskPos, speedBtm * Game1.Scaler1600, speedTop * Game1.Scaler1600, speedBtm * Game1.Scaler1600, 0, 1f, 0.8f);
                }
                StaticEnemyManager.geometries.Add(sawTmp);
            }
        }
        /// <summary>
        /// Last launched saw; it is also added to the shared geometry list, which is where
        /// SawUpdate finds it.
        /// </summary>
        HumanGeomSaw2Bouncing sawTmp;
        #region saw update

        /// <summary>
        /// Top and bottom catch areas, rebuilt from the boss position every frame.
        /// </summary>
        Rectangle r1, r2;

        Vector2 pp;
        float changeY = 0,
                 changeX = 0;
        bool inRage = false;
        /// <summary>
        /// Vertical band below the boss top where rotor sparks appear: 275 to 500 scaled units.
        /// </summary>
        private float minSp = 275 * Game1.Scaler1600,
                      maxSp = 500 * Game1.Scaler1600;
        /// <summary>
        /// Moves every hit area with the boss, then tests each saw moving toward positive X against
        /// them in priority order: catch areas, rotor, speed strips, then gate.
        /// </summary>
        private void SawUpdate(float miliseconds)
        {
            // Rectangles hold ints, so positions are truncated each frame; 97.9 plus the boss X
            // yields the floor of the sum.
            r1.X = (int)(sawTopRectPos.X + position.X);
            r1.Y = (int)(sawTopRectPos.Y + position.Y);
            r2.X = (int)(sawBtmRectPos.X + position.X);
            r2.Y = (int)(sawBtmRectPos.Y + position.Y);
            r1.Width = (int)rectScale.X;
            r1.Height = (int)rectScale.Y;
            r2.Width = (int)rectScale.X;
            r2.Height = (int)rectScale.Y;
            #region speed
            speedRectTop.X = (int)(sawTopRectSpeedPos.X + position.X);
            speedRectTop.Y = (int)(sawTopRectSpeedPos.Y + position.Y);
            speedRectBtm.X = (int)(sawBtmRectSpeedPos.X + position.X);
            speedRectBtm.Y = (int)(sawBtmRectSpeedPos.Y + position.Y);

            speedRectTop2.X = (int)(sawTopRectSpeedPos2.X + position.X);
            speedRectTop2.Y = (int)(sawTopRectSpeedPos2.Y + position.Y);
            speedRectBtm2.X = (int)(sawBtmRectSpeedPos2.X + position.X);
            speedRectBtm2.Y = (int)(sawBtmRectSpeedPos2.Y + position.Y);

            rototRect.X = (int)(rototRectPos.X + position.X);
            rototRect.Y = (int)(rototRectPos.Y + position.Y);

            rototSparkRect.X = (int)(rototSparkRectPos.X + position.X);
            rototSparkRect.Y = (int)(rototSparkRectPos.Y + position.Y);

            vorotaRect.X = (int)(vorotaRectPos.X + position.X);
            vorotaRect.Y = (int)(vorotaRectPos.Y + position.Y);


            // Saws found here may be this boss's disks or any other HumanGeomSaw2Bouncing in the
            // shared list.
            for (int i = 0; i < StaticEnemyManager.geometries.Count; i++)
            {
                if (StaticEnemyManager.geometries[i] is HumanGeomSaw2Bouncing)
                {
                    // Saws moving toward negative X are skipped entirely, so none of the hit areas
                    // reacts to them.
                    if (StaticEnemyManager.geometries[i].speed.X > 0)
                    {
                        if (!StaticEnemyManager.geometries[i].goDie)
                        {
                            if (StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(r1))
                            {
                                /* диск отскакивает от верхнего пержора */
                                StaticEnemyManager.geometries[i].DieTimer(50f);
                                // diskAllive must be cleared before Disk, which refuses to launch
                                // while it is true. A catch at the top relaunches from the bottom
                                // and the reverse.
                                diskAllive = false;
                                HumanGeomSaw2Bouncing.lastspeed = StaticEnemyManager.geometries[i].speed;
                                Disk(false, StaticEnemyManager.geometries[i].defaultSpeedTop, StaticEnemyManager.geometries[i].defaultSpeedBtm);
                            }
                            else if (StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(r2))
                            {
                                /* диск от нижнего */
                                StaticEnemyManager.geometries[i].DieTimer(50f);
                                diskAllive = false;
                                HumanGeomSaw2Bouncing.lastspeed = StaticEnemyManager.geometries[i].speed;
                                Disk(true, StaticEnemyManager.geometries[i].defaultSpeedTop, StaticEnemyManager.geometries[i].defaultSpeedBtm);
                            }
                            // Rotor and spark checks apply only outside rage, so one rotor hit
                            // starts at most one rage until faders[0] returns to 0.
                            if (!inRage)
                            {
                                if (StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(rototRect))
                                {
                                    StaticEnemyManager.geometries[i].ragequit = true;
                                    StaticEnemyManager.geometries[i].DieTimer(500f);
                                    // The saw is flagged and given a 500 ms death delay instead of
                                    // the 50 ms used for a catch.
                                    GoRage(false, i);
                                }
                                if (StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(rototSparkRect))
                                {
                                    for (int j = 0; j < 2; j++)
                                    {
                                        // Sparks land 35 to 55 scaled units right of the saw's
                                        // left bound and 275 to 500 scaled units below the boss
                                        // top.
                                        pp.X = StaticEnemyManager.geometries[i].BoundRectLeft.Right + (float)Helper.Rand(35f, 55f) * Game1.Scaler1600;
                                        pp.Y = position.Y + (float)Helper.Rand(minSp, maxSp);
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.SparklesNoRespawn, pp, (float)(105f) * (float)Helper.Rand(1f, 1.5f), Color.White);
                                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                                    }
                                    // The larger third spark reuses the position of the second
                                    // loop pass.
                                    Game1.effectManager.CreateEffect(EffectManager.Effects.SparklesNoRespawn, pp, (float)(65f) * (float)Helper.Rand(1f, 1.5f), Color.White);
                                }
                            }
                        }
                        // Both primary strips share the X offset 49, so comparing with
                        // speedRectTop.X is correct for the bottom strip too.
                        if (StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(speedRectTop) || StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(speedRectBtm))
                        {
                            changeY = 1;
                            // changeX is 1 only while the saw's right edge is within 5 units of
                            // the strip's left edge: a strip at X 300 and a saw right edge at 303
                            // gives 1, while 310 gives 0.
                            if (StaticEnemyManager.geometries[i].BoundRectLeft.Right < speedRectTop.X + 5)
                            {
                                changeX = 1;
                            }
                            else changeX = 0;
                            StaticEnemyManager.geometries[i].GoFucn(changeX, changeY);
                        }
                        else if (StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(speedRectTop2) || StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(speedRectBtm2))
                        {
                            // The secondary strips pass only the vertical change to GoFucn.
                            changeY = 1;
                            StaticEnemyManager.geometries[i].GoFucn(0, changeY);
                        }
                        else
                        {
                            // The gate reacts only while faders[8] is exactly 1. Once it fades out
                            // on the second hit, this branch stays off.
                            if (faders[8].Alpha == 1)
                                if (StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(vorotaRect))
                                {
                                    // First hit (faders[9] still 0): lights the hit state, shakes
                                    // the screen and sets off explosions at two gate points.
                                    if (faders[9].Alpha == 0)
                                    {
                                        faders[9].Start(0.0035f);
                                        Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, new Vector2(51, 407) * Game1.Scaler1600 + position, new Vector2(15, 40), new Color(255, 155, 40) * 0.8f, 0.05f, 0.1f);
                                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                                        Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.2f, 0.75f, 5f);

                                        inPosition = new Vector2(41f, 294f) * Game1.Scaler1600;
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, Vector2.Zero, 12, Color.White);
                                        Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, Vector2.Zero, Helper.FixX(8.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, Vector2.Zero, 12f, new Color(70, 70, 70) * 0.75f);
                                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                                        inPosition = new Vector2(41f, 539f) * Game1.Scaler1600;
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, Vector2.Zero, 12, Color.White);
                                        Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, Vector2.Zero, Helper.FixX(8.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, inPosition + position, Vector2.Zero, 25, new Color(70, 70, 70) * 0.65f);
                                    }
                                    else
                                    {
                                        // Later hit: fades out both gate faders, starts faders[10]
                                        // after a 2000 ms pause to pull the laser in, and throws
                                        // two debris pieces.
                                        faders[9].FadeOut(100);
                                        faders[8].FadeOut(100);
                                        faders[10].Start(0.0005f);
                                        faders[10].waitPause = 2000f;
                                        Rectangle rect;
                                        Vector2 pos;
                                        rect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ib2VorotaDebris1);
                                        pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                                        StaticEnemyManager.decorObjects.Add(new HumanAllDebrisFader(0, StaticEnemyManager,
                                            position + pos, new Vector2(Helper.Rand(10f, 10), Helper.Rand(0f, 0f)),
                                            new Vector2(0, 0), 0f, Helper.Rand(-0.25f, -0.25f),
                                            1f, Vector2.Zero, rect, Level.bossTexture, 0.1f, true, 35));
                                        rect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ib2VorotaDebris2);
                                        pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                                        StaticEnemyManager.decorObjects.Add(new HumanAllDebrisFader(0, StaticEnemyManager,
                                                position + pos, new Vector2(Helper.Rand(10f, 10), Helper.Rand(0f, 0f)),
                                                new Vector2(0, 0), 0f, Helper.Rand(0.25f, 0.25f),
                                                1f, Vector2.Zero, rect, Level.bossTexture, 0.1f, true, 35));
                                        inPosition = new Vector2(52, 517) * Game1.Scaler1600;
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, Vector2.Zero, 20f, Color.White);
                                        Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, Vector2.Zero, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, Vector2.Zero, 25f, new Color(70, 70, 70) * 0.95f);
                                        inPosition = new Vector2(49, 312) * Game1.Scaler1600;
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + inPosition, Vector2.Zero, 17f, Color.White);
                                        Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, position + inPosition, Vector2.Zero, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, inPosition + position, Vector2.Zero, 15f, new Color(70, 70, 70) * 0.95f);
                                    }
                                    // Every gate contact, first or later, ends with GoFucn(1, 0)
                                    // on the saw.
                                    StaticEnemyManager.geometries[i].GoFucn(1f, 0);
                                }
                        }
                        // Cleared per saw so one saw's strip result cannot carry over to the next.
                        changeX = 0;
                        changeY = 0;
                    }
                }
            }
            #endregion
        }


        Vector2 inPosition;
        #endregion saw
        /// <summary>
        /// After GoRage sets towerGoTimer to -deltaTime, this counts up and calls ChooseTowerPatern
        /// once when it passes 0, for example 5000 ms after a pattern-0 rage.
        /// </summary>
        public void TowerSpawnUpdate(float miliseconds)
        {
            if (inRage && towerGo)
            {
                towerGoTimer += miliseconds;
                if (towerGoTimer > 0)
                {
                    towerGo = false;
                    laser.ChooseTowerPatern();
                }
            }
        }
        bool towerGo = false;
        float towerGoTimer = 0;
        #region rage

        float diePause = 0;
            #region laser prepar
        /// <summary>
        /// Starts a rage phase from a rotor hit. The shield turns on and the saw speed memory
        /// clears on every call, but the pattern work runs only when not already in rage.
        /// </summary>
        public void GoRage(bool test, int i)
        {
            shield.On();

            HumanGeomSaw2Bouncing.lastspeed = Vector2.Zero;
            AudioManager.Play("sfx_big_saw_hit_1");
            float r = 5000f;
            bool towerres = true;
            // laser.patterNumber selects the rage content. The laser side advances it
            // (ChooseShootPatern) except in case -1, where this method increments it directly.
            if (!inRage)
            {
                ekran.DiskInput(laser.patterNumber + 1);
                float deltaTime = 5000f;
                switch (laser.patterNumber)
                {
                    // Pattern -1 heats the screen and arms the hot-rect damage in Update. It skips
                    // tower shooting, so r stays at 0.0005 and deltaTime is 7000.
                    case -1:
                        ekran.glowFader.Start(0.01f, true, 0f, 0f, 0.9f, 1f);
                        ekran.flame.On(1000);
                        ishothit = true;
                        towerres = false;
                        r = 0.0005f;
                        deltaTime = 7000;
                        break;
                    // Pattern 0 keeps the default deltaTime of 5000. Each glass piece and its
                    // delayed sound share the same millisecond delay.
                    case 0:
                        glass.Add(new SawBossGlass(position, new Vector2(-370, 150) * Game1.Scaler1600, 2, 1000));
                        glass.Add(new SawBossGlass(position, new Vector2(-315, 660) * Game1.Scaler1600, 5, 3000));
                        AudioManager.PlayDelaySound(1000, "sfx_explosion_electrical_light_1");
                        AudioManager.PlayDelaySound(1000, "sfx_explosion_generic_regular_1");
                        AudioManager.PlayDelaySound(3000, "sfx_explosion_generic_regular_1");
                        break;
                    case 1:
                        glass.Add(new SawBossGlass(position, new Vector2(-450, 230) * Game1.Scaler1600, 4, 2000));
                        glass.Add(new SawBossGlass(position, new Vector2(-465, 700) * Game1.Scaler1600, 0, 3000));
                        glass.Add(new SawBossGlass(position, new Vector2(-525, 120) * Game1.Scaler1600, 3, 3000));
                        AudioManager.PlayDelaySound(2000, "sfx_explosion_electrical_light_1");
                        AudioManager.PlayDelaySound(2000, "sfx_explosion_generic_regular_1");
                        AudioManager.PlayDelaySound(3000, "sfx_explosion_electrical_light_1");
                        AudioManager.PlayDelaySound(3000, "sfx_explosion_generic_regular_1");
                        deltaTime = 4000;
                        towerres = true;
                        break;
                    case 2:
                        glass.Add(new SawBossGlass(position, new Vector2(-1000, 200) * Game1.Scaler1600, 1, 2250));
                        glass.Add(new SawBossGlass(position, new Vector2(-900, 600) * Game1.Scaler1600, 2, 2500));
                        glass.Add(new SawBossGlass(position, new Vector2(-1150, 350) * Game1.Scaler1600, 5, 3000));
                        AudioManager.PlayDelaySound(2250, "sfx_explosion_electrical_light_1");
                        AudioManager.PlayDelaySound(2250, "sfx_explosion_generic_regular_1");
                        AudioManager.PlayDelaySound(3000, "sfx_explosion_electrical_light_1");
                        deltaTime = 4000;
                        towerres = true;
                        break;
                    // Pattern 3 hands control to a chain effect and sets indie, which stops the
                    // rotor, disks, score drain and the fader restart below.
                    case 3:
                        glass.Add(new SawBossGlass(position, new Vector2(-210, 120) * Game1.Scaler1600, 3, 2500));
                        glass.Add(new SawBossGlass(position, new Vector2(-310, 520) * Game1.Scaler1600, 2, 3000));
                        AudioManager.PlayDelaySound(2500, "sfx_explosion_electrical_light_1");
                        AudioManager.PlayDelaySound(2500, "sfx_explosion_generic_regular_1");
                        AudioManager.PlayDelaySound(3000, "sfx_explosion_electrical_light_1");
                        AudioManager.PlayDelaySound(3000, "sfx_explosion_generic_regular_1");
                        deltaTime = 14000;
                        indie = true;
                        chain = new HumanIB2Chain(position, Vector2.Zero);
                        Game1.effectManager.Chains.Add(chain);
                        chain.boss = this;
                        shield.Off();
                        towerres = true;
                        break;
                    default:
                        deltaTime = 4000;
                        towerres = true;
                        shield.Off();
                        break;
                }
                // Tower timing: towerGoTimer starts at -deltaTime and TowerSpawnUpdate counts it
                // up to 0.
                towerGoTimer = -deltaTime;
                towers.Close();
                towerGo = true;
                Game1.PostEffect.bloom.BloomFadeInFadeOut(0.3f, 6f, 0f, 1f);
                // Skipped when indie was just set, so faders[0] is not restarted and the laser is
                // not opened for pattern 3.
                if (!indie)
                {
                    // With deltaTime 5000 the shoot pattern gets 9500 ms, and r becomes the
                    // reciprocal of its return value.
                    if (towerres) r = 1f / laser.ChooseShootPatern(1500f + 3000f + deltaTime);
                    else laser.patterNumber++;
                    // The gauge is stopped and restarted with deltaTime, r and a 4000 ms argument;
                    // the fader's own rules decide the curve.
                    faders[0].StopOut();
                    faders[0].Start(0.0009f, false, 4000f, deltaTime, 0f, 1, r);
                    // Setting alpha just above 0 makes the Alpha == 0 checks in Update see rage
                    // immediately, so the disk timer halts and inRage is not cleared this frame.
                    faders[0].Alpha = 0.0001f;
                    // The laser opens for 1000 ms less than the shoot window: 8500 against 9500
                    // for deltaTime 5000.
                    if (towerres) laser.Open(1500f + 2000 + deltaTime);
                }
                inRage = true;
                diskAllive = false;
                // diskTimer starts at -2000, so after rage ends the next disk comes 8000 ms later
                // instead of 6000.
                diskTimer = -2000f;
            }
            HumanGeomSaw2Bouncing.lastspeed = Vector2.Zero;
        }
        #endregion
        /// <summary>
        /// Picks the disk launch for the current laser pattern. The top speed goes down-left (a, b)
        /// and the bottom speed up-left (a, -b).
        /// </summary>
        private void DiskPattern()
        {
            diskTimer = 0;
            float a, b;
            bool d;
            // Truncating a value from 0 to 1.99 gives 0 or 1, selecting the top or bottom slot
            // with near-equal odds.
            if ((int)Helper.Rand(0, 1.99f) == 0)
                d = true;
            else d = false;
            switch (laser.patterNumber)
            {
                case -1:
                    a = -0.35f;
                    b = Helper.Rand(0.2f, 0.3f);
                    Disk(d, new Vector2(a, b), new Vector2(a, -b));
                    break;
                case 0:
                    a = -0.35f;
                    b = Helper.Rand(0.2f, 0.3f);
                    Disk(d, new Vector2(a, b), new Vector2(a, -b));
                    break;
                case 1:
                    a = -0.4f;
                    b = Helper.Rand(0.2f, 0.3f);
                    Disk(d, new Vector2(a, b), new Vector2(a, -b));
                    // Later patterns also queue towers through towers.Tower, passing 50000 and 3
                    // along with a delay; pattern 2 and above queue four, 5000 ms apart.
                    towers.Tower(50000f, 1, 3, 2000);
                    towers.Tower(50000f, 2, 3, 7000);
                    break;
                case 2:
                    a = -0.425f;
                    b = Helper.Rand(0.2f, 0.3f);
                    Disk(d, new Vector2(a, b), new Vector2(a, -b));
                    towers.Tower(50000f, 0, 3, 2000);
                    towers.Tower(50000f, 3, 3, 7000);
                    towers.Tower(50000f, 1, 3, 12000);
                    towers.Tower(50000f, 2, 3, 17000);
                    break;
                case 3:
                    a = -0.425f;
                    b = Helper.Rand(0.2f, 0.3f);
                    Disk(d, new Vector2(a, b), new Vector2(a, -b));
                    towers.Tower(50000f, 0, 3, 2000);
                    towers.Tower(50000f, 3, 3, 7000);
                    towers.Tower(50000f, 1, 3, 12000);
                    towers.Tower(50000f, 2, 3, 17000);
                    break;
                // Patterns outside -1..3 always launch from the top with fixed, non-mirrored
                // speeds.
                default:
                    Disk(true, new Vector2(-0.2f, 0.3f), new Vector2(-0.25f, -0.2f));
                    break;
            }
        }

        /// <summary>
        /// Static reset of the shared idle timer, restarting the 6000 ms wait before the next disk.
        /// </summary>
        public static void DiskLeftRight()
        {
            diskTimer = 0;
        }

        #region LeftLeft
        /// <summary>
        /// Only forwards to the screen's output.
        /// </summary>
        public void DiskLeftLeftStart()
        {
            ekran.DiskOutPut();
        }
        int counterFails = 0;
        /// <summary>
        /// Each call raises the rocket count until counterFails reaches 6: the first call gives 4
        /// rockets at 1 per second, and from the sixth call on, 14 rockets at 3.5 per second.
        /// </summary>
        public void DiskLeftLeft()
        {
            if (counterFails < 6)
            {
                counterFails++;
            }
            Rockets(2 + counterFails * 2, (2 + counterFails * 2) / 4f);
        }
        /// <summary>
        /// Arms a rocket burst; a new call replaces any burst still running.
        /// </summary>
        public void Rockets(int rockets, float rocketsPerSecond)
        {
            // Interval in milliseconds: 4 rockets per second gives 250 ms between shots.
            maxTimerShoot = 1000f / rocketsPerSecond;
            rocketsLeft = rockets;
            rocketShootGo = true;
        }
        bool rocketShootGo = false;
        float rocketsLeft = 0;
        float timerShoot = 0;
        float maxTimerShoot = 0;
        /// <summary>
        /// Fires one rocket each time timerShoot passes the interval. timerShoot is reset at each
        /// shot, so a finished burst leaves no leftover time.
        /// </summary>
        private void RocketsUpdate(float miliseconds)
        {
            if (rocketShootGo)
                timerShoot += miliseconds;
            // With no burst armed both values stay at 0, and 0 > 0 is false, so nothing fires.
            if (timerShoot > maxTimerShoot)
            {
                timerShoot = 0;
                /* выстрел */
                AudioManager.Play("sfx_enemy_rocket_launch_2");
                // Parity of the remaining count alternates the target between y 250 and y 750
                // (each plus or minus 60) at x 1450. rocketsLeft holds whole numbers, so the float
                // modulo is exact.
                if (rocketsLeft % 2f == 0)
                    StaticEnemyManager.enemies.Add(new SawMiniRocket(StaticBulletManager,
                        new Vector2((float)Helper.Rand(-450f, -485f), (float)Helper.Rand(-50f, 50f)),
                        Vector2.Zero, new Vector2(1450, 250 + (float)Helper.Rand(-60f, 60f)) * Game1.Scaler1600, 3.14f, 1500f * 5f));
                else
                    StaticEnemyManager.enemies.Add(new SawMiniRocket(StaticBulletManager,
                       new Vector2((float)Helper.Rand(-450f, -485f), (float)Helper.Rand(-50f, 50f)),
                       Vector2.Zero, new Vector2(1450, 750 + (float)Helper.Rand(-60f, 60f)) * Game1.Scaler1600, 3.14f, 1500f * 5f));
                // The burst ends when the count reaches exactly 0.
                rocketsLeft--;
                if (rocketsLeft == 0)
                {
                    
                    rocketShootGo = false;
                }
            }
        }
        #endregion resist test
        #endregion
        #region fields



        float timer = 0;
        /// <summary>
        /// Small solid source region in the boss texture that Draw2 stretches into the four panels.
        /// </summary>
        Rectangle white = new Rectangle(120, 15, 20, 20);

        Vector2[] r = new Vector2[4];
        Vector2[] rs = new Vector2[4];

        List<SawBossLighting> lightings;
        /// <summary>
        /// Texture region used to black out the two panels in DrawLightMask254.
        /// </summary>
        Rectangle black_rect = new Rectangle(1095, 359, 110, 217);
        /// <summary>
        /// Offsets from the boss position, all pre-scaled by Scaler1600. Both slider offsets push
        /// gears 200 units left at full fader alpha.
        /// </summary>
        Vector2 black2Pos = new Vector2(187, 569) * Game1.Scaler1600,
                black1Pos = new Vector2(187, 43) * Game1.Scaler1600,
                rotorPos = new Vector2(281, 422) * Game1.Scaler1600,
                laserDist = new Vector2(180, 0) * Game1.Scaler1600,
                slider0Dist = new Vector2(-200, 0) * Game1.Scaler1600,
                slider2Dist = new Vector2(-200, 0) * Game1.Scaler1600;

        Color blue_color = new Color(6, 18, 44);
        /// <summary>
        /// Disk launch points and hit-area offsets, relative to the boss position and already
        /// scaled; SawUpdate adds the live position each frame.
        /// </summary>
        Vector2 topDiskPos = new Vector2(141, 94) * Game1.Scaler1600,
        btmDiskPos = new Vector2(141, 671) * Game1.Scaler1600,
        rectScale = new Vector2(258f, 229) * Game1.Scaler1600,
        sawTopRectPos = new Vector2(97, 39) * Game1.Scaler1600,
        sawBtmRectPos = new Vector2(83, 590) * Game1.Scaler1600,
        sawTopRectSpeedPos = new Vector2(49, 254) * Game1.Scaler1600,
        sawBtmRectSpeedPos = new Vector2(49, 547) * Game1.Scaler1600,
        sawTopRectSpeedPos2 = new Vector2(59, 37) * Game1.Scaler1600,
        sawBtmRectSpeedPos2 = new Vector2(59, 768) * Game1.Scaler1600;

        /// <summary>
        /// All four speed strips are 458 by 25 scaled units; only their positions differ.
        /// </summary>
        Rectangle speedRectTop = new Rectangle(0, 0, (int)(458 * Game1.Scaler1600), (int)(25 * Game1.Scaler1600));
        Rectangle speedRectTop2 = new Rectangle(0, 0, (int)(458 * Game1.Scaler1600), (int)(25 * Game1.Scaler1600));
        Rectangle speedRectBtm2 = new Rectangle(0, 0, (int)(458 * Game1.Scaler1600), (int)(25 * Game1.Scaler1600));
        Rectangle speedRectBtm = new Rectangle(0, 0, (int)(458 * Game1.Scaler1600), (int)(25 * Game1.Scaler1600));


        /// <summary>
        /// Rotor catch area that triggers GoRage, and a narrower spark area 55 units further left.
        /// </summary>
        Rectangle rototRect = new Rectangle(0, 0, (int)(245f * Game1.Scaler1600), (int)(229 * Game1.Scaler1600));
        Rectangle rototSparkRect = new Rectangle(0, 0, (int)(62f * Game1.Scaler1600), (int)(234 * Game1.Scaler1600));
        Vector2 rototSparkRectPos = new Vector2(19, 254) * Game1.Scaler1600;
        Vector2 rototRectPos = new Vector2(74, 301) * Game1.Scaler1600;
        /// <summary>
        /// Gate area, active only while faders[8] is at 1.
        /// </summary>
        Rectangle vorotaRect = new Rectangle(0, 0, (int)(48f * Game1.Scaler1600), (int)(273 * Game1.Scaler1600));
        Vector2 vorotaRectPos = new Vector2(28, 277) * Game1.Scaler1600;
        #endregion
        #region boss5x5

        /// <summary>
        /// Set once in the constructor and not moved with the boss.
        /// </summary>
        Rectangle hitHotRect;
        #endregion
        /// <summary>
        /// Set by GoRage for pattern 3. While true it stops the rotor update, disk launches, score
        /// drain, black masks and the rage fader restart.
        /// </summary>
        public bool indie = false;

        #region laser control
        /// <summary>
        /// Set by the pattern -1 rage; from then on Update damages the player in hitHotRect
        /// whenever the screen glow is above 0.7.
        /// </summary>
        bool ishothit = false;


        #endregion

    }
}
