/*
 * Sets up and runs a boss built from several cooperating parts. The constructor fills literal
 * command lists for a robot wagon, a row of top wagons and a laser block, creates a main block and
 * a tower spot, and registers most of these in StaticEnemyManager lists, so their own updates
 * happen outside this class. Update runs a two-phase clock kept in the shared timer field: first a
 * calm period, then a repeating score deduction that continues while the laser block is not dying.
 * Update also advances the top wagons directly, and when all three scripted parts report finished
 * it clears them together. The Draw overrides hand each part to the base class's numbered draw
 * passes, and Die is passed on to the laser block.
 */
using GameTest.Core;
using static GameTest.Core.Level;
using GameTest.GameObject.Bosses.IndustrialBossBlocks;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.GameObject.Geometries.Robots;
using Commands = GameTest.GameObject.Geometries.Robots.HumanRoboVagon.Commands;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GameTest.GameObject.Bosses
{
    /// <summary>
    /// Holds references to the five sub-parts in fields that other code can reach. The laser block
    /// and the main block receive this boss instance in their constructors, while the wagons and
    /// the tower spot get no reference back to it.
    /// </summary>
    class IndustrialBoss : Boss
    {
        /// <summary>
        /// Horizontal offset added to the x coordinate of the laser block, main block and tower
        /// spot before scaling. Because it is public and static, changing it moves all three parts
        /// for every boss built afterwards. Example: the laser block's x is 1293 + 1575 = 2868
        /// before Game1.Scaler1600 is applied. The top wagons sit at x 0 and do not use this
        /// offset.
        /// </summary>
        public static float allBosX = 1575f;
        public static float allBosStartPause = 7000f;

        /// <summary>
        /// Length of the calm phase, measured against timer in the same units as the dts passed to
        /// Update. Once timer goes above this value, the score deductions start.
        /// </summary>
        float time = 120000f;
        /// <summary>
        /// Interval between score deductions after the calm phase. Update makes at most one
        /// deduction per call, so a frame whose dts is bigger than this leaves the excess in timer,
        /// and later frames catch up one step at a time. Example: timer 10 plus dts 400 gives 410,
        /// one deduction brings it to 260, and a following frame with dts 16 gives 276, one more
        /// deduction, then 126.
        /// </summary>
        float timeSubstract = 150f;
        /// <summary>
        /// Value passed to ScoreSpellManager.PointsMinus on each interval, scaled by difficulty.
        /// With (int)Game1.Difficulty equal to 0 it is -10, and with 2 it is -30. It is a field
        /// initializer, so it is computed once when the boss is constructed, and later difficulty
        /// changes do not affect this instance.
        /// </summary>
        int DeltaPoints = -10 * ((int)Game1.Difficulty + 1);
        /// <summary>
        /// True during the calm phase. Update sets it to false once, and nothing in this class sets
        /// it back to true.
        /// </summary>
        bool Calm = true;
        /// <summary>
        /// Single accumulator shared by both phases. It starts at 0 and grows by dts on every
        /// Update. It is reduced by time once at the phase switch and by timeSubstract on each
        /// deduction, so leftover time carries across instead of being dropped.
        /// </summary>
        float timer;

        /// <summary>
        /// Command script for the robot wagon, built in the constructor. The same list object is
        /// passed to HumanRoboVagon, and this field keeps a reference to it.
        /// </summary>
        List<GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand> l;
        /// <summary>
        /// The only sub-part that this class's Update advances directly. It is not added to a
        /// StaticEnemyManager list here. It is drawn in Draw0, Draw5 and DrawShadow.
        /// </summary>
        public HumanTopVagons humanTopVagons;
        /// <summary>
        /// Registered in StaticEnemyManager.geometries by the constructor. This class only reads
        /// its finished flag and calls Clear on it, and never draws it.
        /// </summary>
        public HumanRoboVagon humanRoboVagon;
        /// <summary>
        /// The part this class depends on most. Its inDie flag gates both the score deductions and
        /// the joint reset of the scripts. Its debrisList is drawn in Draw2 and DrawShadow, and Die
        /// forwards to it.
        /// </summary>
        public IndustrialBossLaserBlock laserBlock;
        /// <summary>
        /// Backing field for Main. Draw0 and Draw5 use the field and Draw6 and DrawShadow use the
        /// property; both reach the same object.
        /// </summary>
        private IndustrialBossMainBlock main;

        public IndustrialBossMainBlock Main
        {
            get { return main; }
            set { main = value; }
        }
        /// <summary>
        /// Created last in the constructor and drawn in Draw0 only, through its Draw1 method.
        /// </summary>
        public TowerSpot towerSpot;
        /// <summary>
        /// Builds every part in a fixed order and changes global state along the way: it sets the
        /// score points and appends to StaticEnemyManager lists. Constructing a second boss
        /// therefore adds a second set of parts to those lists.
        /// </summary>
        public IndustrialBoss()
            : base()
        {
            // Sets the point value before any part exists, scaled by difficulty. Example:
            // (int)Game1.Difficulty of 1 gives 10000 * 2 = 20000.
            ScoreSpellManager.SetPoints(10000 * ((int)Game1.Difficulty + 1));
            // The list is created empty here and filled entry by entry below. The order of the Add
            // calls is the order of the list the wagon receives.
            l = new List<GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand>();

            // Six entries, all 24, passed to HumanRoboVagon as its third argument. Six is also how
            // many first-argument values (0 to 5) most command groups below use.
            int[] skin = {
                             24, 24, 24, 24, 24, 24
                         };
            // Entries with an integer first argument use the (int, int, float) constructor. Pause
            // and ChangeDelay entries use the overload that takes a Commands value and one float.
            // Most groups run the first argument from 0 to 5 in order and are followed by a Pause.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 2, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 2, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 24, 1f));
            // Pause entries separate the groups. Their float values in this script range from 0 to
            // 20000.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 12000f));
            // ChangeDelay appears three times in this script, with 100, 100 and finally 1000, the
            // last one just before the closing Pauses.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.ChangeDelay, 100f));
            // Unlike the opening group, this group mixes second values of 1 and 2 with third
            // values of 1 and 1.3.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 1, 1.3f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 1, 1.3f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 2, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 12000f));
            // In this group the third value falls from 2 toward 1.2 as the first argument rises.
            // In the next group it climbs from 1 to 2.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 1, 2f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 2, 2f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 1, 1.7f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 1, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 1, 1.35f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 1, 1.2f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 10000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 1, 1.2f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 1, 1.4f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 1, 1.6f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 1, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 73, 2f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 7000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 5, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 5, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 5, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 5, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 5, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 120, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 5000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 24, 1f));
            // The second value 210 appears only once, here. The rest of this group repeats the
            // values of the opening group.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 210, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 2, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 24, 1f));
            // At 20000, the longest Pause in the wagon script.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 20000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 24, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 24, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 24, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 24, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 24, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 73, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 5000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.ChangeDelay, 100f));
            // This group uses only first arguments 2 and 3. The next few groups hold a single
            // entry each (0, then 5) with a Pause in between, which breaks the six-entry pattern
            // above.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 120, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 120, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 2000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 112, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 1000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 73, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 4000f));
            // All six entries here share the second value 130 and third value 1.8.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 130, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 130, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 130, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 130, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 130, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 130, 1.8f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 8000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 24, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 12000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 12000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(0, 1, 1f));
            // Only first arguments 1 and 4 differ from the surrounding 1, 1f entries, with second
            // values 12 and 14 and third value 1.5.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(1, 12, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(2, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(3, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(4, 14, 1.5f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(5, 1, 1f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.ChangeDelay, 1000f));
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 12000f));
            // The script ends with a Pause of 12000 followed by a Pause of 0. The laser script
            // below also ends with a Pause of 0.
            l.Add(new GameTest.GameObject.Geometries.Robots.HumanRoboVagon.VagonCommand(Commands.Pause, 0f));

            // The literal 1000 is passed as the second argument. The wagon goes into
            // StaticEnemyManager.geometries, while the blocks and the tower spot go into
            // StaticEnemyManager.enemies.
            humanRoboVagon = new HumanRoboVagon(l, 1000 , skin);
            StaticEnemyManager.geometries.Add(humanRoboVagon);

            // Fifty-three entries, each 0, 1 or 2, given to HumanTopVagons as its script in the
            // order written.
            List<int> l1 = new List<int> { 
                0,
                0,
                0,
                0,
                0,
                1,
                1,
                1,
                1,
                1,
                2,
                1,
                2,
                1,
                1,
                1,
                0,
                1,
                0,
                1,
                1,
                1,
                2,
                2,
                1,
                0,
                0,
                2,
                2,
                1,
                0,
                0,
                0,
                0,
                0,
                0,
                1,
                0,
                1,
                0,
                1,
                2,
                2,
                1,
                2,
                1,
                1,
                0,
                1,
                0,
                1,
                0,
                0,
            };
            // Placed at (0, 50) scaled by Game1.Scaler1600, without the allBosX offset the other
            // parts use. It is not added to any manager list; Update advances it directly.
            humanTopVagons = new HumanTopVagons(new Vector2(0, 50) * Game1.Scaler1600, l1);

            // Laser script of 105 commands. Each LaserCommand takes a LaserCommands kind and four
            // floats, and the order of the Add calls is the order of the list.
            List<GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand> l2 = new List<GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand>();
            // The script opens with a Pause, then Gates and Rotate, before any Enemy or Shoot
            // command.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 3000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Gates, 0f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Rotate, 190f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            // Enemy commands appear in runs of three, first floats 2, 3 and 1. Each has 0 as its
            // last float, while most other kinds use 1 there.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 2f, 1350f, 1f, 0f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 3f, 1300f, 1.2f, 0f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 1f, 1400f, 1.4f, 0f));
            // Shoot commands use first floats 0 to 3. They often come as a run of four that share
            // the same second float, here 2000.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 0f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 2f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 3000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Gates, 0f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Rotate, 180f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 2000f, 1f, 1f, 1f));
            // A single Shoot with first float 0 and 26000 comes first. Shoots for 1 and then 3
            // follow later, each separated by Pause or Move entries.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 0f, 26000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 4000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            // Move commands come in pairs, a larger value followed later by a smaller one:
            // 520/120, 500/100, 380/120 and 450/100.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Move, 520f, 1.5f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 3000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 7000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 5000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Move, 120f, 1.5f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 3000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Gates, 0f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 10000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 2f, 10000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 10000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 2000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 2f, 1350f, 1f, 0f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 3f, 1300f, 1.2f, 0f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 1f, 1300f, 1f, 0f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 5000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Gates, 0f, 1f, 1f, 1f));
            // StopAllShoot appears four times in this script. Three of those are followed directly
            // by a Rotate.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.StopAllShoot, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Rotate, 210f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 0f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 2f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 3000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Rotate, 180f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 2000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Move, 500f, 1.5f, 1f, 1f));
            // The only negative Rotate value. Its second float is 0.35, the next Rotate uses 0.2,
            // and the others use 1.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Rotate, -190f, 0.35f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 3000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 0f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 2f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 2000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 5000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Move, 100f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Rotate, 180f, 0.2f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 3000f, 1f, 1f, 1f));
            // Four Shoots with 30000 each, staggered by Pauses of 1000.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 0f, 30000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 30000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 2f, 30000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 30000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 5000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.StopAllShoot, 7000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 5000f, 1f, 1f, 1f));
            // Towers appears twice, both times with the floats 10000, 0, 1 and 2.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Towers, 10000f, 0f, 1f, 2f));
            // At 45000, the largest second float in the script. The Shoots for 1 to 3 that follow
            // use 10000.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 0f, 45000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 10000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 2f, 10000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 10000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 10000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Gates, 0f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 2f, 1300f, 1f, 0f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 3f, 1300f, 1.2f, 0f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Enemy, 1f, 1350f, 1f, 0f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 5000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Gates, 0f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 5000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Move, 380f, 1.5f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 20000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Move, 120f, 1.5f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 2000f, 1f, 1f, 1f));
            // This run of Shoots leaves out first float 0, which is only added again after the
            // later Rotate.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 18000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 2f, 18000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 18000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Towers, 10000f, 0f, 1f, 2f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 15000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.StopAllShoot, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Rotate, 190f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 3000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 0f, 18000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 1f, 18000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 2f, 18000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Shoot, 3f, 18000f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 2000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Move, 450f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 4000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Move, 100f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.StopAllShoot, 1000f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Rotate, 180f, 1f, 1f, 1f));
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 5000f, 1f, 1f, 1f));
            // A final Pause of 0 ends the laser script.
            l2.Add(new GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommand(GameTest.GameObject.Bosses.IndustrialBossBlocks.IndustrialBossLaserBlock.LaserCommands.Pause, 0f, 1f, 1f, 1f));
            
            // The laser block receives this boss and is created before main, so the main field is
            // still null while the laser block's constructor runs.
            laserBlock = new IndustrialBossLaserBlock(new Vector2(1293+allBosX, 125) * Game1.Scaler1600, l2 , this);
            StaticEnemyManager.enemies.Add(laserBlock);
            
            // x is 1520 + allBosX before scaling. The main block also receives this boss instance.
            main = new IndustrialBossMainBlock(new Vector2(1520+allBosX, 50) * Game1.Scaler1600, this);
            StaticEnemyManager.enemies.Add(main);

            // Placed at x 1210 + allBosX and y 400, the largest y of the three offset parts.
            // Unlike the two blocks, it is given no reference to the boss.
            towerSpot = new TowerSpot(new Vector2(1210+allBosX, 400)*Game1.Scaler1600);
            StaticEnemyManager.enemies.Add(towerSpot);
        }
        /// <summary>
        /// Runs the phase clock, advances the top wagons, and resets the three scripts together
        /// once they have all finished. base.Update runs last, after all of this frame's changes.
        /// </summary>
        public override void Update(float dts)
        {
            // dts is added even after the laser block starts dying. The inDie guard below blocks
            // only the deduction, not the accumulation.
            timer += dts;
            if (Calm)
            {
                // The test is strictly greater-than, so timer exactly equal to time does not
                // switch phases. Example: timer 119990 plus dts 20 gives 120010, Calm becomes
                // false and timer keeps 10.
                if (timer > time)
                {
                    Calm = false;
                    // Subtracting instead of zeroing carries the 10 from the example above into
                    // the first deduction interval.
                    timer -= time;
                }
            }
            else 
                if (!laserBlock.inDie)
                {
                    // Continuing the example from 10: after a frame with dts 150, timer is 160 >
                    // 150, one deduction runs and timer goes back to 10. Over 1000 units of dts
                    // this gives six or seven calls.
                    if (timer > timeSubstract)
                    {
                        ScoreSpellManager.PointsMinus(DeltaPoints);
                        timer -= timeSubstract;
                    }
                }

            // The top wagons run every frame in both phases, whether or not the laser block is
            // dying.
            humanTopVagons.Update(dts);

            // The second if is the whole body of this one, so the finished check is skipped
            // entirely while the laser block is dying.
            if (!laserBlock.inDie)
            if (laserBlock.finished && humanTopVagons.finished && humanRoboVagon.finished)
            {
                // The parts are cleared together only when every one reports finished, so a part
                // that finishes early is not cleared until the others finish too. What Clear
                // resets is up to each part.
                laserBlock.Clear();
                humanTopVagons.Clear();
                humanRoboVagon.Clear();
            }
            base.Update(dts);
        }
        /// <summary>
        /// Calls run in this order: the main block's DrawTempo, the top wagons' DrawBoss0, then
        /// Draw1 on the tower spot, main block and laser block, and finally the base pass.
        /// </summary>
        public override void Draw0()
        { 
            main.DrawTempo();
            humanTopVagons.DrawBoss0(Game1.spriteBatch);
            towerSpot.Draw1(Game1.spriteBatch);
            main.Draw1(Game1.spriteBatch);
            laserBlock.Draw1(Game1.spriteBatch);
            base.Draw0();
        }
        /// <summary>
        /// Replays passes 0, 2, 4 and 5 in that order, leaving out Draw6 and both shadow passes.
        /// These are virtual calls, so an override in a derived class would be used instead.
        /// </summary>
        public override void DrawSunMask()
        {
            Draw0();
            Draw2();
            Draw4();
            Draw5();
        }
        /// <summary>
        /// Draws only the laser block's debris pieces, each with DrawBoss2. An empty debrisList
        /// draws nothing, and base.Draw2 still runs.
        /// </summary>
        public override void Draw2()
        {
            for (int i = 0; i < laserBlock.debrisList.Count; i++)
            {
                laserBlock.debrisList[i].DrawBoss2(Game1.spriteBatch);
            }
            base.Draw2();
        }
        public override void Draw4()
        {
            laserBlock.Draw5(Game1.spriteBatch);
            base.Draw3();
        }
        /// <summary>
        /// The top wagons' DrawBoss is also called in DrawShadow, so the wagons are drawn in both
        /// passes. The main block uses Draw3 here and the laser block uses DrawDamageTop.
        /// </summary>
        public override void Draw5()
        {
            humanTopVagons.DrawBoss(Game1.spriteBatch);
            main.Draw3(Game1.spriteBatch);
            laserBlock.DrawDamageTop();
            base.Draw5();
        }
        /// <summary>
        /// The main block's debrisTop can be null and is drawn only when set. DrawShadow repeats
        /// the same check.
        /// </summary>
        public override void Draw6()
        {
            if (Main.debrisTop != null)
                Main.debrisTop.DrawBoss(Game1.spriteBatch); 
            base.Draw6();
        }
        /// <summary>
        /// Draws the top wagons, then the main block's debrisTop when present, then every
        /// laser-block debris piece with DrawShadow instead of the DrawBoss2 used in Draw2, and
        /// finally the base pass.
        /// </summary>
        public override void DrawShadow()
        {
            humanTopVagons.DrawBoss(Game1.spriteBatch);
            if (Main.debrisTop != null)
                Main.debrisTop.DrawBoss(Game1.spriteBatch);
            for (int i = 0; i < laserBlock.debrisList.Count; i++)
            {
                laserBlock.debrisList[i].DrawShadow(Game1.spriteBatch);
            }
            
            base.DrawShadow();
        }
        public override void DrawShadowMap()
        {
            base.DrawShadowMap();
        }
        /// <summary>
        /// Death is forwarded only to the laser block, and base.Die is not called from here. The
        /// inDie flag that Update checks belongs to the laser block.
        /// </summary>
        public override void Die()
        {
            laserBlock.Die();
        }
    }
}
