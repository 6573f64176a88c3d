/*
 * Runs a timed, multi-phase boss fight script. Update adds elapsed milliseconds to a step timer
 * and, for the current BossState, runs the next numbered step of that phase's command list. Each
 * step opens gates on the boss's side lists, spawns support enemies or plays sounds, and then sets
 * timeComm, the wait before the following step. CoreHit, called when the core is struck, advances
 * the state and resets the step index and timers so the new list starts on the next Update; STATE5
 * kills the boss. A second timer drives score deductions after a calm period until the boss dies.
 */
using GameTest.GameObject.Bosses.SawBoss;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Holds all script state for one boss fight. Creating an instance also calls
    /// ScoreSpellManager.SetPoints, so a second instance made mid-fight would reset the score that
    /// has been built up.
    /// </summary>
    class CoreBossScript
    {
        /// <summary>
        /// Boss whose core, gate lists and CloseAll the script drives. The highest indices used
        /// here are 16 in topList and btmList, 8 in leftList and 7 in rightList, so those lists
        /// must hold at least 17, 17, 9 and 8 entries.
        /// </summary>
        CoreBoss boss;
        /// <summary>
        /// Length of the calm period in milliseconds. timerS must exceed 110000, that is 110
        /// seconds, before Calm turns false and deductions begin.
        /// </summary>
        float time = 110000;
        /// <summary>
        /// Milliseconds between score deductions once the calm period ends. With frames of about 16
        /// ms, a deduction fires on roughly every tenth Update.
        /// </summary>
        float timeSubstract = 150;

        /// <summary>
        /// Value passed to PointsMinus on each deduction. It is fixed from Game1.Difficulty when
        /// the instance is created: a difficulty that casts to 0 gives -10, and one that casts to 2
        /// gives -30.
        /// </summary>
        int DeltaPoints = -10 * ((int)Game1.Difficulty + 1);

        /// <summary>
        /// True during the initial grace period. Nothing sets it back to true, so once cleared,
        /// deductions run for the rest of the fight until inDie is set.
        /// </summary>
        bool Calm = true;

        /// <summary>
        /// Step number within the current phase's command list. Update increments it after each
        /// step, and CoreHit resets it to 0 so a new phase starts at case 0.
        /// </summary>
        int index = 0;
        /// <summary>
        /// Wait in milliseconds before the next step, set by the step that just ran. It starts at
        /// 0, so the first step of a phase fires on the first Update that reaches it.
        /// </summary>
        int timeComm = 0;
        /// <summary>
        /// Milliseconds gathered toward the next step. Update reduces it by timeComm instead of
        /// zeroing it, so overshoot from a long frame counts toward the following wait.
        /// </summary>
        float timer = 0;
        /// <summary>
        /// Current phase, which Update reads to choose a command list and CoreHit advances by one.
        /// The field is public, so a direct write from outside skips the index and timer resets
        /// that CoreHit performs.
        /// </summary>
        public BossState State;

        /// <summary>
        /// Starts the fight in STATE0, so the first Update runs the one-time setup. It also sets
        /// the starting points to 10000 times (difficulty + 1), for example 30000 when
        /// Game1.Difficulty casts to 2.
        /// </summary>
        public CoreBossScript(CoreBoss boss)
        {
            this.boss = boss;
            State = BossState.STATE0;
            GameObjectManager.ScoreSpellManager.SetPoints(10000 * ((int)Game1.Difficulty + 1));
        }

        /// <summary>
        /// Advances the fight by one phase per core hit. It reports the phase being left to
        /// CoreBossDec, increments State, and clears the step counters. Every hit ends with
        /// boss.CloseAll, called with the same arguments each time.
        /// </summary>
        public void CoreHit()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_emp_hit_big");
            AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
            // Receives the state before the increment, so the first hit, made during STATE1,
            // passes 1.
            CoreBossDec.Life((int)State);
            State = (BossState)((int)State + 1);
            // With index, timer and timeComm all zero, the next Update finds 0 >= 0 and runs the
            // new list's case 0, which only sets the first wait.
            index = 0;
            timer = 0;
            timeComm = 0;
            // Entering STATE2 or STATE3 calls OpenCoreGate(1); entering STATE4 does not. In this
            // class, core gates 0 and 2 are opened only once, during the STATE0 setup.
            if (State == BossState.STATE2)
            {
                boss.core.OpenCoreGate(1);
            }
            if (State == BossState.STATE3)
            {
                boss.core.OpenCoreGate(1);
            }
            // STATE5 ends the fight. CoreBossDec.last and the boss both get GoDie, inDie stops
            // further deductions, and an ending decoration ship is spawned. Update has no branch
            // for STATE5, so no further command steps run.
            if (State == BossState.STATE5)
            {
                
                CoreBossDec.last.GoDie();
                boss.GoDie();
                // Update checks inDie before each deduction, so no points are taken after the kill
                // even though timerS keeps growing.
                inDie = true;
                // This list differs from the STATE0 list only in its fourth value, 16 instead of
                // 15. The ship is otherwise built with the same arguments as the intro ship.
                string[] list = new string[] { "Decor", "InfoTop", "0", "16", "999", "999", "999", "999" };
                Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.DecorationShip(null, null, new Microsoft.Xna.Framework.Vector2(-500, -300), new Microsoft.Xna.Framework.Vector2(0,0), 0, false, list));
            }

            // Runs after the OpenCoreGate calls above on every hit, the killing hit included.
            boss.CloseAll(1000, 0, 0);
        }

        /// <summary>
        /// Set only by the STATE5 branch of CoreHit. It blocks score deductions; the command lists
        /// stop for a different reason, because no Update branch matches STATE5.
        /// </summary>
        bool inDie = false;
        /// <summary>
        /// Called once per frame with the elapsed milliseconds. It advances both timers, handles
        /// the score drain, and then runs at most one command step. The only exception is the first
        /// call, when the STATE0 setup falls through into STATE1.
        /// </summary>
        public void Update(float miliseconds)
        {
            timer += miliseconds;
            // timerS runs apart from timer and CoreHit never resets it, so phase changes restart
            // neither the calm period nor the deduction rhythm.
            timerS += miliseconds;
            if (Calm)
            {
                // The test is strictly greater, so a total of exactly 110000 does nothing. The
                // surplus is kept: a frame that brings timerS to 110040 leaves 40 toward the first
                // 150 ms deduction.
                if (timerS > time)
                {
                    Calm = false;
                    timerS -= time;
                }
            }
            else
            {
                if (!inDie)
                {
                    // At most one deduction happens per Update. If a frame lasts 400 ms, timerS
                    // drops by only 150, and the backlog is worked off on later frames while they
                    // stay shorter than 150 ms.
                    if (timerS > timeSubstract)
                    {
                        GameObjectManager.ScoreSpellManager.PointsMinus(DeltaPoints);
                        timerS -= timeSubstract;
                    }
                }
            }
            // One-time setup on the first Update: it opens core gates 0 and 2, spawns the intro
            // decoration ship, and moves to STATE1.
            if (State == BossState.STATE0)
            {
                boss.core.OpenCoreGate(0);
                boss.core.OpenCoreGate(2);
                // Entry list handed to the decoration ship. It differs from the list built at
                // STATE5 only in the fourth value.
                string[] list = new string[] { "Decor", "InfoTop", "0", "15", "999", "999", "999", "999" };
                Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.DecorationShip(null, null, new Microsoft.Xna.Framework.Vector2(-500, -300), new Microsoft.Xna.Framework.Vector2(0,0), 0, false, list));
                // The state checks are separate ifs rather than else-if. Advancing State here and
                // zeroing timer therefore lets the STATE1 block below run CommandList1 case 0 in
                // this same call.
                State = (BossState)((int)State + 1);
                timer = 0;
            }
            // Each phase block follows one pattern. Once timer reaches the current wait, the wait
            // is subtracted, the step for index runs and sets the next wait, and index moves on.
            // For example, after case 0 sets 2000, a total of 2016 ms runs case 1 and carries 16
            // ms into its 1000 ms wait.
            if (State == BossState.STATE1)
            {
                if (timer >= timeComm)
                {
                    // Subtracts the wait just served before the step replaces timeComm. Swapping
                    // these two lines would subtract the new wait instead.
                    timer -= timeComm;
                    CommandList1();
                    index++;
                }
            }
            // STATE2 to STATE4 use the same step pattern. Command lists never change State, so
            // only one of these blocks can match in a call.
            if (State == BossState.STATE2)
            {
                if (timer >= timeComm)
                {
                    timer -= timeComm;
                    CommandList2();
                    index++;
                }
            }
            if (State == BossState.STATE3)
            {
                if (timer >= timeComm)
                {
                    timer -= timeComm;
                    CommandList3();
                    index++;
                }
            }
            if (State == BossState.STATE4)
            {
                if (timer >= timeComm)
                {
                    timer -= timeComm;
                    CommandList4();
                    index++;
                }
            }
        }

        /// <summary>
        /// Step table for STATE4. Each case fires gates on the boss's side lists, usually plays a
        /// movement sound, and sets the wait before the next case. Case 12 sets index to 0, and
        /// Update's increment then resumes the loop at case 1, so case 0 runs only on entry to the
        /// phase.
        /// </summary>
        private void CommandList4()
        {
            switch (index)
            {
                case 0:
                    timeComm = 1000;
                    break;
                case 1:
                    boss.leftList[1].OpenGates(CoreBossSide.GateType.press, 1, 6.8f, 2000);
                    boss.leftList[8].OpenGates(CoreBossSide.GateType.press, 1, 6.8f, 2000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 2:
                    boss.leftList[2].OpenGates(CoreBossSide.GateType.press, 1, 6.8f, 2000);
                    boss.leftList[7].OpenGates(CoreBossSide.GateType.press, 1, 6.8f, 2000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 3:
                    boss.leftList[3].OpenGates(CoreBossSide.GateType.press, 1, 6.8f, 5000);
                    boss.leftList[6].OpenGates(CoreBossSide.GateType.press, 1, 6.8f, 5000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 2000;
                    break;
                case 4:
                    // Flame guns pair topList[i] with btmList[16 - i] (0/16, 6/10, 12/4), the same
                    // mirrored indexing the other lists use.
                    boss.topList[0].OpenGatesFlameGun(true, 1, 1, 9000, 0,0,9000,0,90, 0, 7);
                    boss.btmList[16].OpenGatesFlameGun(true, 1, 1, 9000, 0, 0, 9000, 0, 90, 0, 7);

                    boss.topList[6].OpenGatesFlameGun(true, 1, 1, 9000, 0, 0, 9000, 0, 90, 0, 7);
                    boss.btmList[10].OpenGatesFlameGun(true, 1, 1, 9000, 0, 0, 9000, 0, 90, 0, 7);

                    boss.topList[12].OpenGatesFlameGun(true, 1, 1, 9000, 0, 0, 9000, 0, 90, 0, 7);
                    boss.btmList[4].OpenGatesFlameGun(true, 1, 1, 9000, 0, 0, 9000, 0, 90, 0, 7);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 3000;
                    break;
                case 5:
                    boss.topList[5].OpenGates(CoreBossSide.GateType.plasma, 1, 1.2f, 5000);
                    boss.btmList[5].OpenGates(CoreBossSide.GateType.plasma, 1, 1.2f, 5000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 6:
                    boss.topList[11].OpenGates(CoreBossSide.GateType.plasma, 1, 1.2f, 5000);
                    boss.btmList[11].OpenGates(CoreBossSide.GateType.plasma, 1, 1.2f, 5000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 2000;
                    break;
                case 7:
                    boss.rightList[2].OpenGates(CoreBossSide.GateType.missile, 1, 1.1f, 5000);
                    boss.rightList[7].OpenGates(CoreBossSide.GateType.missile, 1, 1.1f, 5000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 3000;
                    break;
                case 8:
                    boss.topList[13].OpenGatesFlameGun(false, 1, 1.3f, 5000, 0, 0, 5000, 0, 90, 0, 7);
                    boss.btmList[3].OpenGatesFlameGun(false, 1, 1.3f, 5000, 0, 0, 5000, 0, 90, 0, 7);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 9:
                    // Empty gates are opened here, one step before the UFO spawn of case 10, the
                    // same order used in CommandList2. A timeComm of 0 makes case 10 run on the
                    // very next Update, because timer is never below 0 after the subtraction.
                    boss.btmList[15].OpenGates(CoreBossSide.GateType.empty, 1, 1, 4000);
                    boss.topList[1].OpenGates(CoreBossSide.GateType.empty, 1, 1, 8000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 0;
                    break;
                case 10:
                    // Adds a support UFO straight to the level's static enemy list. Its arguments
                    // match the UFO spawned in CommandList2 case 6, except the third vector's x,
                    // 155 against 90.
                    Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.RobotProfileUFO(new Microsoft.Xna.Framework.Vector2(1500, -500), Microsoft.Xna.Framework.Vector2.Zero, new Microsoft.Xna.Framework.Vector2(155, 820), 0, 0, 0, 8, 500, 100, -200, 6, 239, 30, 200, 2, 2));
                    timeComm = 6000;
                    break;
                case 11:
                    // Button gates take an int as their first argument in place of a GateType;
                    // these three calls pass 0, 2 and 1.
                    boss.topList[9].OpenGatesButton(0, 1, 1.2f, 6000);
                    boss.btmList[7].OpenGatesButton(2, 1, 1.2f, 6000);
                    boss.rightList[2].OpenGatesButton(1, 1, 2f, 6000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 6000;
                    break;
                // Loop point: after this 2000 ms wait, the list resumes at case 1.
                case 12:
                    timeComm = 2000;
                    index = 0;
                    break;
            }
        }

        /// <summary>
        /// Step table for STATE3, looped the same way: case 14 resets index, and case 1 runs again
        /// after 4000 ms. Index 12 has no case, so nothing fires on that tick, and the 3000 ms wait
        /// left by case 11 is served a second time before case 13.
        /// </summary>
        private void CommandList3()
        {
            switch (index)
            {
                case 0:
                    timeComm = 3000;
                    break;
                case 1:
                    // Opens eight mirrored pairs, topList[i] with btmList[16 - i], for i = 0, 1,
                    // 4, 5, 8, 9, 12 and 13. Case 2 covers the other top indices 2, 3, 6, 7, 10,
                    // 11, 14 and 15 with the same mirroring, so the two cases together span
                    // topList 0 to 15.
                    boss.topList[0].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[16].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);

                    boss.topList[1].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[15].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);

                    boss.topList[4].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[12].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);

                    boss.topList[5].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[11].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);

                    boss.topList[8].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[8].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);

                    boss.topList[9].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[7].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);

                    boss.topList[12].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[4].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);

                    boss.topList[13].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[3].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 2:
                    boss.topList[2].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    // In this case, every bottom gate gets 9000 as its last argument while its top
                    // partner gets 200.
                    boss.btmList[14].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 9000);

                    boss.topList[3].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[13].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 9000);

                    boss.topList[6].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[10].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 9000);

                    boss.topList[7].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[9].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 9000);

                    boss.topList[10].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[6].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 9000);

                    boss.topList[11].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[5].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 9000);

                    boss.topList[14].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[2].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 9000);

                    boss.topList[15].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 200);
                    boss.btmList[1].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 9000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 2000;
                    break;
                case 3:
                    boss.topList[13].OpenGates(CoreBossSide.GateType.machineGun, 1, 2.2f, 4500);
                    boss.topList[12].OpenGates(CoreBossSide.GateType.machineGun, 1, 1.5f, 4500);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 4:
                    // Reopens the bottom press gates whose indices case 1 used, all with 6000 as
                    // their last argument.
                    boss.btmList[16].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 6000);
                    boss.btmList[15].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 6000);
                    boss.btmList[12].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 6000);
                    boss.btmList[11].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 6000);
                    boss.btmList[8].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 6000);
                    boss.btmList[7].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 6000);
                    boss.btmList[4].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 6000);
                    boss.btmList[3].OpenGates(CoreBossSide.GateType.press, 1, 2.74f, 6000);

                    boss.topList[6].OpenGates(CoreBossSide.GateType.press, 0.75f, 2.74f, 200);
                    boss.topList[7].OpenGates(CoreBossSide.GateType.press, 0.75f, 2.74f, 200);
                    boss.topList[8].OpenGates(CoreBossSide.GateType.press, 0.75f, 2.74f, 200);
                    boss.topList[11].OpenGates(CoreBossSide.GateType.press, 0.75f, 1.4f, 3000);
                    boss.topList[10].OpenGates(CoreBossSide.GateType.press, 0.75f, 1.4f, 3000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 5:
                    boss.rightList[2].OpenGates(CoreBossSide.GateType.missile, 1, 1, 4000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 6:
                    // Cases 6 to 8 open topList in groups of three (0-2, 3-5, 6-8) at 1000 ms
                    // spacing. Case 8 then holds 3500 ms before case 9 opens all sixteen top
                    // entries, 0 to 15.
                    boss.topList[0].OpenGates(CoreBossSide.GateType.press, 0.8f, 2.74f, 200);
                    boss.topList[1].OpenGates(CoreBossSide.GateType.press, 0.8f, 2.74f, 200);
                    boss.topList[2].OpenGates(CoreBossSide.GateType.press, 0.8f, 2.74f, 200);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 7:
                    boss.topList[3].OpenGates(CoreBossSide.GateType.press, 0.8f, 2.74f, 200);
                    boss.topList[4].OpenGates(CoreBossSide.GateType.press, 0.8f, 2.74f, 200);
                    boss.topList[5].OpenGates(CoreBossSide.GateType.press, 0.8f, 2.74f, 200);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 8:
                    boss.topList[6].OpenGates(CoreBossSide.GateType.press, 0.9f, 2.74f, 200);
                    boss.topList[7].OpenGates(CoreBossSide.GateType.press, 0.9f, 2.74f, 200);
                    boss.topList[8].OpenGates(CoreBossSide.GateType.press, 0.9f, 2.74f, 200);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 3500;
                    break;
                case 9:
                    boss.topList[0].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 1000);
                    boss.topList[1].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 1000);
                    boss.topList[2].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[3].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[4].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[5].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[6].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[7].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[8].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[9].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[10].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[11].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[12].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[13].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[14].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    boss.topList[15].OpenGates(CoreBossSide.GateType.press, 0.7f, 3.2f, 6000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 2000;
                    break;
                case 10:
                    // The last argument stays at 4000 while the third falls by 0.2, from 2.0 to
                    // 1.0, across btmList 2 to 7.
                    boss.btmList[2].OpenGates(CoreBossSide.GateType.laser, 1f, 2f, 4000);
                    boss.btmList[3].OpenGates(CoreBossSide.GateType.laser, 1f, 1.8f, 4000);
                    boss.btmList[4].OpenGates(CoreBossSide.GateType.laser, 1f, 1.6f, 4000);
                    boss.btmList[5].OpenGates(CoreBossSide.GateType.laser, 1f, 1.4f, 4000);
                    boss.btmList[6].OpenGates(CoreBossSide.GateType.laser, 1f, 1.2f, 4000);
                    boss.btmList[7].OpenGates(CoreBossSide.GateType.laser, 1f, 1f, 4000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 2000;
                    break;
                case 11:
                    boss.leftList[8].OpenGates(CoreBossSide.GateType.press, 1, 1.8f, 1000);
                    boss.leftList[7].OpenGates(CoreBossSide.GateType.press, 1, 1.8f, 1000);

                    boss.leftList[5].OpenGates(CoreBossSide.GateType.press, 1, 1.8f, 1000);
                    boss.leftList[4].OpenGates(CoreBossSide.GateType.press, 1, 1.8f, 1000);

                    boss.leftList[3].OpenGates(CoreBossSide.GateType.press, 1, 1.8f, 1000);
                    boss.leftList[2].OpenGates(CoreBossSide.GateType.press, 1, 1.8f, 1000);

                    boss.leftList[1].OpenGates(CoreBossSide.GateType.press, 1, 1.8f, 1000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(2000, "sfx_env_robo_movement_6");
                    timeComm = 3000;
                    break;
                case 13:
                    boss.topList[9].OpenGatesButton(0, 1, 1.2f, 4000);
                    boss.btmList[7].OpenGatesButton(2, 1, 1.2f, 4000);

                    // Lasers mirror between btmList 3-5 and topList 13-11, with matching third
                    // arguments: 1.9, 1.7 and 1.5.
                    boss.btmList[3].OpenGates(CoreBossSide.GateType.laser, 1f, 1.9f, 3000);
                    boss.btmList[4].OpenGates(CoreBossSide.GateType.laser, 1f, 1.7f, 3000);
                    boss.btmList[5].OpenGates(CoreBossSide.GateType.laser, 1f, 1.5f, 3000);
                    boss.topList[11].OpenGates(CoreBossSide.GateType.laser, 1f, 1.5f, 3000);
                    boss.topList[12].OpenGates(CoreBossSide.GateType.laser, 1f, 1.7f, 3000);
                    boss.topList[13].OpenGates(CoreBossSide.GateType.laser, 1f, 1.9f, 3000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 5000;
                    break;
                case 14:
                    timeComm = 4000;
                    index = 0;
                    break;
            }
        }

        /// <summary>
        /// Step table for STATE2. It alternates gate openings with RobotProfileUFO spawns, mostly
        /// 500 ms apart. Case 10 resets index, so the list resumes at case 1 after an 8000 ms
        /// pause.
        /// </summary>
        private void CommandList2()
        {
            switch (index)
            {
                case 0:
                    timeComm = 3000;
                    break;
                case 1:
                    // In every list, empty-gate openings come one step before a RobotProfileUFO
                    // spawn: here cases 1, 3 and 5 lead into cases 2, 4 and 6.
                    boss.topList[9].OpenGates(CoreBossSide.GateType.empty, 1, 1, 5000);
                    boss.btmList[7].OpenGates(CoreBossSide.GateType.empty, 1, 1, 5000);

                    boss.leftList[3].OpenGates(CoreBossSide.GateType.empty, 1, 1, 8000);
                    boss.leftList[6].OpenGates(CoreBossSide.GateType.empty, 1, 1, 8000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 500;
                    break;
                case 2:
                    // These two UFOs share every argument except the third vector's y (-160 and
                    // 823) and one numeric argument, 200 against -200.
                    Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.RobotProfileUFO(new Microsoft.Xna.Framework.Vector2(1500, -500), Microsoft.Xna.Framework.Vector2.Zero, new Microsoft.Xna.Framework.Vector2(680, -160), 0, 0, 0, 8, 500, 2, 200, 10, -200, 3, 200, 2, 2));
                    Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.RobotProfileUFO(new Microsoft.Xna.Framework.Vector2(1500, -500), Microsoft.Xna.Framework.Vector2.Zero, new Microsoft.Xna.Framework.Vector2(680, 823), 0, 0, 0, 8, 500, 2, -200, 10, -200, 3, 200, 2, 2));
                    timeComm = 6000;
                    break;
                case 3:
                    boss.topList[13].OpenGates(CoreBossSide.GateType.empty, 1, 1, 4000);
                    boss.rightList[7].OpenGates(CoreBossSide.GateType.empty, 1, 1, 8000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 500;
                    break;
                case 4:
                    Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.RobotProfileUFO(new Microsoft.Xna.Framework.Vector2(1500, -500), Microsoft.Xna.Framework.Vector2.Zero, new Microsoft.Xna.Framework.Vector2(940, -110), 0, 0, 0, 8, 500, 3, 200, 100, 200, 30, 200, 2, 2));
                    timeComm = 500;
                    break;
                case 5:
                    boss.btmList[16].OpenGates(CoreBossSide.GateType.empty, 1, 1, 4000);
                    boss.topList[0].OpenGates(CoreBossSide.GateType.empty, 1, 1, 8000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 500;
                    break;
                case 6:
                    Core.Level.StaticEnemyManager.enemies.Add(new GameObject.Enemy.SupportEnemy.RobotProfileUFO(new Microsoft.Xna.Framework.Vector2(1500, -500), Microsoft.Xna.Framework.Vector2.Zero, new Microsoft.Xna.Framework.Vector2(90, 820), 0, 0, 0, 8, 500, 100, -200, 6, 239, 30, 200, 2, 2));
                    timeComm = 3000;
                    break;
                case 7:
                    boss.topList[12].OpenGates(CoreBossSide.GateType.machineGun, 1, 2f, 6000);
                    boss.topList[11].OpenGates(CoreBossSide.GateType.machineGun, 1, 1.5f, 6000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 2000;
                    break;
                case 8:
                    boss.btmList[13].OpenGatesButton(0, 1, 2f, 10000);
                    boss.rightList[2].OpenGatesButton(2, 1, 1.5f, 10000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 3000;
                    break;
                case 9:
                    boss.btmList[3].OpenGates(CoreBossSide.GateType.plasma, 1f, 1.8f, 8000);
                    boss.btmList[4].OpenGates(CoreBossSide.GateType.plasma, 1f, 1.2f, 8000);
                    boss.topList[6].OpenGates(CoreBossSide.GateType.press, 0.7f, 3f, 6000);
                    boss.btmList[7].OpenGates(CoreBossSide.GateType.press, 0.7f, 3f, 6000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 10:
                    // Update increments index right after this returns, so the next step is case
                    // 1, 8000 ms later.
                    index = 0;
                    timeComm = 8000;
                    break;
            }
        }

        /// <summary>
        /// Step table for STATE1, the first phase reached. Cases 5 to 15 run 200 to 500 ms apart
        /// and sweep mirrored top and bottom pairs inward from the ends. Case 17 sets index to 0
        /// without touching timeComm, so case 16's 4000 ms is waited once before case 17 and again
        /// before case 1 begins the next loop.
        /// </summary>
        private void CommandList1()
        {
            switch (index)
            {
                case 0:
                    timeComm = 2000;
                    break;
                case 1:
                    // Cases 1 to 4 each play the movement sound now and queue a second one through
                    // PlayDelaySound, with 7000 as its first argument.
                    boss.rightList[7].OpenGates(CoreBossSide.GateType.laser, 1.5f, 2f, 6000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(7000, "sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 2:
                    boss.btmList[7].OpenGates(CoreBossSide.GateType.plasma, 1f, 1f, 6000);
                    boss.btmList[6].OpenGates(CoreBossSide.GateType.plasma, 1f, 1f, 6000);
                    boss.btmList[5].OpenGates(CoreBossSide.GateType.plasma, 1f, 1f, 6000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(7000, "sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 3:
                    boss.rightList[2].OpenGates(CoreBossSide.GateType.laser, 1.5f, 2f, 6000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(7000, "sfx_env_robo_movement_6");
                    timeComm = 1000;
                    break;
                case 4:
                    boss.topList[4].OpenGates(CoreBossSide.GateType.plasma, 1f, 1f, 6000);
                    boss.topList[5].OpenGates(CoreBossSide.GateType.plasma, 1f, 1f, 6000);
                    boss.topList[6].OpenGates(CoreBossSide.GateType.plasma, 1f, 1f, 6000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(7000, "sfx_env_robo_movement_6");
                    // Holds 8000 ms after the plasma volley before the press sweep of case 5.
                    timeComm = 8000;
                    break;
                case 5:
                    // The sweep moves one index inward per step. Cases 5 to 8 open topList[i] with
                    // btmList[16 - i] and also topList[16 - i] with btmList[i]; from case 9 on,
                    // only the first pair is opened.
                    boss.topList[0].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[16].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.topList[16].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[0].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(9000, "sfx_env_robo_movement_6");
                    timeComm = 200;
                    break;
                case 6:
                    boss.topList[1].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[15].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.topList[15].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[1].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    timeComm = 200;
                    break;
                case 7:
                    boss.topList[2].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[14].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.topList[14].OpenGates(CoreBossSide.GateType.press, 1f, 2.74f, 8000);
                    boss.btmList[2].OpenGates(CoreBossSide.GateType.press, 1f, 2.74f, 8000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(9000, "sfx_env_robo_movement_6");
                    timeComm = 200;
                    break;
                case 8:
                    boss.topList[3].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[13].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.topList[13].OpenGates(CoreBossSide.GateType.press, 1f, 2.74f, 8000);
                    boss.btmList[3].OpenGates(CoreBossSide.GateType.press, 1f, 2.74f, 8000);
                    timeComm = 200;
                    break;
                case 9:
                    boss.topList[4].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[12].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(9000, "sfx_env_robo_movement_6");
                    timeComm = 200;
                    break;
                case 10:
                    boss.topList[5].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[11].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    timeComm = 200;
                    break;
                case 11:
                    boss.topList[6].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[10].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    timeComm = 200;
                    break;
                case 12:
                    boss.topList[7].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    boss.btmList[9].OpenGates(CoreBossSide.GateType.press, 1f, 1.8f, 8000);
                    // A top laser joins this step beside the press pair; the sweep then switches
                    // to plasma pairs in cases 13 to 15.
                    boss.topList[12].OpenGates(CoreBossSide.GateType.laser, 1f, 2.62f, 6000);
                    timeComm = 200;
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(9000, "sfx_env_robo_movement_6");
                    break;
                case 13:
                    boss.topList[8].OpenGates(CoreBossSide.GateType.plasma, 1f, 2f, 6000);
                    boss.btmList[8].OpenGates(CoreBossSide.GateType.plasma, 1f, 2f, 6000);
                    timeComm = 500;
                    break;
                case 14:
                    boss.topList[9].OpenGates(CoreBossSide.GateType.plasma, 1f, 2.2f, 6000);
                    boss.btmList[7].OpenGates(CoreBossSide.GateType.plasma, 1f, 2.2f, 6000);
                    timeComm = 500;
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    AudioPlayer.AudioManager.PlayDelaySound(9000, "sfx_env_robo_movement_6");
                    break;
                case 15:
                    boss.topList[10].OpenGates(CoreBossSide.GateType.plasma, 1f, 2.4f, 6000);
                    boss.btmList[6].OpenGates(CoreBossSide.GateType.plasma, 1f, 2.4f, 6000);
                    // Waits 8000 ms after the last plasma pair before the button gate of case 16.
                    timeComm = 8000;
                    break;
                case 16:
                    boss.rightList[2].OpenGatesButton(1, 1, 2f, 5000);
                    AudioPlayer.AudioManager.Play("sfx_env_robo_movement_6");
                    timeComm = 4000;
                    break;
                case 17:
                    // timeComm keeps case 16's value of 4000 here, so the loop restarts at case 1
                    // 4000 ms after this step.
                    index = 0;
                    break;
            }
        }

        

        /// <summary>
        /// Milliseconds counted toward the calm period and then toward each 150 ms deduction. It is
        /// private and used only in Update, and it stays separate from timer so phase changes do
        /// not disturb it.
        /// </summary>
        private float timerS;


    }
}
